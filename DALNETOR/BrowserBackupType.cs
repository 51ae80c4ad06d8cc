/*
 * A drive picker that asks the engine for its volume list when the form loads. It fills a list box
 * with the volumes and returns the chosen letter through the caller's ArrayList, with
 * DialogResult.Yes. MessageLoadFormWait runs the request modally, and the reply XML is read from
 * its StringXml afterwards. Title must be set before the form is shown, because Load copies it
 * into the heading label.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using DALNETOR.MessageForms;

namespace DALNETOR
{
    /// <summary>
    /// Lets the user pick the drive a one-click backup goes to, among the volumes the engine lists
    /// (cmd 34). Yes puts the drive letter into list[0].
    /// </summary>
    public class BrowserBackupType : Form
    {
        /// <summary>
        /// The caller must pass a list with at least one element, because OK assigns list[0]
        /// instead of adding.
        /// </summary>
        private ArrayList list;
        private string title;
        private Label lbl_Title;
        private ListBox lst_Drive;
        private Button btn_OK;
        private Button btn_Cancel;

        public BrowserBackupType(ArrayList list)
        {
            InitializeComponent();
            this.list = list;
        }

        public string Title
        {
            get { return this.title; }
            set { this.title = value; }
        }

        private void BrowserBackupType_Load(object sender, EventArgs e)
        {
            this.Text = Main.porjTitle;
            this.Icon = Main.mainUI.Icon;
            lbl_Title.Text = this.title;
            btn_OK.Text = ReadXmlSource.ReadNodeString(1, "Button_OK");
            btn_Cancel.Text = ReadXmlSource.ReadNodeString(1, "Button_Cancel");

            MessageLoadFormWait wait = new MessageLoadFormWait("<EFB><cmd>34</cmd><compList></compList></EFB>");
            wait.ShowDialog();
            // The error lookup runs only on a non-empty reply. An empty reply leaves error as "",
            // so the message box then shows no text.
            string error = wait.StringXml == "" ? "" : ErrorInfoRes.ErrorrInfoCode(wait.StringXml);
            if (wait.StringXml == "" || error != "")
            {
                CYMessageBox.Show(error, Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(wait.StringXml);
            // Only Volume elements directly under Disk elements of the reply root are listed.
            foreach (XmlNode volume in doc.DocumentElement.SelectNodes("Disk/Volume"))
            {
                string letter = volume.SelectSingleNode("Letter").InnerText;
                // Volumes whose Letter is "0" are not offered.
                if (letter != "0")
                {
                    // Each item starts with the letter so OK can take its first character. For
                    // example, "D:  " followed by TotalSize and FsType yields "D".
                    lst_Drive.Items.Add(letter + ":  " + volume.SelectSingleNode("TotalSize").InnerText + " " + volume.SelectSingleNode("FsType").InnerText);
                }
            }
            // Preselecting the first entry lets Enter or OK work at once. An empty list stays
            // unselected.
            if (lst_Drive.Items.Count > 0)
            {
                lst_Drive.SelectedIndex = 0;
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Double-clicking the list also lands here. With nothing selected the dialog simply
            // stays open.
            if (lst_Drive.SelectedItem == null)
            {
                return;
            }
            list[0] = lst_Drive.SelectedItem.ToString().Substring(0, 1);
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lbl_Title = new System.Windows.Forms.Label();
            this.lst_Drive = new System.Windows.Forms.ListBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Title
            // 
            this.lbl_Title.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbl_Title.Location = new System.Drawing.Point(12, 12);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(336, 20);
            this.lbl_Title.TabIndex = 0;
            // 
            // lst_Drive
            // 
            this.lst_Drive.Location = new System.Drawing.Point(12, 40);
            this.lst_Drive.Name = "lst_Drive";
            this.lst_Drive.Size = new System.Drawing.Size(336, 120);
            this.lst_Drive.TabIndex = 1;
            this.lst_Drive.DoubleClick += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(172, 172);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(85, 25);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(263, 172);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(85, 25);
            this.btn_Cancel.TabIndex = 3;
            // 
            // BrowserBackupType
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 210);
            this.Controls.Add(this.lbl_Title);
            this.Controls.Add(this.lst_Drive);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrowserBackupType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.BrowserBackupType_Load);
            this.ResumeLayout(false);
        }
    }
}
