/*
 * Shows a fixed dialog whose texts come from the resource reader on Load, with a link label whose
 * address is built by formatting a resource string with the registered product language. Clicking
 * the link opens that address with the shell and logs any failure instead of throwing. OK closes
 * the dialog through its DialogResult.
 */
using System;
using System.Windows.Forms;

namespace DALNETOR.MessageForms
{
    /// <summary>
    /// The notice that a feature needs the full edition, with the link where it is bought.
    /// </summary>
    public class MessageLinksFree : Form
    {
        private Label lbl_Description;
        private LinkLabel lbl_LinkURL;
        private Button btn_Close;

        public MessageLinksFree()
        {
            InitializeComponent();
        }

        private string LinkUrl
        {
            // The address is rebuilt on every read, so the label text and the opened address come
            // from the same format call.
            get { return string.Format(ReadXmlSource.ReadNodeString(5, "TBRLink_ButNow"), Program.registerInfo.ProductLanguage); }
        }

        private void MessageLinksFree_Load(object sender, EventArgs e)
        {
            this.Text = Main.porjTitle;
            lbl_Description.Text = ReadXmlSource.ReadNodeString(1, "MessageLinksFree_Note");
            lbl_LinkURL.Text = LinkUrl;
            btn_Close.Text = ReadXmlSource.ReadNodeString(1, "Button_OK");
        }

        private void lbl_LinkURL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(LinkUrl);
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
            this.btn_Close = new System.Windows.Forms.Button();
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
            this.lbl_LinkURL.Size = new System.Drawing.Size(200, 13);
            this.lbl_LinkURL.TabIndex = 1;
            this.lbl_LinkURL.TabStop = true;
            this.lbl_LinkURL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_LinkURL_LinkClicked);
            // 
            // btn_Close
            // 
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Close.Location = new System.Drawing.Point(355, 96);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(85, 25);
            this.btn_Close.TabIndex = 2;
            // 
            // MessageLinksFree
            // 
            this.AcceptButton = this.btn_Close;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 136);
            this.Controls.Add(this.lbl_Description);
            this.Controls.Add(this.lbl_LinkURL);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageLinksFree";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.MessageLinksFree_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
