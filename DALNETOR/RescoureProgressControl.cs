/*
 * Shows the progress of a restore job that runs through the shared LoadMain.efbComOcx object, with
 * an optional native build step before it. On load, the control either sends the restore request
 * at once, or first starts BuildRE on a background thread; timer3 then copies the static pePross
 * value into the bar until it reaches 100, and only then sends the request. Once the restore
 * request succeeds, timer1 sends a cmd 9 progress request every 2 s, and funfalg lets only one
 * request be outstanding at a time. Replies arrive in efbComOcx_EfbComEvent, which updates the
 * bar, the time estimate and the error list, and handles errors and prompts. timer2, Finish and
 * Cancel lead back to the quick-start page or close the host form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Threading;

namespace DALNETOR
{
    /// <summary>
    /// Built in three ways. The panel-only constructor sets no backup data. The second sets the
    /// split container and the backup data. The tab-page constructor takes list, listIndex and
    /// pageIndex but no split container.
    /// </summary>
    public class RescoureProgressControl : UserControl
    {
        #region pe功能
        /// <summary>
        /// The DLL path is relative, so loading depends on the process working directory at the
        /// time of the first call.
        /// </summary>
        [DllImport("..\\wifi_support\\libFsCustomREcmd.dll", CharSet = CharSet.Unicode)]
        public static extern uint BuildRE(string lpCpySrcDir, string lpCpyDstDir, string lptszBootWimPath, string lpBootExePath, [MarshalAs(UnmanagedType.FunctionPtr)] oneCallBack intPross);
        /// <summary>
        /// Static, so it is shared by every instance. BuildPE writes BuildRE's return value here
        /// from the background thread, and timer3_Tick treats any nonzero value as a failed build.
        /// Load resets it to 0 before each new build.
        /// </summary>
        public static uint BuildRERetruenCode = 0;
        /// <summary>
        /// Must match the calling convention the native code uses for the progress callback, or the
        /// stack will be corrupted on each call.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate uint oneCallBack(uint lpProgress);
        /// <summary>
        /// Latest percentage reported by the native build. It is written by ProgressPE and read by
        /// timer3_Tick.
        /// </summary>
        public static int pePross = 0;
        #endregion

        private IContainer components;
        private Label lbl_main;
        private Label label5;
        private ComboBox comboBox1;
        private Button btn_cancel;
        private Label lbl_Restore_Context;
        private Label label2;
        private System.Windows.Forms.Timer timer1;
        private ListBox listBox1;
        private Label lbl_Time;
        private Label label1;
        private Label lbl_Por;
        private ProgressBar progressBar1;
        private GroupBox groupPanel1;
        private System.Windows.Forms.Timer timer2;
        private Button btn_Finish;
        private System.Windows.Forms.Timer timer3;

        /// <summary>
        /// Default cmd 9 request with an empty compList, sent by timer1_Tick. ChangeValue may
        /// replace it before polling starts.
        /// </summary>
        private String getProgressXml = "<EFB><cmd>9</cmd><compList></compList><proj></proj><type>2</type></EFB>";
        /// <summary>
        /// cmd 10 request, sent by CancelPoj through a modal wait dialog. Like the progress
        /// request, ChangeValue may rebuild it with the component list.
        /// </summary>
        private String cancelProjXml = "<EFB><cmd>10</cmd><compList></compList><proj></proj><JobNo></JobNo><type>2</type></EFB>";
        /// <summary>
        /// Request gate shared by polling and cancel. 1 means a request may be sent, 0 means a
        /// reply is pending.
        /// </summary>
        public int funfalg = 1;//1是b可以发送请求，0 等待回复不发送请求
        private oneCallBack myCallBack;
        /// <summary>
        /// Host container. Its Parent is searched for "panel2" and then "menuStrip1" to enable or
        /// disable the main menu, and it is passed to every Navigation created here.
        /// </summary>
        public SplitContainer panlControl;
        /// <summary>
        /// Supplies PorjTypeData, which picks the load branch and the cmd 15 prompt text, and
        /// Complist, which goes into the request strings.
        /// </summary>
        private CreateBackupVersXml backupVerXml;
        /// <summary>
        /// Passed with backupVerXml to CreateRestoreXmlString to build the restore request in
        /// LoadUI.
        /// </summary>
        private BackupVers backupVers;
        /// <summary>
        /// Tick count saved in LoadUI right before polling starts. The time-left estimate in the
        /// progress handler measures from this value.
        /// </summary>
        private long beginTime;
        /// <summary>
        /// Marked as a background thread in Load, so a build still running does not keep the
        /// process alive on exit.
        /// </summary>
        private Thread hThread = null;
        private DevComponents.DotNetBar.TabControlPanel tabPanel;
        private int listIndex;
        /// <summary>
        /// Only the value 2 is checked. It selects tab-page behaviour in the finish, error and
        /// cancel paths, which leave the main menu unchanged and close or message instead of
        /// navigating.
        /// </summary>
        private int pageIndex;
        private List<GetTaskListPorj> list;
        /// <summary>
        /// Read only in the cmd 15 handler. With product type "2" and a value of 1, it answers the
        /// prompt with cancel.
        /// </summary>
        private int EntryFlag;
        /// <summary>
        /// A fresh Navigation is built, used and set back to null at each use, so no navigation
        /// state carries over between calls.
        /// </summary>
        private Navigation nav;
        /// <summary>
        /// Closed by Finish and by a successful cancel when pageIndex is 2.
        /// </summary>
        private Form frm_Parent;
        /// <summary>
        /// No backup data is set here, so members that read backupVerXml rely on another
        /// constructor having supplied it.
        /// </summary>
        public RescoureProgressControl(SplitContainer spanl)
        {
            InitializeComponent();
            panlControl = spanl;
        }

        public RescoureProgressControl(SplitContainer panl, CreateBackupVersXml backupVerXml, BackupVers backupVers)
        {
            // These fields are set before InitializeComponent. That order is harmless, because the
            // designer code reads none of them.
            this.panlControl = panl;
            this.backupVerXml = backupVerXml;
            this.backupVers = backupVers;
            InitializeComponent();
        }
        /// tag页面点击进度条
        public RescoureProgressControl(DevComponents.DotNetBar.TabControlPanel tabPanel, CreateBackupVersXml backupVerXml, BackupVers backupVers, List<GetTaskListPorj> list, int listIndex, int pageIndex)
        {
            // pageIndex is what later code checks; a value of 2 marks this control as hosted from
            // a tab page.
            this.tabPanel = tabPanel;
            this.list = list;
            this.listIndex = listIndex;
            this.pageIndex = pageIndex;
            this.backupVerXml = backupVerXml;
            this.backupVers = backupVers;
            InitializeComponent();
        }

        /// <summary>
        /// Unsubscribing here keeps the shared COM object from calling into a disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                // Runs only when components is not null, which holds once InitializeComponent has
                // run.
                LoadMain.efbComOcx.EfbComEvent -= new AxEFBCOMLib._DEFBCOMEvents_EfbComEventEventHandler(efbComOcx_EfbComEvent);
                Program.FlushMemory();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls. timer1 and timer2 tick every 2000 ms and timer3 every 1000
        /// ms, and all three are created on components, so disposing components disposes them.
        /// btn_Finish sits at the same location as btn_cancel and starts hidden, so the two swap
        /// when the job reaches 100%. listBox1 and label2 also start hidden until a cmd 15 type 1
        /// event arrives.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RescoureProgressControl));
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
            this.label2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupPanel1 = new System.Windows.Forms.GroupBox();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.btn_Finish = new System.Windows.Forms.Button();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.FromArgb(49, 101, 182);
            this.label5.Location = new System.Drawing.Point(9, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(688, 1);
            this.label5.TabIndex = 60;
            // 
            // lbl_main
            // 
            this.lbl_main.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_main.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.lbl_main.ForeColor = System.Drawing.Color.FromArgb(49, 101, 182);
            this.lbl_main.Location = new System.Drawing.Point(7, 2);
            this.lbl_main.Name = "lbl_main";
            this.lbl_main.Size = new System.Drawing.Size(689, 24);
            this.lbl_main.TabIndex = 51;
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
            this.btn_cancel.FlatAppearance.BorderSize = 0;
            this.btn_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_cancel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Location = new System.Drawing.Point(615, 557);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 24);
            this.btn_cancel.TabIndex = 89;
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            this.btn_cancel.MouseEnter += new System.EventHandler(this.Btn_Next_MouseEnter);
            this.btn_cancel.MouseLeave += new System.EventHandler(this.Btn_Next_MouseLeave);
            // 
            // lbl_Restore_Context
            // 
            this.lbl_Restore_Context.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Restore_Context.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Restore_Context.Location = new System.Drawing.Point(10, 33);
            this.lbl_Restore_Context.Name = "lbl_Restore_Context";
            this.lbl_Restore_Context.Size = new System.Drawing.Size(686, 30);
            this.lbl_Restore_Context.TabIndex = 91;
            this.lbl_Restore_Context.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Time
            // 
            this.lbl_Time.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Time.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Time.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Time.Location = new System.Drawing.Point(6, 65);
            this.lbl_Time.Name = "lbl_Time";
            this.lbl_Time.Size = new System.Drawing.Size(658, 23);
            this.lbl_Time.TabIndex = 99;
            this.lbl_Time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(634, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 16);
            this.label1.TabIndex = 98;
            this.label1.Text = "0%";
            // 
            // lbl_Por
            // 
            this.lbl_Por.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Por.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Por.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Por.Location = new System.Drawing.Point(6, 2);
            this.lbl_Por.Name = "lbl_Por";
            this.lbl_Por.Size = new System.Drawing.Size(671, 35);
            this.lbl_Por.TabIndex = 97;
            this.lbl_Por.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(6, 40);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(626, 22);
            this.progressBar1.TabIndex = 96;
            // 
            // listBox1
            // 
            this.listBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listBox1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 14;
            this.listBox1.Location = new System.Drawing.Point(6, 116);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(668, 102);
            this.listBox1.TabIndex = 93;
            this.listBox1.Visible = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label2.Location = new System.Drawing.Point(6, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(658, 23);
            this.label2.TabIndex = 66;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.Controls.Add(this.lbl_Time);
            this.groupPanel1.Controls.Add(this.listBox1);
            this.groupPanel1.Controls.Add(this.label1);
            this.groupPanel1.Controls.Add(this.label2);
            this.groupPanel1.Controls.Add(this.lbl_Por);
            this.groupPanel1.Controls.Add(this.progressBar1);
            this.groupPanel1.Location = new System.Drawing.Point(10, 66);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(686, 242);
            this.groupPanel1.TabIndex = 104;
            this.groupPanel1.TabStop = false;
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
            this.btn_Finish.Location = new System.Drawing.Point(615, 557);
            this.btn_Finish.Name = "btn_Finish";
            this.btn_Finish.Size = new System.Drawing.Size(75, 24);
            this.btn_Finish.TabIndex = 89;
            this.btn_Finish.UseVisualStyleBackColor = true;
            this.btn_Finish.Visible = false;
            this.btn_Finish.Click += new System.EventHandler(this.btn_Finish_Click);
            this.btn_Finish.MouseEnter += new System.EventHandler(this.Btn_Next_MouseEnter);
            this.btn_Finish.MouseLeave += new System.EventHandler(this.Btn_Next_MouseLeave);
            // 
            // timer3
            // 
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // RescoureProgressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.lbl_Restore_Context);
            this.Controls.Add(this.btn_Finish);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbl_main);
            this.Name = "RescoureProgressControl";
            this.Size = new System.Drawing.Size(706, 605);
            this.Load += new System.EventHandler(this.RescoureProgressControl_Load);
            this.VisibleChanged += new System.EventHandler(this.RescoureProgressControl_VisibleChanged);
            this.ParentChanged += new System.EventHandler(this.RescoureProgressControl_ParentChanged);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private void RescoureProgressControl_Load(object sender, EventArgs e)
        {
            // This is cleared while the control loads and set again on the first visibility
            // change.
            Main.runAppliction = false;
            // Sets only the title and button captions. lbl_Por and the time label are filled later
            // by the build timer or by progress events.
            Load_Control_Source();
            // Project type "2" skips the recovery environment check and starts the restore
            // directly.
            if (this.backupVerXml.PorjTypeData == "2")
            {
                // Placeholder text. Progress replies later replace lbl_Por with the current file
                // name whenever FileName is not empty.
                lbl_Por.Text = ReadXmlSource.ReadNodeString(2, "LessThanOneMinute");
                ChangeValue();
                // The handler is subscribed before LoadUI sends the request, so replies to the
                // first poll are not missed. Each later error path removes it again with an equal
                // delegate.
                LoadMain.efbComOcx.EfbComEvent += new AxEFBCOMLib._DEFBCOMEvents_EfbComEventEventHandler(efbComOcx_EfbComEvent);
                LoadUI();         
            }
            else
            {
                // Dispatch is called synchronously on the UI thread with cmd 103, and its reply is
                // parsed here. A reply that is not XML or has no dwErr node throws out of Load,
                // because nothing here catches it.
                string xml = LoadMain.efbComOcx.Dispatch(103, "<EFB><cmd>103</cmd></EFB>");
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                XmlNode rootnode = doc.DocumentElement;
                // Stored on LoadMain as a string, so other code can read the same result.
                LoadMain.isPE = rootnode.SelectSingleNode("dwErr").InnerText;
                // A nonzero dwErr from cmd 103 is read as "recovery environment must be built
                // first". The build runs on a background thread while timer3 shows its progress.
                // The restore starts only after the build reaches 100%.
                if (LoadMain.isPE != "0")
                {
                    //PE
                    // A build earlier in this session left its percentage and return code.
                    pePross = 0;
                    BuildRERetruenCode = 0;
                    timer3.Start();
                    hThread = new Thread(BuildPE);
                    hThread.IsBackground = true;
                    hThread.Name = "Main Pipe Thread";
                    hThread.Start();
                    // Blocks the UI thread for one second after the build thread starts, so timer3
                    // cannot tick during that time.
                    Thread.Sleep(1000);
                    Program.DebugMsg(@"LoadMain.isPE==0", "", 0);
                }
                else
                {
                    //OS
                    ChangeValue();
                    LoadMain.efbComOcx.EfbComEvent += new AxEFBCOMLib._DEFBCOMEvents_EfbComEventEventHandler(efbComOcx_EfbComEvent);
                    LoadUI();
                }
            }
        }

        /// <summary>
        /// 加载控件资源
        /// </summary>
        private void Load_Control_Source()
        {
            lbl_main.Text = ReadXmlSource.ReadNodeString(2, "Restore_EFB_Title");
            btn_cancel.Text = ReadXmlSource.ReadNodeString(1, "Button_Cancel");
            btn_Finish.Text = ReadXmlSource.ReadNodeString(2, "Button_Finish");
        }

        /// <summary>
        /// 同步调用pecmd 函数
        /// </summary>
        private void BuildPE()
        {
            // Both copy directories are relative. They are read while the working directory points
            // at the DLL folder, so ..\RecoveryManager is a sibling of that folder.
            String lpCpySrcDir = "..\\RecoveryManager";
            String lpCpyDstDir = "\\app\\recoveryManager";
            string lptszBootWimPath = "c:\\sources\\FOne.wim";   //F1.wim路径
            string lpBootExePath = "x:\\app\\recoveryManager\\RecoveryManager.exe";
            // The delegate is kept in a field so it is not garbage collected while native code may
            // still call it during BuildRE.
            myCallBack = new oneCallBack(ProgressPE);
            // The native build runs with the working directory set to the DLL folder. The relative
            // paths lpCpySrcDir and lpCpyDstDir are resolved against that folder. The directory is changed
            // back to ..\UI\ afterwards, but only if BuildRE returns normally.
            Directory.SetCurrentDirectory("..\\wifi_support\\");
            // BuildRE blocks this background thread until the native build ends, and calls
            // myCallBack with progress while it runs. timer3 reads the return value only after
            // this assignment completes.
            BuildRERetruenCode = BuildRE(lpCpySrcDir, lpCpyDstDir, lptszBootWimPath, lpBootExePath, myCallBack);
            // The working directory is process-wide, so while BuildRE runs, any relative path
            // opened by other threads resolves against the DLL folder. ..\UI\ is again relative to
            // that folder.
            Directory.SetCurrentDirectory("..\\UI\\");            
        }

        /// <summary>
        /// 异步调用回调函数
        /// </summary>
        /// <param name="lpProgress">调用进度数</param>
        /// <returns></returns>
        public static uint ProgressPE(uint lpProgress)
        {
            // Runs on the native build thread. It only stores the value in a static field, and
            // timer3 copies it to the UI on the UI thread.
            pePross = int.Parse(lpProgress.ToString());
            // Returns the same number it received to the native caller.
            return lpProgress;
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            // ProgressBar.Value throws if set outside Minimum..Maximum, so pePross must stay
            // within the bar's range.
            this.progressBar1.Value = pePross;
            // Logs the raw percentage every second for as long as the build runs.
            Program.DebugMsg("timer:" + pePross.ToString(), "", 0);
            this.lbl_Por.Text = ReadXmlSource.ReadNodeString(2, "LessThanOneMinutePE");
            this.label1.Text = progressBar1.Value.ToString() + "%";
            // Reaching exactly 100 is the only signal that moves on to the restore. ChangeValue
            // must run before LoadUI so the request strings carry the component list.
            if (pePross == 100)
            {
                Program.DebugMsg("timer3_Tick progressBar100%:" + pePross.ToString(), "", 0);
                // Stops the timer first, so this block cannot run a second time while pePross
                // stays at 100.
                timer3.Stop();          
                ChangeValue();
                LoadMain.efbComOcx.EfbComEvent += new AxEFBCOMLib._DEFBCOMEvents_EfbComEventEventHandler(efbComOcx_EfbComEvent);
                this.lbl_Por.Text = ReadXmlSource.ReadNodeString(2, "LessThanOneMinute");
                LoadUI();
            }

            /*默认情况确保生成PE文件成功，当生成PE文件失败情况下，重新刻录应考虑清空缓存后，然后重检设备生成PE*/
            /*回退操作，可以重新显示快速操作页面*/
            if (BuildRERetruenCode != 0)
            {
                // Both checks run on the same tick. A nonzero return code on the tick that also
                // reads 100 therefore runs the success path and then this failure path.
                timer3.Stop();
                MessageForms.MessageLinks messageLinks = new MessageForms.MessageLinks();
                // The dialog is modal. Only OK navigates back to quick start. Any other result
                // leaves this control shown with timer3 already stopped.
                DialogResult Result = messageLinks.ShowDialog();
                if (Result == DialogResult.OK)
                {
                    // The menu is re-enabled directly here as well as through
                    // Navigation.EnableControl.
                    panlControl.Parent.Controls["panel2"].Controls["menuStrip1"].Enabled = true;
                    nav = new Navigation(panlControl, this.timer2, timer1, "");
                    nav.OpenQuickStart();
                    nav.EnableControl();//主站菜单可用
                    nav = null;
                }
            }
        }

        /// <summary>
        /// Complist is inserted as raw text, so it must already be valid XML content. For example,
        /// a Complist of X gives "&lt;compList&gt;X&lt;/compList&gt;" in both requests. It must run
        /// before the first poll or cancel, or the empty defaults are sent.
        /// </summary>
        private void ChangeValue()
        {
            if (Program.registerInfo.ProductType != "2")
            {
                // For product types other than "2", the component list is embedded in both the
                // progress and cancel requests. Otherwise the defaults with an empty compList are
                // kept.
                getProgressXml = "<EFB><cmd>9</cmd><compList>" + backupVerXml.Complist + "</compList><proj></proj><type>2</type></EFB>";
                cancelProjXml = "<EFB><cmd>10</cmd><compList>" + backupVerXml.Complist + "</compList><proj></proj><JobNo></JobNo><type>2</type></EFB>";
            }
        }

        /// <summary>
        /// OS
        /// </summary>
        private void LoadUI()
        {
            // Product type "2" never sends the restore request here, so timer1 never starts and no
            // progress is polled.
            if (Program.registerInfo.ProductType == "2")
                return;

            // CreateRestoreXmlString builds the restore request from the backup data. The wait
            // dialog is modal, and its StringXml is read only after it closes.
            MessageForms.MessageLoadFormWait wait = new MessageForms.MessageLoadFormWait(new GetBackupVers().CreateRestoreXmlString(this.backupVerXml, this.backupVers));
            wait.ShowDialog();
            // An empty reply leaves everything as it is: the menu stays enabled and polling does
            // not start.
            if (wait.StringXml != "")
            {
                // An empty string from ErrorrInfoCode is treated as success. Any other text is
                // shown as the error.
                string result = ErrorInfoRes.ErrorrInfoCode(wait.StringXml);
                if (result != "")
                {
                    CYMessageBox.Show(result, Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
                    // After an error, timer2 returns to the quick-start page on its next tick, 2 s
                    // later.
                    timer2.Start();
                    return;
                }
                else
                {
                    // The main menu is disabled while the restore runs. It is re-enabled through
                    // Navigation on finish, error or cancel. A tab page leaves it alone.
                    if (pageIndex != 2)//非TAG页面，修改状态
                    {
                        panlControl.Parent.Controls["panel2"].Controls["menuStrip1"].Enabled = false;
                    }
                    // Start time in ticks, used later as the base for the time-left estimate.
                    this.beginTime = DateTime.Now.Ticks;
                    // The first progress request goes out on timer1's first tick, 2 s after this
                    // call.
                    timer1.Start();
                }
            }
        }
        /// <summary>
        /// Sends cmd 43 with the component list through a modal wait dialog, but only for product
        /// types other than "2". A reply that does not parse as XML is logged, and the method
        /// returns early.
        /// </summary>
        private void GetCPUBit()
        {
            if (Program.registerInfo.ProductType != "2")
            {
                MessageForms.MessageLoadFormWait wait = new MessageForms.MessageLoadFormWait("<EFB><cmd>43</cmd><compList>"+backupVerXml.Complist+"</compList><server>0</server></EFB>");
                wait.ShowDialog();
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(wait.StringXml);
                    XmlNode rootnode = doc.DocumentElement;
                }
                catch (Exception ex)
                {
                    Program.WriteLog(Program.TraceLevel.Error, this.Name+ "-> Get CPU bit:" + ex.Message+ex.StackTrace);
                    return;
                }
            }
        }

        private void efbComOcx_EfbComEvent(object sender, AxEFBCOMLib._DEFBCOMEvents_EfbComEventEvent e)
        {
            try
            {
                // An empty payload is ignored. Any missing node or non-numeric value below throws
                // into the outer catch, which only logs. In that case funfalg stays 0, so timer1
                // sends no further polls.
                if (e.szXML != "")
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(e.szXML);
                    XmlNode rootNode = xmlDoc.DocumentElement;

                    // Only cmd 9 (progress) and cmd 15 are handled. Events with any other cmd
                    // value are dropped.
                    if (rootNode.SelectSingleNode("cmd").InnerText == "9")//进度条
                    {
                        if (rootNode.SelectSingleNode("dwErr").InnerText == "0")
                        {
                            if (rootNode.SelectSingleNode("JobStatusError").InnerText == "0")
                            {
                                // The ProgressBar setter throws for values outside 0..100. That
                                // exception is also caught and only logged.
                                progressBar1.Value = int.Parse(rootNode.SelectSingleNode("Progress").InnerText);
                                label1.Text = progressBar1.Value.ToString() + "%";
                                // At 100% the bar, time and cancel button are hidden and only
                                // Finish is shown. funfalg stays 0, so no further polls are sent.
                                if (rootNode.SelectSingleNode("Progress").InnerText == "100")
                                {
                                    timer1.Stop();
                                    progressBar1.Visible = false;
                                    label1.Visible = false;
                                    btn_cancel.Visible = false;
                                    btn_Finish.Visible = true;
                                    lbl_Time.Visible = false;
                                    // The finish message is formatted with the project name taken
                                    // from the reply's proj node.
                                    lbl_Por.Text = String.Format(ReadXmlSource.ReadNodeString(1, "Restore_RescoureProgressControl_FinishedContext"), rootNode.SelectSingleNode("proj").InnerText);
                                    // pageIndex 2 means the control is hosted from a tab page,
                                    // where main navigation is not changed.
                                    if (pageIndex != 2)//非TAG页面，修改状态
                                    {
                                        nav = new Navigation(panlControl, this.timer2, timer1, "");
                                        nav.EnableControl();//主站菜单可用
                                        nav = null;
                                    }
                                }
                                else
                                {
                                    // Elapsed ticks divided by 10,000,000 gives whole seconds,
                                    // since one tick is 100 ns. Remaining time is then
                                    // elapsed*100/percent minus elapsed. For example, 120 s
                                    // elapsed at 40% gives 300 s in total, so 180 s (3 minutes)
                                    // are left.
                                    long leftTime = DateTime.Now.Ticks - this.beginTime;
                                    leftTime /= TimeSpan.TicksPerSecond;
                                    // At 0% there is nothing to extrapolate from, so the elapsed
                                    // seconds stand in as the estimate.
                                    if (progressBar1.Value != 0)
                                    {
                                        leftTime = leftTime * 100 / progressBar1.Value - leftTime;
                                    }

                                    // Integer division floors to whole minutes, so anything under
                                    // 60 s would show 0. It is shown as 1 minute instead.
                                    if (int.Parse(((leftTime / 60)).ToString()) < 1)//<1
                                    {
                                        lbl_Time.Text = String.Format(ReadXmlSource.ReadNodeString(2, "Txt_TimeLeft"), "1");
                                    }
                                    else
                                    {
                                        lbl_Time.Text = String.Format(ReadXmlSource.ReadNodeString(2, "Txt_TimeLeft"), int.Parse((leftTime / 60).ToString()).ToString());
                                    }
                                    if (rootNode.SelectSingleNode("FileName").InnerText.Length > 0)
                                    {
                                        lbl_Por.Text = rootNode.SelectSingleNode("FileName").InnerText;
                                    }
                                    // Reopens the gate for timer1_Tick, so the next poll is sent
                                    // only after this reply has been handled.
                                    this.funfalg = 1;
                                }
                            }
                            else
                            {
                                // A nonzero JobStatusError is a job-level error. Its code is
                                // turned into text by GetErrorMsg, while a nonzero dwErr goes
                                // through ErrorrInfoCode with the whole reply.
                                string ErrorTip = ErrorInfoRes.GetErrorMsg(rootNode.SelectSingleNode("JobStatusError").InnerText);                              
                                // Unsubscribes before the error UI is shown, so later events
                                // cannot re-enter this handler. Because a new delegate for the
                                // same target and method is built, it removes the matching
                                // subscription.
                                LoadMain.efbComOcx.EfbComEvent -= new AxEFBCOMLib._DEFBCOMEvents_EfbComEventEventHandler(efbComOcx_EfbComEvent);
                                if (pageIndex != 2)//非TAG页面，修改状态
                                {
                                    // The error text is handed to Navigation.ErrorOperate, which
                                    // handles the main-page error flow.
                                    nav = new Navigation(panlControl, this.timer2, timer1, ErrorTip);
                                    nav.ErrorOperate();
                                    nav = null;
                                }
                                else
                                {
                                    // On a tab page, polling stops, the message is shown modally,
                                    // and timer2 leads back after its next tick.
                                    timer1.Stop();
                                    MessageBox.Show(ErrorTip, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    timer2.Start();
                                }
                            }
                        }
                        else
                        {
                            // A nonzero dwErr makes the whole reply go to ErrorrInfoCode, which
                            // returns the error text.
                            string ErrorTip = ErrorInfoRes.ErrorrInfoCode(e.szXML);
                            LoadMain.efbComOcx.EfbComEvent -= new AxEFBCOMLib._DEFBCOMEvents_EfbComEventEventHandler(efbComOcx_EfbComEvent);
                            if (pageIndex != 2)//非TAG页面，修改状态
                            {
                                nav = new Navigation(panlControl, this.timer2, timer1, ErrorTip);
                                nav.ErrorOperate();
                                nav = null;
                            }
                            else
                            {
                                timer1.Stop();
                                MessageBox.Show(ErrorTip, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                timer2.Start();
                            }
                        }
                    }
                    else if (rootNode.SelectSingleNode("cmd").InnerText == "15")
                    {
                        // Type 6 stops polling and asks whether to continue. The answer is sent
                        // back as cmd 2 with dwErr 0 (continue) or 1 (cancel).
                        if (rootNode.SelectSingleNode("Type").InnerText == "6")
                        {
                            timer1.Stop();
                            LoadMain.efbComOcx.EfbComEvent -= new AxEFBCOMLib._DEFBCOMEvents_EfbComEventEventHandler(efbComOcx_EfbComEvent);
                            // Product types "0" and "1" get a Continue/Cancel prompt. Project type
                            // "3" uses the volume-specific text.
                            if (Program.registerInfo.ProductType == "0" || Program.registerInfo.ProductType == "1")//单机版
                            {
                                DialogResult result;
                                if (this.backupVerXml.PorjTypeData == "3")
                                {
                                    result = CYMessageBox.Show(ReadXmlSource.ReadNodeString(2, "EnterPreOSClient_Volume"), Main.porjTitle, CYMessageBox.CYButtons.ContinueCancel, CYMessageBox.CYIcon.Warning);
                                }
                                else
                                {
                                    result = CYMessageBox.Show(ReadXmlSource.ReadNodeString(2, "EnterPreOSClient"), Main.porjTitle, CYMessageBox.CYButtons.ContinueCancel, CYMessageBox.CYIcon.Warning);
                                }
                                if (result == DialogResult.OK)
                                {
                                    LoadMain.efbComOcx.OpFuncIm("<EFB><cmd>2</cmd><dwErr>0</dwErr></EFB>");
                                    if (Program.registerInfo.ProductType == "1")
                                    {
                                        // After Continue, only product type "1" goes back to quick
                                        // start through timer2. Type "0" stays on this page with
                                        // polling stopped.
                                        timer2.Start();
                                    }
                                }
                                else
                                {
                                    LoadMain.efbComOcx.OpFuncIm("<EFB><cmd>2</cmd><dwErr>1</dwErr></EFB>");
                                    // Cancel always schedules the return to quick start.
                                    timer2.Start();
                                }
                            }
                            else if (Program.registerInfo.ProductType == "2" && EntryFlag == 1)
                            {
                                LoadMain.efbComOcx.OpFuncIm("<EFB><cmd>2</cmd><dwErr>1</dwErr></EFB>");
                            }
                        }
                        else if (rootNode.SelectSingleNode("Type").InnerText == "1")
                        {
                            // Each type 1 event adds one failed file name. After three such
                            // events, for example, label2 reads "3 " followed by the
                            // BackupFileError text.
                            listBox1.Visible = true;
                            listBox1.Items.Add(rootNode.SelectSingleNode("error").SelectSingleNode("file").InnerText);
                            label2.Visible = true;
                            label2.Text = Convert.ToString(listBox1.Items.Count) + " " + ReadXmlSource.ReadNodeString(2, "BackupFileError");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception in this handler is logged with level 4 and otherwise swallowed.
                Program.WriteLog(4, this.Name + "-> efbComOcx get progress:" + ex.Message + ex.Source + ex.StackTrace);
            }
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Only one progress request may be outstanding at a time. funfalg is cleared here and
            // set back to 1 when a non-final cmd 9 reply arrives. If that reply never comes,
            // polling stays stopped.
            if (funfalg == 1)
            {
                funfalg = 0;
                // The reply is expected back through efbComOcx_EfbComEvent as cmd 9. Only there is
                // funfalg reopened.
                LoadMain.efbComOcx.OpFunc(getProgressXml);
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // This method does not stop timer2 itself; timer2 and timer1 are handed to Navigation
            // along with the container.
            panlControl.Parent.Controls["panel2"].Controls["menuStrip1"].Enabled = true;
            nav = new Navigation(panlControl, timer2, timer1, "");
            nav.OpenQuickStart();
            nav.EnableControl();//主站菜单可用
            nav = null;
        }

        /// <summary>
        /// On a tab page, the restore ran inside frm_Parent, which is closed instead of navigating.
        /// </summary>
        private void btn_Finish_Click(object sender, EventArgs e)
        {
            if (pageIndex == 2)
            {
                this.frm_Parent.Close();
                return;
            }
            // Off the tab page, Finish re-enables the menu and opens the quick-start page, the
            // same steps timer2_Tick takes.
            panlControl.Parent.Controls["panel2"].Controls["menuStrip1"].Enabled = true;
            nav = new Navigation(panlControl, timer2, timer1, "");
            nav.OpenQuickStart();
            nav.EnableControl();//主站菜单可用
            nav = null;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            CancelPoj();
        }

        /// <summary>
        /// 取消还原命令
        /// </summary>
        private void CancelPoj()
        {
            try
            {
                // Cancel shares the polling gate. While a progress request is pending (funfalg 0),
                // a cancel click does nothing.
                if (funfalg == 1)
                {
                    funfalg = 0;
                    // The cmd 10 request is sent through a modal wait dialog, so the UI is blocked
                    // until a reply or the dialog closes.
                    MessageForms.MessageLoadFormWait wait = new MessageForms.MessageLoadFormWait(this.cancelProjXml);
                    wait.ShowDialog();
                    if (wait.StringXml != "")
                    {
                        String ErrorTip = ErrorInfoRes.ErrorrInfoCode(wait.StringXml);
                        // Built before the branch, so both the error path and the success path use
                        // the same instance.
                        nav = new Navigation(panlControl, this.timer2, timer1, ErrorTip);
                        if (ErrorTip != "")
                        {
                            // Unsubscribed before any error UI, so progress events still queued
                            // cannot update the page being left.
                            LoadMain.efbComOcx.EfbComEvent -= new AxEFBCOMLib._DEFBCOMEvents_EfbComEventEventHandler(efbComOcx_EfbComEvent);
                            if (pageIndex != 2)//非TAG页面，修改状态
                            {
                                nav.ErrorOperate();
                                nav = null;
                            }
                            else
                            {
                                timer1.Stop();
                                MessageBox.Show(ErrorTip, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                timer2.Start();
                            }
                        }
                        else
                        {
                            if (pageIndex != 2)//非TAG页面，修改状态
                            {
                                // A successful cancel off the tab page enables the menu and
                                // returns to quick start.
                                panlControl.Parent.Controls["panel2"].Controls["menuStrip1"].Enabled = true;
                                nav.OpenQuickStart();
                                nav.EnableControl();//主站菜单可用
                                nav = null;
                            }
                            else
                            {
                                // On a tab page, polling stops and the host form is closed instead
                                // of navigating.
                                timer1.Stop();
                                this.frm_Parent.Close();
                            }
                        }
                    }
                    else
                    {
                        // No reply: polling goes on.
                        funfalg = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with level 1 and also shown to the user, unlike the progress
                // handler, which only logs.
                Program.WriteLog(1, this.Name + " -> Cancel restore:" + ex.Message + ex.StackTrace);
                MessageBox.Show(ex.Message, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Any reparenting, including being removed from a panel, detaches the event handler. Being
        /// added again does not reattach it.
        /// </summary>
        private void RescoureProgressControl_ParentChanged(object sender, EventArgs e)
        {
            LoadMain.efbComOcx.EfbComEvent -= new AxEFBCOMLib._DEFBCOMEvents_EfbComEventEventHandler(efbComOcx_EfbComEvent);
        }

        private void Btn_Next_MouseEnter(object sender, EventArgs e)
        {
            // Shared by both buttons through sender. A sender that is not a Button makes
            // btn_sender null, and the catch logs the exception.
            Button btn_sender = sender as Button;
            try
            {
                // A failure to load the image leaves the current background and is only logged.
                Image old = btn_sender.BackgroundImage;
                // The image is reloaded from disk on every hover. Image.FromFile keeps the file
                // open until that image is disposed.
                btn_sender.BackgroundImage = Image.FromFile(Program.m_DMexePath + "Image/imageMain/ButtonBG_Hover.png");
                // The old image is disposed only after the new one is assigned, so the button
                // never holds a disposed image. The first hover also disposes the designer's
                // resource image.
                if (old != null) old.Dispose();
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + ex.Message);
            }
        }

        private void Btn_Next_MouseLeave(object sender, EventArgs e)
        {
            Button btn_sender = sender as Button;
            try
            {
                Image old = btn_sender.BackgroundImage;
                // Same swap as on mouse enter, back to the normal image. On a load failure the
                // button keeps whatever image it had.
                btn_sender.BackgroundImage = Image.FromFile(Program.m_DMexePath + "Image/imageMain/ButtonBG_Normal.png");
                if (old != null) old.Dispose();
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + ex.Message);
            }
        }

        private void RescoureProgressControl_VisibleChanged(object sender, EventArgs e)
        {
            // Set on every visibility change, shown or hidden. It undoes the false written in
            // Load.
            Main.runAppliction = true;
        }
    }
}
