/*
 * Runs one engine request off the UI thread while a marquee bar shows, then closes itself. The
 * caller passes the request XML, shows the form modally and reads StringXml after ShowDialog
 * returns. Shown starts the worker, and DoWork dispatches the request under the number in its cmd
 * element. RunWorkerCompleted then runs back on the UI thread and either stores the reply or logs
 * the error.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace DALNETOR.MessageForms
{
    /// <summary>
    /// The modal wait window: sends the request to the engine (the command number is its &lt;cmd&gt;)
    /// and closes with the reply in StringXml ("" when there is none).
    /// </summary>
    public class MessageLoadFormWait : Form
    {
        private string requestXml;
        private string stringXml = "";
        private BackgroundWorker backgroundWorker1;
        private ProgressBar progressBar1;
        private Label lbl_Wait;

        public MessageLoadFormWait(string xml)
        {
            InitializeComponent();
            this.requestXml = xml;
        }

        public string StringXml
        {
            get { return stringXml; }
        }

        private void MessageLoadFormWait_Shown(object sender, EventArgs e)
        {
            this.Text = Main.porjTitle;
            lbl_Wait.Text = ReadXmlSource.ReadNodeString(1, "Message_Wait");
            backgroundWorker1.RunWorkerAsync();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(requestXml);
            // A request without a cmd element, or with a non-numeric one, throws here, and the
            // worker hands that exception to RunWorkerCompleted as e.Error.
            uint cmd = Convert.ToUInt32(doc.DocumentElement.SelectSingleNode("cmd").InnerText);
            e.Result = LoadMain.efbComOcx.Dispatch(cmd, requestXml);
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Engine request failed:" + e.Error.Message);
            }
            else if (e.Result != null)
            {
                stringXml = e.Result.ToString();
            }
            // The form closes with OK even on failure, so callers can tell failure only by an
            // empty StringXml.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lbl_Wait = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // lbl_Wait
            // 
            this.lbl_Wait.Location = new System.Drawing.Point(20, 16);
            this.lbl_Wait.Name = "lbl_Wait";
            this.lbl_Wait.Size = new System.Drawing.Size(300, 18);
            this.lbl_Wait.TabIndex = 0;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(20, 42);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(300, 18);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 1;
            // 
            // MessageLoadFormWait
            // 
            this.ClientSize = new System.Drawing.Size(340, 80);
            this.ControlBox = false;
            this.Controls.Add(this.lbl_Wait);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "MessageLoadFormWait";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.MessageLoadFormWait_Shown);
            this.ResumeLayout(false);
        }
    }
}
