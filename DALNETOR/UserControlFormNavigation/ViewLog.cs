/*
 * Shows the whole log file in a read-only rich text box scrolled to its end, rereads it on
 * Refresh, and replaces itself with a new UserControlClone page on Back. The path is a plain
 * concatenation onto Program.m_DMexePath, so that path must end with a separator.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ListViewEmbeddedControls;

namespace DALNETOR.UserControlFormNavigation
{
    /// <summary>
    /// The log viewer: the program's log, Log\dalnetor.log, as Program.WriteLog writes it.
    /// </summary>
    public class ViewLog : UserControl
    {
        private SplitContainer panlControl;
        private Label lbl_Title;
        private ReadOnlyRichTextBox txt_Log;
        private Button btn_Refresh;
        private Button btn_Back;

        public ViewLog(SplitContainer panl)
        {
            InitializeComponent();
            this.panlControl = panl;
        }

        private void ViewLog_Load(object sender, EventArgs e)
        {
            lbl_Title.Text = ReadXmlSource.ReadNodeString(1, "LogViewer");
            btn_Refresh.Text = ReadXmlSource.ReadNodeString(1, "Button_Refresh");
            btn_Back.Text = ReadXmlSource.ReadNodeString(1, "Button_Previous");
            ShowLog();
        }

        /// <summary>
        /// Reads the full file on every call, and a missing file gives an empty box rather than an
        /// error. Moving the caret to the text length and scrolling to it keeps the end of the log
        /// in view.
        /// </summary>
        private void ShowLog()
        {
            string log = Program.m_DMexePath + "Log\\dalnetor.log";
            txt_Log.Text = File.Exists(log) ? File.ReadAllText(log) : "";
            txt_Log.SelectionStart = txt_Log.Text.Length;
            txt_Log.ScrollToCaret();
        }

        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            ShowLog();
        }

        /// <summary>
        /// Clearing Panel2 removes this page, and the new page is docked to fill it.
        /// </summary>
        private void btn_Back_Click(object sender, EventArgs e)
        {
            panlControl.Panel2.Controls.Clear();
            UserControlClone uc = new UserControlClone(panlControl);
            uc.Dock = DockStyle.Fill;
            uc.Location = new Point(0, 0);
            panlControl.Panel2.Controls.Add(uc);
        }

        private void InitializeComponent()
        {
            this.lbl_Title = new System.Windows.Forms.Label();
            this.txt_Log = new ListViewEmbeddedControls.ReadOnlyRichTextBox();
            this.btn_Refresh = new System.Windows.Forms.Button();
            this.btn_Back = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Title
            // 
            this.lbl_Title.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbl_Title.Location = new System.Drawing.Point(30, 20);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(640, 20);
            this.lbl_Title.TabIndex = 0;
            // 
            // txt_Log
            // 
            this.txt_Log.BackColor = System.Drawing.Color.White;
            this.txt_Log.Location = new System.Drawing.Point(30, 52);
            this.txt_Log.Name = "txt_Log";
            this.txt_Log.Size = new System.Drawing.Size(640, 400);
            this.txt_Log.WordWrap = false;
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.Location = new System.Drawing.Point(494, 470);
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.Size = new System.Drawing.Size(85, 25);
            this.btn_Refresh.TabIndex = 2;
            this.btn_Refresh.Click += new System.EventHandler(this.btn_Refresh_Click);
            // 
            // btn_Back
            // 
            this.btn_Back.Location = new System.Drawing.Point(585, 470);
            this.btn_Back.Name = "btn_Back";
            this.btn_Back.Size = new System.Drawing.Size(85, 25);
            this.btn_Back.TabIndex = 3;
            this.btn_Back.Click += new System.EventHandler(this.btn_Back_Click);
            // 
            // ViewLog
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lbl_Title);
            this.Controls.Add(this.txt_Log);
            this.Controls.Add(this.btn_Refresh);
            this.Controls.Add(this.btn_Back);
            this.Name = "ViewLog";
            this.Size = new System.Drawing.Size(704, 603);
            this.Load += new System.EventHandler(this.ViewLog_Load);
            this.ResumeLayout(false);
        }
    }
}
