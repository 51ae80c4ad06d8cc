/*
 * Hosts a borderless modal dialog that edits the advanced settings of a PorjDetail, and the
 * integer flag given to the constructor picks both the panels shown and the save path. The
 * constructor may first fill the detail from the MainSetting section of the program config, then
 * localizes the texts, picks a banner image and docks setting user controls into
 * tableLayoutPanel1. On OK, btn_OK_Click routes by flag: flag 0 writes global offsite-copy and
 * email defaults to MainSetting, flags 1 and 3 update the job detail and rebuild the List summary,
 * flag 2 copies email settings into detail, and flag 4 just closes. Values are read back by
 * looking up child controls by name, so those names are a contract with the user controls.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DALNETOR.UserControlAdvanced;
namespace DALNETOR
{
    public partial class AdvancedSettings : Form
    {
        #region variable

        // flag=0 consoleConfig
        // flag=1 createImage
        // flag=2 clientConfig
        private int flag;
        /// <summary>
        /// Job being edited. InitializeControl assigns it for flags 0 to 3 but not 4, and the save
        /// paths write the user's choices into it.
        /// </summary>
        private PorjDetail detail;
        /// <summary>
        /// Fallback detail. It is set in InitializeControl for flags 0, 1 and 3 and again at the
        /// start of FtpSet, and it is assigned back to detail when a config write or an FTP check
        /// fails.
        /// </summary>
        private PorjDetail oldDetail;
        //return the list of backupjobdetail to backup page
        public ArrayList List = new ArrayList();
        /// <summary>
        /// Created for flags 1 and 3. It goes in the first table row for product type "2" and in
        /// the second row otherwise.
        /// </summary>
        private ChooseModeControl chooseModeControl;

        /// <summary>
        /// Setting user controls. Each is created only in the InitializeControl branch for the
        /// flags that use it and stays null otherwise, so a save method that reads one must run
        /// only under those same flags.
        /// </summary>
        private OffsiteCopyControl offsiteCopyControl1;
        private PwdProtectionControl pwdProtectionControl1;
        private OptionPwdUIControl optionPwdUIControl1;
        private ImgSplitControl imgSplitControl1;
        private BackupPriorityControl backupPriorityControl1;
        private NetConnectionSpeedControl netConnectionSpeedControl1;
        private EmailNotificationControl EmailNotificationControl1;
        private CloneSettingControl cloneSettings1;
        /// <summary>
        /// Created for flags 1 and 3 but added to the table only for product type "2".
        /// UnenableOffsiteSetting reads its txt_DesContent box for the job comment.
        /// </summary>
        private OptionalControl optionalControl1;
        private CommandControl commandControl2;
        /// <summary>
        /// Created for flags 1 and 3 but added to the table only when the product type is not "2".
        /// </summary>
        private  BackupSource backupSource;
        #endregion

        /// <summary>
        /// Leaves flag at 0 and detail null and docks no setting controls, so only the designer
        /// layout is shown.
        /// </summary>
        public AdvancedSettings()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Call order matters here. GetConfig needs no controls, flag must be stored before
        /// InitializeControl reads the field, and both Load_Control_Source and InitializeControl
        /// need the controls built by InitializeComponent.
        /// </summary>
        public AdvancedSettings(PorjDetail detail,int flag)
        {
            // Works on the parameters, not the fields, because this.flag and this.detail are not
            // set yet.
            GetConfig(detail, flag);
            this.flag = flag;
            InitializeComponent();
            this.Text = Main.porjTitle;
            this.Icon = Main.mainUI.Icon;
            Load_Control_Source();
            InitializeControl(detail);
        }

        /// <summary>
        /// Loads the saved global defaults into detail only when the MainSetting key
        /// ID_GlobalSettingFlag reads "0x0001"; with the key missing it reads "0x0000" and nothing
        /// loads. Flag 0 needs only that check. Flag 1 also needs detail.AdvancedSet to be "0", so
        /// a job with AdvancedSet "1" keeps its own values. Every other flag returns detail
        /// unchanged.
        /// </summary>
        private PorjDetail GetConfig(PorjDetail detail, int flag)
        {
            if (flag == 0)
            {
                if (Program.ReadConfigFile("MainSetting", "ID_GlobalSettingFlag", "0x0000") == "0x0001")
                {
                    ReadConfigurate(detail);
                    return detail;
                }
            }
            else if (flag == 1)
            {
                if (Program.ReadConfigFile("MainSetting", "ID_GlobalSettingFlag", "0x0000") == "0x0001" && detail.AdvancedSet == "0")
                {
                    ReadConfigurate(detail);
                    return detail;
                }
            }
            return detail;
        }

        /// <summary>
        /// Copies the MainSetting offsite-copy and email keys onto detail. The third argument of
        /// each read is its default: FTP port "21", 20 retries, delay "60", PASV "1", email port
        /// "25", "0" for the notification, SSL and auth switches, and empty strings elsewhere.
        /// </summary>
        private void ReadConfigurate(PorjDetail detail)
        {
            try
            {
                // ID_OffsiteCopy 
                detail.FtpServerAddr1 = Program.ReadConfigFile("MainSetting", "ID_OffsiteCopy_DefaultFTPAddress_Value","");
                detail.UploadPassword1 = Program.ReadConfigFile("MainSetting", "ID_OffsiteCopy_UploadPassword", "");
                detail.UploadUser1 = Program.ReadConfigFile("MainSetting", "ID_OffsiteCopy_UploadUser", "");
                detail.FtpServerPort1 = Program.ReadConfigFile("MainSetting", "ID_OffsiteCopy_FtpServerPort", "21");
                detail.TimesOfRetry1 = Program.ReadConfigFile("MainSetting", "ID_OffsiteCopy_TimesOfRetry", "20");
                detail.RetryDelay1 = Program.ReadConfigFile("MainSetting", "ID_OffsiteCopy_RetryDelay", "60");
                detail.IsPASV1 = Program.ReadConfigFile("MainSetting", "ID_OffsiteCopy_IsPASV", "1");
                //Email NotifiCation
                detail.EmailReceiver1 = Program.ReadConfigFile("MainSetting", "ID_EmailNotification_EmailReceiver", "");
                detail.EmailSender1 = Program.ReadConfigFile("MainSetting", "ID_EmailNotification_EmailSender", "");
                detail.EmailServe1 = Program.ReadConfigFile("MainSetting", "ID_EmailNotification_EmailServe", "");
                detail.EmailPort1 = Program.ReadConfigFile("MainSetting", "ID_EmailNotification_Port", "25");
                detail.SendBkSucc1 = Program.ReadConfigFile("MainSetting", "ID_EmailNotification_SendBkSeccess", "0");
                detail.SendBkFailed1 = Program.ReadConfigFile("MainSetting", "ID_EmailNotification_SendBkFail", "0");
                detail.UseSSL1 = Program.ReadConfigFile("MainSetting", "ID_EmailNotification_UseSSL", "0");
                detail.Auth1 = Program.ReadConfigFile("MainSetting", "ID_EmailNotification_Auth", "0");
                detail.EmailUserName1 = Program.ReadConfigFile("MainSetting", "ID_EmailNotification_UserName", "");
                detail.EmailPassword1 = Program.ReadConfigFile("MainSetting", "ID_EmailNotification_PassWord", "");
            }
            catch (Exception ex)
            {
                // A failure partway through is only logged. Fields read before the exception keep
                // their new values, and the rest keep whatever detail already held.
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Get configurate information:" + ex.Message + ex.StackTrace);
            }

        }

        /// <summary>
        /// Localizes the fixed texts from resource set 1 and sets the title-strip images. It must
        /// run after InitializeComponent because it writes to designer controls.
        /// </summary>
        private void Load_Control_Source()
        {
            this.lbl_Setting.Text = ReadXmlSource.ReadNodeString(1, "Backup_Advanced_Settings");
            this.btn_OK.Text = ReadXmlSource.ReadNodeString(1, "Button_OK");
            this.btn_Cancle.Text = ReadXmlSource.ReadNodeString(1, "Button_Cancel");
            this.link_FileExclusions.Text = ReadXmlSource.ReadNodeString(1, "Backup_AddFileExclusions_Title");
            //set from title
            this.Text = Main.porjTitle;
            this.Icon = Main.mainUI.Icon;
            // This bitmap is the first image that the close-panel mouse handlers dispose when they
            // swap in the hover version.
            lbl_CloseImage.BackgroundImage = new Bitmap(Program.m_DMexePath + "Image/" + @"/tsclose.png");
            // Chooses the banner: ProductGuid "0" gives bg-top_free.jpg, ProductID "22" gives
            // bg-top_Workstation.jpg, and any other ID gives bg-top_Server.jpg, each under
            // resource/<ProductLanguage>/Image/. Image.FromFile throws when the file is missing,
            // and nothing here catches it, so the exception leaves the constructor.
            if (Program.registerInfo.ProductGuid == "0")
            {
                this.panel3.BackgroundImage = Image.FromFile(Program.m_DMexePath + "resource/" + Program.registerInfo.ProductLanguage + "/Image/" + "bg-top_free.jpg"); 
            }
            else
            {
                if (Program.registerInfo.ProductID == "22")
                {
                    this.panel3.BackgroundImage = Image.FromFile(Program.m_DMexePath + "resource/" + Program.registerInfo.ProductLanguage + "/Image/" + "bg-top_Workstation.jpg");
                }
                else
                {
                    this.panel3.BackgroundImage = Image.FromFile(Program.m_DMexePath + "resource/" + Program.registerInfo.ProductLanguage + "/Image/" + "bg-top_Server.jpg");
                }
            }
        }

        /// <summary>
        /// Creates the setting controls for the current flag and docks each to fill one row of the
        /// single-column, nine-row tableLayoutPanel1. Flags 0 and 2 use two rows, flags 1 and 3 use
        /// six or three rows depending on product type, and flag 4 uses one. Any other flag adds
        /// nothing and leaves detail null.
        /// </summary>
        private void InitializeControl(PorjDetail detail)
        {
            if (flag == 0)
            {
                this.detail = detail;
                oldDetail = detail;
                // Flag 0 shows only the offsite-copy and email controls. EnableOffsiteSetting,
                // UnenableOffsiteSetting and FtpSet later read their child controls by name.
                this.offsiteCopyControl1 = new OffsiteCopyControl(detail,0);
                this.EmailNotificationControl1 = new EmailNotificationControl(detail,0);
                 
                this.offsiteCopyControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.offsiteCopyControl1.Margin = new System.Windows.Forms.Padding(2);
                this.offsiteCopyControl1.Name = "offsiteCopyControl1";
                this.tableLayoutPanel1.Controls.Add(this.offsiteCopyControl1, 0, 0);

                this.EmailNotificationControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.EmailNotificationControl1.Margin = new System.Windows.Forms.Padding(2);
                this.EmailNotificationControl1.Name = "EmailNotificationControl1";
                this.tableLayoutPanel1.Controls.Add(this.EmailNotificationControl1, 0, 1);
            }
            else if (flag == 1 || flag == 3)
            {
                this.detail = detail;
                oldDetail = detail;
                // The file exclusions link is shown only for flags 1 and 3.
                link_FileExclusions.Visible = true;

                // All seven controls are built from detail whatever the product type, though only
                // some are placed in the table below.
                chooseModeControl = new ChooseModeControl(detail);
                pwdProtectionControl1 = new PwdProtectionControl(detail);
                backupSource = new BackupSource(detail);
                imgSplitControl1 = new ImgSplitControl(detail);
                backupPriorityControl1 = new BackupPriorityControl(detail);
                netConnectionSpeedControl1 = new NetConnectionSpeedControl(detail);
                optionalControl1 = new OptionalControl(detail);

                // Product type "2" gets six rows in fixed order: mode, password, image split,
                // priority, connection speed and the optional comment.
                if (Program.registerInfo.ProductType == "2")
                {
                    this.chooseModeControl.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.chooseModeControl.Margin = new System.Windows.Forms.Padding(2);
                    this.chooseModeControl.Name = "chooseModeControl1";
                    this.tableLayoutPanel1.Controls.Add(this.chooseModeControl, 0, 0);

                    this.pwdProtectionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.pwdProtectionControl1.Margin = new System.Windows.Forms.Padding(2);
                    this.pwdProtectionControl1.Name = "pwdProtectionControl1";
                    this.tableLayoutPanel1.Controls.Add(this.pwdProtectionControl1, 0, 1);

                    this.imgSplitControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.imgSplitControl1.Margin = new System.Windows.Forms.Padding(2);
                    this.imgSplitControl1.Name = "imgSplitControl1";
                    this.tableLayoutPanel1.Controls.Add(this.imgSplitControl1, 0, 2);

                    this.backupPriorityControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.backupPriorityControl1.Margin = new System.Windows.Forms.Padding(2);
                    this.backupPriorityControl1.Name = "backupPriorityControl1";
                    this.tableLayoutPanel1.Controls.Add(this.backupPriorityControl1, 0, 3);

                    this.netConnectionSpeedControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.netConnectionSpeedControl1.Margin = new System.Windows.Forms.Padding(2);
                    this.netConnectionSpeedControl1.Name = "netConnectionSpeedControl1";
                    this.tableLayoutPanel1.Controls.Add(this.netConnectionSpeedControl1, 0, 4);

                    this.optionalControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.optionalControl1.Margin = new System.Windows.Forms.Padding(2);
                    this.optionalControl1.Name = "optionalControl1";
                    this.tableLayoutPanel1.Controls.Add(this.optionalControl1, 0, 5);
                }
                else
                {
                    // Any other product type gets three rows: backup source, mode and password.
                    this.backupSource.Dock = DockStyle.Fill;
                    this.backupSource.Margin = new System.Windows.Forms.Padding(2);
                    this.backupSource.Name = "backupSource";
                    this.tableLayoutPanel1.Controls.Add(this.backupSource, 0, 0);

                    this.chooseModeControl.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.chooseModeControl.Margin = new System.Windows.Forms.Padding(2);
                    this.chooseModeControl.Name = "chooseModeControl1";
                    this.tableLayoutPanel1.Controls.Add(this.chooseModeControl, 0, 1);

                    this.pwdProtectionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.pwdProtectionControl1.Margin = new System.Windows.Forms.Padding(2);
                    this.pwdProtectionControl1.Name = "pwdProtectionControl1";
                    this.tableLayoutPanel1.Controls.Add(this.pwdProtectionControl1, 0, 2);
                }
            }
            else if (flag == 2)
            {
                // Flag 2 shows the email settings and the command control. oldDetail is not set
                // here, and SetConsoleAdvanced never reads it.
                this.detail = detail;
                EmailNotificationControl1 = new EmailNotificationControl(detail, 0);
                commandControl2 = new CommandControl(detail, flag);

                this.EmailNotificationControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.EmailNotificationControl1.Margin = new System.Windows.Forms.Padding(2);
                this.EmailNotificationControl1.Name = "EmailNotificationControl1";
                this.tableLayoutPanel1.Controls.Add(this.EmailNotificationControl1, 0, 0);

                this.commandControl2.Dock = System.Windows.Forms.DockStyle.Fill;
                this.commandControl2.Margin = new System.Windows.Forms.Padding(2);
                this.commandControl2.Name = "commandControl2";
                this.tableLayoutPanel1.Controls.Add(this.commandControl2, 0, 1);
            }
            else if(flag == 4)
            {
                // Flag 4 shows only the password UI control and leaves detail unset, and OK simply
                // closes the form.
                this.optionPwdUIControl1 = new OptionPwdUIControl(detail);

                this.optionPwdUIControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.optionPwdUIControl1.Margin = new System.Windows.Forms.Padding(2);
                this.optionPwdUIControl1.Name = "pwdProtectionControl1";
                this.tableLayoutPanel1.Controls.Add(this.optionPwdUIControl1, 0, 0);
            }
        }
        /// <summary>
        /// confirm
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Flags 0, 1 and 3 share ConfigSetting, which branches on flag again. A flag outside 0
            // to 4 makes OK do nothing.
            if (flag == 1 || flag == 3)
            {
                ConfigSetting();
            }
            else if (flag == 0)
            {
                ConfigSetting();
            }
            else if (flag == 2)
            {
                SetConsoleAdvanced();
            }
            else if (flag == 4)
            {
                // Flag 4 closes without setting DialogResult, while the other successful paths set
                // OK first.
                this.Close();
            }
        }
        /// <summary>
        /// Configuration of Settings
        /// </summary>
        private void ConfigSetting()
        {
            // For product types other than "2", flags 1 and 3 keep the offsite fields as they are.
            // Flag 0 saves the global defaults: an enabled FTP copy is checked and saved through
            // FtpSet, a disabled one is reset by UnenableOffsiteSetting, as are the type "2" jobs.
            if (Program.registerInfo.ProductType != "2" && flag != 0)
            {
                // Only the summary List is rebuilt from detail as it stands. No control values are
                // read on this path.
                SetBackupAdvanced();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (flag == 0 && ((CheckBox)this.offsiteCopyControl1.Controls["Advanced_Offsite"].Controls["chk_EnableOffsite"]).Checked)
            {
                // The offsite checkbox is found through the child names Advanced_Offsite and
                // chk_EnableOffsite. If either name changes in OffsiteCopyControl, the lookup
                // yields null and .Checked throws. FtpSet stops with the dialog still open on the
                // first failed check and closes with OK after a successful save.
                FtpSet();
            }
            else
            {
                // Also closes the dialog with OK, unless the flag 0 config write fails.
                UnenableOffsiteSetting();
            }
        }
        /// <summary>
        /// offsite copy control Enabled
        /// </summary>
        private bool EnableOffsiteSetting()
        {
             
            // Returns false only when the flag 0 config write fails, and FtpSet uses that result
            // to keep the dialog open. For flag 0 it collects every offsite and email value into
            // one Hashtable and writes it to MainSetting with a single WriteConfigFile call.
            if (flag == 0)
            {
                string txt = "";
                //DefaultFTP address
                Hashtable ht = new Hashtable();
                // Each key matches the one ReadConfigurate reads, spelling included, so GetConfig
                // can load the value next time. Hashtable.Add throws on a repeated key, so each
                // key may appear only once.
                txt = ((TextBox)this.offsiteCopyControl1.Controls["Advanced_Offsite"].Controls["OffsiteControl"].Controls["txt_DefaultFTP"]).Text;
                ht.Add("ID_OffsiteCopy_DefaultFTPAddress_Value", txt);

                //Server port
                txt = ((TextBox)this.offsiteCopyControl1.Controls["Advanced_Offsite"].Controls["OffsiteControl"].Controls["txt_Port"]).Text;
                ht.Add("ID_OffsiteCopy_FtpServerPort", txt);

                //Username
                txt = ((TextBox)this.offsiteCopyControl1.Controls["Advanced_Offsite"].Controls["OffsiteControl"].Controls["txt_DefaultUsername"]).Text;
                ht.Add("ID_OffsiteCopy_UploadUser", txt);

                //Password
                txt = ((TextBox)this.offsiteCopyControl1.Controls["Advanced_Offsite"].Controls["OffsiteControl"].Controls["txt_DefaultPassword"]).Text;                    
                ht.Add("ID_OffsiteCopy_UploadPassword", txt);

                //Number of Retry
                txt = ((NumericUpDown)this.offsiteCopyControl1.Controls["Advanced_Offsite"].Controls["OffsiteControl"].Controls["nud_Retry"]).Value.ToString();
                // Retry count and interval are stored as the string form of the decimal Value.
                ht.Add("ID_OffsiteCopy_TimesOfRetry", txt);

                //Retry interval
                txt = ((NumericUpDown)this.offsiteCopyControl1.Controls["Advanced_Offsite"].Controls["OffsiteControl"].Controls["upd_Interval"]).Value.ToString();
                ht.Add("ID_OffsiteCopy_RetryDelay", txt);

                //PASV
                txt = ((RadioButton)this.offsiteCopyControl1.Controls["Advanced_Offsite"].Controls["OffsiteControl"].Controls["rdo_Pasv"]).Checked ? "1" : "0";
                // The PASV radio maps to "1" when checked and "0" otherwise, the same encoding
                // FtpSet uses for IsPASV1.
                ht.Add("ID_OffsiteCopy_IsPASV", txt);

                //Email address
                txt = ((TextBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["txt_EmailAddress"]).Text;
                // Email fields come from Advanced_Email inside EmailNotificationControl1. The same
                // lookups appear in UnenableOffsiteSetting and SetConsoleAdvanced, so a renamed
                // child has to be changed in all three.
                ht.Add("ID_EmailNotification_EmailReceiver", txt);

                //Form
                txt = ((TextBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["txt_Form"]).Text;
                ht.Add("ID_EmailNotification_EmailSender", txt);

                //SMTP
                txt = ((TextBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["txt_SMTP"]).Text;
                ht.Add("ID_EmailNotification_EmailServe", txt);

                //Port
                txt = ((TextBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["txt_Email_Port"]).Text;
                ht.Add("ID_EmailNotification_Port", txt);

                //smtp_UserName
                txt = ((TextBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["txt_smtp_UserName"]).Text;
                ht.Add("ID_EmailNotification_UserName", txt);

                //smtp_Password
                txt = ((TextBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["txt_smtp_Password"]).Text;
                ht.Add("ID_EmailNotification_PassWord", txt);

                //Job Success  

                txt = ((CheckBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["chb_OperationSuccess"]).Checked ? "1" : "0";
                ht.Add("ID_EmailNotification_SendBkSeccess", txt);

                //Job fail  
                txt = ((CheckBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["chb_OperationFail"]).Checked ? "1" : "0";
                ht.Add("ID_EmailNotification_SendBkFail", txt);

                //SSL connection
                txt = ((ComboBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["cbo_ConnType"]).SelectedIndex == 1 ? "1" : "0";
                // Only index 1 of the connection type combo counts as SSL. Index 0, any other
                // index and no selection (-1) all store "0".
                ht.Add("ID_EmailNotification_UseSSL", txt);

                //Enable SMTP Setting
                txt = ((CheckBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["chb_SMTP_Setting"]).Checked ? "1" : "0";
                ht.Add("ID_EmailNotification_Auth", txt);

                // Setting this flag makes GetConfig load these saved defaults for later flag 0
                // dialogs and for flag 1 jobs whose AdvancedSet is "0".
                txt = "0x0001"; // Description - The Flag of Global Setting 
                ht.Add("ID_GlobalSettingFlag", txt);
                
                // On a failed write, detail gets oldDetail back, the error is shown, and returning
                // false tells FtpSet not to close the dialog.
                if (!Program.WriteConfigFile("MainSetting", ht))
                {
                    detail = oldDetail;
                    MessageBox.Show(ReadXmlSource.ReadNodeString(1, "AdcancedSetting_Fail_Note"), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    
                    return false;
                }
            }
            else if (flag == 1 || flag == 3)
            {
                // Marks the job as having advanced settings and takes its comment from the
                // optional control's txt_DesContent box.
                detail.AdvancedSet = "1";//Whether has more advanced function
                detail.JobComment1 = ((TextBox)this.optionalControl1.Controls["txt_DesContent"]).Text;

            }
            return true;
        }
        /// <summary>
        /// offsite copy control unEnabled
        /// </summary>
        private void UnenableOffsiteSetting()
        {           
            // Flag 0 writes the offsite keys back to the same defaults ReadConfigurate falls back
            // to, but keeps the user's email settings from the controls and still sets
            // ID_GlobalSettingFlag. Flags 1 and 3 clear the FTP fields on detail instead.
            if (flag == 0)
            {
                string txt = "";
                Hashtable ht = new Hashtable();

                //DefaultFTP address  
                ht.Add("ID_OffsiteCopy_DefaultFTPAddress_Value", "");

                //UploadPassword      
                ht.Add("ID_OffsiteCopy_UploadPassword", "");

                //UploadUser     
                ht.Add("ID_OffsiteCopy_UploadUser", "");

                //FtpServerPort      
                ht.Add("ID_OffsiteCopy_FtpServerPort", "21");
                               
                //TimesOfRetry
                ht.Add("ID_OffsiteCopy_TimesOfRetry", "20");

                //RetryDelay
                ht.Add("ID_OffsiteCopy_RetryDelay", "60");

                //IsPASV1=True
                ht.Add("ID_OffsiteCopy_IsPASV", "1");

                //Email address   
                txt = ((TextBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["txt_EmailAddress"]).Text;
                ht.Add("ID_EmailNotification_EmailReceiver", txt);

                //Form           
                txt = ((TextBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["txt_Form"]).Text;
                ht.Add("ID_EmailNotification_EmailSender", txt);

                //SMTP           
                txt = ((TextBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["txt_SMTP"]).Text;
                ht.Add("ID_EmailNotification_EmailServe", txt);

                //Port           
                txt = ((TextBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["txt_Email_Port"]).Text;
                ht.Add("ID_EmailNotification_Port", txt);

                //smtp_UserName           
                txt = ((TextBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["txt_smtp_UserName"]).Text;
                ht.Add("ID_EmailNotification_UserName", txt);

                //smtp_Password           
                txt = ((TextBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["txt_smtp_Password"]).Text;
                ht.Add("ID_EmailNotification_PassWord", txt);

                //Job Success  

                txt = ((CheckBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["chb_OperationSuccess"]).Checked ? "1" : "0";
                ht.Add("ID_EmailNotification_SendBkSeccess", txt);

                //Job fail  
                txt = ((CheckBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["chb_OperationFail"]).Checked ? "1" : "0";
                ht.Add("ID_EmailNotification_SendBkFail", txt);

                //SSL connection
                txt = ((ComboBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["cbo_ConnType"]).SelectedIndex == 1 ? "1" : "0";
                ht.Add("ID_EmailNotification_UseSSL", txt);

                //Enable SMTP Setting
                txt = ((CheckBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["chb_SMTP_Setting"]).Checked ? "1" : "0";
                ht.Add("ID_EmailNotification_Auth", txt);

                txt = "0x0001"; // Description - The Flag of Global Setting 
                ht.Add("ID_GlobalSettingFlag", txt);

                // A failed write returns before the OK and Close below, so the dialog stays open
                // with the user's entries.
                if (!Program.WriteConfigFile("MainSetting", ht))
                {
                    detail = oldDetail;
                    MessageBox.Show(ReadXmlSource.ReadNodeString(1, "AdcancedSetting_Fail_Note"), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
            }
            else if (flag == 1 || flag == 3)//create image
            {
                // Applies the same defaults as the flag 0 branch to the job instead of the config.
                // Because SetBackupAdvanced runs afterwards with FtpServerAddr1 now empty, the
                // summary lists no FTP server.
                detail.UploadPassword1 = "";
                detail.UploadUser1 = "";
                detail.FtpServerAddr1 = "";
                detail.IsPASV1 = "1";
                detail.TimesOfRetry1 = "20";
                detail.RetryDelay1 = "60";
                detail.FtpServerPort1 = "21";
 
                detail.AdvancedSet = "1";//Has more advanced setting
                detail.JobComment1 = ((TextBox)this.optionalControl1.Controls["txt_DesContent"]).Text;

                SetBackupAdvanced();
            }
            // Reached by flag 0 after a successful write and by flags 1 and 3.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Checks the offsite fields in order: the address pattern, then user and password unless
        /// anonymous, then the ValidateFTP round trip, copying values into detail along the way.
        /// The first failure shows a message, focuses the field where there is one, and returns
        /// with the dialog open. On success, flag 0 saves through EnableOffsiteSetting and the
        /// dialog closes with OK.
        /// </summary>
        private void FtpSet()
        {
            // Taken before any field is written, so the failure paths below can assign it back to
            // detail.
            oldDetail = detail;//store the oldDetail for temp
            #region offsitecopy
            // offsite copy control
            TextBox ftpAddress = (TextBox)this.offsiteCopyControl1.Controls["Advanced_Offsite"].Controls["OffsiteControl"].Controls["txt_DefaultFTP"];
            TextBox txtUser = (TextBox)this.offsiteCopyControl1.Controls["Advanced_Offsite"].Controls["OffsiteControl"].Controls["txt_DefaultUsername"];
            TextBox txtPassword = (TextBox)this.offsiteCopyControl1.Controls["Advanced_Offsite"].Controls["OffsiteControl"].Controls["txt_DefaultPassword"];
            CheckBox chkAnony = this.offsiteCopyControl1.Controls["Advanced_Offsite"].Controls["OffsiteControl"].Controls["chk_Anonmy"] as CheckBox;
            RadioButton rdoPASV = (RadioButton)this.offsiteCopyControl1.Controls["Advanced_Offsite"].Controls["OffsiteControl"].Controls["rdo_Pasv"];
            #endregion
            // Main.ValidFTP supplies the pattern, so whether an empty address passes depends on
            // that pattern.
            if (!Regex.IsMatch(ftpAddress.Text, Main.ValidFTP()))
            {
                MessageBox.Show(ReadXmlSource.ReadNodeString(1, "Regex_FTPAddressValid_Note"), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ftpAddress.Focus();
                return;    
            }
            // With chk_Anonmy checked, user and password are stored empty and not checked;
            // otherwise both must be non-empty. chkAnony comes from an as cast, so it is null when
            // the child is missing or is not a CheckBox.
            if (!chkAnony.Checked)
            {
                if (txtUser.Text == string.Empty)
                {
                    MessageBox.Show(ReadXmlSource.ReadNodeString(1, "OffsiteCopy_UsernameValid_ErrorNote"), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtUser.Focus();
                    return;
                }
                if (txtPassword.Text==string.Empty)
                {
                    MessageBox.Show(ReadXmlSource.ReadNodeString(1, "OffsiteCopy_PasswordValid_ErrorNote"), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtPassword.Focus();
                    return;
                }
                detail.UploadUser1 = txtUser.Text;
                detail.UploadPassword1 = txtPassword.Text;
            }
            else
            {
                detail.UploadUser1 = "";
                detail.UploadPassword1 = "";
            }
            // Port, retry and delay are written without checks of their own, and ValidateFTP below
            // receives the whole assembled detail.
            detail.FtpServerAddr1 = ftpAddress.Text;
            detail.FtpServerPort1 = ((TextBox)this.offsiteCopyControl1.Controls["Advanced_Offsite"].Controls["OffsiteControl"].Controls["txt_Port"]).Text;
            detail.TimesOfRetry1 = ((NumericUpDown)this.offsiteCopyControl1.Controls["Advanced_Offsite"].Controls["OffsiteControl"].Controls["nud_Retry"]).Value.ToString();
            detail.RetryDelay1 = ((NumericUpDown)this.offsiteCopyControl1.Controls["Advanced_Offsite"].Controls["OffsiteControl"].Controls["upd_Interval"]).Value.ToString();
            if (rdoPASV.Checked)
            {
                detail.IsPASV1 = "1";
            }
            else
            {
                detail.IsPASV1 = "0";
            }

            #region validate source and destination
            // ValidateFTP builds a message from detail, Dispatch passes it with the value 80u to
            // efbComOcx, and ErrorrInfoCode turns the reply into display text. The code treats an
            // empty string as success.
            string msg = new CreatePorjceXML().ValidateFTP(detail);
            msg = ErrorInfoRes.ErrorrInfoCode(LoadMain.efbComOcx.Dispatch(80u, msg));
            if (msg != "")
            {
                // detail gets back the snapshot taken at the start of FtpSet, and the dialog stays
                // open.
                detail = oldDetail;
                MessageBox.Show(msg, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            #endregion
            // Flag 0 saves the checked values; a failed write keeps the dialog open.
            if (flag == 0 && !EnableOffsiteSetting())
            {
                return;
            }
            // Flags 1 and 3 rebuild the summary List before closing.
            if (flag == 1 || flag==3)
            {
                this.SetBackupAdvanced();
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Rebuilds List with localized summary lines for detail in a fixed order: compression,
        /// FTP, password, image split, priority, comment, email sender, then commands. Clearing it
        /// first keeps repeated saves from piling up lines.
        /// </summary>
        private void SetBackupAdvanced()
        {
            List.Clear();               
            // Compression "0" and "1" reuse the texts of the Send_Jobs_Email_SSL_Option1 and Low
            // priority keys, and any other value, null included, gets the High text. For example,
            // DwCompressLevel "1" gives "<compress title>:<Low text>".
            if (detail.DwCompressLevel == "0")
                List.Add(ReadXmlSource.ReadNodeString(1, "GroupJobsDetailCompressTitle") + ":" + ReadXmlSource.ReadNodeString(1, "Send_Jobs_Email_SSL_Option1")); //No Compression
            else if (detail.DwCompressLevel == "1")
                List.Add(ReadXmlSource.ReadNodeString(1, "GroupJobsDetailCompressTitle") + ":" + ReadXmlSource.ReadNodeString(1, "Backup_Drivers_NetControl_Priority_Low")); //Normal
            else
                List.Add(ReadXmlSource.ReadNodeString(1, "GroupJobsDetailCompressTitle") + ":" + ReadXmlSource.ReadNodeString(1, "Backup_Drivers_NetControl_Priority_High")); //High
            // The checks below compare against string.Empty, so a null field counts as set and
            // adds a line with nothing after its label.
            if (detail.FtpServerAddr1 != string.Empty)
            {
                List.Add(ReadXmlSource.ReadNodeString(1, "EditFTPSet") + " " + ReadXmlSource.ReadNodeString(1, "SetFTP_Address_Desc") + detail.FtpServerAddr1);//FTPServer->FTP
            }
            if (detail.DataPsw1 != string.Empty)
            {
                List.Add(ReadXmlSource.ReadNodeString(1, "Backup_Drive_SetProperty_PasswordProtection") + ":" + ReadXmlSource.ReadNodeString(1, "Advanced_EnablePassword"));
            }
            // Only the split sizes "0" (automatic), "650", "700", "2000" and "16000" produce a
            // line; any other MaxFileSize1 value adds nothing.
            if (detail.MaxFileSize1 == "0")
            {
                List.Add(ReadXmlSource.ReadNodeString(1, "Backup_Drive_SetProperty_ImageSplit") + ":" + ReadXmlSource.ReadNodeString(1,"Automatic"));// Automatic
            }
            else if (detail.MaxFileSize1 == "650")
            {
                List.Add(ReadXmlSource.ReadNodeString(1, "Backup_Drive_SetProperty_ImageSplit") + ":650MB");// CD
            }
            else if (detail.MaxFileSize1 == "700")
            {
                List.Add(ReadXmlSource.ReadNodeString(1, "Backup_Drive_SetProperty_ImageSplit") + ":700MB");// CD
            }
            else if (detail.MaxFileSize1 == "2000")
            {
                List.Add(ReadXmlSource.ReadNodeString(1, "Backup_Drive_SetProperty_ImageSplit") + ":2000MB");
            }
            else if (detail.MaxFileSize1 == "16000")
            {
                List.Add(ReadXmlSource.ReadNodeString(1, "Backup_Drive_SetProperty_ImageSplit") + ":16000MB");
            }
            // Priority maps like compression: "0" and "1" have their own texts, and anything else
            // gets the High text.
            if (detail.DwPRI == "0")
            {
                List.Add(ReadXmlSource.ReadNodeString(1, "Backup_Drivers_NetControl_PriorityTitle") + ":" + ReadXmlSource.ReadNodeString(1, "Send_Jobs_Email_SSL_Option1"));
            }
            else if (detail.DwPRI == "1")
            {
                List.Add(ReadXmlSource.ReadNodeString(1, "Backup_Drivers_NetControl_PriorityTitle") + ":" + ReadXmlSource.ReadNodeString(1, "Backup_Drivers_NetControl_Priority_Low"));
            }
            else
            {
                List.Add(ReadXmlSource.ReadNodeString(1, "Backup_Drivers_NetControl_PriorityTitle") + ":" + ReadXmlSource.ReadNodeString(1, "Backup_Drivers_NetControl_Priority_High"));
            }
            if (detail.JobComment1 != string.Empty)
            {
                List.Add(ReadXmlSource.ReadNodeString(1, "Advanced_DescriptionForJob") + ":" + detail.JobComment1);//Description for this job 
            }
            if (detail.EmailSender1 != string.Empty)
            {
                List.Add(ReadXmlSource.ReadNodeString(1, "Send_Jobs_Email_Title") + " " + ReadXmlSource.ReadNodeString(1, "Send_Jobs_Email_Email_from") + detail.EmailSender1);// Email from
            }
            // Commands take their labels from resource set 0 rather than 1. Both commands give two
            // lines, the before command first, and a single command gives one line.
            if (detail.PreBKCommand1 != string.Empty && detail.PostBKCommand1 != string.Empty)
            {
                List.Add(ReadXmlSource.ReadNodeString(0, "Create_Script_Settings_CommandBefore") + detail.PreBKCommand1);
                List.Add(ReadXmlSource.ReadNodeString(0, "Create_Script_Settings_CommandAfter") + detail.PostBKCommand1);
            }
            else if (detail.PreBKCommand1 != string.Empty)
            {
                List.Add(ReadXmlSource.ReadNodeString(0, "Create_Script_Settings_CommandBefore") + detail.PreBKCommand1);
            }
            else if (detail.PostBKCommand1 != string.Empty)
            {
                List.Add(ReadXmlSource.ReadNodeString(0, "Create_Script_Settings_CommandAfter") + detail.PostBKCommand1);
            }
        }
        /// <summary>
        /// Set the panel.console advanced
        /// </summary>
        private void SetConsoleAdvanced()
        {
            //Email address
            detail.EmailReceiver1 = ((TextBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["txt_EmailAddress"]).Text;
            //Form
            detail.EmailSender1 = ((TextBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["txt_Form"]).Text;
            //SMTP
            detail.EmailServe1 = ((TextBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["txt_SMTP"]).Text;
            //Port
            detail.EmailPort1 = ((TextBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["txt_Email_Port"]).Text;
            //smtp_UserName
            detail.EmailUserName1 = ((TextBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["txt_smtp_UserName"]).Text;
            //smtp_Password
            detail.EmailPassword1 = ((TextBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["txt_smtp_Password"]).Text;
            //Job Success
            detail.SendBkSucc1 = ((CheckBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["chb_OperationSuccess"]).Checked ? "1" : "0";
            //Job fail
            detail.SendBkFailed1 = ((CheckBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["chb_OperationFail"]).Checked ? "1" : "0";
            //SSL connection
            detail.UseSSL1 = ((ComboBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["cbo_ConnType"]).SelectedIndex == 1 ? "1" : "0";
            //Enable SMTP Setting
            detail.Auth1 = ((CheckBox)this.EmailNotificationControl1.Controls["Advanced_Email"].Controls["chb_SMTP_Setting"]).Checked ? "1" : "0";
            //if true ok
            this.DialogResult = DialogResult.OK;
            // Flag 2 saves the email settings only onto detail. No config file is written, and no
            // field is validated before closing with OK.
            this.Close();
        }
        #region Mouse Enter and Mouse Leave
        /// <summary>
        /// Swaps in the hover image for OK and Cancel. The new image is assigned before the old one
        /// is disposed, so the button never holds a disposed image, and the first entry disposes
        /// the image loaded from resources. If loading fails, nothing is reassigned, the old image
        /// stays and the error is only logged. Disposing each replaced image also releases the file
        /// that Image.FromFile keeps locked.
        /// </summary>
        private void Btn_Next_MouseEnter(object sender, EventArgs e)
        {
            Button bt = sender as Button;
            try
            {
                Image old = bt.BackgroundImage;
                bt.BackgroundImage = Image.FromFile(Program.m_DMexePath + "Image/imageMain/" + "ButtonBG_Hover.png");
                if (old != null) old.Dispose();
            }
            catch(Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name+"-> Image lost:"+ex.Message);
            }
            
        }

        /// <summary>
        /// Mirror of the enter handler, loading the normal image with the same dispose-after-assign
        /// order and logging.
        /// </summary>
        private void Btn_Next_MouseLeave(object sender, EventArgs e)
        {
            Button bt = sender as Button;
            try
            {
                Image old = bt.BackgroundImage;
                bt.BackgroundImage = Image.FromFile(Program.m_DMexePath + "Image/imageMain/" + "ButtonBG_Normal.png");
                if (old != null) old.Dispose();
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + ex.Message);
            }
            
        }

        /// <summary>
        /// Moves focus to panel1, the auto-scrolling panel holding the setting controls, whenever
        /// the pointer enters the form's own surface.
        /// </summary>
        private void AdvancedSettings_MouseEnter(object sender, EventArgs e)
        {           
            this.panel1.Focus();
        }

        /// <summary>
        /// Adds a pattern to the job's file exclusions (ExChangeFile).
        /// </summary>
        private void link_FileExclusions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The list is created on first use so the exclusions dialog never receives null. That
            // dialog's result is not checked here.
            if (detail.ExChangeFile == null)
            {
                detail.ExChangeFile = new ArrayList();
            }
            new MessageForms.FileExclusionsAdd(detail.ExChangeFile).ShowDialog();
        }

        /// <summary>
        /// FormBorderStyle is None, so this panel is the only close control besides Cancel and
        /// Escape. It closes with Cancel, and this handler saves nothing.
        /// </summary>
        private void lbl_CloseImage_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// btn_Cancle also carries DialogResult Cancel and is the form's CancelButton, so Escape
        /// ends here too. This handler saves nothing.
        /// </summary>
        private void btn_Cancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Runs on every pointer move over the close panel, so each move loads a fresh hover bitmap
        /// and disposes the previous one.
        /// </summary>
        private void lbl_CloseImage_MouseMove(object sender, MouseEventArgs e)
        {
            Image old = lbl_CloseImage.BackgroundImage;
            lbl_CloseImage.BackgroundImage = new Bitmap(Program.m_DMexePath + "Image/" + @"/tsclose_2.png");
            if (old != null) old.Dispose();
        }

        /// <summary>
        /// Sets the same hover image as the move handler, with the same dispose-after-assign order.
        /// </summary>
        private void lbl_CloseImage_MouseHover(object sender, EventArgs e)
        {
            Image old = lbl_CloseImage.BackgroundImage;
            lbl_CloseImage.BackgroundImage = new Bitmap(Program.m_DMexePath + "Image/" + @"/tsclose_2.png");
            if (old != null) old.Dispose();
        }

        /// <summary>
        /// Restores the normal close image, again disposing the bitmap it replaces.
        /// </summary>
        private void lbl_CloseImage_MouseLeave(object sender, EventArgs e)
        {
            Image old = lbl_CloseImage.BackgroundImage;
            lbl_CloseImage.BackgroundImage = new Bitmap(Program.m_DMexePath + "Image/" + @"/tsclose.png");
            if (old != null) old.Dispose();
        }
        #endregion
    }
}
