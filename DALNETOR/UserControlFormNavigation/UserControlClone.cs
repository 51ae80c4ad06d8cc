/*
 * Shows a page of six tiles, each made of a glass button, a link title and a note. Clicks either
 * open a modal dialog or replace what the shared SplitContainer shows in its Panel2. Load fills
 * the texts from ReadXmlSource and the icons from files under Program.m_DMexePath, then wires the
 * button and the title of each tile to one handler. When Program.OneFalgType is "0", the startup
 * disc, mount and log handlers show a notice and return instead. The mount action chains a path
 * browser, a wait dialog and version parsing, and refills the bckupVerXml field before it builds a
 * file browser page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DALNETOR.UserControlTools;
using DALNETOR.MessageForms;
using System.Collections;
using DALNETOR.MessageForm;
using EnhancedGlassButton;

namespace DALNETOR.UserControlFormNavigation
{
    public class UserControlClone : UserControl
    {
        /// <summary>
        /// Handlers that swap Panel2 read panlControl, and only the SplitContainer constructor sets
        /// it; with this constructor it stays null.
        /// </summary>
        public UserControlClone()
        {
            InitializeComponent();
        }
        /// <summary>
        /// There is one object per page. It is refilled on each confirmed mount click and then
        /// handed to RescoureFileBrowser together with the parsed version data.
        /// </summary>
        private CreateBackupVersXml bckupVerXml = new CreateBackupVersXml();
        /// <summary>
        /// The split container is kept so tile handlers can swap the page shown in its Panel2.
        /// </summary>
        public UserControlClone(SplitContainer panl)
        {
            InitializeComponent();
            this.panlControl = panl;
            // Controls that set no Font of their own, such as the glass buttons and panels,
            // inherit this font. The labels keep the Arial fonts set in InitializeComponent.
            this.Font = SystemFonts.DefaultFont;
        }


        /// <summary>
        /// Texts come from ReadXmlSource by section index and key. The designer Text values are
        /// only placeholders until this runs.
        /// </summary>
        private void UserControlClone_Load(object sender, EventArgs e)
        {
            
            this.lbl_Bootable.Text = ReadXmlSource.ReadNodeString(0, "Startup_Disk_Title");
            this.lbl_Check_Integration.Text = ReadXmlSource.ReadNodeString(0, "Tools_checkimage_title");
            this.lbl_log.Text = ReadXmlSource.ReadNodeString(1, "LogViewer");
            this.lbl_Mount.Text = ReadXmlSource.ReadNodeString(1, "MountImage_Page_Title");
            this.lbl_Recovery_Manager.Text = ReadXmlSource.ReadNodeString(0, "Recovery_manager_title");
            this.lbl_Toaster.Text = ReadXmlSource.ReadNodeString(1, "Toaster_Reminder");

            // Image.FromFile throws if a file is missing under m_DMexePath. It also keeps the file
            // locked while the image lives. These calls replace the designer images on every tile.
            this.Btn_Bootable.Image = Image.FromFile(Program.m_DMexePath + "Image/Icon/Start-up Disc.bmp");
            this.Btn_log.Image = Image.FromFile(Program.m_DMexePath + "Image/Icon/File Backup.bmp");
            this.Btn_Check_Integration.Image = Image.FromFile(Program.m_DMexePath + "Image/Icon/tools_checkimage.jpg");
            this.Btn_Mount.Image = Image.FromFile(Program.m_DMexePath + "Image/Icon/mount_image.jpg");
            this.Btn_Recovery_Manager.Image = Image.FromFile(Program.m_DMexePath + "Image/Icon/preos.bmp");
            this.Btn_Toaster.Image = Image.FromFile(Program.m_DMexePath + "Image/Icon/Toaster.png");

            // Note labels have fixed sizes of about 440 by 40, so a long note from the XML wraps
            // inside that box and is cut off past it. The AutoSize titles above grow to fit their
            // text instead.
            lbl_Bootable_Note.Text = ReadXmlSource.ReadNodeString(0, "start_up_disk_note");
            lbl_Check_Integration_Note.Text = ReadXmlSource.ReadNodeString(0, "Tools_checkimage_note");
            lbl_log_Note.Text = ReadXmlSource.ReadNodeString(1, "LogViewer_Note");
            lbl_Mount_Note.Text = ReadXmlSource.ReadNodeString(1, "MountImage_Page_Step");
            lbl_Recovery_Manager_Note.Text = ReadXmlSource.ReadNodeString(0, "Recovery_manager_title_note");
            lbl_Toaster_Note.Text = ReadXmlSource.ReadNodeString(1, "Toaster_Reminder_Node");

            // The button and the title link share one handler, so either one opens the same page.
            Btn_Bootable.Click += new EventHandler(requestPageUIServeClone);
            lbl_Bootable.Click += new EventHandler(requestPageUIServeClone);

            lbl_Mount.Click += new EventHandler(requestPageMirrorClone);
            Btn_Mount.Click += new EventHandler(requestPageMirrorClone);

            Btn_log.Click += new EventHandler(requestPageUIServeClonePartitions);
            lbl_log.Click += new EventHandler(requestPageUIServeClonePartitions);

            Btn_Check_Integration.Click += new EventHandler(requestPageUIServeClonePartition);
            lbl_Check_Integration.Click += new EventHandler(requestPageUIServeClonePartition);

            Btn_Recovery_Manager.Click += new EventHandler(requestPageUIServeRecovery);
            lbl_Recovery_Manager.Click += new EventHandler(requestPageUIServeRecovery);

            Btn_Toaster.Click += new EventHandler(requestPageUIServeRecoveryToaster);
            lbl_Toaster.Click += new EventHandler(requestPageUIServeRecoveryToaster);


                // When OneFalgType is "0", the startup disc, mount and log tiles are greyed out.
                // Disabled controls raise no Click, so each tile's panel gets the same handler
                // instead. That handler then shows the MessageLinksFree notice rather than opening
                // the page.
                if (Program.OneFalgType == "0")
                {
                    this.lbl_Bootable.Enabled = false;
                    this.lbl_Bootable_Note.Enabled = false;
                    this.Btn_Bootable.Enabled = false;
                    this.Btn_Bootable.BackColor = Color.Silver;
                    this.panel3.Click += new EventHandler(requestPageUIServeClone);
                    this.lbl_Mount.Enabled = false;
                    this.lbl_Mount_Note.Enabled = false;
                    this.Btn_Mount.Enabled = false;
                    this.Btn_Mount.BackColor = Color.Silver;
                    this.panel1.Click += new EventHandler(requestPageMirrorClone);
                    this.lbl_log.Enabled = false;
                    this.lbl_log_Note.Enabled = false;
                    this.Btn_log.Enabled = false;
                    this.Btn_log.BackColor = Color.Silver;
                    this.panel2.Click += new EventHandler(requestPageUIServeClonePartitions);
                }
           
        }

        /// <summary>
        /// The reminder opens as a modal dialog and has no edition gate.
        /// </summary>
        public void requestPageUIServeRecoveryToaster(object sender, EventArgs e)
        {
            DALNETOR.MessageForms.ToasterMessage lm = new DALNETOR.MessageForms.ToasterMessage();
            lm.ShowDialog();

        }

        /// <summary>
        /// Runs the mount flow: browse for a backup, fetch its versions behind a wait dialog, then
        /// show the file browser for the first version.
        /// </summary>
        public void requestPageMirrorClone(object sender, EventArgs e)
        {
            // This gate repeats the Load check because the handler is also wired to panel1. It
            // returns before any dialog or page swap, so nothing in Panel2 changes for the gated
            // case.
            if (Program.OneFalgType == "0")
            {
                DALNETOR.MessageForms.MessageLinksFree lmf = new DALNETOR.MessageForms.MessageLinksFree();
                lmf.ShowDialog();
                return;
            }
            ArrayList arr = new System.Collections.ArrayList();
            // Browser gets the empty list and fills it. The code below reads indexes 0 to 2 as
            // project path, user name and password.
            DALNETOR.MessageForm.BrowserSavePath bw = new DALNETOR.MessageForm.BrowserSavePath(arr, 3);
            bw.Title = ReadXmlSource.ReadNodeString(1, "MountImage_Page_Title");
            // The result is read before Dispose. arr was created here, so its entries can still be
            // read after the dialog is gone.
            DialogResult result = bw.ShowDialog();
            bw.Dispose();

            // Any other result, such as closing the browser, leaves bckupVerXml and Panel2 as they
            // were.
            if (result == DialogResult.Yes)
            {
             

                // Every field is reset so nothing from an earlier mount on this shared instance
                // carries over. Proj, UserName and Password are then set again from the browser's
                // list.
                bckupVerXml.Proj = "F:" + "\\" + "Vol201204181108" + "\\" + "Vol2012041811081" + ".tbr";
                bckupVerXml.Complist = "";
                bckupVerXml.Server = "";
                // Only Proj, UserName and Password are overwritten below. bckupVerXml therefore
                // reaches CreateBackupVersXmlString with Type "1" and all other fields empty.
                bckupVerXml.Type = "1";
                bckupVerXml.JobNo1 = "";
                bckupVerXml.DataPsw1 = "";
                bckupVerXml.UserName = "";
                bckupVerXml.Password = "";
                bckupVerXml.DesNetPath1 = "";
                bckupVerXml.DesNetPass1 = "";
                bckupVerXml.DesNetUser1 = "";
                      
                // The list must hold at least three entries here, or ArrayList throws
                // ArgumentOutOfRangeException.
                bckupVerXml.Proj = arr[0].ToString();
                bckupVerXml.UserName = arr[1].ToString();
                bckupVerXml.Password = arr[2].ToString();
                // The wait dialog is modal. StringXml is read only after it closes.
                MessageLoadFormWait LoadingMsg = new MessageLoadFormWait(new GetBackupVers().CreateBackupVersXmlString(bckupVerXml));
                LoadingMsg.ShowDialog();
                LoadingMsg.Dispose();


                // An empty string means no error code was found in the reply. Any other text is
                // shown as it is and the page is left unchanged.
                string errorStr = ErrorInfoRes.ErrorrInfoCode(LoadingMsg.StringXml);
                if (errorStr != "")
                {

                    // Main.porjTitle is used as the caption. Returning here skips parsing, so a
                    // reply that carries an error code never reaches VerInfo.
                    CYMessageBox.Show(errorStr, Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
                    return;

                }

                else
                {
                    // VerInfo parses the same reply text. Its BackupVer must hold at least one
                    // entry, because the first one is passed to the page below.
                    PorjVerNo porjVer = new JobsVerInfo().VerInfo(LoadingMsg.StringXml);
                    // This is set before the page is built, so the object passed below already
                    // carries the parsed type.
                    bckupVerXml.PorjTypeData = porjVer.Type;//备份文件类型
                    // The old page is cleared before the new one is added, so Panel2 holds one
                    // page at a time.
                    panlControl.Panel2.Controls.Clear();
                    // Besides the container, the page receives the filled bckupVerXml, the first
                    // backup version and the full version info.
                    RescoureFileBrowser erb = new RescoureFileBrowser(panlControl, bckupVerXml,
                                            porjVer.BackupVer[0], porjVer, 50);
                    erb.Dock = DockStyle.Fill;
                    erb.Location = new System.Drawing.Point(0, 0);
                    panlControl.Panel2.Controls.Add(erb);
                }
            }
        }


        /// <summary>
        /// The gated case returns before Clear, so the current page stays visible behind the
        /// notice.
        /// </summary>
        public void requestPageUIServeClone(object sender, EventArgs e)
        {
            if (Program.OneFalgType == "0")
            {
                DALNETOR.MessageForms.MessageLinksFree lmf = new DALNETOR.MessageForms.MessageLinksFree();
                lmf.ShowDialog();
                return;
            }
            panlControl.Panel2.Controls.Clear();
            Bootable btm = new Bootable(panlControl);
            btm.Dock = DockStyle.Fill;
            btm.Location = new System.Drawing.Point(0, 0);
            panlControl.Panel2.Controls.Add(btm);
        }
        /// <summary>
        /// The check-image page has no edition gate here, so it opens for every OneFalgType.
        /// </summary>
        public void requestPageUIServeClonePartition(object sender, EventArgs e)
        {
            panlControl.Panel2.Controls.Clear();
            // Like the other Panel2 pages, it is given panlControl, the same container it is shown
            // in.
            CheckImageControl cmm = new CheckImageControl(panlControl);
            cmm.Dock = DockStyle.Fill;
            cmm.Location = new System.Drawing.Point(0, 0);
            panlControl.Panel2.Controls.Add(cmm);
        }
        /// <summary>
        /// The recovery manager opens as a modal dialog and leaves Panel2 as it is.
        /// </summary>
        public void requestPageUIServeRecovery(object sender, EventArgs e)
        {
            DALNETOR.MessageForms.RecoveryManager lm = new DALNETOR.MessageForms.RecoveryManager();
            lm.ShowDialog();

        }
        /// <summary>
        /// This follows the same gate and swap pattern as the startup disc page, with ViewLog as
        /// the page.
        /// </summary>
        public void requestPageUIServeClonePartitions(object sender, EventArgs e)
        {
            if (Program.OneFalgType == "0")
            {
                DALNETOR.MessageForms.MessageLinksFree lmf = new DALNETOR.MessageForms.MessageLinksFree();
                lmf.ShowDialog();
                return;
            }
            panlControl.Panel2.Controls.Clear();
            ViewLog vlog = new ViewLog(panlControl);
            vlog.Dock = DockStyle.Fill;
            vlog.Location = new System.Drawing.Point(0, 0);
            panlControl.Panel2.Controls.Add(vlog);
        }
        public void requestPageUIIE(object sender, EventArgs e)
        {
        }
        private void lbl_Buy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }




        #region 组件设计器生成的代码

        /// <summary>
        /// Owns the four tooltips, so Dispose can release them in one call.
        /// </summary>
        private IContainer components;
        private PictureBox pictureBox6;
        private GlassButton Btn_Bootable;
        private GlassButton Btn_Check_Integration;
        private GlassButton Btn_log;
        private LinkLabel lbl_Bootable;
        private LinkLabel lbl_Check_Integration;
        private LinkLabel lbl_log;
        private ToolTip toolTip1;
        private ToolTip toolTip2;
        private System.Windows.Forms.ToolTip toolTip3;
        private System.Windows.Forms.ToolTip toolTip4;
        private Label lbl_Bootable_Note;
        private Label lbl_log_Note;
        private Label lbl_Check_Integration_Note;
        private Label lbl_Mount_Note;
        private LinkLabel lbl_Mount;
        private GlassButton Btn_Mount;
        private Label lbl_Recovery_Manager_Note;
        private LinkLabel lbl_Recovery_Manager;
        private GlassButton Btn_Recovery_Manager;
        private Label lbl_Toaster_Note;
        private LinkLabel lbl_Toaster;
        private GlassButton Btn_Toaster;
        /// <summary>
        /// panel1, panel2 and panel3 hold the mount, log and startup disc tiles. When OneFalgType
        /// is "0", their own Click is the only route to the notice, because the controls inside
        /// them are disabled.
        /// </summary>
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        /// <summary>
        /// This field is not created in InitializeComponent or added to Controls. It is the outer
        /// container passed in, and this page only swaps the contents of its Panel2.
        /// </summary>
        private SplitContainer panlControl;


        /// <summary>
        /// Only the container's components, the tooltips, are disposed here. Child controls are
        /// disposed by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Lays out a 704 by 603 page. The startup disc, mount and log tiles sit in 547 by 74
        /// panels at x 30 and y 51, 128 and 208. The check image, recovery and toaster tiles sit
        /// straight on the control at y 292, 370 and 448, 78 apart. Only the startup disc, log and
        /// mount buttons get a resource image here, so the other three show an icon only after Load
        /// sets one. Load is hooked up here, so the texts and handlers are applied when the control
        /// first loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlClone));
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.lbl_Bootable = new System.Windows.Forms.LinkLabel();
          
            this.lbl_Check_Integration = new System.Windows.Forms.LinkLabel();
            this.lbl_log = new System.Windows.Forms.LinkLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip3 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip4 = new System.Windows.Forms.ToolTip(this.components);
            this.lbl_Bootable_Note = new System.Windows.Forms.Label();
            this.lbl_log_Note = new System.Windows.Forms.Label();
            this.lbl_Check_Integration_Note = new System.Windows.Forms.Label();
            this.lbl_Mount_Note = new System.Windows.Forms.Label();
            this.lbl_Mount = new System.Windows.Forms.LinkLabel();

            this.lbl_Recovery_Manager_Note = new System.Windows.Forms.Label();
            this.lbl_Recovery_Manager = new System.Windows.Forms.LinkLabel();
           
            this.lbl_Toaster_Note = new System.Windows.Forms.Label();
            this.lbl_Toaster = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Btn_Bootable = new EnhancedGlassButton.GlassButton();
            this.Btn_log = new EnhancedGlassButton.GlassButton();
            this.Btn_Mount = new  EnhancedGlassButton.GlassButton();
            this.Btn_Toaster = new EnhancedGlassButton.GlassButton();
            this.Btn_Recovery_Manager = new EnhancedGlassButton.GlassButton();
            this.Btn_Check_Integration = new EnhancedGlassButton.GlassButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox6
            // 
            this.pictureBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(538, 4);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(145, 29);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 12;
            this.pictureBox6.TabStop = false;
            // 
            // lbl_Bootable
            // 
          
          
            this.lbl_Bootable.AutoSize = true;
            this.lbl_Bootable.Font = new System.Drawing.Font("Arial", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Bootable.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbl_Bootable.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(101)))), ((int)(((byte)(182)))));
            this.lbl_Bootable.Location = new System.Drawing.Point(84, 7);
            this.lbl_Bootable.Name = "lbl_Bootable";
            this.lbl_Bootable.Size = new System.Drawing.Size(91, 16);
            this.lbl_Bootable.TabIndex = 21;
            this.lbl_Bootable.TabStop = true;
            this.lbl_Bootable.Text = "Clone Drive";
            this.lbl_Bootable.TextAlign = System.Drawing.ContentAlignment.TopCenter;
          
            // 
            // lbl_Check_Integration
            // 
            
           
            this.lbl_Check_Integration.AutoSize = true;
            this.lbl_Check_Integration.Font = new System.Drawing.Font("Arial", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Check_Integration.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbl_Check_Integration.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(101)))), ((int)(((byte)(182)))));
            this.lbl_Check_Integration.Location = new System.Drawing.Point(112, 292);
            this.lbl_Check_Integration.Name = "lbl_Check_Integration";
            this.lbl_Check_Integration.Size = new System.Drawing.Size(188, 16);
            this.lbl_Check_Integration.TabIndex = 22;
            this.lbl_Check_Integration.TabStop = true;
            this.lbl_Check_Integration.Text = "Clone/Convert to VM files";
            this.lbl_Check_Integration.TextAlign = System.Drawing.ContentAlignment.TopCenter;
           
            // 
            // lbl_log
            // 
            
           
            this.lbl_log.AutoSize = true;
            this.lbl_log.Font = new System.Drawing.Font("Arial", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_log.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbl_log.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(101)))), ((int)(((byte)(182)))));
            this.lbl_log.Location = new System.Drawing.Point(82, 7);
            this.lbl_log.Name = "lbl_log";
            this.lbl_log.Size = new System.Drawing.Size(140, 16);
            this.lbl_log.TabIndex = 23;
            this.lbl_log.TabStop = true;
            this.lbl_log.Text = "Advanced Settings";
            this.lbl_log.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbl_Bootable_Note
            // 
            this.lbl_Bootable_Note.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_Bootable_Note.Location = new System.Drawing.Point(85, 29);
            this.lbl_Bootable_Note.Name = "lbl_Bootable_Note";
            this.lbl_Bootable_Note.Size = new System.Drawing.Size(440, 40);
            this.lbl_Bootable_Note.TabIndex = 25;
            this.lbl_Bootable_Note.Text = "label1";
           
            // 
            // lbl_log_Note
            // 
            this.lbl_log_Note.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_log_Note.Location = new System.Drawing.Point(83, 28);
            this.lbl_log_Note.Name = "lbl_log_Note";
            this.lbl_log_Note.Size = new System.Drawing.Size(442, 39);
            this.lbl_log_Note.TabIndex = 26;
            this.lbl_log_Note.Text = "label2";
            // 
            // lbl_Check_Integration_Note
            // 
            this.lbl_Check_Integration_Note.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_Check_Integration_Note.Location = new System.Drawing.Point(113, 313);
            this.lbl_Check_Integration_Note.Name = "lbl_Check_Integration_Note";
            this.lbl_Check_Integration_Note.Size = new System.Drawing.Size(442, 39);
            this.lbl_Check_Integration_Note.TabIndex = 27;
            this.lbl_Check_Integration_Note.Text = "label3";
            // 
            // lbl_Mount_Note
            // 
            this.lbl_Mount_Note.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_Mount_Note.Location = new System.Drawing.Point(83, 31);
            this.lbl_Mount_Note.Name = "lbl_Mount_Note";
            this.lbl_Mount_Note.Size = new System.Drawing.Size(442, 39);
            this.lbl_Mount_Note.TabIndex = 31;
            this.lbl_Mount_Note.Text = "label5";
            // 
            // lbl_Mount
            // 
            
           
            this.lbl_Mount.AutoSize = true;
            this.lbl_Mount.Font = new System.Drawing.Font("Arial", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Mount.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbl_Mount.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(101)))), ((int)(((byte)(182)))));
            this.lbl_Mount.Location = new System.Drawing.Point(82, 10);
            this.lbl_Mount.Name = "lbl_Mount";
            this.lbl_Mount.Size = new System.Drawing.Size(140, 16);
            this.lbl_Mount.TabIndex = 30;
            this.lbl_Mount.TabStop = true;
            this.lbl_Mount.Text = "Advanced Settings";
            this.lbl_Mount.TextAlign = System.Drawing.ContentAlignment.TopCenter;
           
            // 
            // lbl_Recovery_Manager_Note
            // 
            this.lbl_Recovery_Manager_Note.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_Recovery_Manager_Note.Location = new System.Drawing.Point(113, 391);
            this.lbl_Recovery_Manager_Note.Name = "lbl_Recovery_Manager_Note";
            this.lbl_Recovery_Manager_Note.Size = new System.Drawing.Size(442, 39);
            this.lbl_Recovery_Manager_Note.TabIndex = 34;
            this.lbl_Recovery_Manager_Note.Text = "label3";
            // 
            // lbl_Recovery_Manager
            // 


            this.lbl_Recovery_Manager.AutoSize = true;
            this.lbl_Recovery_Manager.Font = new System.Drawing.Font("Arial", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Recovery_Manager.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbl_Recovery_Manager.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(101)))), ((int)(((byte)(182)))));
            this.lbl_Recovery_Manager.Location = new System.Drawing.Point(112, 370);
            this.lbl_Recovery_Manager.Name = "lbl_Recovery_Manager";
            this.lbl_Recovery_Manager.Size = new System.Drawing.Size(188, 16);
            this.lbl_Recovery_Manager.TabIndex = 33;
            this.lbl_Recovery_Manager.TabStop = true;
            this.lbl_Recovery_Manager.Text = "Clone/Convert to VM files";
            this.lbl_Recovery_Manager.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            


            // 
            // lbl_Toaster_Note
            // 
            this.lbl_Toaster_Note.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_Toaster_Note.Location = new System.Drawing.Point(113, 469);
            this.lbl_Toaster_Note.Name = "lbl_Toaster_Note";
            this.lbl_Toaster_Note.Size = new System.Drawing.Size(442, 39);
            this.lbl_Toaster_Note.TabIndex = 37;
            this.lbl_Toaster_Note.Text = "Remind you backup information";
            // 
            // lbl_Toaster
            // 


            this.lbl_Toaster.AutoSize = true;
            this.lbl_Toaster.Font = new System.Drawing.Font("Arial", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Toaster.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbl_Toaster.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(101)))), ((int)(((byte)(182)))));
            this.lbl_Toaster.Location = new System.Drawing.Point(112, 448);
            this.lbl_Toaster.Name = "lbl_Toaster";
            this.lbl_Toaster.Size = new System.Drawing.Size(132, 16);
            this.lbl_Toaster.TabIndex = 36;
            this.lbl_Toaster.TabStop = true;
            this.lbl_Toaster.Text = "Toaster Reminder";
            this.lbl_Toaster.TextAlign = System.Drawing.ContentAlignment.TopCenter;
    
            // 
            // panel1
            // 
           
            this.panel1.Controls.Add(this.lbl_Mount);
            this.panel1.Controls.Add(this.Btn_Mount);
            this.panel1.Controls.Add(this.lbl_Mount_Note);
            this.panel1.Location = new System.Drawing.Point(30, 128);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(547, 74);
            this.panel1.TabIndex = 38;
            // 
            // panel2
            // 
          
            this.panel2.Controls.Add(this.Btn_log);
            this.panel2.Controls.Add(this.lbl_log);
            this.panel2.Controls.Add(this.lbl_log_Note);
            this.panel2.Location = new System.Drawing.Point(30, 208);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(547, 74);
            this.panel2.TabIndex = 39;
            // 
            // panel3
            // 
          
            this.panel3.Controls.Add(this.lbl_Bootable_Note);
            this.panel3.Controls.Add(this.Btn_Bootable);
            this.panel3.Controls.Add(this.lbl_Bootable);
            this.panel3.Location = new System.Drawing.Point(30, 51);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(547, 74);
            this.panel3.TabIndex = 40;
           
            // 
            // Btn_Bootable
            // 
            this.Btn_Bootable.AlternativeFocusBorderColor = System.Drawing.Color.DeepSkyBlue;
            this.Btn_Bootable.BackColor = System.Drawing.Color.Cornsilk;
            this.Btn_Bootable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Bootable.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Btn_Bootable.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Bootable.Image")));
            this.Btn_Bootable.InnerBorderColor = System.Drawing.Color.Silver;
            this.Btn_Bootable.Location = new System.Drawing.Point(7, 7);
           
            this.Btn_Bootable.Name = "Btn_Bootable";
            this.Btn_Bootable.Size = new System.Drawing.Size(60, 60);
            this.Btn_Bootable.TabIndex = 17;
            
            // 
            // Btn_log
            // 
            this.Btn_log.AlternativeFocusBorderColor = System.Drawing.Color.DeepSkyBlue;
            this.Btn_log.BackColor = System.Drawing.Color.Cornsilk;
            this.Btn_log.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_log.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Btn_log.Image = ((System.Drawing.Image)(resources.GetObject("Btn_log.Image")));
            this.Btn_log.InnerBorderColor = System.Drawing.Color.Silver;
            this.Btn_log.Location = new System.Drawing.Point(7, 7);
          
            this.Btn_log.Name = "Btn_log";
            this.Btn_log.Size = new System.Drawing.Size(60, 60);
            this.Btn_log.TabIndex = 19;
            
            // 
            // Btn_Mount
            // 
            this.Btn_Mount.AlternativeFocusBorderColor = System.Drawing.Color.DeepSkyBlue;
            this.Btn_Mount.BackColor = System.Drawing.Color.Cornsilk;
            this.Btn_Mount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Mount.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Btn_Mount.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Mount.Image")));
            this.Btn_Mount.InnerBorderColor = System.Drawing.Color.Silver;
            this.Btn_Mount.Location = new System.Drawing.Point(7, 10);
           
            this.Btn_Mount.Name = "Btn_Mount";
            this.Btn_Mount.Size = new System.Drawing.Size(60, 60);
            this.Btn_Mount.TabIndex = 29;
            
            // 
            // Btn_Toaster
            // 
            this.Btn_Toaster.AlternativeFocusBorderColor = System.Drawing.Color.DeepSkyBlue;
            this.Btn_Toaster.BackColor = System.Drawing.Color.Cornsilk;
            this.Btn_Toaster.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Toaster.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Btn_Toaster.InnerBorderColor = System.Drawing.Color.Silver;
            this.Btn_Toaster.Location = new System.Drawing.Point(37, 448);
            this.Btn_Toaster.Name = "Btn_Toaster";
            this.Btn_Toaster.Size = new System.Drawing.Size(60, 60);
            this.Btn_Toaster.TabIndex = 35;
            
            // 
            // Btn_Recovery_Manager
            // 
            this.Btn_Recovery_Manager.AlternativeFocusBorderColor = System.Drawing.Color.DeepSkyBlue;
            this.Btn_Recovery_Manager.BackColor = System.Drawing.Color.Cornsilk;
            this.Btn_Recovery_Manager.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Recovery_Manager.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Btn_Recovery_Manager.InnerBorderColor = System.Drawing.Color.Silver;
            this.Btn_Recovery_Manager.Location = new System.Drawing.Point(37, 370);
            this.Btn_Recovery_Manager.Name = "Btn_Recovery_Manager";
            this.Btn_Recovery_Manager.Size = new System.Drawing.Size(60, 60);
            this.Btn_Recovery_Manager.TabIndex = 32;
           
            // 
            // Btn_Check_Integration
            // 
            this.Btn_Check_Integration.AlternativeFocusBorderColor = System.Drawing.Color.DeepSkyBlue;
            this.Btn_Check_Integration.BackColor = System.Drawing.Color.Cornsilk;
            this.Btn_Check_Integration.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                this.Btn_Check_Integration.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Btn_Check_Integration.InnerBorderColor = System.Drawing.Color.Silver;
            this.Btn_Check_Integration.Location = new System.Drawing.Point(37, 292);
            this.Btn_Check_Integration.Name = "Btn_Check_Integration";
            this.Btn_Check_Integration.Size = new System.Drawing.Size(60, 60);
            this.Btn_Check_Integration.TabIndex = 18;
           
            // 
            // UserControlClone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbl_Toaster_Note);
            this.Controls.Add(this.lbl_Toaster);
            this.Controls.Add(this.Btn_Toaster);
            this.Controls.Add(this.lbl_Recovery_Manager_Note);
            this.Controls.Add(this.lbl_Recovery_Manager);
            this.Controls.Add(this.Btn_Recovery_Manager);
            this.Controls.Add(this.lbl_Check_Integration_Note);
            this.Controls.Add(this.lbl_Check_Integration);
            this.Controls.Add(this.Btn_Check_Integration);
            this.Controls.Add(this.pictureBox6);
            this.Name = "UserControlClone";
            this.Size = new System.Drawing.Size(704, 603);
            this.Load += new System.EventHandler(this.UserControlClone_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
