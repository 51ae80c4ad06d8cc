/*
 * Runs a progress page for an image check through LoadMain.efbComOcx. A one-second timer sends a
 * progress request, and the component's event handler parses each XML reply, updates the bar, and
 * either re-arms the timer or ends the job. funfalg is the handshake between timer and handler, so
 * at most one request is outstanding. While it runs the page disables the left panel and the menu
 * and clears Main.runAppliction. Finish restores the flag and unhooks the event, and the Finish
 * button re-enables the menu and returns to UserControlClone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DALNETOR.UserControlFormNavigation;

namespace DALNETOR.UserControlTools
{
    /// <summary>
    /// Progress and result of the image check that cmd 36 started: polls cmd 9 type 3 and reports
    /// whether the image is intact or damaged.
    /// </summary>
    public class CheckImageProgressControl : UserControl
    {
        /// <summary>
        /// Only replies whose cmd element is "9" are handled as answers to this request.
        /// </summary>
        private const string getProgressXml = "<EFB><cmd>9</cmd><compList></compList><proj></proj><type>3</type></EFB>";
        /// <summary>
        /// Sent through Dispatch when the user cancels; no reply is awaited.
        /// </summary>
        private const string cancelProjXml = "<EFB><cmd>10</cmd><compList></compList><proj></proj><JobNo></JobNo><type>3</type></EFB>";
        /// <summary>1 when the next poll may be sent, 0 while one waits for its answer.</summary>
        private int funfalg = 1;
        private SplitContainer panlControl;
        private System.ComponentModel.IContainer components;
        private Label lbl_main;
        private Label lbl_Por;
        private Label label1;
        private ProgressBar progressBar1;
        private Button btn_cancel;
        private Button btn_Finish;
        private Timer timer1;

        public CheckImageProgressControl(SplitContainer panl)
        {
            InitializeComponent();
            this.panlControl = panl;
        }

        private void CheckImageProgressControl_Load(object sender, EventArgs e)
        {
            lbl_main.Text = ReadXmlSource.ReadNodeString(1, "CheckImage_Title");
            lbl_Por.Text = ReadXmlSource.ReadNodeString(1, "CheckImage_Checking");
            btn_cancel.Text = ReadXmlSource.ReadNodeString(1, "Button_Cancel");
            btn_Finish.Text = ReadXmlSource.ReadNodeString(2, "Button_Finish");
            // These controls stay disabled until the user clicks the Finish button, even after
            // Finish has run.
            Main.runAppliction = false;
            panlControl.Panel1.Enabled = false;
            // Finds the menu by control name through the SplitContainer's parent, so this page
            // depends on that parent holding panel2 with menuStrip1.
            panlControl.Parent.Controls["panel2"].Controls["menuStrip1"].Enabled = false;
            // Subscribing before the timer starts means the reply to the first request cannot be
            // missed.
            LoadMain.efbComOcx.EfbComEvent += new AxEFBCOMLib._DEFBCOMEvents_EfbComEventEventHandler(efbComOcx_EfbComEvent);
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // While a request is pending, ticks do nothing. funfalg returns to 1 only after a
            // normal in-progress reply, so if the handler throws first, no further requests are
            // sent.
            if (funfalg == 1)
            {
                funfalg = 0;
                LoadMain.efbComOcx.OpFunc(getProgressXml);
            }
        }

        private void efbComOcx_EfbComEvent(object sender, AxEFBCOMLib._DEFBCOMEvents_EfbComEventEvent e)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(e.szXML);
                XmlNode rootNode = xmlDoc.DocumentElement;
                // The component raises events for every command, so replies to other commands are
                // ignored and the pending flag stays 0.
                if (rootNode.SelectSingleNode("cmd").InnerText != "9")
                {
                    return;
                }
                // Any non-empty error string ends the job and shows that text as the result.
                string error = ErrorInfoRes.ErrorrInfoCode(e.szXML);
                if (error != "")
                {
                    Finish(error);
                    return;
                }
                // Progress must parse as an int within the bar's range; for example "45" sets the
                // bar to 45 and the label to "45%". A bad or out-of-range value throws and is only
                // logged.
                progressBar1.Value = int.Parse(rootNode.SelectSingleNode("Progress").InnerText);
                label1.Text = progressBar1.Value + "%";
                if (progressBar1.Value == 100)
                {
                    // A JobStatusError of "0" selects the intact text. Any other code is turned
                    // into a message and inserted into the damaged text through string.Format.
                    string status = rootNode.SelectSingleNode("JobStatusError").InnerText;
                    Finish(status == "0" ? ReadXmlSource.ReadNodeString(1, "CheckImage_Intact")
                        : string.Format(ReadXmlSource.ReadNodeString(1, "CheckImage_Damaged"), ErrorInfoRes.GetErrorMsg(status)));
                    return;
                }
                // A present, non-empty file name replaces the status text while the check runs.
                if (rootNode.SelectSingleNode("FileName") != null && rootNode.SelectSingleNode("FileName").InnerText != "")
                {
                    lbl_Por.Text = rootNode.SelectSingleNode("FileName").InnerText;
                }
                funfalg = 1;
            }
            catch (Exception ex)
            {
                Program.WriteLog(4, this.Name + "-> efbComOcx get progress:" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>Stops polling and shows the result with the Finish button.</summary>
        private void Finish(string result)
        {
            timer1.Stop();
            // A new delegate for the same method and target compares equal, so this removes the
            // handler added in Load.
            LoadMain.efbComOcx.EfbComEvent -= new AxEFBCOMLib._DEFBCOMEvents_EfbComEventEventHandler(efbComOcx_EfbComEvent);
            Main.runAppliction = true;
            lbl_Por.Text = result;
            btn_cancel.Visible = false;
            btn_Finish.Visible = true;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Finish runs at once, so a reply arriving after cancel is no longer handled.
            LoadMain.efbComOcx.Dispatch(10, cancelProjXml);
            Finish(ReadXmlSource.ReadNodeString(1, "CheckImage_Cancelled"));
        }

        private void btn_Finish_Click(object sender, EventArgs e)
        {
            // The menu is re-enabled and the page replaced only when the user clicks here, not
            // when Finish runs.
            Navigation nav = new Navigation(panlControl, new Timer(), timer1, "");
            nav.EnableControl();
            panlControl.Parent.Controls["panel2"].Controls["menuStrip1"].Enabled = true;
            panlControl.Panel2.Controls.Clear();
            UserControlClone uc = new UserControlClone(panlControl);
            uc.Dock = DockStyle.Fill;
            uc.Location = new Point(0, 0);
            panlControl.Panel2.Controls.Add(uc);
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
            this.components = new System.ComponentModel.Container();
            this.lbl_main = new System.Windows.Forms.Label();
            this.lbl_Por = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_Finish = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lbl_main
            // 
            this.lbl_main.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbl_main.Location = new System.Drawing.Point(30, 20);
            this.lbl_main.Name = "lbl_main";
            this.lbl_main.Size = new System.Drawing.Size(640, 20);
            this.lbl_main.TabIndex = 0;
            // 
            // lbl_Por
            // 
            this.lbl_Por.AutoEllipsis = true;
            this.lbl_Por.Location = new System.Drawing.Point(30, 70);
            this.lbl_Por.Name = "lbl_Por";
            this.lbl_Por.Size = new System.Drawing.Size(640, 36);
            this.lbl_Por.TabIndex = 1;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(30, 112);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(590, 20);
            this.progressBar1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(626, 114);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 18);
            this.label1.TabIndex = 3;
            this.label1.Text = "0%";
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(585, 470);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(85, 25);
            this.btn_cancel.TabIndex = 4;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_Finish
            // 
            this.btn_Finish.Location = new System.Drawing.Point(585, 470);
            this.btn_Finish.Name = "btn_Finish";
            this.btn_Finish.Size = new System.Drawing.Size(85, 25);
            this.btn_Finish.TabIndex = 5;
            this.btn_Finish.Visible = false;
            this.btn_Finish.Click += new System.EventHandler(this.btn_Finish_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CheckImageProgressControl
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lbl_main);
            this.Controls.Add(this.lbl_Por);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_Finish);
            this.Name = "CheckImageProgressControl";
            this.Size = new System.Drawing.Size(704, 603);
            this.Load += new System.EventHandler(this.CheckImageProgressControl_Load);
            this.ResumeLayout(false);
        }
    }
}
