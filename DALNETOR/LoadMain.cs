/*
 * Startup splash form: while a progress count runs, it creates a hidden EFB COM control, shares it
 * through the static efbComOcx, and queries it for registration state according to
 * Program.registerInfo.ProductType. Two timers cooperate. timer2 advances the bar and raises
 * LoadFalgs to 1 once the bar reaches 40, and timer1 polls that flag, then optionally checks an
 * MD5-hashed UI password from Config.ini before hiding the splash and opening Main. Registration
 * results are kept in static fields and in Main.left for other forms to read, so ShowRegister runs
 * before Main is created.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Security.Cryptography;
using System.Xml;

using DALNETOR.AdvancedForms;

namespace DALNETOR
{
    public class LoadMain : Form
    {
        public static bool firstStart = false;
        private Main main;
        /// <summary>
        /// Starts true and is cleared only by ShowRegister when the registration reply has reg = 0;
        /// nothing here sets it back to true.
        /// </summary>
        public static bool isRegist = true;
        /// <summary>
        /// Handshake between the timers: it is 0 while loading, timer2_Tick sets it to 1 once the
        /// bar reaches 40, and only after that does timer1_Tick open the next form.
        /// </summary>
        private int LoadFalgs = 0;
        /// <summary>
        /// Assigned in ShowTextBySys after the control is initialised; it is static so other forms
        /// dispatch commands through this same control instance.
        /// </summary>
        public static AxEFBCOMLib.AxEFBCOM efbComOcx ;
        private static string getProjListResult;
        private static string getDiskNumberResult;
        private static string getPEStartTypeResult;
        public static string getRegisterResult;
        /// <summary>
        /// Receives the UIStates value from Config.ini in timer1_Tick; its capacity of 100 matches
        /// the size passed to GetPrivateProfileString.
        /// </summary>
        public static StringBuilder ProductRegUIPwd = new StringBuilder(100);
        public static Point mouseOffset;
        public static bool isMouseDown = false;
        public static string RegID = "";
        public static string RegType = "";
        public static string RegVer = "";
        public static string isPE = "";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.PictureBox pictureBox1;

        public LoadMain()
        {
            InitializeComponent();
        }

        private void LoadMain_Load(object sender, EventArgs e)
        {
            FirstStartApplication();
            // This must be read before ShowTextBySys, because ShowRegister uses
            // Program.OneFalgType to decide whether to query the control for registration.
            Program.OneFalgType = ReadXmlSource.ReadNodeString(4, "One_Falg_Msg");
            ShowTextBySys();
            // The Interval is not set in InitializeComponent, so the Windows Forms default of 100
            // ms applies, making the 40-step wait about four seconds.
            timer2.Start();
        }

        private void FirstStartApplication()
        {
        }

        private void ShowTextBySys()
        {
            try
            {
                Program.DebugMsg("LoadMain AxEFBCOMLib", "", 0);

                // The control is built in code; BeginInit and EndInit bracket its property setup,
                // and it is added to Controls before EndInit so it has a parent when
                // initialisation completes.
                AxEFBCOMLib.AxEFBCOM axEfbCom = new AxEFBCOMLib.AxEFBCOM();
                ((System.ComponentModel.ISupportInitialize)(axEfbCom)).BeginInit();
                axEfbCom.Enabled = true;
                axEfbCom.Location = new System.Drawing.Point(326, 194);
                axEfbCom.Name = "axEFBCOM1";
                axEfbCom.OcxState = ((System.Windows.Forms.AxHost.State)(new System.ComponentModel.ComponentResourceManager(typeof(LoadMain)).GetObject("axEFBCOM1.OcxState")));
                axEfbCom.Size = new System.Drawing.Size(100, 50);
                axEfbCom.TabIndex = 1;
                // The control is used only for Dispatch calls and its event, so it is never shown.
                axEfbCom.Visible = false;
                axEfbCom.EfbComEvent += new AxEFBCOMLib._DEFBCOMEvents_EfbComEventEventHandler(axEFBCOM1_EfbComEvent);
                this.Controls.Add(axEfbCom);
                ((System.ComponentModel.ISupportInitialize)(axEfbCom)).EndInit();
                efbComOcx = axEfbCom;
                Program.DebugMsg("LoadMain AxEFBCOMLib end", "", 0);
                // ProductType selects the branch. "2" sends command 62 and uses the PE logo, "0"
                // runs the registration check, and any other value only shows the standard logo;
                // each branch starts timer1 so polling for LoadFalgs begins.
                if (Program.registerInfo.ProductType == "2")//pe
                {
                    efbComOcx.Dispatch(62u, @"<EFB><cmd>62</cmd></EFB>");
                    timer1.Start();
                    pictureBox1.BackgroundImage = Image.FromFile(Program.m_DMexePath + @"resource/" + Program.registerInfo.ProductLanguage + @"/Image/logo_PE.bmp");
                    this.Text = ReadXmlSource.ReadNodeString(4, "ABOUT_PRODUCT_NAME_PE");//PE工具
                }
                else if (Program.registerInfo.ProductType == "0")//system
                {
                    // Runs before timer1 is started here, and it can end the process if the
                    // control reports an error.
                    ShowRegister();
                    timer1.Start();
                    this.Text = ReadXmlSource.ReadNodeString(4, "ABOUT_PRODUCT_NAME");
                    pictureBox1.Image = Image.FromFile(Program.m_DMexePath + @"resource/" + Program.registerInfo.ProductLanguage + @"/Image/logo.gif");
                }
                else//free
                {
                    this.pictureBox1.BackgroundImage = Image.FromFile(Program.m_DMexePath + @"resource/" + Program.registerInfo.ProductLanguage + @"/Image/logo.gif");
                    timer1.Start();
                }
            }
            catch (Exception)
            {
                // Any exception above lands here, including a failed Dispatch, a missing image
                // file, or a missing XML node in ShowRegister. It only sets the form's background
                // to the standard logo.
                this.BackgroundImage = Image.FromFile(Program.m_DMexePath + @"resource/" + Program.registerInfo.ProductLanguage + @"/Image/logo.gif");
            }

        }

        /// <summary>
        /// Stores the registration state for other forms: getRegisterResult keeps the raw XML,
        /// isRegist and Main.left hold the parsed outcome, and isPE keeps the dwErr text returned
        /// by command 103.
        /// </summary>
        private void ShowRegister()
        {
            string retXml = "";
            if (Program.OneFalgType == "0")//one 不用判断是否用户注册
            {
                // With OneFalgType "0" a fixed reply reporting registered and active is used, so
                // the parsing below always reaches the Main.left = "255" branch.
                getRegisterResult = @"<EFB><dwErr>0</dwErr><reg>1</reg><active>1</active><sn></sn></EFB>";
                retXml = getRegisterResult;
            }
            else
            {
                retXml = efbComOcx.Dispatch(45u, @"<EFB><cmd>45</cmd></EFB>");
                getRegisterResult = retXml;
            }
            XmlDocument doc = new XmlDocument();
            // LoadXml throws on malformed text, and SelectSingleNode returns null for a missing
            // child, so either case raises an exception that ShowTextBySys catches.
            doc.LoadXml(retXml);        //解析XML
            XmlNode rootNode = doc.DocumentElement;

            if (rootNode.SelectSingleNode("dwErr").InnerText == "0")
            {
                // reg = 0 means unregistered; otherwise active = 0 means registered but not
                // active. Both of these cases read the left node, which must then be present.
                if (rootNode.SelectSingleNode("reg").InnerText == "0")
                {
                    isRegist = false;
                    Main.left = rootNode.SelectSingleNode("left").InnerText;
                }
                else if (rootNode.SelectSingleNode("active").InnerText == "0")
                {
                    Main.left = rootNode.SelectSingleNode("left").InnerText;
                }
                else
                {
                    // Registered and active: the fixed value 255 is stored instead of a value read
                    // from the reply.
                    Main.left = "255";
                }
            }
            else
            {
                // A non-zero dwErr ends the whole process with exit code 0.
                Environment.Exit(0);
                Application.ExitThread();
                Program.FlushMemory();
                return;
            }

            string retXml1 = efbComOcx.Dispatch(103u, @"<EFB><cmd>103</cmd></EFB>");

            XmlDocument doc1 = new XmlDocument();
            doc1.LoadXml(retXml1);        //解析XML
            XmlNode rootNode1 = doc1.DocumentElement;
            // Only the dwErr text is kept, not a parsed flag, so readers compare isPE as a string.
            isPE = rootNode1.SelectSingleNode("dwErr").InnerText;
            timer1.Start();
        }

        private void axEFBCOM1_EfbComEvent(object sender, AxEFBCOMLib._DEFBCOMEvents_EfbComEventEvent e)
        {
        }

        /// <summary>
        /// Polls until timer2 sets LoadFalgs to 1. Both timers are then stopped, so the prompt and
        /// form creation below happen once per release.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (LoadFalgs == 1)
            {
                Program.DebugMsg("111", "", 0);
                timer1.Stop();
                timer2.Stop();
                // An empty UIStates value, which is the default passed here, skips the password
                // prompt and opens Main directly.
                Program.GetPrivateProfileString("Start", "UIStates", "", ProductRegUIPwd, 100, Program.m_DMexePath + "Config\\Config.ini");
                if (ProductRegUIPwd.ToString() != "")
                {
                    ArrayList password = new ArrayList();
                    // The dialog receives the empty list to fill; password[0] below assumes the
                    // list holds at least one entry after OK.
                    DALNETOR.AdvancedForms.AdvancedStatePassword statePassword = new DALNETOR.AdvancedForms.AdvancedStatePassword(password, "");
                    DialogResult tResult = statePassword.ShowDialog();
                    if (tResult == DialogResult.OK)
                    {
                        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                        // Hashes the entered text in Encoding.Default. BitConverter gives
                        // upper-case pairs such as "4A-7F-…", and removing the dashes leaves 32
                        // hex characters such as "4A7F…". The comparison with the ini value is
                        // case-sensitive, so the stored hash must be upper-case.
                        string hash = BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(password[0].ToString())));
                        hash = hash.Replace("-", "");
                        if (hash == ProductRegUIPwd.ToString())
                        {
                            this.Visible = false;
                            main = new Main();
                            main.Show();
                        }
                        else
                        {
                            // Wrong password: timer1 restarts while LoadFalgs is still 1, so the
                            // next tick shows the dialog again; timer2 stays stopped.
                            timer1.Start();
                        }
                    }
                    else
                    {
                        // Cancelling the dialog ends the UI thread instead of opening Main.
                        Application.ExitThread();
                        Program.FlushMemory();
                    }
                }
                else
                {
                    // The splash is hidden rather than closed, so it stays alive behind Main.
                    this.Visible = false;
                    main = new Main();
                    main.Show();
                }
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // The value wraps from 100 back to 0 before the increment, which keeps it within the
            // bar's default 0–100 range.
            if (progressBar1.Value >= 100)
                progressBar1.Value = 0;
            // Example: starting from 0, the 41st tick sees Value 40 and sets the flag, and nothing
            // here resets the flag to 0.
            if (progressBar1.Value >= 40 && LoadFalgs == 0)
            {
                LoadFalgs = 1;
            }
            progressBar1.Value += 1;
        }

        /// <summary>
        /// Static wrappers over the static result fields, so a value set by one form is seen by
        /// every other.
        /// </summary>
        public static string GetProjListResult
        {
            get{
                return getProjListResult;
            }
            set{
                getProjListResult = value;
            }
        }

        public static string GetDiskNumberResult
        {
            get{
                return getDiskNumberResult;
            }
            set{
                getDiskNumberResult = value;
            }
        }

        public static string GetPEStartTypeResult
        {
            get{
                return getPEStartTypeResult;
            }
            set{
                getPEStartTypeResult = value;
            }
        }

        public static string GetRegisterResult
        {
            get{
                return getRegisterResult;
            }
            set{
                getRegisterResult = value;
            }
        }

        /// <summary>
        /// components holds the two timers. The picture box, progress bar and COM control are
        /// children in Controls and are released by base.Dispose.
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
        /// The form is borderless, centred and hidden from the taskbar. The progress bar uses
        /// Marquee style, so its display does not reflect Value, which timer2 still counts.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadMain));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 242);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(452, 29);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(452, 244);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // LoadMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(452, 271);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LoadMain";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LoadMain";
            this.Load += new System.EventHandler(this.LoadMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
