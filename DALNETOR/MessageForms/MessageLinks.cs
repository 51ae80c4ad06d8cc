/*
 * Shows a localized note and a clickable link, both read from resource strings. Clicking the link
 * opens its own text as the address. OK and Cancel close the dialog through the buttons' preset
 * DialogResult values, which the caller reads.
 */
using System;
using System.Windows.Forms;

namespace DALNETOR.MessageForms
{
    /// <summary>
    /// Shown when the recovery environment could not be built: the link to the bootable ISO file
    /// instead. OK goes on, Cancel does not.
    /// </summary>
    public class MessageLinks : Form
    {
        private Label lbl_Description;
        private LinkLabel lbl_LinkURL;
        private Button btn_OK;
        private Button btn_Cancel;

        public MessageLinks()
        {
            InitializeComponent();
        }

        private void MessageLinks_Load(object sender, EventArgs e)
        {
            this.Text = Main.porjTitle;
            lbl_Description.Text = ReadXmlSource.ReadNodeString(1, "MessageLinks_Note");
            lbl_LinkURL.Text = ReadXmlSource.ReadNodeString(5, "TBRLink_DownLoad_32bit_Bootiso");
            btn_OK.Text = ReadXmlSource.ReadNodeString(1, "Button_OK");
            btn_Cancel.Text = ReadXmlSource.ReadNodeString(1, "Button_Cancel");
        }

        private void lbl_LinkURL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The label's displayed text doubles as the address; if it fails to open, the
                // error is only logged and the dialog stays open.
                System.Diagnostics.Process.Start(lbl_LinkURL.Text);
            }
            catch (Exception er)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Open the net address:" + er.Message);
            }
        }

        private void InitializeComponent()
        {
            this.lbl_Description = new System.Windows.Forms.Label();
            this.lbl_LinkURL = new System.Windows.Forms.LinkLabel();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Description
            // 
            this.lbl_Description.Location = new System.Drawing.Point(20, 16);
            this.lbl_Description.Name = "lbl_Description";
            this.lbl_Description.Size = new System.Drawing.Size(420, 45);
            this.lbl_Description.TabIndex = 0;
            // 
            // lbl_LinkURL
            // 
            this.lbl_LinkURL.AutoSize = true;
            this.lbl_LinkURL.Location = new System.Drawing.Point(20, 66);
            this.lbl_LinkURL.Name = "lbl_LinkURL";
            this.lbl_LinkURL.TabIndex = 1;
            this.lbl_LinkURL.TabStop = true;
            this.lbl_LinkURL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_LinkURL_LinkClicked);
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(264, 96);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(85, 25);
            this.btn_OK.TabIndex = 2;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(355, 96);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(85, 25);
            this.btn_Cancel.TabIndex = 3;
            // 
            // MessageLinks
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 136);
            this.Controls.Add(this.lbl_Description);
            this.Controls.Add(this.lbl_LinkURL);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageLinks";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.MessageLinks_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
