/*
 * Shows two radio buttons and keeps the caller's PorjDetail.Backtype in step with them. On load it
 * reads Backtype to choose which button starts checked. Each click then writes the matching code
 * back into the same object, so no separate save step exists.
 */
using System;
using System.Windows.Forms;

namespace DALNETOR.UserControlAdvanced
{
    /// <summary>
    /// What the backup takes: the system partition (Backtype "3") or the whole system disk ("4").
    /// The choice is written straight into the caller's detail.
    /// </summary>
    public class BackupSource : UserControl
    {
        private PorjDetail detail;
        private GroupBox Advanced_BackupSource;
        private RadioButton rdo_Partition;
        private RadioButton rdo_Disk;

        public BackupSource(PorjDetail detail)
        {
            InitializeComponent();
            this.detail = detail;
        }

        private void BackupSource_Load(object sender, EventArgs e)
        {
            Advanced_BackupSource.Text = ReadXmlSource.ReadNodeString(1, "Backup_Advanced_Settings_Source");
            rdo_Partition.Text = ReadXmlSource.ReadNodeString(1, "Backup_Advanced_Settings_Source_Partition");
            rdo_Disk.Text = ReadXmlSource.ReadNodeString(1, "Backup_Advanced_Settings_Source_Disk");
            // Any value other than "3", including null, checks the disk button. The detail is not
            // changed here, because setting Checked in code raises no Click event.
            if (detail.Backtype == "3")
            {
                rdo_Partition.Checked = true;
            }
            else
            {
                rdo_Disk.Checked = true;
            }
        }

        /// <summary>
        /// Only Click is handled, not CheckedChanged, so the initial selection made in Load never
        /// writes back.
        /// </summary>
        private void rdo_Partition_Click(object sender, EventArgs e)
        {
            if (rdo_Partition.Checked)
            {
                detail.Backtype = "3";
            }
        }

        /// <summary>
        /// Click can fire on a button that was already checked. The Checked test keeps the written
        /// code matching what is shown.
        /// </summary>
        private void rdo_Disk_Click(object sender, EventArgs e)
        {
            if (rdo_Disk.Checked)
            {
                detail.Backtype = "4";
            }
        }

        private void InitializeComponent()
        {
            this.Advanced_BackupSource = new System.Windows.Forms.GroupBox();
            this.rdo_Partition = new System.Windows.Forms.RadioButton();
            this.rdo_Disk = new System.Windows.Forms.RadioButton();
            this.Advanced_BackupSource.SuspendLayout();
            this.SuspendLayout();
            // 
            // Advanced_BackupSource
            // 
            this.Advanced_BackupSource.BackColor = System.Drawing.Color.AliceBlue;
            this.Advanced_BackupSource.Controls.Add(this.rdo_Partition);
            this.Advanced_BackupSource.Controls.Add(this.rdo_Disk);
            this.Advanced_BackupSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Advanced_BackupSource.Name = "Advanced_BackupSource";
            this.Advanced_BackupSource.Size = new System.Drawing.Size(630, 50);
            this.Advanced_BackupSource.TabIndex = 0;
            this.Advanced_BackupSource.TabStop = false;
            // 
            // rdo_Partition
            // 
            this.rdo_Partition.AutoSize = true;
            this.rdo_Partition.Location = new System.Drawing.Point(13, 20);
            this.rdo_Partition.Name = "rdo_Partition";
            this.rdo_Partition.TabIndex = 0;
            this.rdo_Partition.Click += new System.EventHandler(this.rdo_Partition_Click);
            // 
            // rdo_Disk
            // 
            this.rdo_Disk.AutoSize = true;
            this.rdo_Disk.Location = new System.Drawing.Point(250, 20);
            this.rdo_Disk.Name = "rdo_Disk";
            this.rdo_Disk.TabIndex = 1;
            this.rdo_Disk.Click += new System.EventHandler(this.rdo_Disk_Click);
            // 
            // BackupSource
            // 
            this.Controls.Add(this.Advanced_BackupSource);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "BackupSource";
            this.Size = new System.Drawing.Size(630, 50);
            this.Load += new System.EventHandler(this.BackupSource_Load);
            this.Advanced_BackupSource.ResumeLayout(false);
            this.Advanced_BackupSource.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
