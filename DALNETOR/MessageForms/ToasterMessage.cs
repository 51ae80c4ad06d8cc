/*
 * Shows a fixed, centered reminder dialog whose title, note and OK caption are read from the
 * resource reader on Load; OK closes it through its DialogResult and is also the Enter key's
 * button.
 */
using System;
using System.Windows.Forms;

namespace DALNETOR.MessageForms
{
    /// <summary>
    /// The toaster reminder: its title and note.
    /// </summary>
    public class ToasterMessage : Form
    {
        private Label lbl_Title;
        private Label lbl_Note;
        private Button btn_OK;

        public ToasterMessage()
        {
            InitializeComponent();
        }

        private void ToasterMessage_Load(object sender, EventArgs e)
        {
            this.Text = Main.porjTitle;
            lbl_Title.Text = ReadXmlSource.ReadNodeString(1, "Toaster_Reminder");
            lbl_Note.Text = ReadXmlSource.ReadNodeString(1, "Toaster_Reminder_Node");
            btn_OK.Text = ReadXmlSource.ReadNodeString(1, "Button_OK");
        }

        private void InitializeComponent()
        {
            this.lbl_Title = new System.Windows.Forms.Label();
            this.lbl_Note = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Title
            // 
            this.lbl_Title.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbl_Title.Location = new System.Drawing.Point(20, 16);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(420, 20);
            this.lbl_Title.TabIndex = 0;
            // 
            // lbl_Note
            // 
            this.lbl_Note.Location = new System.Drawing.Point(20, 44);
            this.lbl_Note.Name = "lbl_Note";
            this.lbl_Note.Size = new System.Drawing.Size(420, 45);
            this.lbl_Note.TabIndex = 1;
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(355, 96);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(85, 25);
            this.btn_OK.TabIndex = 2;
            // 
            // ToasterMessage
            // 
            this.AcceptButton = this.btn_OK;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 136);
            this.Controls.Add(this.lbl_Title);
            this.Controls.Add(this.lbl_Note);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ToasterMessage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ToasterMessage_Load);
            this.ResumeLayout(false);
        }
    }
}
