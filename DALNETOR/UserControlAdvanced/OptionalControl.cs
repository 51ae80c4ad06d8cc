/*
 * Shows a caption and a multi-line box of up to 200 characters holding a job's comment text. On
 * Load, the caption comes from ReadXmlSource and the box from the stored PorjDetail. A PorjDetail
 * must therefore be passed through the second constructor before the control loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DALNETOR.UserControlAdvanced
{
    public class OptionalControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txt_DesContent;
        private System.Windows.Forms.Label lbl_AddDescription;
        private PorjDetail detail;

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
            this.txt_DesContent = new System.Windows.Forms.TextBox();
            this.lbl_AddDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txt_DesContent
            // 
            this.txt_DesContent.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txt_DesContent.Location = new System.Drawing.Point(2, 31);
            this.txt_DesContent.Margin = new System.Windows.Forms.Padding(2);
            this.txt_DesContent.MaxLength = 200;
            this.txt_DesContent.Multiline = true;
            this.txt_DesContent.Name = "txt_DesContent";
            this.txt_DesContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_DesContent.Size = new System.Drawing.Size(626, 41);
            this.txt_DesContent.TabIndex = 74;
            // 
            // lbl_AddDescription
            // 
            this.lbl_AddDescription.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_AddDescription.Location = new System.Drawing.Point(2, 2);
            this.lbl_AddDescription.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_AddDescription.Name = "lbl_AddDescription";
            this.lbl_AddDescription.Size = new System.Drawing.Size(626, 26);
            this.lbl_AddDescription.TabIndex = 73;
            this.lbl_AddDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OptionalControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.txt_DesContent);
            this.Controls.Add(this.lbl_AddDescription);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "OptionalControl";
            this.Size = new System.Drawing.Size(630, 74);
            this.Load += new System.EventHandler(this.OptionalControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public OptionalControl()
        {
            InitializeComponent();
        }

        public OptionalControl(PorjDetail detail)
        {
            InitializeComponent();
            this.detail = detail;
            // This runs after InitializeComponent, so it replaces the designer's font, and
            // AutoScaleMode.Font scales the layout from it.
            this.Font = System.Drawing.SystemFonts.DefaultFont;
        }

        private void OptionalControl_Load(object sender, EventArgs e)
        {
            Load_Control_Source();
        }

        private void Load_Control_Source()
        {
            lbl_AddDescription.Text = ReadXmlSource.ReadNodeString(1, "Backup_Drive_Description_WriteString");
            // Whatever comment the detail already holds is shown for editing.
            txt_DesContent.Text = detail.JobComment1;
        }
    }
}
