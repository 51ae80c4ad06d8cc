/*
 * Shows whether the engine reports the recovery manager boot entry as active, and lets the user
 * activate it. ShowState sends cmd 52 and shows either the engine's error text or the localized
 * state, enabling Activate only while the entry is inactive. Activate sends cmd 51 with type 1 and
 * reports any error in a message box. It then always calls ShowState, so the label and the button
 * follow the engine's answer.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace DALNETOR.MessageForms
{
    /// <summary>
    /// Whether the recovery manager boot entry is active (cmd 52), and activating it (cmd 51).
    /// </summary>
    public class RecoveryManager : Form
    {
        private Label lbl_Title;
        private Label lbl_Note;
        private Label lbl_State;
        private Button btn_Activate;
        private Button btn_Close;

        public RecoveryManager()
        {
            InitializeComponent();
        }

        private void RecoveryManager_Load(object sender, EventArgs e)
        {
            this.Text = Main.porjTitle;
            lbl_Title.Text = ReadXmlSource.ReadNodeString(0, "Recovery_manager_title");
            lbl_Note.Text = ReadXmlSource.ReadNodeString(0, "Recovery_manager_title_note");
            btn_Activate.Text = ReadXmlSource.ReadNodeString(1, "RecoveryManager_Activate");
            btn_Close.Text = ReadXmlSource.ReadNodeString(1, "Button_OK");
            ShowState();
        }

        private void ShowState()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(LoadMain.efbComOcx.Dispatch(52, "<EFB><cmd>52</cmd></EFB>"));
            // An empty string means the reply carries no error; any other text is shown as the
            // state and leaves the button disabled.
            string error = ErrorInfoRes.ErrorrInfoCode(doc.OuterXml);
            if (error != "")
            {
                lbl_State.Text = error;
                btn_Activate.Enabled = false;
                return;
            }
            // Any value other than "0" counts as active, and a reply without the active element
            // throws here.
            bool active = doc.DocumentElement.SelectSingleNode("active").InnerText != "0";
            lbl_State.Text = ReadXmlSource.ReadNodeString(1, active ? "RecoveryManager_Active" : "RecoveryManager_Inactive");
            btn_Activate.Enabled = !active;
        }

        private void btn_Activate_Click(object sender, EventArgs e)
        {
            string error = ErrorInfoRes.ErrorrInfoCode(LoadMain.efbComOcx.Dispatch(51, "<EFB><cmd>51</cmd><type>1</type></EFB>"));
            if (error != "")
            {
                CYMessageBox.Show(error, Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
            }
            ShowState();
        }

        private void InitializeComponent()
        {
            this.lbl_Title = new System.Windows.Forms.Label();
            this.lbl_Note = new System.Windows.Forms.Label();
            this.lbl_State = new System.Windows.Forms.Label();
            this.btn_Activate = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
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
            // lbl_State
            // 
            this.lbl_State.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_State.Location = new System.Drawing.Point(20, 96);
            this.lbl_State.Name = "lbl_State";
            this.lbl_State.Size = new System.Drawing.Size(420, 18);
            this.lbl_State.TabIndex = 2;
            // 
            // btn_Activate
            // 
            this.btn_Activate.Location = new System.Drawing.Point(264, 126);
            this.btn_Activate.Name = "btn_Activate";
            this.btn_Activate.Size = new System.Drawing.Size(85, 25);
            this.btn_Activate.TabIndex = 3;
            this.btn_Activate.Click += new System.EventHandler(this.btn_Activate_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Close.Location = new System.Drawing.Point(355, 126);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(85, 25);
            this.btn_Close.TabIndex = 4;
            // 
            // RecoveryManager
            // 
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(460, 166);
            this.Controls.Add(this.lbl_Title);
            this.Controls.Add(this.lbl_Note);
            this.Controls.Add(this.lbl_State);
            this.Controls.Add(this.btn_Activate);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecoveryManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.RecoveryManager_Load);
            this.ResumeLayout(false);
        }
    }
}
