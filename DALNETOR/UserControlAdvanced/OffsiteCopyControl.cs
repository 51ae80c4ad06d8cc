/*
 * Lets the user turn an offsite server setting on or off for a PorjDetail job and, when on, shows
 * an OffsiteControl inside the group box. Load fills the texts from ReadXmlSource and sets the
 * check state from FtpServerAddr1. CheckedChanged then builds an OffsiteControl from the same
 * detail and Falg, or removes and disposes it when unchecked. The public offsite field refers to
 * the panel built last.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DALNETOR.UserControlAdvanced
{
    public class OffsiteCopyControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox Advanced_Offsite;
        private System.Windows.Forms.CheckBox chk_EnableOffsite;
        public OffsiteControl offsite;
        private PorjDetail detail;
        /// <summary>
        /// This value is only passed on unchanged to each OffsiteControl that gets built.
        /// </summary>
        private int Falg;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Advanced_Offsite = new System.Windows.Forms.GroupBox();
            this.chk_EnableOffsite = new System.Windows.Forms.CheckBox();
            this.Advanced_Offsite.SuspendLayout();
            this.SuspendLayout();
            // 
            // Advanced_Offsite
            // 
            this.Advanced_Offsite.AutoSize = true;
            this.Advanced_Offsite.BackColor = System.Drawing.Color.AliceBlue;
            this.Advanced_Offsite.Controls.Add(this.chk_EnableOffsite);
            this.Advanced_Offsite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Advanced_Offsite.Location = new System.Drawing.Point(0, 0);
            this.Advanced_Offsite.Margin = new System.Windows.Forms.Padding(2);
            this.Advanced_Offsite.Name = "Advanced_Offsite";
            this.Advanced_Offsite.Padding = new System.Windows.Forms.Padding(0);
            this.Advanced_Offsite.Size = new System.Drawing.Size(740, 69);
            this.Advanced_Offsite.TabIndex = 68;
            this.Advanced_Offsite.TabStop = false;
            // 
            // chk_EnableOffsite
            // 
            this.chk_EnableOffsite.AutoSize = true;
            this.chk_EnableOffsite.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chk_EnableOffsite.Location = new System.Drawing.Point(15, 21);
            this.chk_EnableOffsite.Margin = new System.Windows.Forms.Padding(2);
            this.chk_EnableOffsite.Name = "chk_EnableOffsite";
            this.chk_EnableOffsite.Size = new System.Drawing.Size(29, 19);
            this.chk_EnableOffsite.TabIndex = 68;
            this.chk_EnableOffsite.Text = " ";
            this.chk_EnableOffsite.UseVisualStyleBackColor = true;
            this.chk_EnableOffsite.CheckedChanged += new System.EventHandler(this.chk_EnableOffsite_CheckedChanged);
            // 
            // OffsiteCopyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Advanced_Offsite);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "OffsiteCopyControl";
            this.Size = new System.Drawing.Size(740, 69);
            this.Load += new System.EventHandler(this.OffsiteCopyControl_Load);
            this.Advanced_Offsite.ResumeLayout(false);
            this.Advanced_Offsite.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public OffsiteCopyControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both values are only stored here, and nothing is built until Load.
        /// </summary>
        public OffsiteCopyControl(PorjDetail detail, int Falg)
        {
            InitializeComponent();
            this.detail = detail;
            this.Falg = Falg;
        }

        private void OffsiteCopyControl_Load(object sender, EventArgs e)
        {
            Load_Control_Source();
        }

        private void Load_Control_Source()
        {
            Advanced_Offsite.Text = ReadXmlSource.ReadNodeString(1, "EditFTPSet");
            chk_EnableOffsite.Text = ReadXmlSource.ReadNodeString(1, "FTPProcess_UserNamePassword");
            // Any non-empty server address counts as enabled. Setting Checked to true raises
            // CheckedChanged, which builds the server panel during Load.
            if (detail.FtpServerAddr1 != "")
            {
                chk_EnableOffsite.Checked = true;
            }
            else
            {
                // On a fresh control Checked is already false, so this changes nothing: no event
                // fires and no panel is built.
                chk_EnableOffsite.Checked = false;
            }
        }

        private void Load_UserControl()
        {
            // A new OffsiteControl is built on every check, so offsite always refers to the one
            // added last.
            offsite = new OffsiteControl(detail, Falg);
            // Position and width are fixed, and the group box and this control are both AutoSize,
            // so they grow to fit the added panel.
            offsite.Location = new Point(10, 37);
            offsite.Width = 565;
            // This lookup by name must match the Name given in InitializeComponent, or the indexer
            // returns null.
            this.Controls["Advanced_Offsite"].Controls.Add(offsite);
        }


        private void chk_EnableOffsite_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_EnableOffsite.Checked == true)
            {
                Load_UserControl();
            }
            else
            {
                // Unchecking can only follow a check, so offsite has been set by this point.
                this.Controls["Advanced_Offsite"].Controls.Remove(offsite);
                // Dispose follows Remove so the panel leaves the group box before it is freed.
                // offsite still holds the disposed object until the next check replaces it.
                offsite.Dispose();
            }
        }
    }
}
