/*
 * Shows one speed value, kept as text on a PorjDetail job, and lets the user edit it. On Load the
 * group title comes from ReadXmlSource and the box is filled from DwSpeed. The box starts disabled
 * and grey, and Load turns it on only for jobs that pass the destination check.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DALNETOR.UserControlAdvanced
{
    public class NetConnectionSpeedControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox Advanced_NetConnSpeed;
        private System.Windows.Forms.TextBox txt_Speed;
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
            this.Advanced_NetConnSpeed = new System.Windows.Forms.GroupBox();
            this.txt_Speed = new System.Windows.Forms.TextBox();
            this.Advanced_NetConnSpeed.SuspendLayout();
            this.SuspendLayout();
            // 
            // Advanced_NetConnSpeed
            // 
            this.Advanced_NetConnSpeed.BackColor = System.Drawing.Color.AliceBlue;
            this.Advanced_NetConnSpeed.Controls.Add(this.txt_Speed);
            this.Advanced_NetConnSpeed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Advanced_NetConnSpeed.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Advanced_NetConnSpeed.Location = new System.Drawing.Point(0, 0);
            this.Advanced_NetConnSpeed.Margin = new System.Windows.Forms.Padding(2);
            this.Advanced_NetConnSpeed.Name = "Advanced_NetConnSpeed";
            this.Advanced_NetConnSpeed.Padding = new System.Windows.Forms.Padding(2);
            this.Advanced_NetConnSpeed.Size = new System.Drawing.Size(735, 62);
            this.Advanced_NetConnSpeed.TabIndex = 4;
            this.Advanced_NetConnSpeed.TabStop = false;
            // 
            // txt_Speed
            // 
            this.txt_Speed.BackColor = System.Drawing.Color.Silver;
            this.txt_Speed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Speed.Enabled = false;
            this.txt_Speed.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txt_Speed.ForeColor = System.Drawing.Color.Black;
            this.txt_Speed.Location = new System.Drawing.Point(19, 21);
            this.txt_Speed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_Speed.MaxLength = 5;
            this.txt_Speed.Name = "txt_Speed";
            this.txt_Speed.Size = new System.Drawing.Size(60, 21);
            this.txt_Speed.TabIndex = 1;
            this.txt_Speed.Text = "0";
            this.txt_Speed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Speed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Speed_KeyPress);
            this.txt_Speed.TextChanged += new System.EventHandler(this.txt_Speed_TextChanged);
            // 
            // NetConnectionSpeedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Advanced_NetConnSpeed);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "NetConnectionSpeedControl";
            this.Size = new System.Drawing.Size(735, 62);
            this.Load += new System.EventHandler(this.NetConnectionSpeedControl_Load);
            this.Advanced_NetConnSpeed.ResumeLayout(false);
            this.Advanced_NetConnSpeed.PerformLayout();
            this.ResumeLayout(false);

        }

        public NetConnectionSpeedControl()
        {
            InitializeComponent();
            // Load reads and TextChanged writes a job, so the designer gets an empty one.
            this.detail = new PorjDetail();
        }

        public NetConnectionSpeedControl(PorjDetail detail)
        {
            // The TextChanged handler is attached after the designer sets Text to "0", so it can't
            // run before detail is assigned below.
            InitializeComponent();
            this.detail = detail;
        }

        private void NetConnectionSpeedControl_Load(object sender, EventArgs e)
        {
            Load_Control_Source();
            // Load_Control_Source runs first so the stored speed shows either way. Editing is
            // enabled only when a destination path exists and DestType is "2".
            if (!string.IsNullOrEmpty(detail.DestPath) && detail.DestType == "2")
            {
                // White replaces the Silver the disabled box starts with, marking it as editable.
                txt_Speed.BackColor = System.Drawing.Color.White;
                txt_Speed.Enabled = true;
            }
        }

        private void Load_Control_Source()
        {
            Advanced_NetConnSpeed.Text = ReadXmlSource.ReadNodeString(1, "Backup_Drivers_NetControl_Net_Title");
            // This replaces the designer default of "0".
            txt_Speed.Text = detail.DwSpeed;
        }

        /// <summary>
        /// Only digits and backspace (char 8) get through. With MaxLength 5, a typed value stays
        /// within 0 to 99999.
        /// </summary>
        private void txt_Speed_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar != (char)Keys.Back) && (!char.IsDigit(e.KeyChar)))
            {
                // Setting Handled drops the key before it reaches the box, so letters, spaces and
                // '-' never appear.
                e.Handled = true;
            }
        }

        private void txt_Speed_TextChanged(object sender, EventArgs e)
        {
            // Each change, including a new text set by Load_Control_Source, is written back at
            // once, so the job needs no separate save step.
            detail.DwSpeed = txt_Speed.Text;
        }
    }
}
