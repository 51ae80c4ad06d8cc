/*
 * Creates boot media and shows its progress. On load it sends command 103 to LoadMain.efbComOcx; a
 * nonzero dwErr first builds a PE image on a background thread through native BuildRE, whose
 * callback writes a shared static percentage that timer3 copies into the bar every second, and at
 * 100 MakeBoot runs. MakeBoot sends the check-and-make command through a modal wait form,
 * subscribes to the component's events and starts timer1, which sends one progress request per
 * tick while funfalg is set. Each reply, handled in efbComOcx_EfbComEvent, updates the bar and
 * remaining time and re-arms funfalg, or raises prompts and errors. Finish, cancel, errors and
 * timer2 all hand control back through Navigation.
 */
using DALNETOR.MessageForms;
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace DALNETOR
{
    public partial class BootableProgressControl : UserControl
    {
        //回调函数  
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate uint oneCallBack(uint lpProgress);
        /// <summary>
        /// Return code of the native BuildRE call, written by the worker thread when the call ends
        /// and read by timer3_Tick, where any nonzero value opens the MessageLinks dialog; Load
        /// resets it to 0 before each build.
        /// </summary>
        public static uint BuildRERetruenCode;
        /// <summary>
        /// Latest percentage from the native callback; it is static because ProgressPE is static
        /// and runs on whatever thread the native code calls it from.
        /// </summary>
        static public int pePross = 0;
        /// <summary>
        /// Holds the callback delegate in a field, so it stays reachable while native code may
        /// still call through the function pointer.
        /// </summary>
        oneCallBack myCallBack;
        /// <summary>
        /// Polling state read by timer1_Tick: 1 sends a cmd 9 request, 2 sends cmd 75, 0 sends
        /// nothing. A tick that sends clears it, and the matching progress reply sets it again, so
        /// only one request is outstanding at a time.
        /// </summary>
        int funfalg;
        SplitContainer panlControl;
        DVDorUsb dVDorUsb;
        /// <summary>
        /// Ticks taken when the make command succeeds; both progress branches measure elapsed time
        /// from it.
        /// </summary>
        long beginTime;//开始计时
        /// <summary>
        /// Created for a single navigation or error step and set back to null right after.
        /// </summary>
        Navigation nav;
        Thread hThread;
        #region 调用构建DM函数
        #region  调用函数  

        /// <summary>
        /// CharSet.Unicode marshals the four paths as UTF-16; the last argument goes out as a
        /// function pointer to a cdecl callback shaped like oneCallBack.
        /// </summary>
        [DllImport(@"..\wifi_support\libFsCustomREcmd.dll", EntryPoint = "BuildRE", CharSet = CharSet.Unicode)]
        public static extern UInt32 BuildRE(string lpCpySrcDir, string lpCpyDstDir, string lptszBootWimPath, string lpBootExePath, [MarshalAs(UnmanagedType.FunctionPtr)]oneCallBack intPross);       //DLL文件名 
        #endregion
        #endregion
        /// <summary>
        /// Leaves panlControl and dVDorUsb null, yet Load and MakeBoot use both, so only the
        /// two-argument constructor yields a working page.
        /// </summary>
        public BootableProgressControl()
        {
            InitializeComponent();

        }
        /// <summary>
        /// panl is the host split container whose Panel1 is disabled during the job and which
        /// Navigation receives; dVDorUsb supplies the media type, disk number, boot type, selection
        /// type and ID put into MakeBoot's command.
        /// </summary>
        public BootableProgressControl(SplitContainer panl, DVDorUsb dVDorUsb)
        {
            InitializeComponent();
            panlControl = panl;
            this.dVDorUsb = dVDorUsb;
        }

        private void BootableProgressControl_Load(object sender, EventArgs e)
        {
            // Runs before anything else: it disables the host's left panel and clears
            // Main.runAppliction before a build starts.
            Load_Control_Source();
            //判断启动盘还是pe环境制作
            string xml = LoadMain.efbComOcx.Dispatch(103, "<EFB><cmd>103</cmd></EFB>");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);
            XmlNode root = xmlDoc.DocumentElement;
            // The dwErr of the cmd 103 reply picks the path and is kept in LoadMain.isPE; any
            // value other than "0" builds the PE image first, "0" goes straight to MakeBoot.
            LoadMain.isPE = root.SelectSingleNode("dwErr").InnerText;
            if (LoadMain.isPE != "0")
            {
                // A build earlier in this session left its percentage and return code.
                pePross = 0;
                BuildRERetruenCode = 0;
                // timer3 is started before the thread, so the bar is polled from the first second;
                // it ticks every 1000 ms on the UI thread.
                timer3.Start();
                hThread = new Thread(new ThreadStart(BuildPE));

                // As a background thread it does not keep the process alive if the application
                // exits while BuildRE is still running.
                hThread.IsBackground = true;
                hThread.Name = "Main Pipe Thread";

                hThread.Start();
                // Blocks the UI thread for one second before Load returns, so no timer tick runs
                // meanwhile.
                Thread.Sleep(1000);
            }
            else
            {
                // No PE image is needed, so the make command is sent at once.
                MakeBoot();
            }
        }


        /// <summary>
        /// 加载页面中文字显示
        /// </summary>
        private void Load_Control_Source()
        {
            panlControl.Panel1.Enabled = false;
            Main.runAppliction = false;
            // Texts come from ReadXmlSource by group and key; lbl_Por starts with the general
            // estimate, which timer3 swaps for the PE one during the build.
            lbl_main.Text = ReadXmlSource.ReadNodeString(1, "Startup_Disk_Title");
            btn_cancel.Text = ReadXmlSource.ReadNodeString(1, "Button_Cancel");
            lbl_Por.Text = ReadXmlSource.ReadNodeString(2, "LessThanOneMinute");
            btn_Finish.Text = ReadXmlSource.ReadNodeString(2, "Button_Finish");
        }
        #region 制作启动盘代码
        /// <summary>
        /// 制作启动盘
        /// </summary>
        private void BuildPE()
        {
            // Relative source path handed to native code only after the current directory moved to
            // wifi_support, so it names the RecoveryManager folder beside wifi_support.
            string lpCpySrcDir = @"..\RecoveryManager";
            string lpCpyDstDir = "\\app\\recoveryManager";
            string lptszBootWimPath = "c:\\sources\\FOne.wim";
            string lpBootExePath = "x:\\app\\recoveryManager\\RecoveryManager.exe";
            //调用回调函数
            myCallBack = new oneCallBack(ProgressPE);
            // The current directory is process-wide, so during the native call every relative path
            // in the process, on any thread, resolves against wifi_support.
            Directory.SetCurrentDirectory(@"..\wifi_support\");
            // Blocks this worker thread until the build ends; meanwhile progress arrives only
            // through ProgressPE.
            BuildRERetruenCode = BuildRE(lpCpySrcDir, lpCpyDstDir, lptszBootWimPath, lpBootExePath, myCallBack);
            // Moves to the UI folder beside wifi_support, not to whatever was current before; a
            // throw from BuildRE skips this line.
            Directory.SetCurrentDirectory(@"..\UI\");
        }
        #endregion
        /// <summary>
        /// Runs on the native caller's thread, so it touches no control and only stores the value
        /// for timer3, then hands the same value back.
        /// </summary>
        public static uint ProgressPE(uint lpProgress)
        {
            pePross = int.Parse(lpProgress.ToString());
            return lpProgress;
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            // The bar keeps its default 0 to 100 range, so the native percentage is shown
            // unchanged.
            progressBar1.Value = pePross;


            Program.DebugMsg("timer:" + pePross.ToString(), "", 0);
            lbl_Por.Text = ReadXmlSource.ReadNodeString(2, "LessThanOneMinutePE");
            label1.Text = progressBar1.Value.ToString() + "%";
            // Only exactly 100 moves on; the general estimate text returns after MakeBoot's modal
            // wait form has closed.
            if (pePross == 100)
            {
                timer3.Stop();
                MakeBoot();
                lbl_Por.Text = ReadXmlSource.ReadNodeString(2, "LessThanOneMinute");
            }
            // Checked independently of the 100 test on the same tick; choosing anything but OK in
            // MessageLinks leaves timer3 stopped and no make command sent.
            if (BuildRERetruenCode != 0)
            {
                timer3.Stop();
                MessageLinks messageLinks = new MessageLinks();
                DialogResult dialogResult = messageLinks.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    Program.DebugMsg("returnErr progressBarEnd", "", 0);
                    // OK goes on to MakeBoot even though the PE build returned an error.
                    MakeBoot();
                }
            }
        }

        #region 制作
        /// <summary>
        /// 校验及制作的接口
        /// </summary>
        private void MakeBoot()
        {
            try
            {

                // Disk path by default: cmd 57 with media type, disk number and boot type, later
                // polled with cmd 9.
                funfalg = 1;
                string cmds = "<EFB><cmd>57</cmd><bootmedia>" + dVDorUsb.Type +
                    "</bootmedia><diskno>" + dVDorUsb.Diskno +
                    "</diskno><boottype>" + dVDorUsb.Boottype + "</boottype></EFB>";
                // SelectTyp "0" switches to the CD path, cmd 74 with the record's ID, later polled
                // with cmd 75; a null SelectTyp stays on the disk path.
                if (dVDorUsb.SelectTyp != null && dVDorUsb.SelectTyp == "0")//是否为CD
                {
                    funfalg = 2;
                    cmds = "<EFB><cmd>74</cmd><ID>" + dVDorUsb.ID + "</ID></EFB>";
                }
                // Subscribed before the command goes out, so events raised while the wait form is
                // open reach the handler.
                LoadMain.efbComOcx.EfbComEvent += efbComOcx_EfbComEvent;
                // The wait form sends cmds and blocks until it has the reply, which it leaves in
                // StringXml.
                MessageLoadFormWait MLF = new MessageLoadFormWait(cmds);
                MLF.ShowDialog();
                if (MLF.StringXml != "")
                {
                    string msg = ErrorInfoRes.ErrorrInfoCode(MLF.StringXml);
                    // ErrorrInfoCode yields an empty message on success; a nonempty one detaches
                    // the handler and lets Navigation show the error.
                    if (msg != "")
                    {
                        LoadMain.efbComOcx.EfbComEvent -= efbComOcx_EfbComEvent;
                        nav = new Navigation(panlControl, timer2, timer1, msg);
                        nav.ErrorOperate();
                        nav = null;
                    }
                    else
                    {
                        // On success the clock starts and timer1 begins; funfalg is already 1 or
                        // 2, so its first tick after 2000 ms sends the first progress request. An
                        // empty StringXml runs neither branch: the handler stays subscribed but
                        // nothing polls.
                        beginTime = DateTime.Now.Ticks;
                        timer1.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; Panel1 of the host stays disabled.
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Make bootable start:error " + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 获取进度
        /// 返回字段：
        /// <efb><cmd>9</cmd><dwErr>0</dwErr><JobStatusError>0</JobStatusError><Progress>28</Progress><compList></compList></efb>
        /// <?xml version="1.0" encoding="UTF-16"?>
        /// <EFB><cmd>9</cmd><dwErr>0</dwErr><JobStatusError>0</JobStatusError><Progress>28</Progress><compList></compList></EFB>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void efbComOcx_EfbComEvent(object sender, AxEFBCOMLib._DEFBCOMEvents_EfbComEventEvent e)
        {
            try
            {
                // Empty event strings are ignored.
                if (e.szXML != "")
                {
                    //解析用的XmlDocument对象
                    XmlDocument xmlDoc = new XmlDocument();
                    //载入XML字符串
                    xmlDoc.LoadXml(e.szXML);
                    //指向根节点的XmlNode对象
                    XmlNode root = xmlDoc.DocumentElement;
                    // Only cmd 9 (disk progress), cmd 75 (CD progress) and cmd 15 (questions) are
                    // handled; other replies do nothing.
                    if (root.SelectSingleNode("cmd").InnerText == "9")
                    {

                        if (root.SelectSingleNode("dwErr").InnerText == "0")
                        {
                            // dwErr is the result of the request itself, JobStatusError that of
                            // the running job; both must be "0" for progress to show.
                            if (root.SelectSingleNode("JobStatusError").InnerText == "0")
                            {
                                // Progress must parse as an integer within the bar's range.
                                progressBar1.Value = int.Parse(root.SelectSingleNode("Progress").InnerText);
                                label1.Text = progressBar1.Value.ToString() + "%";
                                // Completion is the exact text "100": Finish replaces Cancel at
                                // the same spot, the bar, percent and time hide, navigation
                                // controls are enabled and polling stops.
                                if (root.SelectSingleNode("Progress").InnerText == "100")
                                {
                                    Main.runAppliction = true;
                                    //进度条已到100%且无任何报错结束界面，隐藏进度条
                                    progressBar1.Visible = false;
                                    label1.Visible = false;
                                    btn_cancel.Visible = false;
                                    lbl_Por.Text = ReadXmlSource.ReadNodeString(0, "StartupDisc_Finish");
                                    btn_Finish.Visible = true;
                                    lbl_Time.Visible = false;
                                    nav = new Navigation(panlControl, timer2, timer1, "");
                                    nav.EnableControl();
                                    nav = null;
                                    timer1.Stop();
                                }
                                else
                                {
                                    // proj picks the status line: 0 waiting, 1 clearing with the
                                    // current FileName, 2 or 3 checking with FileName; other
                                    // values keep the previous text.
                                    if (root.SelectSingleNode("proj").InnerText == "0")
                                    {
                                        lbl_Por.Text = ReadXmlSource.ReadNodeString(0, "Startup_Disk_Process_wait");
                                    }
                                    else if (root.SelectSingleNode("proj").InnerText == "1")
                                    {
                                        lbl_Por.Text = ReadXmlSource.ReadNodeString(0, "Startup_Disk_Process_Clear") + ":" +
                                            root.SelectSingleNode("FileName").InnerText;
                                    }
                                    else if (root.SelectSingleNode("proj").InnerText == "2" ||
                                        root.SelectSingleNode("proj").InnerText == "3")
                                    {
                                        lbl_Por.Text = ReadXmlSource.ReadNodeString(0, "Startup_Disk_Process_Check") + ":" +
                                            root.SelectSingleNode("FileName").InnerText;
                                    }
                                    //计算时间
                                    long ends = DateTime.Now.Ticks;
                                    // Remaining seconds are elapsed e times 100 over percent p,
                                    // minus e. Example: 90 s elapsed at 30% gives 9000/30 - 90 =
                                    // 210 s, shown as 210/60 = 3 minutes by integer division. At
                                    // 0% the elapsed time itself stands.
                                    ends -= beginTime;
                                    ends /= TimeSpan.TicksPerSecond;
                                    if (progressBar1.Value != 0)
                                    {
                                        ends = ends * 100 / progressBar1.Value - ends;
                                    }
                                    // Anything under 60 s is shown as 1 minute, so the label never
                                    // reads 0.
                                    if (int.Parse((((ends) / 60)).ToString()) < 1)//秒
                                    {
                                        lbl_Time.Text = string.Format(ReadXmlSource.ReadNodeString(2, "Txt_TimeLeft"), "1");
                                    }
                                    else
                                    {
                                        lbl_Time.Text = string.Format(ReadXmlSource.ReadNodeString(2, "Txt_TimeLeft"), (int.Parse((((ends) / 60)).ToString())).ToString());
                                    }
                                    // Re-arms polling, so the next timer1 tick sends another cmd 9
                                    // request.
                                    funfalg = 1;
                                }
                            }
                            else
                            {
                                // A job error is turned into text by GetErrorMsg from the
                                // JobStatusError code, and the page also marks the application as
                                // runnable again.
                                Main.runAppliction = true;
                                LoadMain.efbComOcx.EfbComEvent -= efbComOcx_EfbComEvent;
                                nav = new Navigation(panlControl, timer2, timer1, ErrorInfoRes.GetErrorMsg(root.SelectSingleNode("JobStatusError").InnerText));
                                nav.ErrorOperate();
                                nav = null;
                            }
                        }
                        else
                        {
                            // A failed request is turned into text from the whole reply XML.
                            string msg = ErrorInfoRes.ErrorrInfoCode(e.szXML);
                            LoadMain.efbComOcx.EfbComEvent -= efbComOcx_EfbComEvent;
                            nav = new Navigation(panlControl, timer2, timer1, msg);
                            nav.ErrorOperate();
                            nav = null;
                        }
                    }
                    else if (root.SelectSingleNode("cmd").InnerText == "75")
                    {
                        if (root.SelectSingleNode("dwErr").InnerText == "0")
                        {
                            // CD replies use lowercase progress and type nodes; XPath names are
                            // case-sensitive, so these differ from the cmd 9 reply.
                            progressBar1.Value = int.Parse(root.SelectSingleNode("progress").InnerText);
                            label1.Text = progressBar1.Value.ToString() + "%";
                            // type 2 means done and shows the same finish screen as the disk path,
                            // without setting Main.runAppliction.
                            if (root.SelectSingleNode("type").InnerText == "2")
                            {
                                //进度条已到100%且无任何报错结束界面，隐藏进度条
                                progressBar1.Visible = false;
                                label1.Visible = false;
                                btn_cancel.Visible = false;
                                lbl_Por.Text = ReadXmlSource.ReadNodeString(0, "StartupDisc_Finish");
                                btn_Finish.Visible = true;
                                lbl_Time.Visible = false;
                                nav = new Navigation(panlControl, timer2, timer1, "");
                                nav.EnableControl();
                                nav = null;
                                timer1.Stop();
                            }
                            else
                            {
                                // type 0 is checking, 1 clearing and 3 copying files; other values
                                // keep the previous text.
                                if (root.SelectSingleNode("type").InnerText == "0")
                                {
                                    lbl_Por.Text = ReadXmlSource.ReadNodeString(0, "Startup_Disk_Process_Check");
                                }
                                else if (root.SelectSingleNode("type").InnerText == "1")
                                {
                                    lbl_Por.Text = ReadXmlSource.ReadNodeString(0, "Startup_Disk_Process_Clear");
                                }
                                else if (root.SelectSingleNode("type").InnerText == "3")
                                {
                                    lbl_Por.Text = ReadXmlSource.ReadNodeString(1, "CreateBootable_Process_CopyingFiles");
                                }
                                //计算时间
                                long ends = DateTime.Now.Ticks;
                                ends -= beginTime;
                                ends /= TimeSpan.TicksPerSecond;
                                if (progressBar1.Value != 0)
                                {
                                    ends = (ends * 100) / progressBar1.Value - ends;
                                }
                                if (int.Parse((((ends) / 60)).ToString()) < 1)//秒
                                {
                                    lbl_Time.Text = string.Format(ReadXmlSource.ReadNodeString(2, "Txt_TimeLeft"), "1");
                                }
                                else
                                {
                                    lbl_Time.Text = string.Format(ReadXmlSource.ReadNodeString(2, "Txt_TimeLeft"), (int.Parse((((ends) / 60)).ToString())).ToString());
                                }
                                // Re-arms cmd 75 polling for the next timer1 tick.
                                funfalg = 2;
                            }
                        }
                        else
                        {
                            string msg = ErrorInfoRes.ErrorrInfoCode(e.szXML);
                            LoadMain.efbComOcx.EfbComEvent -= efbComOcx_EfbComEvent;
                            nav = new Navigation(panlControl, timer2, timer1, msg);
                            nav.ErrorOperate();
                            nav = null;
                        }
                    }
                    else if (root.SelectSingleNode("cmd").InnerText == "15")
                    {
                        // cmd 15 asks the user something: timer1 stops until the answer goes back
                        // through OpFuncIm; OK restarts it, Cancel starts timer2, which returns to
                        // the quick start page.
                        if (root.SelectSingleNode("Type").InnerText == "12")
                        {
                            #region 需要换盘弹出
                            timer1.Stop();
                            string labContent = "";
                            // flag 0 or 1 asks for another disc, 2 says clearing is not supported;
                            // any other flag shows an empty text.
                            if (root.SelectSingleNode("flag").InnerText == "0" || root.SelectSingleNode("flag").InnerText == "1")
                            {
                                labContent = ReadXmlSource.ReadNodeString(1, "CreateBootable_ChangeCDorDVD_Note");
                            }
                            else if (root.SelectSingleNode("flag").InnerText == "2")
                            {
                                labContent = ReadXmlSource.ReadNodeString(1, "CreateBootable_NotSupportClear_Note");
                            }
                            DialogResult dialogResult = CYMessageBox.Show(labContent,
                                Main.porjTitle, CYMessageBox.CYButtons.OKCancel, CYMessageBox.CYIcon.Error);
                            if (dialogResult == DialogResult.OK)
                            {
                                // The answer goes back as cmd 11, dwErr 0 for OK and 1 for Cancel.
                                LoadMain.efbComOcx.OpFuncIm("<EFB><cmd>11</cmd><dwErr>0</dwErr></EFB>");
                                timer1.Start();
                            }
                            else
                            {
                                LoadMain.efbComOcx.OpFuncIm("<EFB><cmd>11</cmd><dwErr>1</dwErr></EFB>");
                                timer2.Start();
                            }
                            #endregion
                        }
                        else if (root.SelectSingleNode("Type").InnerText == "10")
                        {
                            #region 需要格式化USB盘符弹出
                            timer1.Stop();
                            string labContent = "";
                            // Type 10 warns before erasing the medium: USB format text when
                            // SelectTyp is "1", DVD clearing text otherwise; the answer returns as
                            // cmd 9 with dwErr 0 or 1.
                            if (dVDorUsb.SelectTyp == "1")
                            {
                                labContent = ReadXmlSource.ReadNodeString(1, "CreateBootable_FormatUSB_Note");
                            }
                            else
                            {
                                labContent = ReadXmlSource.ReadNodeString(1, "CreateBootable_ClearDVDRom_Note");
                            }
                            DialogResult dialogResult = CYMessageBox.Show(labContent,
                                Main.porjTitle, CYMessageBox.CYButtons.OKCancel, CYMessageBox.CYIcon.Warning);
                            if (dialogResult == DialogResult.OK)
                            {
                                LoadMain.efbComOcx.OpFuncIm("<EFB><cmd>9</cmd><dwErr>0</dwErr></EFB>");
                                timer1.Start();
                            }
                            else
                            {
                                LoadMain.efbComOcx.OpFuncIm("<EFB><cmd>9</cmd><dwErr>1</dwErr></EFB>");
                                timer2.Start();
                            }
                            #endregion
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A missing node makes SelectSingleNode return null, so reading InnerText throws
                // and lands here, as do malformed XML and nonnumeric progress. It is only logged;
                // funfalg is then not set again, so timer1 sends no further requests.
                Program.WriteLog(Program.TraceLevel.Error, this.Name + " -> efbcomocx get progress:" + ex.Message + ex.Source + ex.StackTrace);
            }
        }
        #endregion

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 2000 ms while timer1 is started.
            if (funfalg == 1) //校验与制作启动盘
            {
                funfalg = 0;
                // OpFunc sends the request without waiting; its reply comes back later as an
                // EfbComEvent.
                LoadMain.efbComOcx.OpFunc("<EFB><cmd>9</cmd><compList></compList><proj></proj><type>8</type></EFB>"); //创建启动盘
            }
            else if (funfalg == 2)//制作启动CD
            {
                funfalg = 0;
                LoadMain.efbComOcx.OpFunc("<EFB><cmd>75</cmd></EFB>");
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Navigation gets both timers along with the host container; this is where a cancelled
            // prompt leads back to quick start.
            nav = new Navigation(panlControl, timer2, timer1, "");
            nav.OpenQuickStart();
            nav.EnableControl();
            nav = null;
        }

        private void btn_Finish_Click(object sender, EventArgs e)
        {
            Main.runAppliction = true;
            nav = new Navigation(panlControl, timer2, timer1, "");
            // Finds panel2 and menuStrip1 by name under the split container's parent, so those
            // controls must exist with exactly those names.
            panlControl.Parent.Controls["panel2"].Controls["menuStrip1"].Enabled = true;
            nav.OpenQuickStart();
            nav.EnableControl();
            nav = null;
        }

        /// <summary>
        /// 取消校验和制作操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Polling stops first, so no further progress request goes out while the cancel
            // command is pending, and goes on afterwards.
            int polling = funfalg;
            funfalg = 0;
            // cmd 10 asks to cancel the job; the wait form blocks until the reply is in StringXml.
            MessageLoadFormWait MLF = new MessageLoadFormWait("<EFB><cmd>10</cmd><compList></compList><proj></proj><JobNo></JobNo><type>8</type></EFB>");
            MLF.ShowDialog();
            // A progress reply that came meanwhile has set the flag already.
            if (funfalg == 0)
            {
                funfalg = polling;
            }
            if (MLF.StringXml != "")
            {
                string msg = ErrorInfoRes.ErrorrInfoCode(MLF.StringXml);
                if (msg != "")
                {
                    // When cancelling fails the page stays and polling goes on with the restored
                    // flag.
                    CYMessageBox.Show(msg, Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
                    return;
                }
                else
                {
                    // A successful cancel hands control back and returns to the quick start page.
                    Main.runAppliction = true;
                    nav = new Navigation(panlControl, timer2, timer1, "");
                    nav.OpenQuickStart();
                    nav.EnableControl();
                    nav = null;
                }
            }
        }

        /// <summary>
        /// 取消事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BootableProgressControl_ParentChanged(object sender, EventArgs e)
        {
            // Any parent change detaches the handler, so later replies no longer reach this page.
            LoadMain.efbComOcx.EfbComEvent -= efbComOcx_EfbComEvent;
        }

        private void Btn_Next_MouseEnter(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            try
            {
                // The old image is disposed only after the new one has loaded; if loading throws,
                // the old image stays on the button.
                Image old = btn.BackgroundImage;
                // The hover image is read from disk on each entry, relative to
                // Program.m_DMexePath.
                btn.BackgroundImage = Image.FromFile(Program.m_DMexePath + "Image/imageMain/ButtonBG_Hover.png");
                if (old != null) old.Dispose();
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + ex.Message);
            }
        }

        private void Btn_Next_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            try
            {
                Image old = btn.BackgroundImage;
                // Same swap as on entry, back to the normal background.
                btn.BackgroundImage = Image.FromFile(Program.m_DMexePath + "Image/imageMain/ButtonBG_Normal.png");
                if (old != null) old.Dispose();
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + ex.Message);
            }
        }

        private void BootableProgressControl_VisibleChanged(object sender, EventArgs e)
        {
            // Any visibility change, shown or hidden, sets the flag back to true.
            Main.runAppliction = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                // Detaches the event handler after the timers in components are disposed, then
                // FlushMemory runs.
                LoadMain.efbComOcx.EfbComEvent -= efbComOcx_EfbComEvent;
                Program.FlushMemory();
            }
            base.Dispose(disposing);
        }


    }
}
