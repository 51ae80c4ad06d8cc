/*
 * A modal dialog that asks for a new password twice and hands it back through the caller's
 * ArrayList. The caller passes in the list, shows the form, and reads the single entry when the
 * result is DialogResult.OK. Cancel closes the form through the button's own DialogResult and
 * never touches the list. The caption and labels are read from ReadXmlSource on Load, so they
 * appear only once the form is shown.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace DALNETOR.AdvancedForms
{
    /// <summary>
    /// Sets a password: typed twice; on OK list[0] is the password.
    /// </summary>
    public class AdvancedSetPassword : Form
    {
        /// <summary>
        /// Shared with the caller. The OK handler clears it before adding, so anything the caller
        /// had in it is lost.
        /// </summary>
        private ArrayList list;
        private string title;
        private Label lbl_Password;
        private Label lbl_Confirm;
        private TextBox txt_Password;
        private TextBox txt_Confirm;
        private Button btn_OK;
        private Button btn_Cancel;

        public AdvancedSetPassword(ArrayList list)
            : this(list, "")
        {
        }

        /// <summary>
        /// title is the window's caption; "" gives the product name.
        /// </summary>
        public AdvancedSetPassword(ArrayList list, string title)
        {
            InitializeComponent();
            this.list = list;
            this.title = title;
        }

        private void AdvancedSetPassword_Load(object sender, EventArgs e)
        {
            // An empty title falls back to Main.porjTitle; any other title is used as the caption.
            this.Text = title != "" ? title : Main.porjTitle;
            lbl_Password.Text = ReadXmlSource.ReadNodeString(1, "SetPassword_Password");
            lbl_Confirm.Text = ReadXmlSource.ReadNodeString(1, "SetPassword_Confirm");
            btn_OK.Text = ReadXmlSource.ReadNodeString(1, "Button_OK");
            btn_Cancel.Text = ReadXmlSource.ReadNodeString(1, "Button_Cancel");
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Either an empty first box or a mismatch keeps the dialog open; for example "abc" and
            // "abd" fail while "abc" twice passes. The string comparison is ordinal and
            // case-sensitive.
            if (txt_Password.Text == "" || txt_Password.Text != txt_Confirm.Text)
            {
                CYMessageBox.Show(ReadXmlSource.ReadNodeString(1, "SetPassword_Invalid"), Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Warning);
                return;
            }
            // Clearing first leaves the new password as the list's only element, at index 0.
            list.Clear();
            list.Add(txt_Password.Text);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lbl_Password = new System.Windows.Forms.Label();
            this.lbl_Confirm = new System.Windows.Forms.Label();
            this.txt_Password = new System.Windows.Forms.TextBox();
            this.txt_Confirm = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Password
            // 
            this.lbl_Password.Location = new System.Drawing.Point(20, 22);
            this.lbl_Password.Name = "lbl_Password";
            this.lbl_Password.Size = new System.Drawing.Size(120, 18);
            this.lbl_Password.TabIndex = 0;
            // 
            // txt_Password
            // 
            this.txt_Password.Location = new System.Drawing.Point(145, 20);
            this.txt_Password.MaxLength = 32;
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.PasswordChar = '*';
            this.txt_Password.Size = new System.Drawing.Size(175, 20);
            this.txt_Password.TabIndex = 1;
            // 
            // lbl_Confirm
            // 
            this.lbl_Confirm.Location = new System.Drawing.Point(20, 52);
            this.lbl_Confirm.Name = "lbl_Confirm";
            this.lbl_Confirm.Size = new System.Drawing.Size(120, 18);
            this.lbl_Confirm.TabIndex = 2;
            // 
            // txt_Confirm
            // 
            this.txt_Confirm.Location = new System.Drawing.Point(145, 50);
            this.txt_Confirm.MaxLength = 32;
            this.txt_Confirm.Name = "txt_Confirm";
            this.txt_Confirm.PasswordChar = '*';
            this.txt_Confirm.Size = new System.Drawing.Size(175, 20);
            this.txt_Confirm.TabIndex = 3;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(144, 86);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(85, 25);
            this.btn_OK.TabIndex = 4;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(235, 86);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(85, 25);
            this.btn_Cancel.TabIndex = 5;
            // 
            // AdvancedSetPassword
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(340, 126);
            this.Controls.Add(this.lbl_Password);
            this.Controls.Add(this.txt_Password);
            this.Controls.Add(this.lbl_Confirm);
            this.Controls.Add(this.txt_Confirm);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedSetPassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.AdvancedSetPassword_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
