/*
 * Shows and edits one job's FTP upload settings: server address, port, credentials, retry count
 * and delay, and passive or active mode. Load fills captions from language resources, copies the
 * fields of detail into the controls, and uses Falg to show one of two buttons. Edit checks the
 * input, writes the controls back into detail, validates it through CreatePorjceXML.ValidateFTP
 * and a Dispatch call, then saves through a wait dialog; if either step returns an error, detail
 * is restored from a snapshot. Restore Default reloads the controls from detail.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Text.RegularExpressions;
using DALNETOR.MessageForms;
namespace DALNETOR.UserControlAdvanced
{
    /// <summary>
    /// Offsite
    /// </summary>
    public partial class OffsiteControl : UserControl
    {
        /// <summary>
        /// Job settings behind the controls, set only by the two-argument constructor;
        /// GetJobsDetail reads it and btn_Edit_Click writes into it in place.
        /// </summary>
        PorjDetail detail;
        /// <summary>
        /// When this is 1, Restore Default is hidden and Edit shown; any other value, including 0
        /// from the parameterless constructor, does the reverse. Both buttons sit at the same
        /// location, so one of them is visible.
        /// </summary>
        int Falg;
        public OffsiteControl()
        {
            InitializeComponent();
            Load_Control_Source();
            this.Font = System.Drawing.SystemFonts.DefaultFont;
        }
        /// <summary>
        /// Captions are not loaded here; OffsiteControl_Load loads them before the job details.
        /// </summary>
        public OffsiteControl(PorjDetail detail, int Falg)
        {
            InitializeComponent();
            this.detail = detail;
            this.Falg = Falg;
        }

        /// <summary>
        /// Load the language resources of the controls and the job details
        /// </summary>
        /// <param name="sender">object sender.</param>
        /// <param name="e">EventArgs e.</param>
        void OffsiteControl_Load(object sender, EventArgs e)
        {
            Load_Control_Source();
            GetJobsDetail();
            // Edit mode saves changes, while the other mode only offers reloading the stored
            // values.
            if (Falg == 1)
            {
                btn_RestoreDefault.Visible = false;
            }
            else
            {
                this.btn_Edit.Visible = false;
            }
        }

        /// <summary>
        /// GetJobsDetail
        /// </summary>
        private void GetJobsDetail()
        {
            txt_DefaultFTP.Text = detail.FtpServerAddr1;
            txt_Port.Text = detail.FtpServerPort1;

            txt_DefaultUsername.Text = detail.UploadUser1;
            txt_DefaultPassword.Text = detail.UploadPassword1;
            // int.Parse throws on non-numeric text, and Value throws outside Minimum and Maximum,
            // which keep their defaults of 0 and 100; "5" shows 5, while "150" would throw.
            nud_Retry.Value = int.Parse(detail.TimesOfRetry1);
            upd_Interval.Value = int.Parse(detail.RetryDelay1);
            // Anonymous mode is assumed when either value is empty: user "a" with password ""
            // checks the box and disables both fields. The text stays in the disabled fields.
            if (detail.UploadPassword1 == "" || detail.UploadUser1 == "")
            {
                chk_Anonmy.Checked = true;
            }
            else
            {
                chk_Anonmy.Checked = false;
            }
            // Only the exact string "1" selects passive; "0", any other value or null selects the
            // Port button. The two radio buttons share a container, so checking one clears the
            // other.
            if (detail.IsPASV1 == "1")
            {
                rdo_Pasv.Checked = true;
            }
            else
            {
                rdo_Port.Checked = true;
            }
        }

        /// <summary>
        /// Load the language resources of the controls
        /// </summary>
        private void Load_Control_Source()
        {
            // Every caption comes from ReadXmlSource, looked up by node name.
            lbl_OffsiteNotice.Text = ReadXmlSource.ReadNodeString(1, "SetFTP_function_desc");
            lbl_DefaultFTP.Text = ReadXmlSource.ReadNodeString(1, "SetFTP_Address_Desc");
            lbl_Port.Text = ReadXmlSource.ReadNodeString(1, "SetFTP_Port_Desc");
            lbl_DefaultUsername.Text = ReadXmlSource.ReadNodeString(1, "SetFTP_Username");
            lbl_DefaultPassword.Text = ReadXmlSource.ReadNodeString(1, "SetFTP_Password");
            lbl_Retry.Text = ReadXmlSource.ReadNodeString(1, "SetFTP_LinkCount");
            lbl_Interval.Text = ReadXmlSource.ReadNodeString(1, "SetFTP_StopTime");

            lbl_ConnType.Text = ReadXmlSource.ReadNodeString(1, "OffsiteCopyForm_DataConnectionType_Context");

            rdo_Pasv.Text = ReadXmlSource.ReadNodeString(1, "SetFTP_Belinked");
            rdo_Port.Text = ReadXmlSource.ReadNodeString(1, "SetFTP_Linkto");
            chk_Anonmy.Text = ReadXmlSource.ReadNodeString(1, "SetFTP_Anonymous");

            btn_RestoreDefault.Text = ReadXmlSource.ReadNodeString(1, "Button_RestoreDefaults");
            btn_Edit.Text = ReadXmlSource.ReadNodeString(1, "Button_Edit");

            lbl_FTPConnection.Text = ReadXmlSource.ReadNodeString(1, "OffsiteCopyForm_FtpConnection_Context");

            lbl_FailsOperation.Text = ReadXmlSource.ReadNodeString(1, "OffsiteCopyForm_FailsOperation_Context");

            // A missing image is only logged; the buttons keep working without a background image.
            try
            {
                btn_Edit.BackgroundImage = Image.FromFile(Program.m_DMexePath + @"Image/imageMain/ButtonBG_Normal.png");
                btn_RestoreDefault.BackgroundImage = Image.FromFile(Program.m_DMexePath + @"Image/imageMain/ButtonBG_Normal.png");
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + ex.Message);
            }
        }

        /// <summary>
        /// Judged based on the checkbox check status enables the user name and password field.
        /// </summary>
        /// <param name="sender">object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void chk_Anonmy_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling keeps the field text; btn_Edit_Click ignores it while the box is checked
            // and stores empty credentials instead.
            if (chk_Anonmy.Checked)
            {
                txt_DefaultPassword.Enabled = false;
                txt_DefaultUsername.Enabled = false;
            }
            else
            {
                txt_DefaultPassword.Enabled = true;
                txt_DefaultUsername.Enabled = true;
                txt_DefaultUsername.Focus();
            }
        }
        /// <summary>
        /// Restore FTP defaults
        /// </summary>
        /// <param name="sender">object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void btn_RestoreDefault_Click(object sender, EventArgs e)
        {
            // detail holds the last saved values, because btn_Edit_Click rolls it back after a
            // failed save, so this discards unsaved edits.
            GetJobsDetail();
            txt_DefaultFTP.Focus();
        }
        /// <summary>
        /// The modified FTP connection information is saved
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        PorjDetail oldDetail = new PorjDetail();
        private void btn_Edit_Click(object sender, EventArgs e)
        {
            // The address must match the pattern from Main.ValidFTP; the port is limited only by
            // txt_Port_KeyPress and MaxLength 5, so "99999" is accepted here.
            if (!Regex.IsMatch(txt_DefaultFTP.Text, Main.ValidFTP()))
            {
                MessageBox.Show(ReadXmlSource.ReadNodeString(1, "Regex_FTPAddressValid_Note"), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_DefaultFTP.Focus();
                return;
            }

            // The error paths below copy oldDetail back into detail, so oldDetail must be taken before any
            // field of detail is written.
            oldDetail = detail.Clone();
            if (!chk_Anonmy.Checked)
            {
                if (txt_DefaultUsername.Text == string.Empty)
                {
                    MessageBox.Show(ReadXmlSource.ReadNodeString(1, "OffsiteCopy_UsernameValid_ErrorNote"), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txt_DefaultUsername.Focus();
                    return;

                }
                else if (txt_DefaultPassword.Text == string.Empty)
                {
                    MessageBox.Show(ReadXmlSource.ReadNodeString(1, "OffsiteCopy_PasswordValid_ErrorNote"), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txt_DefaultPassword.Focus();
                    return;
                }

                detail.UploadUser1 = txt_DefaultUsername.Text;
                detail.UploadPassword1 = txt_DefaultPassword.Text;


            }
            else
            {
                // Empty strings make GetJobsDetail show anonymous mode again on the next load.
                detail.UploadUser1 = "";
                detail.UploadPassword1 = "";
            }
           
            detail.FtpServerAddr1 = txt_DefaultFTP.Text;
            detail.FtpServerPort1 = txt_Port.Text;
            // With no decimal places the values format as whole numbers, such as 3 becoming "3",
            // which int.Parse in GetJobsDetail can read back.
            detail.TimesOfRetry1 = nud_Retry.Value.ToString();
            detail.RetryDelay1 = upd_Interval.Value.ToString();

            if (rdo_Pasv.Checked)
            {
                // Stored as "1" or "0", the same form GetJobsDetail checks.
                detail.IsPASV1 = "1";
            }
            else
            {
                detail.IsPASV1 = "0";
            }

            CreatePorjceXML createPorjceXML = new CreatePorjceXML();
            // The ValidateFTP result is passed to Dispatch, and ErrorInfoRes turns its reply into
            // message text; an empty string means success, anything else is shown as the error.
            string returns = createPorjceXML.ValidateFTP(detail);

            returns = ErrorInfoRes.ErrorrInfoCode(LoadMain.efbComOcx.Dispatch(80u, returns));
            if (returns.Length > 0)
            {
                // Rolls back every field written above, so detail and Restore Default do not keep
                // the rejected values.
                detail.CopyFrom(oldDetail);
                MessageBox.Show(returns, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // EditPorjXml runs before the dialog is built; the dialog's result is read from
            // StringXml once it closes.
            MessageLoadFormWait dialog = new MessageLoadFormWait(createPorjceXML.EditPorjXml(detail));
            dialog.ShowDialog();
            dialog.Dispose();
            returns = ErrorInfoRes.ErrorrInfoCode(dialog.StringXml);
            if (returns.Length > 0)
            {
                // A failed save is rolled back the same way as a failed validation.
                detail.CopyFrom(oldDetail);
                MessageBox.Show(returns, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show(ReadXmlSource.ReadNodeString(1, "Function_FtpSet_QuSuccess"), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// Shared by both buttons, which are told apart through sender. The old image is disposed
        /// only after the new one is assigned, so the button never paints a disposed image and
        /// repeated hovering does not pile up loaded images.
        /// </summary>
        private void btn_Edit_MouseEnter(object sender, EventArgs e)
        {
            Button btn = sender as Button;

            try
            {
                Image old = btn.BackgroundImage;
                btn.BackgroundImage = Image.FromFile(Program.m_DMexePath + @"Image/imageMain/ButtonBG_Hover.png");
                if (old != null) old.Dispose();
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + ex.Message);
            }
        }

        /// <summary>
        /// Mirrors btn_Edit_MouseEnter, loading the normal image instead of the hover image.
        /// </summary>
        private void btn_Edit_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;

            try
            {
                Image old = btn.BackgroundImage;
                btn.BackgroundImage = Image.FromFile(Program.m_DMexePath + @"Image/imageMain/ButtonBG_Normal.png");
                if (old != null) old.Dispose();
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + ex.Message);
            }

        }

        /// <summary>
        /// Lets only digits and Backspace reach the box; typing "8a" leaves "8".
        /// </summary>
        private void txt_Port_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back || char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
    }
}
