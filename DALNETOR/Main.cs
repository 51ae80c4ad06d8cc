/*
 * Builds the main window: a fixed 200-pixel navigation pane on the left, the page area on the
 * right starting with the one-click page, and a settings menu above. The static fields are shared
 * program-wide, and while runAppliction is false, closing asks for confirmation. The job and
 * options menus first look up the one-click backup job. Edits to it go back through a waiting
 * dialog whose XML reply becomes error text, where empty means success.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DALNETOR.MessageForms;
using DALNETOR.UserControlFormNavigation;
using DALNETOR.UserControlTools;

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
        /// <summary>
        /// Set by the constructor, so it points at the most recently created Main window.
        /// </summary>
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
        private ToolStripMenuItem menu_Settings;
        private ToolStripMenuItem menu_GlobalSettings;
        private ToolStripMenuItem menu_JobSettings;
        private ToolStripMenuItem menu_Options;
        private ToolStripMenuItem menu_Help;
        private ToolStripMenuItem menu_Update;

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
            menu_Settings.Text = ReadXmlSource.ReadNodeString(1, "Main_Menu_Settings");
            menu_GlobalSettings.Text = ReadXmlSource.ReadNodeString(1, "Main_Menu_GlobalSettings");
            menu_JobSettings.Text = ReadXmlSource.ReadNodeString(1, "Main_Menu_JobSettings");
            menu_Options.Text = ReadXmlSource.ReadNodeString(1, "Main_Menu_Options");
            menu_Help.Text = ReadXmlSource.ReadNodeString(1, "Main_Menu_Help");
            menu_Update.Text = ReadXmlSource.ReadNodeString(1, "Main_Menu_Update");
            LeftItemExplorerBarServer navigation = new LeftItemExplorerBarServer(panlControl);
            navigation.Dock = DockStyle.Fill;
            panlControl.Panel1.Controls.Add(navigation);
            UserControlOneClick quickControl = new UserControlOneClick(panlControl);
            quickControl.Dock = DockStyle.Fill;
            panlControl.Panel2.Controls.Add(quickControl);
        }

        /// <summary>The one-click backup job (cmd 4); null, with the engine's error text, when there is none.</summary>
        private static PorjDetail OneClickJob(out string error)
        {
            // The job is looked up by this fixed project name with an empty job number; the empty
            // string and 0 are passed to GetPorjDetail as they stand.
            GetTaskListPorj job = new GetTaskListPorj();
            job.ProjName = "OneClickBackupSystem";
            job.JobNo = "";
            return new GetTaskList().GetPorjDetail(job, "", 0, out error);
        }

        /// <summary>Global defaults of the offsite copy and email notification (Config.ini [MainSetting]).</summary>
        private void menu_GlobalSettings_Click(object sender, EventArgs e)
        {
            PorjDetail detail = new PorjDetail();
            // Starts from a blank detail filled with defaults, with no job lookup; the dialog's
            // result is not checked here.
            new GetTaskList().defValue(detail);
            new AdvancedSettings(detail, 0).ShowDialog();
        }

        /// <summary>Email notification and pre/post commands of the one-click backup job, saved with cmd 5.</summary>
        private void menu_JobSettings_Click(object sender, EventArgs e)
        {
            string error;
            PorjDetail detail = OneClickJob(out error);
            // A null detail skips the dialog, leaving the lookup's error to be shown below. Cancel
            // skips saving, so only an error from the lookup can appear.
            if (detail != null && new AdvancedSettings(detail, 2).ShowDialog() == DialogResult.OK)
            {
                // The XML built from the edited detail goes to the wait dialog. Once it closes,
                // ErrorrInfoCode turns its StringXml reply into message text, where empty means
                // nothing to report.
                MessageLoadFormWait wait = new MessageLoadFormWait(new CreatePorjceXML().EditPorjXml(detail));
                wait.ShowDialog();
                error = ErrorInfoRes.ErrorrInfoCode(wait.StringXml);
            }
            if (error != "")
            {
                CYMessageBox.Show(error, porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
            }
        }

        /// <summary>The UI password and restoring the system at every startup.</summary>
        private void menu_Options_Click(object sender, EventArgs e)
        {
            string error;
            PorjDetail detail = OneClickJob(out error);
            // Unlike the job settings menu, a missing job falls back to defaults and its error is
            // dropped, so the options dialog (mode 4) always opens.
            if (detail == null)
            {
                detail = new PorjDetail();
                new GetTaskList().defValue(detail);
            }
            new AdvancedSettings(detail, 4).ShowDialog();
        }

        private void menu_Update_Click(object sender, EventArgs e)
        {
            new UpdateReminder().ShowDialog();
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

        /// <summary>
        /// panel2 is added after panlControl, and WinForms docks the last-added control first. So
        /// the menu panel takes the top 24 pixels before the split container fills the rest;
        /// swapping the adds would let the split container cover the menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.panlControl = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menu_Settings = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_GlobalSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_JobSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Update = new System.Windows.Forms.ToolStripMenuItem();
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
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menu_Settings, this.menu_Help });
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(914, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // menu_Settings
            // 
            this.menu_Settings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menu_GlobalSettings, this.menu_JobSettings, this.menu_Options });
            this.menu_Settings.Name = "menu_Settings";
            this.menu_GlobalSettings.Name = "menu_GlobalSettings";
            this.menu_GlobalSettings.Click += new System.EventHandler(this.menu_GlobalSettings_Click);
            this.menu_JobSettings.Name = "menu_JobSettings";
            this.menu_JobSettings.Click += new System.EventHandler(this.menu_JobSettings_Click);
            this.menu_Options.Name = "menu_Options";
            this.menu_Options.Click += new System.EventHandler(this.menu_Options_Click);
            // 
            // menu_Help
            // 
            this.menu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menu_Update });
            this.menu_Help.Name = "menu_Help";
            this.menu_Update.Name = "menu_Update";
            this.menu_Update.Click += new System.EventHandler(this.menu_Update_Click);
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
