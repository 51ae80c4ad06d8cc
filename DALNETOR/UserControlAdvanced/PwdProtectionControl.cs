/*
 * Lets the user turn password protection on or off for a PorjDetail and set its password. On load
 * it reads detail.DataPsw1 and fills the captions through ReadXmlSource. Unchecking the box clears
 * the stored password. The button opens AdvancedSetPassword, which fills a list whose first entry
 * is saved when the dialog returns OK. When Program.OneFalgType is "0", both inputs are locked and
 * clicking the group box opens MessageLinksFree instead. The hover handlers swap the button's
 * background image with files under Program.m_DMexePath.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DALNETOR.AdvancedForms;
using DALNETOR.MessageForms;

namespace DALNETOR.UserControlAdvanced
{
    /// <summary>
    /// 密码保护
    /// </summary>
    public partial class PwdProtectionControl : UserControl
    {
        /// <summary>
        /// Shared password holder: load reads it, and the checkbox and button handlers write to it.
        /// </summary>
        private PorjDetail detail;

        public PwdProtectionControl()
        {
            InitializeComponent();
            
        }
        public PwdProtectionControl(PorjDetail detail)
        {
            InitializeComponent();
            this.detail = detail;
           
        }

        private void PwdProtectionControl_Load(object sender, EventArgs e)
        {
            Load_Control_Source();
        }

        //加载控件资源
        private void Load_Control_Source()
        {
            if (detail.DataPsw1 != "")
            {
                // Setting Checked to true raises CheckedChanged, which enables the set button.
                chk_EnableProtect.Checked = true;
            }
            else
            {
                chk_EnableProtect.Checked = false;
                // The box starts unchecked, so CheckedChanged does not run to disable the button.
                btn_SetPwd.Enabled = false;
            }
            Advanced_PWD_Protect.Text = ReadXmlSource.ReadNodeString(1, "Backup_Drive_SetProperty_PasswordProtection");
            chk_EnableProtect.Text = ReadXmlSource.ReadNodeString(1, "Backup_Drive_SetProperty_EnablePassword");
            btn_SetPwd.Text = ReadXmlSource.ReadNodeString(1, "Button_SetPassword");
            // This check runs after the checkbox setup, so a "0" flag overrides any enabled state
            // set above.
            if (Program.OneFalgType== "0")
            {
                chk_EnableProtect.Enabled = false;
                btn_SetPwd.Enabled = false;
                Advanced_PWD_Protect.Click += new EventHandler(Advanced_PWD_Protect_Click);
            }
        }

        private void Advanced_PWD_Protect_Click(object sender, EventArgs e)
        {
            DALNETOR.MessageForms.MessageLinksFree mlf = new MessageLinksFree();
            mlf.ShowDialog();
        }
        //enablepwd lost content
        private void chk_EnableProtect_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_EnableProtect.Checked)
            {
                btn_SetPwd.Enabled = true;
            }
            else
            {
                btn_SetPwd.Enabled = false;
                // Clearing here means rechecking the box does not restore the old password; a new
                // one must be set through the button.
                detail.DataPsw1 = "";
            }
        }
        //Add password
        private void btn_SetPwd_Click(object sender, EventArgs e)
        {
            ArrayList set = new ArrayList();
            // The dialog fills this list; only element 0 is read, and only after an OK result.
            AdvancedSetPassword setPwd = new AdvancedSetPassword(set);
            DialogResult result = setPwd.ShowDialog();
            if (result == DialogResult.OK)
            {
                detail.DataPsw1 = set[0].ToString();
            }
        }
        //mouse move button which is changed background image
        private void Btn_Next_MouseEnter(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            try
            {
                // The old image is disposed only after the new one loads; if FromFile throws, the
                // old image stays on the button and the error is logged.
                Image old = btn.BackgroundImage;
                btn.BackgroundImage = Image.FromFile(Program.m_DMexePath + "Image/imageMain/ButtonBG_Hover.png");
                if (old != null) old.Dispose();
            }
            catch (Exception imageError)
            {
                //log
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + imageError.Message);
            }
           
        } 
        private void Btn_Next_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            try
            {
                Image old = btn.BackgroundImage;
                btn.BackgroundImage = Image.FromFile(Program.m_DMexePath + "Image/imageMain/ButtonBG_Normal.png");
                if (old != null) old.Dispose();
            }
            catch (Exception imageError)
            {
                //log
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + imageError.Message);
            }           
        }
    }
}
