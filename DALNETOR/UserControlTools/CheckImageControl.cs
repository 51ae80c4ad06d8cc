/*
 * Gathers an image file path and optional share credentials, checks them with the backend, then
 * swaps this page for the check-progress page. Load fills captions from the language source, picks
 * the server flag, and sets up the embedded browser control on the UI thread through a background
 * worker. Browsing in that control writes the chosen path into the text box, and a .tbr suffix
 * enables Next. Next sends command 71. On Ret 0 or 1 it requests backup version info, may show a
 * data password dialog, sends command 36 and replaces the panel content. The userName and userPwd
 * fields carry credentials from the password prompts into commands 71 and 36.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.ComponentModel;
using System.Collections;
using System.Security;
using DALNETOR.UserControlFormNavigation;

namespace DALNETOR.UserControlTools
{
    /// <summary>
    /// Name:CheckImageControl
    /// Function:Control which gathering the information that needed to check a image file.
    public partial class CheckImageControl : UserControl
    {
        #region >>>FIELD<<<
        /// <summary>
        /// Set only after command 71 returns 0 or 1, and then to the trimmed path. Being static,
        /// the value is shared by every instance and outlives this page.
        /// </summary>
        public static string filePath = "";

        /// <summary>
        /// Sent as the server element of commands 71 and 36 and of the backup version request. It
        /// starts at 0 and Load raises it to 1 when the product type is "1". Nothing here sets it
        /// back to 0, so once it is 1 it stays 1 for later instances.
        /// </summary>
        public static int server = 0;
	
        /// <summary>
        /// Its DoWork handler is attached in InitializeBackgroungWorker, which Load calls, and the
        /// worker is started right after.
        /// </summary>
        BackgroundWorker backgroundWorker_Initialize = new BackgroundWorker();
		
		/// <summary>
		/// Reused by each GetImageBackNo call, which assigns every property it sets before building
		/// the request.
		/// </summary>
		CreateBackupVersXml bckupVerXml = new CreateBackupVersXml();
		/// <summary>
		/// Both stay empty until a password prompt returns OK. After that they go into the
		/// userName/password elements of command 71 and the PathUser/PathPwd elements of command
		/// 36.
		/// </summary>
		string userName = "";//User name is mapping to this image file
        string userPwd = "";//Pasword is mapping to this image file
		#endregion
	
	    #region >>>FUNCTION<<<

        public CheckImageControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor sets panlControl. GetImageBackNo and the Cancel handler clear and
        /// refill its Panel2, so the page must be built this way when those actions are used.
        /// </summary>
        public CheckImageControl(SplitContainer panl)
        {
            InitializeComponent();
            panlControl = panl;
        }
        /// <summary>
        /// Load multi language source
        /// <returns>void</returns>
        private void Load_Control_Source()
        {
            // Captions are read on each Load, so every new instance picks up the current language
            // source.
            lbl_main.Text = ReadXmlSource.ReadNodeString(1, "CheckImage_Title");
            lbl_Description.Text = ReadXmlSource.ReadNodeString(1, "CheckImage_Page_Note");
            btn_Goto.Text = ReadXmlSource.ReadNodeString(1, "Button_GoTo");
            btn_Next.Text = ReadXmlSource.ReadNodeString(1, "Button_Next");
            btn_Cancle.Text = ReadXmlSource.ReadNodeString(1, "Button_Cancel");

        }
        /// <summary>
        /// Initial backgroundWorker
        /// <returns>void</returns>
        private void InitializeBackgroungWorker()
        {
            // The worker hands the browser control's setup to the UI thread, so Load returns
            // without waiting for it.
            backgroundWorker_Initialize.DoWork += new DoWorkEventHandler(backgroundWorker_Initialize_DoWork);

            backgroundWorker_Initialize.RunWorkerAsync();
        }

        void backgroundWorker_Initialize_DoWork(object sender, DoWorkEventArgs e)
        {
            // The control was created on the UI thread and is called there.
            this.Invoke((MethodInvoker)delegate
            {
                // Invoke blocks the worker thread until this batch finishes, so the worker
                // completes only after InitOcxUIEx returns. The return values of these four calls
                // are not checked.
                this.axDCOcxLanravex1.IsNetEdition(0);
                this.axDCOcxLanravex1.GetComputerIDEX("", 1);
                this.axDCOcxLanravex1.SetTypeEx(4);
                this.axDCOcxLanravex1.InitOcxUIEx();
            });
        }
        #endregion

        #region >>>EVENT<<<
        /// <summary>
        /// Event handler.
        /// Load language source;Initialize browser control.
        /// <param name="sender">Object send this event</param>
        /// <param name="e">Event</param>
        private void CheckImageControl_Load(object sender, EventArgs e)
        {
            Load_Control_Source();
            InitializeBackgroungWorker();

            // Plain string equality, so only exactly "1" selects server 1.
            if (Program.registerInfo.ProductType == "1")
                server = 1;
              
        }

        /// <summary>
        /// Event handler
        /// Go to next step.
        /// <param name="sender">Object send this event</param>
        /// <param name="e">Event</param>
        private void btn_Next_Click(object sender, EventArgs e)
        {
            // All checking, dialogs and page switching happen inside CheckPath. The button is
            // enabled only while the path ends in .tbr.
            CheckPath();
        }
        /// <summary>
        /// Send command of 71:Check if share folder is available.
        /// After receive response,if share folder is available,than go to next step.
        /// <param>void</param>
        /// <returns>void</returns>
        private void CheckPath()
        {
            // The request is built by concatenation. SecurityElement.Escape turns &, <, >, " and '
            // into entities, so a path like a&b goes out as a&amp;b and keeps the XML well formed.
            // compList is sent empty.
            MessageForms.MessageLoadFormWait mloadWait =
                new MessageForms.MessageLoadFormWait
                (
                    "<EFB><cmd>71</cmd><compList></compList><server>" + server.ToString() + 
                    "</server><path>" + SecurityElement.Escape(txt_FilePath.Text) + "</path>" +
                    "<userName>" + SecurityElement.Escape(this.userName) + "</userName><password>" + 
                    SecurityElement.Escape(this.userPwd) + "</password></EFB>"
                );

            // ShowDialog blocks until the wait form closes, and the response is then read from
            // StringXml.
            mloadWait.ShowDialog();
            mloadWait.Dispose();
            
            try
            {
                // An empty response skips all handling and shows no message.
                if (mloadWait.StringXml != "")
                {
                    // A non-empty error code is shown as is and stops the check before Ret is
                    // parsed.
                    string errorCode = ErrorInfoRes.ErrorrInfoCode(mloadWait.StringXml);
                    if (errorCode != "")
                    {
                        System.Windows.Forms.MessageBox.Show(errorCode, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    XmlDocument xmlDoc = new XmlDocument();
                    
                    xmlDoc.LoadXml(mloadWait.StringXml);
                    XmlNode xmlNodeRoot = xmlDoc.DocumentElement;

                    // Ret 0 and 1 both count as success. If the response has no Ret element,
                    // SelectSingleNode returns null and the NullReferenceException lands in the
                    // catch below, which logs and shows it. A Ret value not listed here falls
                    // through with no message.
                    if (xmlNodeRoot.SelectSingleNode("Ret").InnerText == "1"||
                        xmlNodeRoot.SelectSingleNode("Ret").InnerText == "0")
                    {
                        filePath = txt_FilePath.Text.Trim();
                        GetImageBackNo();
                    }
                    else if (xmlNodeRoot.SelectSingleNode("Ret").InnerText == "2")
                    {
                        // Ret 2, 3, 4 and 6 each show their own message from source 3, keyed by
                        // the code, and end the check.
                        System.Windows.Forms.MessageBox.Show(ReadXmlSource.ReadNodeString(3,"ErrorCode_CheckPath_2"),
                            Main.porjTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return;
                    }
                    else if (xmlNodeRoot.SelectSingleNode("Ret").InnerText == "3")
                    {
                        System.Windows.Forms.MessageBox.Show(ReadXmlSource.ReadNodeString(3, "ErrorCode_CheckPath_3"),
                            Main.porjTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return;
                    }
                    else if (xmlNodeRoot.SelectSingleNode("Ret").InnerText == "4")
                    {
                        System.Windows.Forms.MessageBox.Show(ReadXmlSource.ReadNodeString(3, "ErrorCode_CheckPath_4"),
                            Main.porjTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return;
                    }
                    else if (xmlNodeRoot.SelectSingleNode("Ret").InnerText == "5")
                    {
                        // Ret 5 prompts for share credentials. The list holds the path at index 0,
                        // and after OK the code reads the user name from index 1 and the password
                        // from index 2.
                        ArrayList loadInfo = new ArrayList();

                        loadInfo.Add(txt_FilePath.Text);

                        MessageForms.CheckPassWord checkpw = new DALNETOR.MessageForms.CheckPassWord(loadInfo);

                        DialogResult dResult = checkpw.ShowDialog();
                        checkpw.Dispose();
                        if (dResult == DialogResult.OK)
                        {
                            this.userName = loadInfo[1].ToString();
                            this.userPwd = loadInfo[2].ToString();
                            // Retries with the new credentials. Each further Ret 5 prompts again,
                            // so the recursion ends only on cancel or another Ret value. On cancel
                            // the stored credentials stay unchanged.
                            CheckPath();
                        }
                    }
                    else if (xmlNodeRoot.SelectSingleNode("Ret").InnerText == "6")
                    {
                        System.Windows.Forms.MessageBox.Show(ReadXmlSource.ReadNodeString(3, "ErrorCode_CheckPath_6"),
                            Main.porjTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Also catches failures from GetImageBackNo, since that call runs inside this try.
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Check path:error" + ex.Message + ex.StackTrace);
                System.Windows.Forms.MessageBox.Show(ex.Message, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
		
		/// <summary>
        /// Get the total data backup version number and JobNumber.
        /// <returns>void</returns>
        private void GetImageBackNo()
        {
            // Apart from Server, only Type "1" and Proj, the untrimmed path, are non-empty. Every
            // other property is cleared so values from an earlier call are not sent again.
            bckupVerXml.Complist = "";
            bckupVerXml.Server = server.ToString();
            bckupVerXml.Type = "1";
            bckupVerXml.JobNo1 = "";
            bckupVerXml.DataPsw1 = "";
            bckupVerXml.UserName = "";
            bckupVerXml.Password = "";
            bckupVerXml.DesNetPath1 = "";
            bckupVerXml.DesNetPass1 = "";
            bckupVerXml.DesNetUser1 = "";
            bckupVerXml.Proj = txt_FilePath.Text;

            GetBackupVers getBackupVers = new GetBackupVers();
            string backupVerXml = getBackupVers.CreateBackupVersXmlString(bckupVerXml);

            MessageForms.MessageLoadFormWait mloadWait =
                            new MessageForms.MessageLoadFormWait(backupVerXml);

            mloadWait.ShowDialog();
            mloadWait.Dispose();

            // Unlike CheckPath, an empty response gets no special case here. It goes through the
            // same error-code check and version parsing.
            string errorCode = ErrorInfoRes.ErrorrInfoCode(mloadWait.StringXml);
            if (errorCode != "")
            {
                System.Windows.Forms.MessageBox.Show(errorCode, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            
            JobsVerInfo jobsVerInfo = new JobsVerInfo();

            PorjVerNo pjVerNo=jobsVerInfo.VerInfo(mloadWait.StringXml);
         

            // When the parsed data password is non-empty, a verification dialog is shown with the
            // version info, and any result other than OK abandons the check.
            if (pjVerNo.Datapwd != "")
            {
                DALNETOR.AdvancedForms.VerificationPassword verificationPassword =
                    new DALNETOR.AdvancedForms.VerificationPassword(pjVerNo);
                DialogResult dialogResult = verificationPassword.ShowDialog();
                verificationPassword.Dispose();

                if (dialogResult != DialogResult.OK)
                {
                    return;
                }
            }

            // Command 36 is sent synchronously, without a wait form. The image path is trimmed
            // here, while Proj above used the raw text. DataPsw carries pjVerNo.Datapwd, which is
            // empty when no data password was found.
            string retXml = LoadMain.efbComOcx.Dispatch
                (
                    36,
                    "<EFB><cmd>36</cmd><server>" + server.ToString() +
                    "</server><image>" + SecurityElement.Escape(txt_FilePath.Text.Trim()) +
                    "</image><DataPsw>" + SecurityElement.Escape(pjVerNo.Datapwd) +"</DataPsw>"+
                    "<PathUser>" + SecurityElement.Escape(this.userName) + "</PathUser>" +
                    "<PathPwd>" + SecurityElement.Escape(this.userPwd) + "</PathPwd>" +
                    "</EFB>"
                );

            errorCode = ErrorInfoRes.ErrorrInfoCode(retXml);
            if (errorCode != "")
            {
                System.Windows.Forms.MessageBox.Show(errorCode, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The progress page replaces everything in Panel2, this control included, so nothing
            // after this point should rely on this page staying shown.
            panlControl.Panel2.Controls.Clear();

            DALNETOR.UserControlTools.CheckImageProgressControl checkImageProgress = new CheckImageProgressControl(panlControl);
            checkImageProgress.Location = new Point(0, 0);
            checkImageProgress.Dock = DockStyle.Fill;
            panlControl.Panel2.Controls.Add(checkImageProgress);
        }
        /// <summary>
        /// Method is used to verify current share folder path whether exist or not.
        /// <returns>void</returns>
        private void btn_goto_Click(object sender, EventArgs e)
        {
            // Asks the browser control to expand to the typed path, passing empty user and
            // password arguments. Any non-zero return is logged with its number and reported with
            // one generic message.
            int returnC = this.axDCOcxLanravex1.ExpandPathEx(this.txt_FilePath.Text, "", "");
            if (returnC != 0)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Expand path return error number:" + returnC);
                System.Windows.Forms.MessageBox.Show(ReadXmlSource.ReadNodeString(1, "ExportPXE_EnableFindPath_Note"),
                    Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// If current text has been changed,button next will be enable
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_FilePath_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The match ignores case under the current culture, so C:\img\a.TBR enables Next,
                // while a.tbr.bak or an empty box disables it. The catch only logs, and the button
                // keeps its previous state.
                if (this.txt_FilePath.Text.EndsWith(".tbr", true, null))
                {
                    btn_Next.Enabled = true;
                }
                else
                {
                    btn_Next.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Check path when text chenged:" + ex.Message + ex.Source + ex.StackTrace);
            }
        }

        private void axDCOcxLanravex1_PathChangedEx(object sender, AxDCOCXAOLLib._DDCOcxLanravexEvents_PathChangedExEvent e)
        {
            // Browsing in the control sets the text box, which in turn runs the .tbr check in
            // txt_FilePath_TextChanged.
            this.txt_FilePath.Text = e.path;
        }

        private void axDCOcxLanravex1_RemoteNeedPwd(object sender, AxDCOCXAOLLib._DDCOcxLanravexEvents_RemoteNeedPwdEvent e)
        {
            // An empty remote name gets no reply at all: neither a password nor a cancel is sent
            // to the control.
            if (e.strRemoteName != "")
            {

                ArrayList loadInfoAryLst = new ArrayList();

                loadInfoAryLst.Add(e.strRemoteName);
                MessageForms.CheckPassWord checkpw = new DALNETOR.MessageForms.CheckPassWord(loadInfoAryLst);

                DialogResult dResult = checkpw.ShowDialog();

                // On OK the credentials are stored for later commands and passed to the control. A
                // non-zero return is shown as a bare number.
                if (dResult == DialogResult.OK)
                {
                    this.userName = loadInfoAryLst[1].ToString();
                    this.userPwd = loadInfoAryLst[2].ToString();

                    int returnC = this.axDCOcxLanravex1.SetNetUserPassWordEx(loadInfoAryLst[1].ToString(), loadInfoAryLst[2].ToString());
                    if (returnC != 0)
                    {
                        System.Windows.Forms.MessageBox.Show(returnC.ToString(), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    // Tells the control that no password will be given. Credentials stored from
                    // earlier prompts remain.
                    this.axDCOcxLanravex1.CancelEnterPwdEx();
                }
            }
        }
        /// <summary>
        /// When mouse move on a button.
        /// <param name="sender">Object send this event</param>
        /// <param name="e">Event</param>
        private void Btn_Next_MouseEnter(object sender, EventArgs e)
        {
            // Shared by the Next, Cancel and Goto buttons. The new image is loaded before the old
            // one is disposed, so if the file is missing FromFile throws first and the button
            // keeps its current image. The error is only logged.
            Button bt = sender as Button;
            try
            {
                Image old = bt.BackgroundImage;
                bt.BackgroundImage = Image.FromFile(Program.m_DMexePath + "Image/imageMain/ButtonBG_Hover.png");
                if (old != null) old.Dispose();
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + ex.Message);
            }
        }

        /// <summary>
        /// When mouse leave button region.
        /// <param name="sender">Object send this event</param>
        /// <param name="e">Event</param>
        /// <returns>void</returns>
        private void Btn_Next_MouseLeave(object sender, EventArgs e)
        {
            Button bt = sender as Button;
            try
            {
                Image old = bt.BackgroundImage;
                // Mirrors the hover handler with the normal image, using the same
                // load-then-dispose order.
                bt.BackgroundImage = Image.FromFile(Program.m_DMexePath + "Image/imageMain/ButtonBG_Normal.png");
                if (old != null) old.Dispose();
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + ex.Message);
            }
        }
        /// <summary>
        /// Event handler.
        /// Cancel to restore.
        /// <param name="sender">Object send this event</param>
        /// <param name="e">Event</param>
        private void btn_Cancle_Click(object sender, EventArgs e)
        {
            // Replaces this page with UserControlClone in the same panel. Nothing is handed over,
            // though the static filePath and server keep their values.
            panlControl.Panel2.Controls.Clear();

            UserControlClone uc = new UserControlClone(panlControl);
            uc.Dock = DockStyle.Fill;
            uc.Location = new Point(0, 0);
            panlControl.Panel2.Controls.Add(uc);
            
        }

        private void CheckImageControl_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on every show and hide, not only on the first show.
            Program.FlushMemory();
        }
        #endregion
    }
}
