using System;
using System.Globalization;
using System.Windows.Forms;
using DALNETOR.UserControlFormNavigation;

namespace DALNETOR
{
    /// <summary>
    /// The main window: the left navigation in Panel1 of the split container, one page in Panel2,
    /// and above them panel2 with the menu.
    /// </summary>
    public class Main : Form
    {
        /// <summary>Product name: the caption of every message box and dialog.</summary>
        public static string porjTitle = ReadXmlSource.ReadNodeString(4, Program.registerInfo.ProductType == "2" ? "ABOUT_PRODUCT_NAME_PE" : "ABOUT_PRODUCT_NAME");
        public static Main mainUI;
        /// <summary>False while a backup, restore or boot-media job runs.</summary>
        public static bool runAppliction = true;
        /// <summary>Days left, from the engine's registration answer ("255" when registered).</summary>
        public static string left = "";
        /// <summary>Parses the engine's sizes such as "512.5M".</summary>
        public static CultureInfo culture = CultureInfo.InvariantCulture;

        private System.ComponentModel.IContainer components = null;
        private SplitContainer panlControl;
        private Panel panel2;
        private MenuStrip menuStrip1;

        public Main()
        {
            InitializeComponent();
            mainUI = this;
        }

        /// <summary>The pattern of a valid FTP address (host name or IPv4, with an optional path).</summary>
        public static string ValidFTP()
        {
            return @"^(ftp://)?((\d{1,3}\.){3}\d{1,3}|[A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?(\.[A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?)*)(/\S*)?$";
        }

        private void Main_Load(object sender, EventArgs e)
        {
            this.Text = porjTitle;
            LeftItemExplorerBarServer navigation = new LeftItemExplorerBarServer(panlControl);
            navigation.Dock = DockStyle.Fill;
            panlControl.Panel1.Controls.Add(navigation);
            UserControlOneClick quickControl = new UserControlOneClick(panlControl);
            quickControl.Dock = DockStyle.Fill;
            panlControl.Panel2.Controls.Add(quickControl);
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running job is only left when the user confirms.
            if (!runAppliction && CYMessageBox.Show(ReadXmlSource.ReadNodeString(1, "Main_JobRunning_Exit"), porjTitle, CYMessageBox.CYButtons.OKCancel, CYMessageBox.CYIcon.Warning) != DialogResult.OK)
            {
                e.Cancel = true;
            }
        }

        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            // LoadMain, hidden, is the application's form: closing this window ends the program.
            Application.Exit();
        }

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
            this.panlControl = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.panlControl.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panlControl
            // 
            this.panlControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panlControl.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.panlControl.IsSplitterFixed = true;
            this.panlControl.Location = new System.Drawing.Point(0, 24);
            this.panlControl.Name = "panlControl";
            this.panlControl.Panel1.BackColor = System.Drawing.Color.AliceBlue;
            this.panlControl.Panel2.BackColor = System.Drawing.Color.White;
            this.panlControl.Size = new System.Drawing.Size(914, 610);
            this.panlControl.SplitterDistance = 200;
            this.panlControl.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.menuStrip1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(914, 24);
            this.panel2.TabIndex = 1;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(914, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(914, 634);
            this.Controls.Add(this.panlControl);
            this.Controls.Add(this.panel2);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Main_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.panlControl.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
