/*
 * Hosts a file-browser control for one backup and lets the user tick files and choose where they
 * are restored, then hands over to a progress page. On Load it fills the desktop path buffer,
 * loads the captions, sets the default destination, maps pageIndex to nextIndex and sends command
 * 12 to open the backup's contents. The radio buttons and the folder dialog write the destination
 * into the shared backupVerXml. Btn_Next checks that destination, sends command 13 and passes
 * backupVerXml on. Which constructor was used decides where Next and Cancel put the next page: the
 * split container's Panel2 or the tab panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Collections;

using DALNETOR.UserControlFormNavigation;
using DALNETOR.MessageForm;

namespace DALNETOR
{
    public partial class RescoureFileBrowser : UserControl
    {
        /// <summary>
        /// Set only by the split-container constructor. Next and Cancel replace the content of its
        /// Panel2. It stays null when the control is built for a tab page, and Cancel tests for
        /// that.
        /// </summary>
        public SplitContainer panlControl = null;

        /// <summary>
        /// Static, so every instance shares one buffer with 1024 characters of capacity. Load
        /// refills it, and the desktop radio button copies it into DesNetPath1.
        /// </summary>
        public static StringBuilder desktop = new StringBuilder(1024);

        /// db等四个备份版本信息
        private CreateBackupVersXml backupVerXml = null;
        /// 单一备份位置信息
        private BackupVers backupVers = null;
        //工程和版本信息
        private PorjVerNo porjVerNo = null;
        /// <summary>
        /// Set only by the tab-panel constructor, together with listIndex.
        /// </summary>
        private List<GetTaskListPorj> list = null;
        private int listIndex = 0;
        /// <summary>
        /// Host used when the tab-panel constructor built the control. Cancel removes this control
        /// from it.
        /// </summary>
        private DevComponents.DotNetBar.TabControlPanel tabPanel = null;
        /// <summary>
        /// Number of the calling page. Load maps it to nextIndex.
        /// </summary>
        private int pageIndex = 0;
        /// <summary>
        /// Stays 0 when pageIndex is not one of the pairs tested in Load.
        /// </summary>
        private int nextIndex = 0;

        /// <summary>
        /// Tracks whether the desktop (Ra1) or a chosen folder (Ra3) was picked last. Cancelling
        /// the Ra2 prompt uses it to check that button again.
        /// </summary>
        private bool desktopChosen=true;

        /// <summary>
        /// Load and the handlers read backupVerXml, porjVerNo and backupVers, and this constructor
        /// leaves all three null.
        /// </summary>
        public RescoureFileBrowser()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Split-container host: the fields are stored before InitializeComponent, and tabPanel
        /// stays null.
        /// </summary>
        public RescoureFileBrowser(SplitContainer panl, CreateBackupVersXml backupVerXml, BackupVers backupVers, PorjVerNo porjVerNo, int pageIndex)
        {
            this.panlControl = panl;
            this.backupVerXml = backupVerXml;
            this.backupVers = backupVers;
            this.porjVerNo = porjVerNo;
            this.pageIndex = pageIndex;
            InitializeComponent();
        }
        /// <summary>
        /// Tab-panel host: panlControl stays null, so Cancel takes its tab branch.
        /// </summary>
        public RescoureFileBrowser(DevComponents.DotNetBar.TabControlPanel tabPanel, CreateBackupVersXml backupVerXml, BackupVers backupVers, PorjVerNo porjVerNo, List<GetTaskListPorj> listPorj, int listIndex, int pageIndex)
        {
            this.tabPanel = tabPanel;
            this.backupVerXml = backupVerXml;
            this.backupVers = backupVers;
            this.porjVerNo = porjVerNo;
            this.pageIndex = pageIndex;
            this.list = listPorj;
            this.listIndex = listIndex;
            InitializeComponent();
        }
        private void RescoureFileBrowser_Load(object sender, EventArgs e)
        {
            // Writes the desktop folder into the shared buffer. The final 0 asks for the folder
            // not to be created.
            RescoureControl.SHGetSpecialFolderPath(IntPtr.Zero, desktop, (int)Environment.SpecialFolder.Desktop, 0);             //获取桌面

            //装载控件语言
            Load_Control_Source();

            // For product type "2" the desktop option is hidden and DesNetPath1 is left as it was
            // passed in. Otherwise the destination starts as the desktop, which matches Ra1 being
            // checked in the designer.
            if (Program.registerInfo.ProductType == "2")
            {
                Restore_EFB_File_Ra1.Visible = false;

            }
            else
            { backupVerXml.DesNetPath1 = desktop.ToString(); }

            //判断时那一层在调用resourceFileBrowse
            if (pageIndex == 10 || pageIndex == 13)
            {
                #region 设置nextIndex
                // Two calling pages map to each next page. For example, pageIndex 13 gives 11, 33
                // or 37 gives 31, 43 or 47 gives 41, and 53 or 57 gives 51.
                nextIndex = 11;
                #endregion
            }
            if (pageIndex == 37 || pageIndex == 33)
            {
                #region 设置nextIndex
                nextIndex = 31;
                #endregion
            }
            if (pageIndex == 47 || pageIndex == 43)
            {
                #region 设置nextIndex
                nextIndex = 41;
                #endregion
            }
            if (pageIndex == 57 || pageIndex == 53)
            {
                #region 设置nextIndex
                nextIndex = 51;
                #endregion
            }

            //打开浏览窗口
            string resultCmd = axEFBCOM1.Dispatch(12, "<EFB><cmd>12</cmd><compList>" + backupVerXml.Complist + "</compList><proj>" + backupVerXml.Proj + "</proj><JobNo>" + porjVerNo.JobNo1 + "</JobNo><BackupNo>" + backupVers.BackupNo1 + "</BackupNo></EFB>");
            //error code
            string errCode = ErrorInfoRes.ErrorrInfoCode(resultCmd);
            // An empty string from ErrorrInfoCode means no error. Otherwise the text is shown, and
            // the page stays open in both cases.
            if (errCode != "")
            {
                MessageBox.Show(errCode, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// 装载控件语言
        private void Load_Control_Source()
        {
            // Every caption is read from the language XML by key, so all visible text depends on
            // that resource.
            lbl_main.Text = ReadXmlSource.ReadNodeString(2, "Restore_EFB_Title");//标题名称
            lbl_Restore_Context.Text = ReadXmlSource.ReadNodeString(2, "Restore_EFB_File_Note");//备注信息

            Btn_Cancel.Text = ReadXmlSource.ReadNodeString(1, "Button_Cancel");
            Btn_Next.Text = ReadXmlSource.ReadNodeString(1, "Button_Next");
            Btn_Previous.Text = ReadXmlSource.ReadNodeString(1, "Button_Previous");

            Restore_EFB_File_RestoreFileTo1.Text = ReadXmlSource.ReadNodeString(1, "Restore_EFB_File_RestoreFileTo1");

            Restore_EFB_File_Ra1.Text = ReadXmlSource.ReadNodeString(2, "Restore_EFB_File_Ra1");
            Restore_EFB_File_Ra2.Text = ReadXmlSource.ReadNodeString(2, "Restore_EFB_File_Ra2");
            Restore_EFB_File_Ra3.Text = ReadXmlSource.ReadNodeString(2, "Restore_EFB_File_Ra3");
            ChooseFolder.Text = ReadXmlSource.ReadNodeString(2, "ChooseFolder");//选择文件位置

            lbl_SelectAll.Text = ReadXmlSource.ReadNodeString(1, "SelectAll");
            lbl_DeselectAll.Text = ReadXmlSource.ReadNodeString(1, "DeSelectAll");

        }
        #region 选择恢复的文件位置
        /// 全选All
        private void lbl_SelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Sends command 6 with Flag 0 to the browser control. Deselect sends Flag 1. A COM
            // exception is shown to the user and not rethrown.
            try
            {
                axEFBCOM1.OpFuncIm("<EFB><cmd>6</cmd><Flag>0</Flag></EFB>");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        ///全不选Cancel
        private void lbl_DeselectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                axEFBCOM1.OpFuncIm("<EFB><cmd>6</cmd><Flag>1</Flag></EFB>");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Restore_EFB_File_Ra3_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing Ra3 clears DesNetPath1, so Next refuses to go on until ChooseFolder has
            // supplied a path. Leaving Ra3 only disables the link.
            if (Restore_EFB_File_Ra3.Checked)
            {
                ChooseFolder.Enabled = true;
                backupVerXml.DesNetPath1 = string.Empty;
                desktopChosen = false;
            }
            else
            {
                ChooseFolder.Enabled = false;
            }
        }

        private void ChooseFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // BrowserSavePath fills this list. On Yes, index 0 is read as the path, 1 as the user
            // and 2 as the password. Any other result leaves the destination unchanged.
            ArrayList list = new ArrayList();
            BrowserSavePath Browser = new BrowserSavePath(list, 1);
            Browser.Title = ReadXmlSource.ReadNodeString(2, "Restore_EFB_Title");
            DialogResult result = Browser.ShowDialog();
            if (result == DialogResult.Yes)
            {
                backupVerXml.DesNetPath1 = list[0].ToString();
                backupVerXml.DesNetUser1 = list[1].ToString();
                backupVerXml.DesNetPass1 = list[2].ToString();
            }
        }

        private void Restore_EFB_File_Ra2_CheckedChanged(object sender, EventArgs e)
        {
            if (Restore_EFB_File_Ra2.Checked)
            {
                // Ra2 asks for confirmation first. OK clears DesNetPath1. Cancel checks the
                // previously chosen button again, using desktopChosen to pick it.
                DialogResult result = MessageBox.Show(ReadXmlSource.ReadNodeString(2, "Restore_EFB_File_cover"),Main.porjTitle,MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
                if (result==DialogResult.OK)
                {
                    backupVerXml.DesNetPath1 = string.Empty;
                }
                else
                {
                    if (desktopChosen)
                    {
                        Restore_EFB_File_Ra1.Checked = true;
                    }
                    else
                    {
                        Restore_EFB_File_Ra3.Checked = true;
                    }


                }
                

            }

        }

        /// <summary>
        /// This handles Click, not CheckedChanged, so setting Ra1.Checked from code leaves
        /// DesNetPath1 and desktopChosen alone.
        /// </summary>
        private void Restore_EFB_File_Ra1_Click(object sender, EventArgs e)
        {
            backupVerXml.DesNetPath1 = desktop.ToString();
            desktopChosen = true;
        }

        #endregion

        #region 下一页
        private void Btn_Next_Click(object sender, EventArgs e)
        {
            try
            {

                // Ra3 with no folder chosen yet is rejected before the browser control is asked to
                // save anything.
                if (Restore_EFB_File_Ra3.Checked && (backupVerXml.DesNetPath1 == string.Empty))
                {
                    MessageBox.Show(ReadXmlSource.ReadNodeString(1, "IR_FileBackup_Destination_Alert3"), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // AxEFBCOM1: 保存选中结果
                string resultCmd = axEFBCOM1.Dispatch(13, "<EFB><cmd>13</cmd><compList>" + backupVerXml.Complist + "</compList><proj>" + backupVerXml.Proj + "</proj><JobNo>" + porjVerNo.JobNo1 + "</JobNo><BackupNo>" + backupVers.BackupNo1 + "</BackupNo></EFB>");
            
                //select xml string
                XmlDocument doc = new XmlDocument();
                // The result of command 13 is parsed as XML. A non-XML string throws and ends up
                // in the catch block below.
                doc.LoadXml(resultCmd);
                XmlNode rootNode = doc.DocumentElement;

                // A dwErr of "0" means the selection was saved, and only then does the page move
                // on.
                if (rootNode.SelectSingleNode("dwErr ").InnerText != "0")
                {
                    // Int64 in base 16 gives lowercase digits, padded to at least three, so the last
                    // three are compared with "11a". For example, dwErr 4008775962 is 0xeee1011a
                    // and shows the empty-selection note instead of the generic error text.
                    string s = Convert.ToString(Convert.ToInt64(rootNode.SelectSingleNode("dwErr ").InnerText), 16).PadLeft(3, '0');
                    string errCode = s.Substring(s.Length - 3);
                    if (errCode == "11a")
                    {
                        MessageBox.Show(ReadXmlSource.ReadNodeString(1, "Restore_EmptySelected_Note"), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(ErrorInfoRes.ErrorrInfoCode(resultCmd), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    ////　　混合显示模式--点击下一步，隐藏备份文件浏览界面，加载选择的文件备份位置路径
                    panlControl.Panel2.Controls.Clear();
                    // The progress page receives the same backupVerXml, which now holds the
                    // destination, and the first entry of porjVerNo.BackupVer.
                    RescoureProgressControl obj = new RescoureProgressControl(panlControl, backupVerXml, porjVerNo.BackupVer[0]);
                    obj.Dock = DockStyle.Fill;
                    obj.Location = new System.Drawing.Point(0, 0);
                    panlControl.Panel2.Controls.Add(obj);

                }


            }
            catch (Exception ex)
            {
                // Errors here are logged at level 4 and shown; the user stays on this page.
                Program.WriteLog(4, this.Name + "-> Save the selected file form the image browseOCX axEFBCOM:" + ex.Message + ex.Source);
                MessageBox.Show(ex.Message, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            

        }
        #endregion

        #region 上一页
        private void Btn_Previous_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region  取消
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            //　　混合显示模式--点击取消，隐藏备份文件浏览界面，加载BR FUNCTION界面
            // On a tab page there is no split container, so Cancel only takes the browser away.
            if (panlControl == null)
            {
                tabPanel.Controls.Remove(this);
                return;
            }
            // Split-container mode: Panel2 is emptied and refilled with a UserControlClone bound
            // to the same container.
            panlControl.Panel2.Controls.Clear();
            UserControlClone obj = new UserControlClone(panlControl);
            obj.Dock = DockStyle.Fill;
            obj.Location = new System.Drawing.Point(0, 0);
            panlControl.Panel2.Controls.Add(obj);
        }
        #endregion

        #region Next and Previous 控件事件
        private void Btn_Next_MouseEnter(object sender, EventArgs e)
        {
            // Handles MouseEnter for the Next, Cancel and Previous buttons, so sender decides
            // which button's image changes.
            Button btn = sender as Button;
            try
            {
                Image old = btn.BackgroundImage;
                // Image.FromFile keeps the file open until the image is disposed. Disposing the
                // replaced image releases that file and its GDI resources on every hover.
                btn.BackgroundImage = Image.FromFile(Program.m_DMexePath + @"Image/imageMain/ButtonBG_Hover.png");
                if (old != null) old.Dispose();
            }
            catch (Exception ex)
            {
                // If the file cannot be loaded, the assignment never runs and the button keeps its
                // current image. Only a log entry is written.
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + ex.Message);
            }
        }
        private void Btn_Next_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            try
            {
                Image old = btn.BackgroundImage;
                // Restores the normal background, using the same replace-then-dispose order as
                // MouseEnter.
                btn.BackgroundImage = Image.FromFile(Program.m_DMexePath + @"Image/imageMain/ButtonBG_Normal.png");
                if (old != null) old.Dispose();
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + ex.Message);
            }
        }
        #endregion
    }
}
