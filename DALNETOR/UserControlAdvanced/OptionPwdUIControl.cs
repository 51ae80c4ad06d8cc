/*
 * Builds the options panel with two settings, restore at every startup and a password for entering
 * the UI, and keeps each one in its own store. On load, the password box is ticked when the
 * UIStates entry of Config.ini is non-empty, and the restore box is ticked when command 112 of
 * LoadMain.efbComOcx answers with dwErr 0; captions come from ReadXmlSource. Ticking the password
 * box opens AdvancedSetPassword and writes an MD5 hex digest of the chosen password to UIStates,
 * while unticking clears it and detail.UiPwd. Clicking the restore box sends command 113 with
 * enable 1 or 0.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DALNETOR.AdvancedForms;
using System.Security.Cryptography;

namespace DALNETOR.UserControlAdvanced
{
    /// <summary>
    /// 密码保护 面板
    /// </summary>
    public partial class OptionPwdUIControl : UserControl
    {
        public OptionPwdUIControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Used when the panel must read and fill a PorjDetail; the load step reads
        /// detail.Backtype, so the control expects this overload.
        /// </summary>
        public OptionPwdUIControl(PorjDetail detail)
        {
            InitializeComponent();
            this.detail = detail;
        }

        private void OptionPwdUIControl_Load(object sender, EventArgs e)
        {
            Load_Control_Source();

        }
        private void Load_Control_Source()
        {
            // Reads the stored hash into LoadMain.ProductRegUIPwd, up to 100 characters, with an
            // empty default when the key is absent.
            Program.GetPrivateProfileString("Start", "UIStates", "", LoadMain.ProductRegUIPwd, 100, Program.m_DMexePath + @"Config\Config.ini");
            if (LoadMain.ProductRegUIPwd.ToString() != "")
            {
                chk_ui_Pwd.Checked = true;
            }
            else
            {
                chk_ui_Pwd.Checked = false;
            }

            // Command 112 reports the current restore state; the reply is XML whose dwErr element
            // is read below.
            string xml = LoadMain.efbComOcx.Dispatch(112u, @"<EFB><cmd>112</cmd><compList></compList><server></server></EFB>");//0启用
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            if (doc.DocumentElement.SelectSingleNode("dwErr").InnerText == "0")
            {
                chk_Restore.Checked = true;
            }
            else
            {
                chk_Restore.Checked = false;
            }

            chk_Restore.Text = ReadXmlSource.ReadNodeString(1, "Backup_Drive_SetProperty_EnablePassword");

            lbl_Automatic.Text = ReadXmlSource.ReadNodeString(1, "Backup_Option_setting1_Title");
            lbl_Security.Text = ReadXmlSource.ReadNodeString(1, "Backup_Option_setting2_Title");

            // Backtype "3" fills the placeholder of the restore caption with the
            // One_Click_Backup_Source text; any other value uses One_Click_Backup_Source_Drive.
            if (detail.Backtype == "3")
            {
                chk_Restore.Text = string.Format(ReadXmlSource.ReadNodeString(1, "Backup_Option_setting1"), ReadXmlSource.ReadNodeString(1, "One_Click_Backup_Source"));
            }
            else
            {
                chk_Restore.Text = string.Format(ReadXmlSource.ReadNodeString(1, "Backup_Option_setting1"), ReadXmlSource.ReadNodeString(1, "One_Click_Backup_Source_Drive"));
            }
            chk_ui_Pwd.Text = ReadXmlSource.ReadNodeString(1, "Backup_Option_setting2");

        }
        /// <summary>
        /// 未使用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_EnableProtect_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 未使用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SetPwd_Click(object sender, EventArgs e)
        {
            ArrayList attribute = new ArrayList();
            AdvancedSetPassword form = new AdvancedSetPassword(attribute);
            DialogResult resultValue = form.ShowDialog();
            if (resultValue == DialogResult.OK)
            {

                detail.DataPsw1 = attribute[0].ToString();

            }
        }

        /// <summary>
        /// Set only by the PorjDetail constructor; the handlers write the chosen password into it.
        /// </summary>
        private PorjDetail detail;
        #region 方法

        /// <summary>
        /// 下一步按钮，鼠标指针进入事件
        /// </summary>
        /// <param name="sender">按钮</param>
        /// <param name="e">事件参数</param>
        private void Btn_Next_MouseEnter(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            try
            {
                // The image is loaded from disk on every hover; a missing file is only logged and
                // the button keeps its current background.
                btn.BackgroundImage = Image.FromFile(Program.m_DMexePath + @"Image/imageMain/ButtonBG_Hover.png");
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + ex.Message);
            }
        }
        /// <summary>
        /// 下一步按钮，鼠标指针离开事件
        /// </summary>
        /// <param name="sender">按钮</param>
        /// <param name="e">事件参数</param>
        private void Btn_Next_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            try
            {
                btn.BackgroundImage = Image.FromFile(Program.m_DMexePath + @"Image/imageMain/ButtonBG_Normal.png");
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Fires when the user toggles the box, before Click, and also when the Click handler below
        /// unticks it after a cancelled dialog.
        /// </summary>
        private void chk_ui_Pwd_CheckedChanged(object sender, EventArgs e)
        {
            // Only the unticked state acts here; ticking is handled in the Click handler, so the
            // dialog opens on user action and not when the load step sets Checked.
            if (!chk_ui_Pwd.Checked)
            {
                Program.WritePrivateProfileString("Start", "UIStates", "", Program.m_DMexePath + @"Config\Config.ini");
                detail.UiPwd = "";
            }
        }

        private void chk_ui_Pwd_Click(object sender, EventArgs e)
        {
            // Checked already holds the new state here, so this runs only when the user has just
            // ticked the box.
            if (chk_ui_Pwd.Checked)
            {
                ArrayList attribute = new ArrayList();
                AdvancedSetPassword form = new AdvancedSetPassword(attribute, "");
                DialogResult resultValue = form.ShowDialog();
                if (resultValue == DialogResult.OK)
                {
                    // detail keeps the plain password while the file keeps only its hash.
                    detail.UiPwd = attribute[0].ToString();
                    MD5CryptoServiceProvider md5CSP = new MD5CryptoServiceProvider();
                    // The 16-byte hash becomes 47 characters such as 9E-10-... with dashes;
                    // removing them below leaves 32 uppercase hex characters.
                    string md5Str = BitConverter.ToString(md5CSP.ComputeHash(Encoding.Default.GetBytes(attribute[0].ToString())));
                    md5Str = md5Str.Replace("-", "");
                    Program.WritePrivateProfileString("Start", "UIStates", md5Str, Program.m_DMexePath + @"Config\Config.ini");
                }
                else
                {
                    // No password was set, so the box must not show the UI as protected.
                    chk_ui_Pwd.Checked = false;
                }
            }
        }

        /// <summary>
        /// Only Click is wired for this box, so setting Checked in the load step sends no command.
        /// </summary>
        private void chk_Restore_Click(object sender, EventArgs e)
        {
            if (chk_Restore.Checked)
            {
                // Command 113 with enable 1 turns restore at startup on, and enable 0 below turns
                // it off; the reply is not checked.
                LoadMain.efbComOcx.Dispatch(113u, @"<EFB><cmd>113</cmd><compList></compList><server></server><enable>1</enable></EFB>");
            }
            else
            {
                LoadMain.efbComOcx.Dispatch(113u, @"<EFB><cmd>113</cmd><compList></compList><server></server><enable>0</enable></EFB>");
                
            }
        }

    }
}
