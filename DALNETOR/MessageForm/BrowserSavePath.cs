/*
 * A modal dialog for choosing a save location through a hosted ActiveX browsing control, with any
 * network credentials the user enters. On Load it sets captions, icon and images; on Shown a
 * BackgroundWorker passes the control's setup back to the UI thread, picking network or local mode
 * from Falg. The control reports each selected path through PathChangedEx into the read-only text
 * box, which enables or disables OK, and asks for credentials through RemoteNeedPwd, which are
 * kept in userName and userPwd. OK writes path, user name and password into the caller's list and
 * returns Yes, while cancel and the close image return No. CheckPath can instead validate the path
 * with a server request and append further fields on success.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Imaging;
using DALNETOR.MessageForms;

namespace DALNETOR.MessageForm
{
    public partial class BrowserSavePath : Form
    {
        BackgroundWorker backgroundWorker_Initialize = new BackgroundWorker();
        /// <summary>
        /// The caller's list, kept by reference so results written here can be read after
        /// ShowDialog returns; only the two-argument constructor sets it.
        /// </summary>
        private ArrayList porjInfo;                 
        public int iswriteFlag = 0;
        /// <summary>
        /// Mode selector: 3 shows the go-to button, 1 or 2 set up the control in network edition,
        /// and any other value sets it up in local mode.
        /// </summary>
        private int Falg = 0;
        /// <summary>
        /// Both credentials stay empty until a password prompt returns OK, so a path picked without
        /// a prompt is returned with empty strings.
        /// </summary>
        private string userName = "";
        private string userPwd = "";

        private string title;
        /// <summary>
        /// Load_Control_Source copies this into lbl_Title only once, so it must be set before the
        /// form loads; later changes are not shown.
        /// </summary>
        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
            }
        }

        /// <summary>
        /// 设置保存镜像路径的窗口,默认备份形式
        /// </summary>
        public BrowserSavePath()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Text and icon set here are set again in Load_Control_Source, so either constructor ends
        /// with the same caption and icon.
        /// </summary>
        public BrowserSavePath(ArrayList porjInfo, int Falg)
        {
            InitializeComponent();

            this.porjInfo = porjInfo;
            this.Falg = Falg;

            //窗口标题
            this.Text = Main.porjTitle;
            this.Icon = Main.mainUI.Icon;                   //使用主界面的图标
        }

        private void BrowserSavePath_Load(object sender, EventArgs e)
        {
            Load_Control_Source();

            if (Falg == 3)               //local folder同步情况下是需要浏览路径的
            {
                btn_goto.Visible = true;
            }
            // With the go-to button hidden, the path box spans the group box less 15 pixels, e.g.
            // 590 - 15 = 575.
            if (btn_goto.Visible == false)
            {
                txt_Path.Width = groupPanel1.Width - 15;
            }
        }
        private void BrowserSavePath_Shown(object sender, EventArgs e)
        {
            // Attached in Shown, so control initialization starts only after the dialog is first
            // displayed; the worker hands it to the UI thread.
            this.backgroundWorker_Initialize.DoWork += new DoWorkEventHandler(backgroundWorker_Initialize_DoWork);
            this.backgroundWorker_Initialize.RunWorkerAsync();
        }
        private void backgroundWorker_Initialize_DoWork(object sender,DoWorkEventArgs e)
        {
            // The control was created on the UI thread and is called there.
            this.Invoke((MethodInvoker)delegate
            {
                // Modes 1 and 2 pass 1.0 and type 8; every other mode passes 0.0 and type 4.
                // InitOcxUIEx runs after these settings in both branches.
                if (Falg == 2 || Falg == 1)
                {
                    axDCOcxLanravex1.IsNetEdition(1.0);
                    axDCOcxLanravex1.GetComputerIDEX("", 1);
                    axDCOcxLanravex1.SetTypeEx(8);
                }
                else
                {
                    axDCOcxLanravex1.IsNetEdition(0.0);
                    axDCOcxLanravex1.GetComputerIDEX("", 1);
                    axDCOcxLanravex1.SetTypeEx(4);
                }
                axDCOcxLanravex1.InitOcxUIEx();
            });
        }

        /// <summary>
        /// 加载控件资源
        /// </summary>
        private void Load_Control_Source()
        {
            //窗口标题
            this.Text = Main.porjTitle;
            this.Icon = Main.mainUI.Icon;                   //使用主界面的图标
            this.lbl_CloseImage.BackgroundImage = new Bitmap(Program.m_DMexePath + "Image/" + "/tsclose.png");
            // The header banner depends on registration: ProductGuid "0" takes the free image,
            // otherwise ProductID "22" takes the workstation image, and anything else the server
            // image, all from the product-language resource folder.
            if (Program.registerInfo.ProductGuid == "0")
            {
                this.panel2.BackgroundImage = Image.FromFile(Program.m_DMexePath + "resource/" + Program.registerInfo.ProductLanguage + "/Image/" + "bg-top_free.jpg");
            }
            else if (Program.registerInfo.ProductID == "22")
            {
                this.panel2.BackgroundImage = Image.FromFile(Program.m_DMexePath + "resource/" + Program.registerInfo.ProductLanguage + "/Image/" + "bg-top_Workstation.jpg");
            }
            else
            {
                this.panel2.BackgroundImage = Image.FromFile(Program.m_DMexePath + "resource/" + Program.registerInfo.ProductLanguage + "/Image/" + "bg-top_Server.jpg");
            }

            this.lbl_Title.Text = this.title;
            // Button captions come from section 1 of the localized XML resources.
            this.btn_cancel.Text = ReadXmlSource.ReadNodeString(1, "Button_Cancel");
            this.Btn_OK.Text = ReadXmlSource.ReadNodeString(1, "Button_OK");
            this.btn_goto.Text = ReadXmlSource.ReadNodeString(1, "Button_GoTo");
        }

        /// <summary>
        /// OK按钮单击事件
        /// 为了不影响原有根据“取消”焦点来确定是否选择路径故在此OK按钮只传递路径到主界面并关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // Clearing first leaves exactly three entries: index 0 path, 1 user name, 2 password.
            this.porjInfo.Clear();                      //在入口处已经清空，此处再清空，保证使用安全。
            this.porjInfo.Add(txt_Path.Text);           //保存路径
            this.porjInfo.Add(userName);                //保存用户名
            this.porjInfo.Add(userPwd);                 //保存密码
            // The result is Yes, not OK, so callers have to compare against DialogResult.Yes.
            this.DialogResult = DialogResult.Yes;
            Close();
        }

        /// <summary>
        /// 检查备份项目的合法性
        /// </summary>
        private void CheckPath()
        {
            // The request is built by string concatenation, so path, user name and password pass
            // through SecurityElement.Escape; a path such as "a&b" is sent as "a&amp;b" and the
            // XML stays well formed.
            MessageLoadFormWait loading = new MessageLoadFormWait("<EFB><cmd>71</cmd><compList></compList><server>0</server><path>"+ System.Security.SecurityElement.Escape(txt_Path.Text) +"</path><userName>"+ System.Security.SecurityElement.Escape(userName) +"</userName><password>"+ System.Security.SecurityElement.Escape(userPwd) +"</password></EFB>");
            // ShowDialog blocks until the wait form closes, and its StringXml then holds the
            // server reply; an empty reply skips all handling, shows nothing and leaves this
            // dialog open.
            loading.ShowDialog();
            try
            {
                if (loading.StringXml != "")
                {
                    // A recognized error code in the reply is shown and stops processing before
                    // the XML is parsed.
                    string showError = ErrorInfoRes.ErrorrInfoCode(loading.StringXml);
                    if (showError != "")
                    {
                        MessageBox.Show(showError, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
                    xmldoc.LoadXml(loading.StringXml);
                    System.Xml.XmlNode root = xmldoc.DocumentElement;
                    // Ret 1 accepts the path; 2, 3, 4 and 6 show their own messages from section
                    // 3; 5 asks for credentials and retries; any other value shows the generic
                    // invalid-path note. A missing node raises an exception that the catch below
                    // handles.
                    if (root.SelectSingleNode("Ret").InnerText == "1")                     //合法
                    {
                        // Appends rather than clears, so after any existing entries the list gains
                        // five: path, user name, password, pathType and ntfs.
                        this.porjInfo.Add(txt_Path.Text);        //保存路径
                        this.porjInfo.Add(userName);        //保存用户名
                        this.porjInfo.Add(userPwd);         //保存密码
                        porjInfo.Add(root.SelectSingleNode("pathType").InnerText);  //路径类型(本地、远程、nas等)
                        porjInfo.Add(root.SelectSingleNode("ntfs").InnerText);      //是否是NTFS
                        Program.DebugMsg("IsNTFS:" + root.SelectSingleNode("ntfs").InnerText, "", 0);

                        this.DialogResult = DialogResult.Yes;
                        Close();
                    }
                    else if(root.SelectSingleNode("Ret").InnerText == "2")               //已被预占
                     {
                         MessageBox.Show(ReadXmlSource.ReadNodeString(3, "ErrorCode_CheckPath_2"), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                         return;
                     }
                    else if (root.SelectSingleNode("Ret").InnerText == "3")           //空间已满
                    {                        
                        MessageBox.Show(ReadXmlSource.ReadNodeString(3, "ErrorCode_CheckPath_3"), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    else if (root.SelectSingleNode("Ret").InnerText == "4")               //无权限访问
                    {
                        MessageBox.Show(ReadXmlSource.ReadNodeString(3, "ErrorCode_CheckPath_4"), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    else if (root.SelectSingleNode("Ret").InnerText == "5")               //用户认证失败
                    {
                        // The prompt writes user name and password into indexes 1 and 2 of this
                        // list. On OK, CheckPath runs again with them, so each failed
                        // authentication can prompt once more; on cancel, the dialog stays open.
                        ArrayList userConfigInfo = new ArrayList();
                        userConfigInfo.Add(txt_Path.Text);
                        //弹出用户认证口令输入框
                        CheckPassWord checkpw = new CheckPassWord(userConfigInfo);
                        DialogResult result = checkpw.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            userName = userConfigInfo[1].ToString();
                            userPwd = userConfigInfo[2].ToString();
                            CheckPath();
                        }
                    }
                    else if (root.SelectSingleNode("Ret").InnerText == "6")               //网络不通
                    {
                        MessageBox.Show(ReadXmlSource.ReadNodeString(3, "ErrorCode_CheckPath_6"), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    else
                    {
                        MessageBox.Show(ReadXmlSource.ReadNodeString(1, "Backup_Browser_PathInvalid_Note"), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a parse failure or a missing node, is logged with its
                // stack trace and shown, and the dialog stays open.
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Check path error with:" + ex.Message + ex.StackTrace);
                MessageBox.Show(ex.Message, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// AXDCOCXAOL回调函数
        /// </summary>
        private void axDCOcxLanravex1_PathChangedEx(object sender, AxDCOCXAOLLib._DDCOcxLanravexEvents_PathChangedExEvent e)
        {
            // Every path change from the control replaces the text, and TextChanged then enables
            // or disables OK.
            txt_Path.Text = e.path;
        }

        private void axDCOcxLanravex1_RemoteNeedPwd(object sender, AxDCOCXAOLLib._DDCOcxLanravexEvents_RemoteNeedPwdEvent e)
        {
            // An empty remote name is ignored: the control gets neither credentials nor a cancel.
            if (e.strRemoteName != "")
            {
                ArrayList userConfigInfo = new ArrayList();
                userConfigInfo.Add(e.strRemoteName);
                //弹出用户认证口令输入框
                CheckPassWord checkpw = new CheckPassWord(userConfigInfo);
                DialogResult result = checkpw.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Credentials are stored before the control accepts them, so they are kept
                    // even when SetNetUserPassWordEx fails.
                    userName = userConfigInfo[1].ToString();
                    userPwd = userConfigInfo[2].ToString();

                    int setpassword = this.axDCOcxLanravex1.SetNetUserPassWordEx(userConfigInfo[1].ToString(), userConfigInfo[2].ToString());
                    if (setpassword != 0)
                    {
                        // A nonzero result is shown as the raw number.
                        MessageBox.Show(setpassword.ToString(), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                else
                {
                    // Declining the prompt tells the control to abandon the pending password
                    // entry.
                    this.axDCOcxLanravex1.CancelEnterPwdEx();
                }
            }
        }

        /// <summary>
        ///  按钮高亮样式鼠标进入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Next_MouseEnter(object sender, EventArgs e)
        {
            // Shared by OK, cancel and go-to. Each hover loads a fresh image file and disposes the
            // old one once replaced; a missing file is logged and the button keeps its current
            // image.
            Button btn = sender as Button;
            try
            {
                Image old = btn.BackgroundImage;
                btn.BackgroundImage = Image.FromFile(Program.m_DMexePath + "Image/imageMain/" + "ButtonBG_Hover.png");
                if (old != null) old.Dispose();
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + ex.Message);
            }
        }
        /// <summary>
        ///  按钮高亮样式鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Next_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            try
            {
                Image old = btn.BackgroundImage;
                btn.BackgroundImage = Image.FromFile(Program.m_DMexePath + "Image/imageMain/" + "ButtonBG_Normal.png");
                if (old != null) old.Dispose();
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + ex.Message);
            }
        }

        /// <summary>
        /// 监控txt_Path中是否有路径,true:允许点击OK按钮;false:禁用OK按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Path_TextChanged(object sender, EventArgs e)
        {
            // txt_Path is disabled in the designer, so its text changes only through code, mainly
            // PathChangedEx; OK is usable only while a path is present.
            if (txt_Path.Text != string.Empty)
            {
                Btn_OK.Enabled = true;
            }
            else
            {
                Btn_OK.Enabled = false;
            }
        }

        /// <summary>
        /// MouseMove fires repeatedly, loading a new bitmap and disposing the previous one on each
        /// event.
        /// </summary>
        private void lbl_CloseImage_MouseMove(object sender, MouseEventArgs e)
        {
            Image old = this.lbl_CloseImage.BackgroundImage;
            this.lbl_CloseImage.BackgroundImage = new Bitmap(Program.m_DMexePath + "Image/" + "/tsclose_2.png");
            if (old != null) old.Dispose();
        }

        private void lbl_CloseImage_MouseHover(object sender, EventArgs e)
        {
            Image old = this.lbl_CloseImage.BackgroundImage;
            this.lbl_CloseImage.BackgroundImage = new Bitmap(Program.m_DMexePath + "Image/" + "/tsclose_2.png");
            if (old != null) old.Dispose();
        }

        private void lbl_CloseImage_MouseLeave(object sender, EventArgs e)
        {
            Image old = this.lbl_CloseImage.BackgroundImage;
            this.lbl_CloseImage.BackgroundImage = new Bitmap(Program.m_DMexePath + "Image/" + "/tsclose.png");
            if (old != null) old.Dispose();
        }

        private void btn_goto_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks the control to navigate to the current path with empty user and password; a
                // nonzero result is logged with its number and the user sees a generic note.
                int expandpath = this.axDCOcxLanravex1.ExpandPathEx(txt_Path.Text, "", "");
                if (expandpath != 0)
                {
                    Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Expand path return error number:" + expandpath);
                    MessageBox.Show(ReadXmlSource.ReadNodeString(1, "ExportPXE_EnableFindPath_Note"), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Expand path:" + ex.Message);
                MessageBox.Show(ReadXmlSource.ReadNodeString(1, "ExportPXE_EnableFindPath_Note"), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Sets No after the button's designer Cancel result has already been applied, so the
            // dialog returns No; Esc reaches this handler through the form's CancelButton.
            this.DialogResult = DialogResult.No;
            Close();
        }

        private void lbl_CloseImage_Click(object sender, EventArgs e)
        {
            // The close image ends the dialog the same way as cancel, with No.
            this.DialogResult = DialogResult.No;
            Close();
        }
    }
}
