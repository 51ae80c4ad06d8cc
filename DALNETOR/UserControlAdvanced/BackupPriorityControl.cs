/*
 * Edits, in place, the DwPRI value of the PorjDetail passed to the constructor. Load checks the
 * radio button that matches the current value, and each button's Click writes the value back.
 */
using System;
using System.Windows.Forms;

namespace DALNETOR.UserControlAdvanced
{
    /// <summary>
    /// The priority the backup runs at (detail.DwPRI: "0" none, "1" low, "2" high).
    /// </summary>
    public class BackupPriorityControl : UserControl
    {
        private PorjDetail detail;
        private GroupBox Advanced_Priority;
        private RadioButton rdo_None;
        private RadioButton rdo_Low;
        private RadioButton rdo_High;

        public BackupPriorityControl(PorjDetail detail)
        {
            InitializeComponent();
            this.detail = detail;
        }

        private void BackupPriorityControl_Load(object sender, EventArgs e)
        {
            Advanced_Priority.Text = ReadXmlSource.ReadNodeString(1, "Backup_Drivers_NetControl_PriorityTitle");
            rdo_None.Text = ReadXmlSource.ReadNodeString(1, "Send_Jobs_Email_SSL_Option1");
            rdo_Low.Text = ReadXmlSource.ReadNodeString(1, "Backup_Drivers_NetControl_Priority_Low");
            rdo_High.Text = ReadXmlSource.ReadNodeString(1, "Backup_Drivers_NetControl_Priority_High");
            // Any value other than "0" or "1", including null or empty, selects High; the value
            // itself stays unchanged until the user clicks a button.
            if (detail.DwPRI == "0")
            {
                rdo_None.Checked = true;
            }
            else if (detail.DwPRI == "1")
            {
                rdo_Low.Checked = true;
            }
            else
            {
                rdo_High.Checked = true;
            }
        }

        private void rdo_Priority_Click(object sender, EventArgs e)
        {
            // Example: clicking Low checks it before Click fires, so the chain finds rdo_None
            // unchecked and rdo_Low checked and stores "1".
            detail.DwPRI = rdo_None.Checked ? "0" : rdo_Low.Checked ? "1" : "2";
        }

        private void InitializeComponent()
        {
            this.Advanced_Priority = new System.Windows.Forms.GroupBox();
            this.rdo_None = new System.Windows.Forms.RadioButton();
            this.rdo_Low = new System.Windows.Forms.RadioButton();
            this.rdo_High = new System.Windows.Forms.RadioButton();
            this.Advanced_Priority.SuspendLayout();
            this.SuspendLayout();
            // 
            // Advanced_Priority
            // 
            this.Advanced_Priority.BackColor = System.Drawing.Color.AliceBlue;
            this.Advanced_Priority.Controls.Add(this.rdo_None);
            this.Advanced_Priority.Controls.Add(this.rdo_Low);
            this.Advanced_Priority.Controls.Add(this.rdo_High);
            this.Advanced_Priority.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Advanced_Priority.Name = "Advanced_Priority";
            this.Advanced_Priority.Size = new System.Drawing.Size(735, 62);
            this.Advanced_Priority.TabIndex = 0;
            this.Advanced_Priority.TabStop = false;
            // 
            // rdo_None
            // 
            this.rdo_None.AutoSize = true;
            this.rdo_None.Location = new System.Drawing.Point(19, 24);
            this.rdo_None.Name = "rdo_None";
            this.rdo_None.TabIndex = 0;
            this.rdo_None.Click += new System.EventHandler(this.rdo_Priority_Click);
            // 
            // rdo_Low
            // 
            this.rdo_Low.AutoSize = true;
            this.rdo_Low.Location = new System.Drawing.Point(250, 24);
            this.rdo_Low.Name = "rdo_Low";
            this.rdo_Low.TabIndex = 1;
            this.rdo_Low.Click += new System.EventHandler(this.rdo_Priority_Click);
            // 
            // rdo_High
            // 
            this.rdo_High.AutoSize = true;
            this.rdo_High.Location = new System.Drawing.Point(505, 24);
            this.rdo_High.Name = "rdo_High";
            this.rdo_High.TabIndex = 2;
            this.rdo_High.Click += new System.EventHandler(this.rdo_Priority_Click);
            // 
            // BackupPriorityControl
            // 
            this.Controls.Add(this.Advanced_Priority);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "BackupPriorityControl";
            this.Size = new System.Drawing.Size(735, 62);
            this.Load += new System.EventHandler(this.BackupPriorityControl_Load);
            this.Advanced_Priority.ResumeLayout(false);
            this.Advanced_Priority.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
