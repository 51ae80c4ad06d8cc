/*
 * Shows the share name from the first list entry and asks for its credentials. OK appends the user
 * name and then the password, both untrimmed, to the caller's list. Cancel closes through the
 * button's preset result with nothing added.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace DALNETOR.MessageForms
{
    /// <summary>
    /// Asks for the user name and password of the network share in info[0]; on OK they are
    /// appended to the list (info[1], info[2]).
    /// </summary>
    public class CheckPassWord : Form
    {
        private ArrayList info;
        private Label lbl_Share;
        private Label lbl_UserName;
        private Label lbl_Password;
        private TextBox txt_UserName;
        private TextBox txt_Password;
        private Button btn_OK;
        private Button btn_Cancel;

        public CheckPassWord(ArrayList info)
        {
            InitializeComponent();
            this.info = info;
        }

        private void CheckPassWord_Load(object sender, EventArgs e)
        {
            this.Text = Main.porjTitle;
            // The list must already hold at least one entry, or this indexing throws.
            lbl_Share.Text = info[0].ToString();
            lbl_UserName.Text = ReadXmlSource.ReadNodeString(1, "SetFTP_Username");
            lbl_Password.Text = ReadXmlSource.ReadNodeString(1, "SetFTP_Password");
            btn_OK.Text = ReadXmlSource.ReadNodeString(1, "Button_OK");
            btn_Cancel.Text = ReadXmlSource.ReadNodeString(1, "Button_Cancel");
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The new entries land at info[1] and info[2] only when the list held just the share
            // name on entry.
            info.Add(txt_UserName.Text);
            info.Add(txt_Password.Text);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lbl_Share = new System.Windows.Forms.Label();
            this.lbl_UserName = new System.Windows.Forms.Label();
            this.lbl_Password = new System.Windows.Forms.Label();
            this.txt_UserName = new System.Windows.Forms.TextBox();
            this.txt_Password = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Share
            // 
            this.lbl_Share.AutoEllipsis = true;
            this.lbl_Share.Location = new System.Drawing.Point(20, 16);
            this.lbl_Share.Name = "lbl_Share";
            this.lbl_Share.Size = new System.Drawing.Size(320, 18);
            this.lbl_Share.TabIndex = 0;
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.Location = new System.Drawing.Point(20, 46);
            this.lbl_UserName.Name = "lbl_UserName";
            this.lbl_UserName.Size = new System.Drawing.Size(100, 18);
            this.lbl_UserName.TabIndex = 1;
            // 
            // txt_UserName
            // 
            this.txt_UserName.Location = new System.Drawing.Point(125, 44);
            this.txt_UserName.Name = "txt_UserName";
            this.txt_UserName.Size = new System.Drawing.Size(215, 20);
            this.txt_UserName.TabIndex = 2;
            // 
            // lbl_Password
            // 
            this.lbl_Password.Location = new System.Drawing.Point(20, 76);
            this.lbl_Password.Name = "lbl_Password";
            this.lbl_Password.Size = new System.Drawing.Size(100, 18);
            this.lbl_Password.TabIndex = 3;
            // 
            // txt_Password
            // 
            this.txt_Password.Location = new System.Drawing.Point(125, 74);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.PasswordChar = '*';
            this.txt_Password.Size = new System.Drawing.Size(215, 20);
            this.txt_Password.TabIndex = 4;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(164, 110);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(85, 25);
            this.btn_OK.TabIndex = 5;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(255, 110);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(85, 25);
            this.btn_Cancel.TabIndex = 6;
            // 
            // CheckPassWord
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(360, 150);
            this.Controls.Add(this.lbl_Share);
            this.Controls.Add(this.lbl_UserName);
            this.Controls.Add(this.txt_UserName);
            this.Controls.Add(this.lbl_Password);
            this.Controls.Add(this.txt_Password);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckPassWord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.CheckPassWord_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
