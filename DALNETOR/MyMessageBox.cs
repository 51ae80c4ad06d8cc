/*
 * A small fixed dialog shows a product-dependent title and description, a clickable link and an OK
 * button. The URL given to the constructor is stored and then shown in the link label on Load, and
 * a click opens it with Process.Start. Exceptions from that call are logged rather than raised,
 * and the OK button closes the dialog with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace DALNETOR
{
    public partial class MyMessageBox : Form
    {
        private string linkUrl;

        /// <summary>
        /// With this constructor linkUrl stays null, so the link label shows no text.
        /// </summary>
        public MyMessageBox()
        {
            InitializeComponent();
        }
        public MyMessageBox(string strUrl)
        {
            linkUrl = strUrl;
            InitializeComponent();
        }

        private void MyMessageBox_Load(object sender, EventArgs e)
        {
            // A ProductType of "0" selects the first pair of resource texts; any other value
            // selects the console texts.
            if (Program.registerInfo.ProductType == "0")
            {
                this.Text = ReadXmlSource.ReadNodeString(4, "ABOUT_PRODUCT_NAME");
                lbl_Description.Text = ReadXmlSource.ReadNodeString(1, "CPU_Res_Type");
            }
            else
            {
                this.Text = ReadXmlSource.ReadNodeString(4, "ABOUT_PRODUCT_NAME_CONSOLE");
                lbl_Description.Text = ReadXmlSource.ReadNodeString(1, "Restore_RemoteComputer_32Bit");
            }
            lbl_LinkURL.Text = linkUrl;
            btn_Close.Text = ReadXmlSource.ReadNodeString(1, "Button_OK");
        }

        private void lbl_LinkURL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(linkUrl);
            }
            catch (Exception er)
            {
                // The failure is only written to the log, so the dialog stays open and no message
                // is shown.
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Open the net address:" + er.Message + er.StackTrace);
            }
            return;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
