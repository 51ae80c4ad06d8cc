/*
 * Loads either the pre-backup or the post-backup command fields of the caller's job detail into
 * the form. Only on OK does it write the edited values back into that same object, so Cancel
 * leaves the detail unchanged. Any value of which other than 0 selects the post-backup fields.
 */
using System;
using System.Windows.Forms;

namespace DALNETOR.MessageForms
{
    /// <summary>
    /// Edits the command run before (which 0) or after (which 1) a backup: the program, its
    /// working directory, its arguments and whether the backup waits for it ("1"). OK writes them
    /// into detail. The product type its caller passes changes nothing here.
    /// </summary>
    public class CommandProPost : Form
    {
        private PorjDetail detail;
        private int which;
        private Label lbl_Command;
        private Label lbl_WorkDirectory;
        private Label lbl_Argument;
        private TextBox txt_Command;
        private TextBox txt_WorkDirectory;
        private TextBox txt_Argument;
        private CheckBox chk_Wait;
        private Button btn_OK;
        private Button btn_Cancel;

        /// <summary>
        /// productType is accepted but not stored; only detail and which shape the form.
        /// </summary>
        public CommandProPost(PorjDetail detail, int which, int productType)
        {
            InitializeComponent();
            this.detail = detail;
            this.which = which;
        }

        private void CommandProPost_Load(object sender, EventArgs e)
        {
            this.Text = ReadXmlSource.ReadNodeString(0, which == 0 ? "Create_Script_Settings_CommandBefore" : "Create_Script_Settings_CommandAfter");
            lbl_Command.Text = ReadXmlSource.ReadNodeString(1, "CommandProPost_Command");
            lbl_WorkDirectory.Text = ReadXmlSource.ReadNodeString(1, "CommandProPost_WorkDirectory");
            lbl_Argument.Text = ReadXmlSource.ReadNodeString(1, "CommandProPost_Argument");
            chk_Wait.Text = ReadXmlSource.ReadNodeString(1, "CommandProPost_Wait");
            btn_OK.Text = ReadXmlSource.ReadNodeString(1, "Button_OK");
            btn_Cancel.Text = ReadXmlSource.ReadNodeString(1, "Button_Cancel");
            // which is tested again in btn_OK_Click, so both methods must keep the same test to
            // read and write the same fields.
            if (which == 0)
            {
                txt_Command.Text = detail.PreBKCommand1;
                txt_WorkDirectory.Text = detail.PreBKWorkDirectory1;
                txt_Argument.Text = detail.PreBKWorkArgument1;
                // Only the exact string "1" checks the box; any other stored value, including null
                // or "0", shows it unchecked.
                chk_Wait.Checked = detail.PreBKExeSetting1 == "1";
            }
            else
            {
                txt_Command.Text = detail.PostBKCommand1;
                txt_WorkDirectory.Text = detail.PostBKWorkDirectory1;
                txt_Argument.Text = detail.PostBKWorkArgument1;
                chk_Wait.Checked = detail.PostBKExeSetting1 == "1";
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The box is saved back as "1" or "0", so any other stored value is replaced by one of
            // these on OK.
            string wait = chk_Wait.Checked ? "1" : "0";
            if (which == 0)
            {
                // Text is trimmed before saving, so spaces typed around a program path, directory
                // or argument are dropped.
                detail.PreBKCommand1 = txt_Command.Text.Trim();
                detail.PreBKWorkDirectory1 = txt_WorkDirectory.Text.Trim();
                detail.PreBKWorkArgument1 = txt_Argument.Text.Trim();
                detail.PreBKExeSetting1 = wait;
            }
            else
            {
                detail.PostBKCommand1 = txt_Command.Text.Trim();
                detail.PostBKWorkDirectory1 = txt_WorkDirectory.Text.Trim();
                detail.PostBKWorkArgument1 = txt_Argument.Text.Trim();
                detail.PostBKExeSetting1 = wait;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lbl_Command = new System.Windows.Forms.Label();
            this.lbl_WorkDirectory = new System.Windows.Forms.Label();
            this.lbl_Argument = new System.Windows.Forms.Label();
            this.txt_Command = new System.Windows.Forms.TextBox();
            this.txt_WorkDirectory = new System.Windows.Forms.TextBox();
            this.txt_Argument = new System.Windows.Forms.TextBox();
            this.chk_Wait = new System.Windows.Forms.CheckBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Command
            // 
            this.lbl_Command.Location = new System.Drawing.Point(20, 20);
            this.lbl_Command.Name = "lbl_Command";
            this.lbl_Command.Size = new System.Drawing.Size(120, 18);
            this.lbl_Command.TabIndex = 0;
            // 
            // txt_Command
            // 
            this.txt_Command.Location = new System.Drawing.Point(145, 18);
            this.txt_Command.Name = "txt_Command";
            this.txt_Command.Size = new System.Drawing.Size(295, 20);
            this.txt_Command.TabIndex = 1;
            // 
            // lbl_WorkDirectory
            // 
            this.lbl_WorkDirectory.Location = new System.Drawing.Point(20, 50);
            this.lbl_WorkDirectory.Name = "lbl_WorkDirectory";
            this.lbl_WorkDirectory.Size = new System.Drawing.Size(120, 18);
            this.lbl_WorkDirectory.TabIndex = 2;
            // 
            // txt_WorkDirectory
            // 
            this.txt_WorkDirectory.Location = new System.Drawing.Point(145, 48);
            this.txt_WorkDirectory.Name = "txt_WorkDirectory";
            this.txt_WorkDirectory.Size = new System.Drawing.Size(295, 20);
            this.txt_WorkDirectory.TabIndex = 3;
            // 
            // lbl_Argument
            // 
            this.lbl_Argument.Location = new System.Drawing.Point(20, 80);
            this.lbl_Argument.Name = "lbl_Argument";
            this.lbl_Argument.Size = new System.Drawing.Size(120, 18);
            this.lbl_Argument.TabIndex = 4;
            // 
            // txt_Argument
            // 
            this.txt_Argument.Location = new System.Drawing.Point(145, 78);
            this.txt_Argument.Name = "txt_Argument";
            this.txt_Argument.Size = new System.Drawing.Size(295, 20);
            this.txt_Argument.TabIndex = 5;
            // 
            // chk_Wait
            // 
            this.chk_Wait.AutoSize = true;
            this.chk_Wait.Location = new System.Drawing.Point(145, 108);
            this.chk_Wait.Name = "chk_Wait";
            this.chk_Wait.TabIndex = 6;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(264, 140);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(85, 25);
            this.btn_OK.TabIndex = 7;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(355, 140);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(85, 25);
            this.btn_Cancel.TabIndex = 8;
            // 
            // CommandProPost
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(460, 180);
            this.Controls.Add(this.lbl_Command);
            this.Controls.Add(this.txt_Command);
            this.Controls.Add(this.lbl_WorkDirectory);
            this.Controls.Add(this.txt_WorkDirectory);
            this.Controls.Add(this.lbl_Argument);
            this.Controls.Add(this.txt_Argument);
            this.Controls.Add(this.chk_Wait);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommandProPost";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.CommandProPost_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
