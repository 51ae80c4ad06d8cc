/*
 * Wraps a DiskDetail control, built in the constructor from the cmd 34 disk XML, the disk ID and
 * the volume count, in a fixed dialog. Load only sets the title, the icon and the localized texts,
 * and OK closes it.
 */
using System;
using System.Windows.Forms;
using TreeView.UnruleForm;

namespace DALNETOR
{
    /// <summary>
    /// Shows the disk that will be backed up: the disk of diskID in the cmd 34 reply, with its
    /// volumes.
    /// </summary>
    public class SelectPartition : Form
    {
        private DiskDetail diskDetail;
        private Label lbl_Note;
        private Button btn_OK;

        public SelectPartition(string diskXml, string diskID, int volumeCount)
        {
            // The control is passed in so that it already exists when the layout code positions
            // it.
            InitializeComponent(new DiskDetail(diskXml, diskID, volumeCount));
        }

        private void SelectPartition_Load(object sender, EventArgs e)
        {
            this.Text = Main.porjTitle;
            this.Icon = Main.mainUI.Icon;
            lbl_Note.Text = ReadXmlSource.ReadNodeString(1, "SelectPartition_Note");
            btn_OK.Text = ReadXmlSource.ReadNodeString(1, "Button_OK");
        }

        private void InitializeComponent(DiskDetail detail)
        {
            this.diskDetail = detail;
            this.lbl_Note = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Note
            // 
            this.lbl_Note.Location = new System.Drawing.Point(12, 12);
            this.lbl_Note.Name = "lbl_Note";
            this.lbl_Note.Size = new System.Drawing.Size(642, 30);
            this.lbl_Note.TabIndex = 0;
            // 
            // diskDetail
            // 
            this.diskDetail.Location = new System.Drawing.Point(12, 48);
            this.diskDetail.Name = "diskDetail";
            this.diskDetail.Size = new System.Drawing.Size(642, 135);
            this.diskDetail.TabIndex = 1;
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(569, 196);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(85, 25);
            this.btn_OK.TabIndex = 2;
            // 
            // SelectPartition
            // 
            this.AcceptButton = this.btn_OK;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(666, 234);
            this.Controls.Add(this.lbl_Note);
            this.Controls.Add(this.diskDetail);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectPartition";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.SelectPartition_Load);
            this.ResumeLayout(false);
        }
    }
}
