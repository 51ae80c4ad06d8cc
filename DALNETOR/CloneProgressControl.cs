/*
 * Runs the one-click backup page. On load it sends command 103 to the engine. If the image is
 * needed, a background thread builds it through the native BuildRE while timer3 moves its
 * percentage onto the bar. CloneDrive then sends command 8 from a blocking wait dialog. After a
 * successful start, timer1 polls with command 9, keeping one query outstanding, and
 * efbComOcx_EfbComEvent passes replies and command 15 messages to ShowProgress or getMessageEv on
 * the UI thread. The success report shows a result panel, while error, "stop" and Finish paths end
 * with timer2 reopening the start page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using DALNETOR.MessageForms;
using System.Runtime.InteropServices;
using System.Security;

namespace DALNETOR
{
    /// <summary>
    /// Progress page for a one-click full backup. When the engine reports a non-zero dwErr for
    /// command 103, it first builds a recovery-environment image and then starts the backup.
    /// Otherwise it starts the backup at once. Polling, engine events and the native callback all
    /// feed the same progress bar.
    /// </summary>
    public class CloneProgressControl : UserControl
    {
        /// <summary>
        /// Host split container. Its Panel1 is disabled while the page runs, and its parent holds
        /// panel2/menuStrip1, the menu this page toggles. Load_Control_Source reads it, so the page
        /// must be built with a constructor that sets it.
        /// </summary>
        public SplitContainer panlControl = null;
        /// <summary>
        /// Runs BuildPE. It is marked as a background thread, so it does not keep the process alive
        /// on exit.
        /// </summary>
        Thread hThread;
        /// <summary>
        /// Start of the job in DateTime ticks, set in CloneDrive once command 8 succeeds.
        /// ShowProgress measures elapsed time from it.
        /// </summary>
        long beginTime = 0;
        /// <summary>
        /// Stays 0 until the cancel button has been enabled or clicked. ShowProgress enables the
        /// button only while it is 0.
        /// </summary>
        public int falg = 0;
        /// <summary>
        /// Scratch reference to a Navigation helper, created and cleared within a single method
        /// each time it is used.
        /// </summary>
        Navigation nav = null;
        /// <summary>
        /// Polling gate for timer1. At 1 the next tick sends a command 9 query and sets it to 0,
        /// and ShowProgress sets it back to 1 after a non-final report. It starts at 1, so the
        /// first tick sends at once.
        /// </summary>
        public int funfalg = 1;
        string progressDots = ".";
        /// <summary>
        /// Whole minutes captured by ShowProgress and later used as the upper bound for the shown
        /// remaining time.
        /// </summary>
        public int runTiem = 0;
        /// <summary>
        /// Job details. CompList and Proj go into commands 8, 9 and 10, and DestPath goes into the
        /// path label. Only the (panl, detail) constructor sets it, and the load path reads it.
        /// </summary>
        private PorjDetail detail = null;
        private oneCallBack myCallBack = null;
        /// <summary>
        /// Return value of BuildRE, written by the build thread when the call ends and read by
        /// timer3. It is reset to 0 before each build, and being static it is shared by every
        /// instance of this page.
        /// </summary>
        public static uint BuildRERetruenCode;
        /// <summary>
        /// Latest build percentage from the native callback, read by timer3. It is static so the
        /// static callback ProgressPE can write it without an instance.
        /// </summary>
        public static int pePross = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbl_main;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label lbl_Restore_Context;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_Por;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.GroupBox groupPanel1;
        private System.Windows.Forms.Timer timer2;
        public System.Windows.Forms.Label lbl_Time;
        private System.Windows.Forms.Button btn_Finish;
        public System.Windows.Forms.Label lbl_FlieNum;
        private System.Windows.Forms.CheckBox chk_Shutdown;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbl_Note1;
        private System.Windows.Forms.Label lbl_Note4;
        private System.Windows.Forms.Label lbl_Note2;
        private System.Windows.Forms.Label lbl_success;
        private System.Windows.Forms.Label lbl_Note3;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;

        #region Import Function

        /// <summary>
        /// Native image builder, called only on the background thread. It blocks until the build
        /// ends and reports progress through intPross, which is marshalled as an unmanaged function
        /// pointer. Strings go as UTF-16 because of CharSet.Unicode, and any non-zero result is
        /// treated as failure by timer3.
        /// </summary>
        [DllImport(@"..\wifi_support\libFsCustomREcmd.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern uint BuildRE(string lpCpySrcDir,
            string lpCpyDstDir,
            string lptszBootWimPath,
            string lpBootExePath,
            [param: MarshalAs(UnmanagedType.FunctionPtr)]
        oneCallBack intPross);

        #endregion

        /// <summary>
        /// Sets neither panlControl nor detail, and the Load handler reads both.
        /// </summary>
        public CloneProgressControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the host panel only, so detail stays null.
        /// </summary>
        public CloneProgressControl(SplitContainer panl, int pageFalg)
        {
            InitializeComponent();
            this.panlControl = panl;
        }

        /// <summary>
        /// The constructor that sets everything the Load handler, CloneDrive and the polling
        /// commands read.
        /// </summary>
        public CloneProgressControl(SplitContainer panl, PorjDetail detail)
        {
            InitializeComponent();
            this.panlControl = panl;
            this.detail = detail;
        }

        /// <summary>
        /// The native callback is declared Cdecl even though BuildRE itself is StdCall. The
        /// convention must match what the native library uses to call back, or the stack is left
        /// unbalanced.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate uint oneCallBack(uint lpProgress);

        /// <summary>
        /// Runs when the control is first shown. The dwErr text from the command 103 reply is kept
        /// in LoadMain.isPE as a string, so only the exact text "0" skips the image build.
        /// </summary>
        private void CloneProgressControl_Load(object sender, EventArgs e)
        {
            Load_Control_Source();
            // Dispatch returns the engine's reply as an XML string, which is parsed here for its
            // dwErr element.
            string str = LoadMain.efbComOcx.Dispatch(103, "<EFB><cmd>103</cmd></EFB>");
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(str);
            XmlNode root = doc.DocumentElement;
            LoadMain.isPE = root.SelectSingleNode("dwErr").InnerText;
            // The image is built on a background thread so the UI keeps pumping messages. timer3
            // watches for completion and starts CloneDrive from the UI thread.
            if (LoadMain.isPE != "0")
            {
                // A build earlier in this session left its percentage and return code.
                pePross = 0;
                BuildRERetruenCode = 0;
                // timer3 is started before the thread, and both the percentage and the return code
                // are already reset, so the first poll one second later reads fresh values.
                timer3.Start();
                hThread = new Thread(new ThreadStart(BuildPE));
                hThread.IsBackground = true;
                hThread.Name = "Main Pipe Thread";
                hThread.Start();
                Program.DebugMsg("LoadMain.isPE==0", "", 0);
            }
            else
            {
                Program.DebugMsg("LoadMain.isPE!=0", "", 0);
                CloneDrive();
            }
        }

        /// <summary>
        /// 窗体初始化调用
        /// </summary>
        private void Load_Control_Source()
        {
            // The main menu is disabled while this page runs. mainUiGO and timer2 are the places
            // that enable it again.
            panlControl.Parent.Controls["panel2"].Controls["menuStrip1"].Enabled = false;
            lbl_main.Text = ReadXmlSource.ReadNodeString(1, "One_Click_Backup");
            btn_cancel.Text = ReadXmlSource.ReadNodeString(1, "Button_Cancel");
            lbl_Por.Text = ReadXmlSource.ReadNodeString(2, "LessThanOneMinute");
            chk_Shutdown.Text = ReadXmlSource.ReadNodeString(1, "CBPIsAutoShutdown");
            // The localized format string receives the destination path. label3 stays hidden until
            // the first non-final progress report.
            label3.Text = string.Format(ReadXmlSource.ReadNodeString(1, "Backup_Path_Node"), detail.DestPath);
        }

        private void BuildPE()
        {
            // The four paths are passed to BuildRE unchanged. The relative ones resolve against
            // the current directory set just below.
            String szCpySrcDir = @"..\RecoveryManager";
            String szCpyDstDir = @"\app\recoveryManager";
            String szBootWimPath = @"c:\sources\FOne.wim";
            String szBootExePath = @"x:\app\recoveryManager\RecoveryManager.exe";
            // The delegate is kept in a field so that it stays reachable while native code holds a
            // pointer to it. A delegate that is only held locally could be collected while BuildRE
            // is still calling back into it.
            myCallBack = new oneCallBack(ProgressPE);
            // BuildRE takes relative paths, and they resolve against the process-wide current
            // directory. The directory is switched to the native library's folder for the call and
            // switched back afterwards. This affects every thread in the process for the duration
            // of the call.
            System.IO.Directory.SetCurrentDirectory(@"..\wifi_support\");
            // Blocks this background thread until the build ends. Meanwhile progress arrives
            // through ProgressPE.
            BuildRERetruenCode = BuildRE(szCpySrcDir, szCpyDstDir, szBootWimPath, szBootExePath, myCallBack);
            // Relative to wifi_support, "..\UI\" is its sibling UI folder. Starting from
            // <root>\UI, the round trip is <root>\UI, then <root>\wifi_support, then back to
            // <root>\UI.
            System.IO.Directory.SetCurrentDirectory(@"..\UI\");
        }

        /// <summary>
        /// This runs on the native builder's thread, not the UI thread. It only stores the
        /// percentage in a static field, and timer3 copies that value to the controls on the UI
        /// thread.
        /// </summary>
        public static uint ProgressPE(uint lpProgress)
        {
            // lpProgress is converted to int through its text form. timer3 treats exactly 100 as
            // the end of the build.
            CloneProgressControl.pePross = int.Parse(lpProgress.ToString());
            Program.DebugMsg("timer3_Tick progressBar1:" + CloneProgressControl.pePross.ToString(), "", 0);
            // The same value is handed back to the native caller.
            return lpProgress;
        }

        /// <summary>
        /// Polls the recovery-image build once a second. Reaching 100 starts the backup. A non-zero
        /// return code stops polling and shows a dialog: OK continues to the backup, anything else
        /// returns to the start page. BuildRERetruenCode stays 0 until BuildRE has returned.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            // Copies the percentage written by the build thread. Reads of a static int are atomic,
            // so the bar gets either the old value or the new one.
            progressBar1.Value = CloneProgressControl.pePross;
            Program.DebugMsg("timer:" + CloneProgressControl.pePross.ToString(), "", 0);
            // While building, lbl_Por shows the build-specific wait text. It switches back to the
            // backup text once CloneDrive has been called.
            lbl_Por.Text = ReadXmlSource.ReadNodeString(2, "LessThanOneMinutePE");
            label1.Text = progressBar1.Value.ToString() + "%";
            if (CloneProgressControl.pePross == 100)
            {
                // Stopped before CloneDrive because that method shows a blocking dialog, and a
                // still-running timer would keep ticking while the dialog pumps messages.
                timer3.Stop();
                CloneDrive();
                lbl_Por.Text = ReadXmlSource.ReadNodeString(2, "LessThanOneMinute");
            }
            if (CloneProgressControl.BuildRERetruenCode != 0)
            {
                // Stopped first for the same reason: the dialog below pumps messages, and further
                // ticks would reopen it.
                timer3.Stop();
                MessageLinks messageLinks = new MessageLinks();
                DialogResult res = messageLinks.ShowDialog();
                if (res == DialogResult.OK)
                {
                    Program.DebugMsg("returnErr progressBarEnd", "", 0);
                    CloneDrive();
                    lbl_Por.Text = ReadXmlSource.ReadNodeString(2, "LessThanOneMinute");
                }
                else
                {
                    // Declining leads back to the start page after timer2's 2 s interval, without
                    // starting the backup.
                    timer2.Start();
                }
            }
        }

        /// <summary>
        /// 克隆
        /// </summary>
        private void CloneDrive()
        {
            // Any exception in the whole sequence, including parsing the command 8 reply, ends in
            // mainUiGO with the exception message.
            try
            {
                #region recoveryManager

                // Command 52 queries the recovery manager. When it answers dwErr 0 with active
                // "0", command 51 with type 1 is sent before the backup starts. Failures here are
                // only logged, so the backup still proceeds.
                string str = LoadMain.efbComOcx.Dispatch(52, "<EFB><cmd>52</cmd></EFB>");
                // An empty result from ErrorrInfoCode is taken as "no error", and only then is the
                // reply parsed.
                if (ErrorInfoRes.ErrorrInfoCode(str) == "")
                {
                    try
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(str);
                        XmlNode root = doc.DocumentElement;
                        if (root.SelectSingleNode("dwErr") != null && root.SelectSingleNode("dwErr").InnerText == "0")
                        {
                            // Only an active value of exactly "0" sends command 51. Any other text
                            // leaves the recovery manager untouched.
                            if (root.SelectSingleNode("active").InnerText == "0")
                                LoadMain.efbComOcx.Dispatch(51, "<EFB><cmd>51</cmd><type>1</type></EFB>");
                        }
                    }
                    catch (Exception err)
                    {
                        Program.WriteLog(4, this.Name + "-> Recovey manager load:" + err.Message + err.StackTrace);
                    }
                }

                #endregion
                // Command 8 starts the backup job, and the wait dialog holds the reply in
                // StringXml. runAppliction stays false until an error, completion or return to the
                // start page sets it back to true.
                MessageLoadFormWait mlfw = new MessageLoadFormWait("<EFB><cmd>8</cmd><compList>" + SecurityElement.Escape(detail.CompList) + "</compList><BackupType>0</BackupType><proj>" + SecurityElement.Escape(detail.Proj) + "</proj><JobNo></JobNo><Backupnowprocess>1</Backupnowprocess></EFB>");
                // ShowDialog blocks until the wait form closes, and only after that is StringXml
                // read.
                mlfw.ShowDialog();
                Main.runAppliction = false;

                XmlDocument docXml = new XmlDocument();
                docXml.LoadXml(mlfw.StringXml);
                XmlNode xmlNode = docXml.DocumentElement;
                // A reply without a dwErr element throws here and is handled by the outer catch.
                if (xmlNode.SelectSingleNode("dwErr").InnerText != "0" )
                {
                    string errorInfo = ErrorInfoRes.ErrorrInfoCode(mlfw.StringXml);

                    // For a non-zero dwErr that ErrorrInfoCode maps to empty text, neither branch
                    // acts: no message appears, polling does not start and the page does not
                    // navigate.
                    if (errorInfo != "" )
                    {
                        CYMessageBox.Show(errorInfo, Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
                        // The handler has not been attached on this path, and removing an absent
                        // handler has no effect.
                        LoadMain.efbComOcx.EfbComEvent -= new AxEFBCOMLib._DEFBCOMEvents_EfbComEventEventHandler(efbComOcx_EfbComEvent);
                        panlControl.Panel1.Enabled = false;
                        timer2.Start();
                    }
                }
                else
                {
                    // beginTime is in DateTime ticks of 100 ns. The remaining-time estimate later
                    // divides the elapsed ticks by 10,000,000 to get seconds.
                    beginTime = DateTime.Now.Ticks;
                    // The event handler is attached only after the job has started successfully.
                    // Every exit path removes it with a fresh delegate instance. That works
                    // because delegate removal matches on target and method, not on the instance.
                    LoadMain.efbComOcx.EfbComEvent += new AxEFBCOMLib._DEFBCOMEvents_EfbComEventEventHandler(efbComOcx_EfbComEvent);
                    // funfalg still holds its initial 1, so the first tick, one second later,
                    // sends the first query.
                    timer1.Start();
                }
            }
            catch (Exception ex)
            {
                mainUiGO(ex.Message);
            }
        }

        /// <summary>
        /// 克隆返回数据进度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void efbComOcx_EfbComEvent(object sender, AxEFBCOMLib._DEFBCOMEvents_EfbComEventEvent e)
        {
            // Any failure while parsing or dispatching is logged, and the event is dropped.
            try
            {
                Program.DebugMsg(e.szXML, "", 0);
                // Empty payloads are ignored without parsing.
                if (e.szXML != "")
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(e.szXML);
                    XmlNode xn = doc.DocumentElement;
                    // cmd 9 carries polled progress. cmd 15 carries engine messages: type 1 lists
                    // unreadable files, type 9 asks whether to continue without the backup path,
                    // and type 2 is a disk message.
                    if (xn.SelectSingleNode("cmd").InnerText == "9")
                    {
                        // Command 9 replies without a dwErr element are dropped.
                        XmlNode dwErr = xn.SelectSingleNode("dwErr");
                        if (dwErr != null)
                        {
                            if (xn.SelectSingleNode("dwErr").InnerText != "0")
                            {
                                // A non-zero dwErr whose code has no message text is dropped
                                // without any change to the UI.
                                string errorInfo = ErrorInfoRes.ErrorrInfoCode(e.szXML);
                                if (errorInfo != "")
                                {
                                    // Engine events can arrive off the UI thread, so every UI
                                    // update is marshalled through Invoke.
                                    if (this.InvokeRequired)
                                    {
                                        // Invoke waits for the UI thread to run mainUiGO, so this
                                        // event handler does not return until the error dialog has
                                        // been closed.
                                        this.Invoke(new RequestUi(mainUiGO), new object[] { errorInfo });
                                    }
                                    else
                                    {
                                        mainUiGO(errorInfo);
                                    }
                                }
                            }
                            else
                            {
                                if (this.InvokeRequired)
                                {
                                    // Only a reply with dwErr "0" reaches ShowProgress, and
                                    // ShowProgress is where funfalg is reset.
                                    this.Invoke(new ShowProgressHandler(ShowProgress), new object[] { e.szXML });
                                }
                                else
                                {
                                    ShowProgress(e.szXML);
                                }
                            }
                        }
                    }
                    else if (xn.SelectSingleNode("cmd").InnerText == "15")
                    {
                        if (this.InvokeRequired)
                        {
                            // getMessageEv shows modal dialogs and touches controls, so it must
                            // run on the UI thread.
                            this.Invoke(new getMessageType(getMessageEv), new object[] { e.szXML });
                        }
                        else
                            getMessageEv(e.szXML);
                    }
                }
            }
            catch (Exception err)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> efbcomocx progress:" + err.Message + err.Source + err.StackTrace);
            }
        }

        /// <summary>
        /// Invoke target used to marshal getMessageEv from event threads.
        /// </summary>
        private delegate void getMessageType(string s_Msg);
        private delegate void getMessageTypePE();

        /// <summary>
        /// Handles one command 15 message. Type is read separately for each check, and a Type other
        /// than 1, 2 or 9 changes nothing.
        /// </summary>
        private void getMessageEv(string stringXML)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(stringXML);
            XmlNode xn = doc.DocumentElement;

            if (xn.SelectSingleNode("Type").InnerText == "1")
            {
                // The list is hidden until the first such message and stays visible after it.
                listBox1.Visible = true;
                foreach (XmlNode n in xn.SelectNodes("error"))
                {
                    // Unreadable files accumulate across messages, so label2 shows the running
                    // total, not the count in this message.
                    listBox1.Items.Add(n.SelectSingleNode("file").InnerText);
                }
                label2.Visible = true;
                // For example, two earlier files plus three in this message give "5 " followed by
                // the localized text.
                label2.Text = listBox1.Items.Count + " " + ReadXmlSource.ReadNodeString(2, "BackupFileError");
            }

            if (xn.SelectSingleNode("Type").InnerText == "9")
            {
                // Events and polling are paused while the user decides. The answer goes back as
                // command 4 with dwErr 0 to continue or 1 to stop. Only "continue" re-attaches the
                // handler and restarts timer1. "Stop" returns to the start page through timer2.
                LoadMain.efbComOcx.EfbComEvent -= new AxEFBCOMLib._DEFBCOMEvents_EfbComEventEventHandler(efbComOcx_EfbComEvent);
                timer1.Stop();
                DialogResult result = CYMessageBox.Show(ReadXmlSource.ReadNodeString(1, "Backup_PathNotWriten"), Main.porjTitle, CYMessageBox.CYButtons.YesNo, CYMessageBox.CYIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    LoadMain.efbComOcx.OpFuncIm("<EFB><cmd>4</cmd><dwErr>0</dwErr></EFB>");
                    timer1.Start();
                    LoadMain.efbComOcx.EfbComEvent += new AxEFBCOMLib._DEFBCOMEvents_EfbComEventEventHandler(efbComOcx_EfbComEvent);
                }
                else
                {
                    // After the stop answer the handler stays detached, so no further events from
                    // this job reach the page.
                    LoadMain.efbComOcx.OpFuncIm("<EFB><cmd>4</cmd><dwErr>1</dwErr></EFB>");
                    timer2.Start();
                }
            }
            else if (xn.SelectSingleNode("Type").InnerText == "2")
            {
                // The text in the engine's message is not shown. The dialog uses the localized
                // disk message instead.
                DialogResult result = CYMessageBox.Show(ReadXmlSource.ReadNodeString(1, "Backup_Message_Disk"), Main.porjTitle, CYMessageBox.CYButtons.YesNo, CYMessageBox.CYIcon.Error);
                if (result == DialogResult.Yes)
                {
                    // The Yes/No answer to the disk message goes back as command 1 with dwErr 0 or
                    // 1.
                    LoadMain.efbComOcx.OpFuncIm("<EFB><cmd>1</cmd><dwErr>0</dwErr></EFB>");
                }
                else
                {
                    LoadMain.efbComOcx.OpFuncIm("<EFB><cmd>1</cmd><dwErr>1</dwErr></EFB>");
                }
            }
        }

        /// <summary>
        /// Invoke target used to run mainUiGO from event threads.
        /// </summary>
        private delegate void RequestUi(string s_Msg);
        /// <summary>
        /// Shared error exit. It stops polling, detaches events, re-enables the menu, shows the
        /// message, and then lets timer2 return to the start page after its 2 s interval.
        /// </summary>
        private void mainUiGO(string s_Msg)
        {
            timer1.Stop();
            Main.runAppliction = true;
            LoadMain.efbComOcx.EfbComEvent -= new AxEFBCOMLib._DEFBCOMEvents_EfbComEventEventHandler(efbComOcx_EfbComEvent);
            // Panel1 stays disabled. Only the menu is re-enabled here.
            panlControl.Panel1.Enabled = false;
            panlControl.Parent.Controls["panel2"].Controls["menuStrip1"].Enabled = true;
            CYMessageBox.Show(s_Msg, Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
            timer2.Start();
        }

        /// <summary>
        /// Visible only on the success page. It detaches the handler again and lets timer2 open the
        /// start page after 2 s.
        /// </summary>
        private void btn_Finish_Click(object sender, EventArgs e)
        {
            LoadMain.efbComOcx.EfbComEvent -= new AxEFBCOMLib._DEFBCOMEvents_EfbComEventEventHandler(efbComOcx_EfbComEvent);
            panlControl.Panel1.Enabled = false;
            timer2.Start();
        }

        private delegate void ShowProgressHandler(string strXml);
        /// <summary>
        /// Runs on the UI thread for each command 9 reply with dwErr "0". Progress "100" ends the
        /// job, and any other value updates the bar, file name, time estimate and size labels and
        /// then reopens the polling gate.
        /// </summary>
        private void ShowProgress(string strXml)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(strXml);
                XmlNode xNode = doc.DocumentElement;
                // Progress arrives as a whole percentage in the range 0 to 100 and drives both the
                // bar and the label.
                this.progressBar1.Value = int.Parse(xNode.SelectSingleNode("Progress").InnerText);
                label1.Text = progressBar1.Value.ToString() + "%";
                // Re-applied on every report, which keeps the host's Panel1 disabled for the whole
                // job.
                panlControl.Panel1.Enabled = false;
                // The completion check compares the raw text, so it matches only the exact string
                // "100".
                if (xNode.SelectSingleNode("Progress").InnerText == "100")
                {
                    // Progress "100" with a non-zero JobStatusError is a failure and leads to the
                    // error exit, with the code itself when it has no known message.
                    if (xNode.SelectSingleNode("JobStatusError").InnerText != "0")
                    {
                        string errStr = ErrorInfoRes.GetErrorMsg(xNode.SelectSingleNode("JobStatusError").InnerText);
                        if (errStr != "")
                            mainUiGO(errStr);
                        else
                            mainUiGO(xNode.SelectSingleNode("JobStatusError").InnerText);
                    }
                    else
                    {
                        // The success layout hides every progress control and the cancel button.
                        // btn_Finish takes the cancel button's place, since both sit at the same
                        // location.
                        lbl_FlieNum.Visible = false;
                        this.progressBar1.Visible = false;
                        label1.Visible = false;
                        label2.Visible = false;
                        label3.Visible = false;
                        this.btn_cancel.Visible = false;
                        this.lbl_Time.Visible = false;
                        this.btn_Finish.Visible = true;
                        lbl_Por.Visible = false;
                        this.btn_Finish.Text = ReadXmlSource.ReadNodeString(2, "Button_Finish");
                        this.chk_Shutdown.Visible = false;
                        // panel1 moves from its design position at y 345 to the top of the group
                        // box, where lbl_Por was.
                        panel1.Location = new System.Drawing.Point(6, 8);
                        panel1.Visible = true;
                        lbl_success.Text = ReadXmlSource.ReadNodeString(1, "One_Click_Backup_Successfully");
                        if (chk_Shutdown.Checked)
                        {
                            // "-s -t 0" shuts the machine down immediately after the success page
                            // is shown.
                            System.Diagnostics.Process.Start("shutdown", "-s -t 0");
                        }
                        nav = new Navigation(panlControl, timer2, timer1, "");
                        LoadMain.efbComOcx.EfbComEvent -= new AxEFBCOMLib._DEFBCOMEvents_EfbComEventEventHandler(efbComOcx_EfbComEvent);
                        Main.runAppliction = true;
                        nav = null;
                        // Polling stops here, and the page waits for btn_Finish.
                        timer1.Stop();
                    }
                }
                else
                {
                    // Shows the backup path set in Load_Control_Source.
                    label3.Visible = true;
                    // The trailing dots cycle from 1 to 7 characters to show activity between
                    // updates.
                    if (progressDots.Length > 6)
                        progressDots = ".";
                    else
                        progressDots += ".";

                    // The size and time labels appear only once a report names a file.
                    if (xNode.SelectSingleNode("FileName").InnerText != "")
                    {
                        lbl_FlieNum.Visible = true;
                        lbl_Time.Visible = true;
                    }

                    // Cancel becomes available once, at the first report of at least 1%. A cancel
                    // click also sets falg, so the button is never re-enabled after it.
                    if (int.Parse(xNode.SelectSingleNode("Progress").InnerText) >= 1 && falg == 0)
                    {
                        btn_cancel.Enabled = true;
                        falg = 1;
                    }

                    if (xNode.SelectSingleNode("FileName").InnerText != "")
                    {
                        // Shows the file being processed in place of the wait text. An empty
                        // FileName keeps the previous text.
                        lbl_Por.Text = xNode.SelectSingleNode("FileName").InnerText;
                    }

                    long tickTime = DateTime.Now.Ticks;
                    tickTime = tickTime - beginTime;
                    // Integer division truncates to whole seconds, for example 1,234,000,000 ticks
                    // become 123 s.
                    tickTime /= TimeSpan.TicksPerSecond;

                    // At 0% there is no rate yet. The guard avoids dividing by zero and leaves
                    // elapsed seconds in tickTime.
                    if (progressBar1.Value != 0)
                    {
                        // Remaining time is elapsed × 100 / percent − elapsed. For example, 120 s
                        // at 20% gives 600 s in total, so 480 s remain.
                        tickTime = tickTime * 100 / progressBar1.Value - tickTime;
                    }

                    // TimeElapsed is in milliseconds. It is shown in minutes, and anything under
                    // 60 seconds is shown as 1.
                    int elapsedMinutes = int.Parse(xNode.SelectSingleNode("TimeElapsed").InnerText) / 1000;
                    if (elapsedMinutes < 60)
                        elapsedMinutes = 1;
                    else
                        elapsedMinutes = elapsedMinutes / 60;

                    // Below 4% the estimate is too noisy, so "calculating" is shown. From 4 to 7%
                    // each update stores the estimate in runTiem. Above 7% the shown value never
                    // exceeds that stored estimate, which keeps the countdown from jumping upward.
                    if (progressBar1.Value < 4)
                        lbl_Time.Text = ReadXmlSource.ReadNodeString(1, "Backup_Calculating");
                    else if (progressBar1.Value > 7)
                    {
                        // tickTime / 60 turns remaining seconds into whole minutes, so 2,700 s
                        // gives 45. The label shows the smaller of that and runTiem.
                        if (int.Parse((tickTime / 60).ToString()) > runTiem)
                            lbl_Time.Text = string.Format(ReadXmlSource.ReadNodeString(1, "Backup_Time_Node"), elapsedMinutes, runTiem.ToString()) + progressDots;
                        else
                            lbl_Time.Text = string.Format(ReadXmlSource.ReadNodeString(1, "Backup_Time_Node"), elapsedMinutes, (int.Parse((tickTime / 60).ToString()).ToString())) + progressDots;
                    }
                    else
                    {
                        // runTiem is overwritten on every report from 4 to 7%, so its final value
                        // comes from the last report in that band.
                        runTiem = int.Parse((tickTime / 60).ToString());
                        lbl_Time.Text = string.Format(ReadXmlSource.ReadNodeString(1, "Backup_Time_Node"), elapsedMinutes, (runTiem.ToString())) + progressDots;
                    }

                    // If TotalSize does not parse, the exception goes to the empty catch below,
                    // and the funfalg reset at the end of this branch is skipped.
                    long sum_G = (long.Parse(xNode.SelectSingleNode("TotalSize").InnerText));
                    // TotalSize is in bytes, and integer division truncates it to whole GiB. For
                    // example, 53,687,091,200 bytes becomes 50, and at 40% the label shows 20 of
                    // 50. Sizes under 1 GiB show as 0.
                    sum_G = sum_G / 1024 / 1024 / 1024;
                    Program.DebugMsg(sum_G.ToString(), "", 0);
                    // The copied amount is estimated from the percentage rather than reported:
                    // sum_G × percent / 100, in whole GiB.
                    lbl_FlieNum.Text = string.Format(ReadXmlSource.ReadNodeString(1, "Backup_Data_Node"), ((sum_G * progressBar1.Value / 100)), sum_G);
                    // Releases the polling gate so timer1 may send the next progress query.
                    funfalg = 1;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 定时器获取克隆备份信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // At most one progress query (command 9) is outstanding at a time. timer1 fires every
            // second but only sends a query after the previous reply has been processed.
            if (funfalg == 1)
            {
                funfalg = 0;
                // The reply comes back through efbComOcx_EfbComEvent as cmd 9 and is handled
                // there.
                LoadMain.efbComOcx.OpFunc("<EFB><cmd>9</cmd><compList>" + SecurityElement.Escape(detail.CompList) + "</compList><proj>" + SecurityElement.Escape(detail.Proj) + "</proj><type>1</type></EFB>");
            }
        }

        /// <summary>
        /// Runs after the 2 s interval on every exit path. It marks the app as idle, re-enables the
        /// menu and opens the start page.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            Main.runAppliction = true;
            // The helper receives the host panel and both timers, and it is discarded right after
            // opening the start page.
            nav = new Navigation(panlControl, timer2, timer1, "");
            panlControl.Parent.Controls["panel2"].Controls["menuStrip1"].Enabled = true;
            nav.OpenQuickStart();
            nav.EnableControl();
            nav = null;
        }

        /// <summary>
        /// Opens the start page without touching runAppliction or the menu, unlike timer2_Tick.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            nav = new Navigation(panlControl, timer2, timer1, "");
            nav.OpenQuickStart();
            nav = null;
        }

        /// <summary>
        /// Setting falg keeps a later progress report from re-enabling the button. Command 10 asks
        /// the engine to cancel this job.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            falg = 1;
            btn_cancel.Enabled = false;
            CancelPoj();
        }

        /// <summary>
        /// Sends command 10 with the same CompList and Proj used by command 8. The reply is not
        /// read, and timer1 keeps running.
        /// </summary>
        private void CancelPoj()
        {
            LoadMain.efbComOcx.Dispatch(10, "<EFB><cmd>10</cmd><compList>" + SecurityElement.Escape(detail.CompList) + "</compList><proj>" + SecurityElement.Escape(detail.Proj) + "</proj><JobNo></JobNo><type>1</type></EFB>");
        }

        /// <summary>
        /// Loads the hover image from disk under Program.m_DMexePath on every enter. A missing file
        /// is logged, and the previous image stays.
        /// </summary>
        private void Btn_Next_MouseEnter(object sender, EventArgs e)
        {
            Button btn = sender as Button;

            try
            {
                btn.BackgroundImage = Image.FromFile(Program.m_DMexePath + @"Image/imageMain/ButtonBG_Hover.png");
            }
            catch (Exception)
            {
                Program.WriteLog(1, "Image lost:lost file " + Program.GetCurrentCodeFileName() + " lost line " + Program.GetCurrentCodeLineNumber());
            }
        }

        /// <summary>
        /// Restores the normal image on leave, with the same logging when the file is missing.
        /// </summary>
        private void Btn_Next_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;

            try
            {
                btn.BackgroundImage = Image.FromFile(Program.m_DMexePath + @"Image/imageMain/ButtonBG_Normal.png");
            }
            catch (Exception)
            {
                Program.WriteLog(1, "Image lost:lost file " + Program.GetCurrentCodeFileName() + " lost line " + Program.GetCurrentCodeLineNumber());
            }
        }

        /// <summary>
        /// ProductID "22" selects one link resource key, and any other value selects the server
        /// key. Each is formatted with ProductLanguage, and a failure to start the process is
        /// logged.
        /// </summary>
        private void Main_Click_Here_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (Program.registerInfo.ProductID == "22")
                {
                    System.Diagnostics.Process.Start(string.Format(ReadXmlSource.ReadNodeString(5, "TBRLink_ButNow"), Program.registerInfo.ProductLanguage));
                }
                else
                {
                    System.Diagnostics.Process.Start(string.Format(ReadXmlSource.ReadNodeString(5, "TBRLink_ButNow_Server"), Program.registerInfo.ProductLanguage));
                }
            }
            catch (Exception err)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Open vmware net:" + err.Message + err.StackTrace);
            }
        }

        #region Method

        /// <summary>
        /// components owns the three timers, so disposing it releases them together with the page.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                // Extra memory trimming runs only when managed components are being disposed.
                Program.FlushMemory();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Creates the child controls and wires their events. timer1 and timer3 tick every 1000 ms
        /// and timer2 every 2000 ms, and none of them is started here. btn_cancel starts disabled,
        /// and btn_Finish starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloneProgressControl));
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_main = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.lbl_Restore_Context = new System.Windows.Forms.Label();
            this.lbl_Time = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_Por = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupPanel1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_Note3 = new System.Windows.Forms.Label();
            this.lbl_Note1 = new System.Windows.Forms.Label();
            this.lbl_Note4 = new System.Windows.Forms.Label();
            this.lbl_Note2 = new System.Windows.Forms.Label();
            this.lbl_success = new System.Windows.Forms.Label();
            this.chk_Shutdown = new System.Windows.Forms.CheckBox();
            this.lbl_FlieNum = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.btn_Finish = new System.Windows.Forms.Button();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.groupPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(101)))), ((int)(((byte)(182)))));
            this.label5.Location = new System.Drawing.Point(9, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(569, 1);
            this.label5.TabIndex = 2;
            // 
            // lbl_main
            // 
            this.lbl_main.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.lbl_main.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(101)))), ((int)(((byte)(182)))));
            this.lbl_main.Location = new System.Drawing.Point(7, 3);
            this.lbl_main.Name = "lbl_main";
            this.lbl_main.Size = new System.Drawing.Size(684, 24);
            this.lbl_main.TabIndex = 1;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "磁盘",
            "卷",
            "文件"});
            this.comboBox1.Location = new System.Drawing.Point(75, 2);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(196, 20);
            this.comboBox1.TabIndex = 65;
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancel.AutoEllipsis = true;
            this.btn_cancel.BackColor = System.Drawing.Color.White;
            this.btn_cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_cancel.BackgroundImage")));
            this.btn_cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_cancel.Enabled = false;
            this.btn_cancel.FlatAppearance.BorderSize = 0;
            this.btn_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_cancel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Location = new System.Drawing.Point(496, 490);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 24);
            this.btn_cancel.TabIndex = 0;
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            this.btn_cancel.MouseEnter += new System.EventHandler(this.Btn_Next_MouseEnter);
            this.btn_cancel.MouseLeave += new System.EventHandler(this.Btn_Next_MouseLeave);
            // 
            // lbl_Restore_Context
            // 
            this.lbl_Restore_Context.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Restore_Context.Location = new System.Drawing.Point(10, 38);
            this.lbl_Restore_Context.Name = "lbl_Restore_Context";
            this.lbl_Restore_Context.Size = new System.Drawing.Size(684, 30);
            this.lbl_Restore_Context.TabIndex = 3;
            this.lbl_Restore_Context.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbl_Time
            // 
            this.lbl_Time.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Time.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Time.Location = new System.Drawing.Point(7, 119);
            this.lbl_Time.Name = "lbl_Time";
            this.lbl_Time.Size = new System.Drawing.Size(508, 22);
            this.lbl_Time.TabIndex = 3;
            this.lbl_Time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(518, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "0%";
            // 
            // lbl_Por
            // 
            this.lbl_Por.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Por.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Por.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Por.Location = new System.Drawing.Point(6, 8);
            this.lbl_Por.Name = "lbl_Por";
            this.lbl_Por.Size = new System.Drawing.Size(552, 35);
            this.lbl_Por.TabIndex = 0;
            this.lbl_Por.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(6, 47);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(511, 22);
            this.progressBar1.TabIndex = 1;
            // 
            // listBox1
            // 
            this.listBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBox1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 14;
            this.listBox1.Location = new System.Drawing.Point(6, 184);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(549, 130);
            this.listBox1.TabIndex = 5;
            this.listBox1.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.Controls.Add(this.label3);
            this.groupPanel1.Controls.Add(this.panel1);
            this.groupPanel1.Controls.Add(this.chk_Shutdown);
            this.groupPanel1.Controls.Add(this.lbl_FlieNum);
            this.groupPanel1.Controls.Add(this.lbl_Time);
            this.groupPanel1.Controls.Add(this.listBox1);
            this.groupPanel1.Controls.Add(this.label1);
            this.groupPanel1.Controls.Add(this.label2);
            this.groupPanel1.Controls.Add(this.lbl_Por);
            this.groupPanel1.Controls.Add(this.progressBar1);
            this.groupPanel1.Location = new System.Drawing.Point(10, 72);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(567, 369);
            this.groupPanel1.TabIndex = 4;
            this.groupPanel1.TabStop = false;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label3.Location = new System.Drawing.Point(7, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(508, 21);
            this.label3.TabIndex = 8;
            this.label3.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.lbl_Note3);
            this.panel1.Controls.Add(this.lbl_Note1);
            this.panel1.Controls.Add(this.lbl_Note4);
            this.panel1.Controls.Add(this.lbl_Note2);
            this.panel1.Controls.Add(this.lbl_success);
            this.panel1.Location = new System.Drawing.Point(7, 345);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(558, 113);
            this.panel1.TabIndex = 6;
            this.panel1.Visible = false;
            // 
            // lbl_Note3
            // 
            this.lbl_Note3.AutoSize = true;
            this.lbl_Note3.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Note3.Location = new System.Drawing.Point(10, 77);
            this.lbl_Note3.Name = "lbl_Note3";
            this.lbl_Note3.Size = new System.Drawing.Size(38, 14);
            this.lbl_Note3.TabIndex = 5;
            this.lbl_Note3.Text = "label4";
            this.lbl_Note3.Visible = false;
            // 
            // lbl_Note1
            // 
            this.lbl_Note1.AutoSize = true;
            this.lbl_Note1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Note1.Location = new System.Drawing.Point(10, 37);
            this.lbl_Note1.Name = "lbl_Note1";
            this.lbl_Note1.Size = new System.Drawing.Size(38, 14);
            this.lbl_Note1.TabIndex = 4;
            this.lbl_Note1.Text = "label3";
            this.lbl_Note1.Visible = false;
            // 
            // lbl_Note4
            // 
            this.lbl_Note4.AutoSize = true;
            this.lbl_Note4.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Note4.Location = new System.Drawing.Point(10, 96);
            this.lbl_Note4.Name = "lbl_Note4";
            this.lbl_Note4.Size = new System.Drawing.Size(38, 14);
            this.lbl_Note4.TabIndex = 3;
            this.lbl_Note4.Text = "label7";
            this.lbl_Note4.Visible = false;
            // 
            // lbl_Note2
            // 
            this.lbl_Note2.AutoSize = true;
            this.lbl_Note2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Note2.Location = new System.Drawing.Point(10, 57);
            this.lbl_Note2.Name = "lbl_Note2";
            this.lbl_Note2.Size = new System.Drawing.Size(38, 14);
            this.lbl_Note2.TabIndex = 1;
            this.lbl_Note2.Text = "label4";
            this.lbl_Note2.Visible = false;
            // 
            // lbl_success
            // 
            this.lbl_success.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.lbl_success.Location = new System.Drawing.Point(10, 7);
            this.lbl_success.Name = "lbl_success";
            this.lbl_success.Size = new System.Drawing.Size(544, 30);
            this.lbl_success.TabIndex = 0;
            this.lbl_success.Text = "label3";
            // 
            // chk_Shutdown
            // 
            this.chk_Shutdown.AutoSize = true;
            this.chk_Shutdown.BackColor = System.Drawing.Color.Transparent;
            this.chk_Shutdown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chk_Shutdown.Location = new System.Drawing.Point(7, 319);
            this.chk_Shutdown.Name = "chk_Shutdown";
            this.chk_Shutdown.Size = new System.Drawing.Size(321, 18);
            this.chk_Shutdown.TabIndex = 7;
            this.chk_Shutdown.Text = "Shut down the computer when cloning is completed.";
            this.chk_Shutdown.UseVisualStyleBackColor = false;
            // 
            // lbl_FlieNum
            // 
            this.lbl_FlieNum.BackColor = System.Drawing.Color.Transparent;
            this.lbl_FlieNum.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_FlieNum.Location = new System.Drawing.Point(7, 98);
            this.lbl_FlieNum.Name = "lbl_FlieNum";
            this.lbl_FlieNum.Size = new System.Drawing.Size(510, 19);
            this.lbl_FlieNum.TabIndex = 6;
            this.lbl_FlieNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label2.Location = new System.Drawing.Point(7, 157);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(508, 21);
            this.label2.TabIndex = 4;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Visible = false;
            // 
            // timer2
            // 
            this.timer2.Interval = 2000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // btn_Finish
            // 
            this.btn_Finish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Finish.AutoEllipsis = true;
            this.btn_Finish.BackColor = System.Drawing.Color.White;
            this.btn_Finish.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Finish.BackgroundImage")));
            this.btn_Finish.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Finish.FlatAppearance.BorderSize = 0;
            this.btn_Finish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Finish.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btn_Finish.ForeColor = System.Drawing.Color.White;
            this.btn_Finish.Location = new System.Drawing.Point(496, 490);
            this.btn_Finish.Name = "btn_Finish";
            this.btn_Finish.Size = new System.Drawing.Size(75, 24);
            this.btn_Finish.TabIndex = 5;
            this.btn_Finish.UseVisualStyleBackColor = true;
            this.btn_Finish.Visible = false;
            this.btn_Finish.Click += new System.EventHandler(this.btn_Finish_Click);
            // 
            // timer3
            // 
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // CloneProgressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btn_Finish);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.lbl_Restore_Context);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbl_main);
            this.Name = "CloneProgressControl";
            this.Size = new System.Drawing.Size(587, 538);
            this.Load += new System.EventHandler(this.CloneProgressControl_Load);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
