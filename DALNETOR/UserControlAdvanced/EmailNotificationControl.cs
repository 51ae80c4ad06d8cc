/*
 * Edits the email notification settings held in a PorjDetail. On Load it fills the captions and
 * the two-item connection list from ReadXmlSource, then copies the detail's string flags and text
 * into the controls. The click handlers keep the "send on operation" box in step with the success
 * and failure boxes, showing checked, indeterminate or unchecked. The edit button writes the
 * controls back into detail, saves it through CreatePorjceXML behind a wait dialog, and rolls back
 * from a clone on error. The test button sends one mail through SmtpClient built from the current
 * control values and never touches detail.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using DALNETOR.MessageForms;

namespace DALNETOR.UserControlAdvanced
{
    public partial class EmailNotificationControl : UserControl
    {
        /// <summary>
        /// Must be set by setJobEmail before Load, because SetInitial reads its fields;
        /// button1_Click writes the edited values back into it.
        /// </summary>
        PorjDetail detail;
        /// <summary>
        /// 1 shows btn_Edit so the page can save; any other value hides it and leaves the page
        /// display and test only.
        /// </summary>
        int Falg;
        /// <summary>
        /// Snapshot taken by Clone at the start of each save; CopyFrom restores it when the save
        /// reports an error.
        /// </summary>
        private PorjDetail oldDetail = new PorjDetail();

        /// <summary>
        /// Leaves detail and Falg unset, so setJobEmail has to be called before the control is
        /// shown.
        /// </summary>
        public EmailNotificationControl()
        {
            InitializeComponent();
        }

        public EmailNotificationControl(PorjDetail detail, int Falg)
        {
            InitializeComponent();
            this.setJobEmail(detail, Falg);
        }

        /// <summary>
        /// Only stores the values; the controls are filled later by SetInitial on Load, so calling
        /// this after Load does not refresh them.
        /// </summary>
        public void setJobEmail(PorjDetail detail, int Falg)
        {
            this.detail = detail;
            this.Falg = Falg;
        }

        /// <summary>
        /// Captions and combo items must come first: SetInitial sets cbo_ConnType.SelectedIndex to
        /// 0 or 1, which throws ArgumentOutOfRangeException while the list is still empty.
        /// </summary>
        private void EmailNotificationControl_Load(object sender, EventArgs e)
        {
            Load_Control_Source();
            SetInitial();
        }

        private void Load_Control_Source()
        {
            // Item order is the encoding: index 0 means UseSSL1 "0" and index 1 means SSL on.
            // SetInitial, button1_Click and btn_SendEmail_Click all depend on it.
            cbo_ConnType.Items.AddRange(new object[] {
                                   ReadXmlSource.ReadNodeString(1,"Backup_Drive_SetProperty_NoCompression"),
                                   ReadXmlSource.ReadNodeString(1,"Send_Jobs_Email_SSL_Option2")
                                   });
            Advanced_Email.Text = ReadXmlSource.ReadNodeString(1, "Send_Jobs_Email_Title");
            lbl_EmailNotice.Text = ReadXmlSource.ReadNodeString(1, "Send_Jobs_Email_Note");
            lbl_EmailAddress.Text = ReadXmlSource.ReadNodeString(1, "Send_Jobs_Email_Email_Address");
            lbl_ServerSetting.Text = ReadXmlSource.ReadNodeString(1, "Send_Jobs_Email_Email_Server");
            lbl_SMTP.Text = ReadXmlSource.ReadNodeString(1, "Send_Jobs_Email_Email_SMTP");
            lbl_Email_Port.Text = ReadXmlSource.ReadNodeString(1, "Send_Jobs_Email_Email_Port");
            lbl_Form.Text = ReadXmlSource.ReadNodeString(1, "Send_Jobs_Email_Email_from");
            lbl_Conn_Type.Text = ReadXmlSource.ReadNodeString(1, "EmailNotification_EncryptedType_Context");
            chb_SMTP_Setting.Text = ReadXmlSource.ReadNodeString(1, "Send_Jobs_Email_SMTPAuth");
            lbl_smtp_UserName.Text = ReadXmlSource.ReadNodeString(1, "Send_Jobs_Email_Email_UserName");
            lbl_smtp_Password.Text = ReadXmlSource.ReadNodeString(1, "Send_Jobs_Email_Email_Password");
            btn_SendEmail.Text = ReadXmlSource.ReadNodeString(1, "Send_Jobs_Email_Email_Test");
            btn_Edit.Text = ReadXmlSource.ReadNodeString(1, "ShceduleProcess_UserNamePasswordSet");
            chb_SendOperation.Text = ReadXmlSource.ReadNodeString(1, "Send_Jobs_Email_Type_Back_All");
            chb_OperationSuccess.Text = ReadXmlSource.ReadNodeString(1, "Send_Jobs_Email_Type_Back_Success");
            chb_OperationFail.Text = ReadXmlSource.ReadNodeString(1, "Send_Jobs_Email_Type_Back_Failure");
            lbl_EmailAccont.Text = ReadXmlSource.ReadNodeString(1, "EmailNotification_EmailAccount_Context");
            lbl_TestEmail.Text = ReadXmlSource.ReadNodeString(1, "EmailNotification_TestEmail_Context");
            lbl_AuthenticationSettings.Text = ReadXmlSource.ReadNodeString(1, "EmailNotification_AuthenticationSettings_Context");
        }

        private void SetInitial()
        {
            if (this.Falg == 1)
            {
                this.btn_Edit.Visible = true;
            }
            else
            {
                this.btn_Edit.Visible = false;
            }
            txt_EmailAddress.Text = detail.EmailReceiver1;
            txt_Form.Text = detail.EmailSender1;
            txt_SMTP.Text = detail.EmailServe1;
            txt_Email_Port.Text = detail.EmailPort1;
            txt_smtp_Password.Text = detail.EmailPassword1;
            txt_smtp_UserName.Text = detail.EmailUserName1;
            // Flags are strings, and any value other than "0", including null or empty, checks the
            // box. For example, "1" gives true and "0" gives false.
            chb_OperationSuccess.Checked = detail.SendBkSucc1 != "0" ? true : false;
            chb_OperationFail.Checked = detail.SendBkFailed1 != "0" ? true : false;
            // Same rule as the flags above: anything but "0" selects item 1, so SSL is on.
            cbo_ConnType.SelectedIndex = detail.UseSSL1 != "0" ? 1 : 0;
            // Unlike the flags above, authentication is on only for exactly "1", and the
            // credential boxes are enabled only then.
            if (detail.Auth1 == "1")
            {
                chb_SMTP_Setting.Checked = true;
                txt_smtp_UserName.Enabled = true;
                txt_smtp_Password.Enabled = true;
            }
            else
            {
                chb_SMTP_Setting.Checked = false;
                txt_smtp_UserName.Enabled = false;
                txt_smtp_Password.Enabled = false;
            }
            // Derives the parent box from the stored flags. Both "1" gives Checked, exactly one
            // "1" gives Indeterminate, and anything else gives unchecked. This test uses == "1",
            // while the child boxes use != "0", so a value such as "2" checks its child box but
            // does not count here.
            if (detail.SendBkSucc1 == "1" && detail.SendBkFailed1 == "1")
            {
                chb_SendOperation.Checked = true;
                chb_SendOperation.CheckState = CheckState.Checked;
            }
            else if (detail.SendBkSucc1 == "1" || detail.SendBkFailed1 == "1")
            {
                // Indeterminate can only be set through CheckState. In that state Checked still
                // reads true, so a later click on the box turns it off.
                chb_SendOperation.CheckState = CheckState.Indeterminate;
            }
            else
            {
                chb_SendOperation.Checked = false;
            }
        }

        /// <summary>
        /// Click is raised after the box has toggled itself, so Checked already holds the new
        /// state.
        /// </summary>
        private void chb_SMTP_Setting_Click(object sender, EventArgs e)
        {
            if (this.chb_SMTP_Setting.Checked)
            {
                txt_smtp_UserName.Enabled = true;
                txt_smtp_Password.Enabled = true;
                this.txt_smtp_UserName.Focus();
            }
            else
            {
                txt_smtp_UserName.Enabled = false;
                txt_smtp_Password.Enabled = false;
            }
        }

        /// <summary>
        /// Pushes the parent state onto both children. Clicking it while Indeterminate (Checked
        /// true) unchecks it, which clears both children.
        /// </summary>
        private void chb_SendOperation_Click(object sender, EventArgs e)
        {
            if (this.chb_SendOperation.Checked)
            {
                this.chb_OperationFail.Checked = true;
                this.chb_OperationSuccess.Checked = true;
            }
            else
            {
                chb_OperationSuccess.Checked = false;
                chb_OperationFail.Checked = false;
            }
        }

        /// <summary>
        /// Uses the same three-way rule as SetInitial and chb_OperationFail_Click; keep all three
        /// in step when changing it.
        /// </summary>
        private void chb_OperationSuccess_Click(object sender, EventArgs e)
        {
            if (chb_OperationSuccess.Checked && chb_OperationFail.Checked)
            {
                chb_SendOperation.Checked = true;
                chb_SendOperation.CheckState = CheckState.Checked;
            }
            else if (chb_OperationSuccess.Checked || chb_OperationFail.Checked)
            {
                chb_SendOperation.CheckState = CheckState.Indeterminate;
            }
            else
            {
                chb_SendOperation.Checked = false;
            }
        }

        private void chb_OperationFail_Click(object sender, EventArgs e)
        {
            if (chb_OperationSuccess.Checked && chb_OperationFail.Checked)
            {
                chb_SendOperation.Checked = true;
                chb_SendOperation.CheckState = CheckState.Checked;
            }
            else if (chb_OperationSuccess.Checked || chb_OperationFail.Checked)
            {
                chb_SendOperation.CheckState = CheckState.Indeterminate;
            }
            else
            {
                chb_SendOperation.Checked = false;
            }
        }

        /// <summary>
        /// Saves the page. The detail is mutated first, then submitted, and restored from oldDetail
        /// if the result has an error. The parent send box is not stored, because it is derived
        /// from the two child flags.
        /// </summary>
        public void button1_Click(object sender, EventArgs e)
        {
            // The snapshot must come before any field is overwritten, or the rollback below would
            // restore the edited values.
            this.oldDetail = this.detail.Clone();
            this.detail.EmailReceiver1 = this.txt_EmailAddress.Text;
            this.detail.EmailSender1 = this.txt_Form.Text;
            this.detail.EmailServe1 = this.txt_SMTP.Text;
            this.detail.EmailPort1 = this.txt_Email_Port.Text;
            if (cbo_ConnType.SelectedIndex == 1)
            {
                detail.UseSSL1 = "1";
            }
            else
            {
                detail.UseSSL1 = "0";
            }
            // With authentication off, the stored user name and password are cleared to empty
            // strings, so the typed values are lost on save.
            if (this.chb_SMTP_Setting.Checked)
            {
                this.detail.Auth1 = "1";
                this.detail.EmailUserName1 = this.txt_smtp_UserName.Text;
                this.detail.EmailPassword1 = this.txt_smtp_Password.Text;
            }
            else
            {
                detail.Auth1 = "0";
                this.detail.EmailUserName1 = "";
                this.detail.EmailPassword1 = "";
            }
            if (this.chb_OperationFail.Checked)
            {
                detail.SendBkFailed1 = "1";
            }
            else
            {
                detail.SendBkFailed1 = "0";
            }
            if (this.chb_OperationSuccess.Checked)
            {
                detail.SendBkSucc1 = "1";
            }
            else
            {
                detail.SendBkSucc1 = "0";
            }

            // EditPorjXml runs when the argument is built, before the dialog exists. Its result is
            // read back from StringXml after ShowDialog returns.
            MessageLoadFormWait mLoading = new MessageLoadFormWait(new CreatePorjceXML().EditPorjXml(detail));
            mLoading.ShowDialog();
            mLoading.Dispose();
            string error = ErrorInfoRes.ErrorrInfoCode(mLoading.StringXml);
            // An empty error string means success. Otherwise detail reverts to its pre-click
            // values, but the controls keep the edited text.
            if (error == "")
            {
                MessageBox.Show(ReadXmlSource.ReadNodeString(1, "Set_Jobs_Email_Information_Success"), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                detail.CopyFrom(oldDetail);
                MessageBox.Show(error, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txt_Email_Port_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets only digits and backspace through; with the designer's MaxLength of 5, the
            // field holds at most 99999.
            if (e.KeyChar != '\b' && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Sends a test email to the SMTP server named on this page, with its port, SSL and login.
        /// </summary>
        private void btn_SendEmail_Click(object sender, EventArgs e)
        {
            try
            {
                // Built from the controls, not from detail, so unsaved edits can be tested. An
                // empty port makes int.Parse throw, and 65536 to 99999 make the constructor throw.
                // Both land in the catch and are shown to the user.
                using (SmtpClient client = new SmtpClient(txt_SMTP.Text, int.Parse(txt_Email_Port.Text)))
                {
                    // Index 1 of cbo_ConnType is the SSL item, as set up in Load_Control_Source.
                    client.EnableSsl = cbo_ConnType.SelectedIndex == 1;
                    // Without authentication, no credentials are set on the client.
                    if (chb_SMTP_Setting.Checked)
                    {
                        client.Credentials = new NetworkCredential(txt_smtp_UserName.Text, txt_smtp_Password.Text);
                    }
                    client.Send(txt_Form.Text, txt_EmailAddress.Text, ReadXmlSource.ReadNodeString(1, "Send_Jobs_Email_Test_Subject"), ReadXmlSource.ReadNodeString(1, "Send_Jobs_Email_Test_Body"));
                }
                MessageBox.Show(ReadXmlSource.ReadNodeString(1, "Send_Jobs_Email_Test_Success"), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Btn_Next_MouseEnter(object sender, EventArgs e)
        {
            // Shared by btn_Edit and btn_SendEmail, so the image swap applies to whichever button
            // raised the event.
            Button btn = sender as Button;
            try
            {
                // The old image is disposed only after the new one is assigned, so the button
                // never holds a disposed image. If FromFile throws, the old image stays in place
                // and is kept.
                Image old = btn.BackgroundImage;
                btn.BackgroundImage = Image.FromFile(Program.m_DMexePath + @"Image/imageMain/ButtonBG_Hover.png");
                if (old != null) old.Dispose();
            }
            catch (Exception err)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + err.Message);
            }
        }

        private void Btn_Next_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            try
            {
                Image old = btn.BackgroundImage;
                btn.BackgroundImage = Image.FromFile(Program.m_DMexePath + @"Image/imageMain/ButtonBG_Normal.png");
                if (old != null) old.Dispose();
            }
            catch (Exception err)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + err.Message);
            }
        }

        /// <summary>
        /// Also fires when SetInitial sets SelectedIndex during Load, so focus moves to
        /// chb_SMTP_Setting then as well.
        /// </summary>
        private void cbo_ConnType_SelectedIndexChanged(object sender, EventArgs e)
        {
            chb_SMTP_Setting.Focus();
        }
    }
}
