/*
 * A modal dialog that takes a single password entry and returns it through the caller's ArrayList
 * when the result is OK. It has no confirmation box and does no check, so whatever was typed, even
 * an empty string, is handed back. The caption and labels are loaded from ReadXmlSource when the
 * form loads.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace DALNETOR.AdvancedForms
{
    /// <summary>
    /// Asks for the password that protects the program's window; on OK the text typed is list[0].
    /// </summary>
    public class AdvancedStatePassword : Form
    {
        /// <summary>
        /// Shared with the caller. The OK handler replaces its whole content.
        /// </summary>
        private ArrayList password;
        private string title;
        private Label lbl_Password;
        private TextBox txt_Password;
        private Button btn_OK;
        private Button btn_Cancel;

        /// <summary>
        /// title is the window's caption; "" gives the product name.
        /// </summary>
        public AdvancedStatePassword(ArrayList password, string title)
        {
            InitializeComponent();
            this.password = password;
            this.title = title;
        }

        private void AdvancedStatePassword_Load(object sender, EventArgs e)
        {
            this.Text = title != "" ? title : Main.porjTitle;
            lbl_Password.Text = ReadXmlSource.ReadNodeString(1, "StatePassword_Note");
            btn_OK.Text = ReadXmlSource.ReadNodeString(1, "Button_OK");
            btn_Cancel.Text = ReadXmlSource.ReadNodeString(1, "Button_Cancel");
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Clearing before adding puts the typed text at index 0, whatever the list held
            // before.
            password.Clear();
            password.Add(txt_Password.Text);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lbl_Password = new System.Windows.Forms.Label();
            this.txt_Password = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Password
            // 
            this.lbl_Password.Location = new System.Drawing.Point(20, 20);
            this.lbl_Password.Name = "lbl_Password";
            this.lbl_Password.Size = new System.Drawing.Size(300, 18);
            this.lbl_Password.TabIndex = 0;
            // 
            // txt_Password
            // 
            this.txt_Password.Location = new System.Drawing.Point(20, 44);
            this.txt_Password.MaxLength = 32;
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.PasswordChar = '*';
            this.txt_Password.Size = new System.Drawing.Size(300, 20);
            this.txt_Password.TabIndex = 1;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(144, 80);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(85, 25);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(235, 80);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(85, 25);
            this.btn_Cancel.TabIndex = 3;
            // 
            // AdvancedStatePassword
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(340, 120);
            this.Controls.Add(this.lbl_Password);
            this.Controls.Add(this.txt_Password);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedStatePassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.AdvancedStatePassword_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
