/*
 * Fills the left pane of the main window with four localized links. Each click replaces whatever
 * page sits in the split container's Panel2 with a new page for that item, and hands the page the
 * same container so it can swap Panel2 itself. Each click also sets the shared static
 * IsClickBackup: 1 for Backup and 0 for every other item, so it always reflects the last item
 * chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DALNETOR.UserControlFormNavigation;

namespace DALNETOR
{
    /// <summary>
    /// The left navigation of the main window: each item puts its page into Panel2.
    /// </summary>
    public class LeftItemExplorerBarServer : UserControl
    {
        /// <summary>1 when the user chose Backup here; the backup page then stays on backup.</summary>
        public static int IsClickBackup = 0;

        private SplitContainer panlControl;
        private LinkLabel lbl_Home;
        private LinkLabel lbl_Backup;
        private LinkLabel lbl_Restore;
        private LinkLabel lbl_Tools;

        public LeftItemExplorerBarServer(SplitContainer panl)
        {
            InitializeComponent();
            // Kept so the click handlers can reach Panel2 and pass the same container to each new
            // page.
            this.panlControl = panl;
        }

        private void LeftItemExplorerBarServer_Load(object sender, EventArgs e)
        {
            lbl_Home.Text = ReadXmlSource.ReadNodeString(1, "Navigation_Home");
            lbl_Backup.Text = ReadXmlSource.ReadNodeString(1, "Navigation_Backup");
            lbl_Restore.Text = ReadXmlSource.ReadNodeString(1, "Navigation_Restore");
            lbl_Tools.Text = ReadXmlSource.ReadNodeString(1, "Navigation_Tools");
        }

        private void ShowPage(UserControl page)
        {
            // Panel2 holds one page at a time; without the clear, each click would stack another
            // page over the old one.
            panlControl.Panel2.Controls.Clear();
            page.Dock = DockStyle.Fill;
            page.Location = new Point(0, 0);
            panlControl.Panel2.Controls.Add(page);
        }

        private void lbl_Home_Click(object sender, EventArgs e)
        {
            IsClickBackup = 0;
            ShowPage(new UserControlOneClick(panlControl));
        }

        private void lbl_Backup_Click(object sender, EventArgs e)
        {
            IsClickBackup = 1;
            ShowPage(new RescoureSelectDiskDetailClone(panlControl));
        }

        private void lbl_Restore_Click(object sender, EventArgs e)
        {
            IsClickBackup = 0;
            ShowPage(new RescoureControl(panlControl));
        }

        private void lbl_Tools_Click(object sender, EventArgs e)
        {
            IsClickBackup = 0;
            ShowPage(new UserControlClone(panlControl));
        }

        private void InitializeComponent()
        {
            this.lbl_Home = new System.Windows.Forms.LinkLabel();
            this.lbl_Backup = new System.Windows.Forms.LinkLabel();
            this.lbl_Restore = new System.Windows.Forms.LinkLabel();
            this.lbl_Tools = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lbl_Home
            // 
            this.lbl_Home.AutoSize = true;
            this.lbl_Home.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbl_Home.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbl_Home.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(101)))), ((int)(((byte)(182)))));
            this.lbl_Home.Location = new System.Drawing.Point(20, 20);
            this.lbl_Home.Name = "lbl_Home";
            this.lbl_Home.Size = new System.Drawing.Size(160, 16);
            this.lbl_Home.TabIndex = 0;
            this.lbl_Home.TabStop = true;
            this.lbl_Home.Click += new System.EventHandler(this.lbl_Home_Click);
            // 
            // lbl_Backup
            // 
            this.lbl_Backup.AutoSize = true;
            this.lbl_Backup.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbl_Backup.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbl_Backup.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(101)))), ((int)(((byte)(182)))));
            this.lbl_Backup.Location = new System.Drawing.Point(20, 60);
            this.lbl_Backup.Name = "lbl_Backup";
            this.lbl_Backup.Size = new System.Drawing.Size(160, 16);
            this.lbl_Backup.TabIndex = 1;
            this.lbl_Backup.TabStop = true;
            this.lbl_Backup.Click += new System.EventHandler(this.lbl_Backup_Click);
            // 
            // lbl_Restore
            // 
            this.lbl_Restore.AutoSize = true;
            this.lbl_Restore.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbl_Restore.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbl_Restore.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(101)))), ((int)(((byte)(182)))));
            this.lbl_Restore.Location = new System.Drawing.Point(20, 100);
            this.lbl_Restore.Name = "lbl_Restore";
            this.lbl_Restore.Size = new System.Drawing.Size(160, 16);
            this.lbl_Restore.TabIndex = 2;
            this.lbl_Restore.TabStop = true;
            this.lbl_Restore.Click += new System.EventHandler(this.lbl_Restore_Click);
            // 
            // lbl_Tools
            // 
            this.lbl_Tools.AutoSize = true;
            this.lbl_Tools.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbl_Tools.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbl_Tools.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(101)))), ((int)(((byte)(182)))));
            this.lbl_Tools.Location = new System.Drawing.Point(20, 140);
            this.lbl_Tools.Name = "lbl_Tools";
            this.lbl_Tools.Size = new System.Drawing.Size(160, 16);
            this.lbl_Tools.TabIndex = 3;
            this.lbl_Tools.TabStop = true;
            this.lbl_Tools.Click += new System.EventHandler(this.lbl_Tools_Click);
            // 
            // LeftItemExplorerBarServer
            // 
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.lbl_Home);
            this.Controls.Add(this.lbl_Backup);
            this.Controls.Add(this.lbl_Restore);
            this.Controls.Add(this.lbl_Tools);
            this.Name = "LeftItemExplorerBarServer";
            this.Size = new System.Drawing.Size(200, 610);
            this.Load += new System.EventHandler(this.LeftItemExplorerBarServer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
