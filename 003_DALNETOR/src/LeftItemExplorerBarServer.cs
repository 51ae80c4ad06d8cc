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

        public LeftItemExplorerBarServer(SplitContainer panl)
        {
            InitializeComponent();
            this.panlControl = panl;
        }

        private void LeftItemExplorerBarServer_Load(object sender, EventArgs e)
        {
            lbl_Home.Text = ReadXmlSource.ReadNodeString(1, "Navigation_Home");
        }

        private void ShowPage(UserControl page)
        {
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

        private void InitializeComponent()
        {
            this.lbl_Home = new System.Windows.Forms.LinkLabel();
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
            // LeftItemExplorerBarServer
            // 
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.lbl_Home);
            this.Name = "LeftItemExplorerBarServer";
            this.Size = new System.Drawing.Size(200, 610);
            this.Load += new System.EventHandler(this.LeftItemExplorerBarServer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
