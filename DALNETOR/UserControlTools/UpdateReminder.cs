using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using System.Drawing.Drawing2D;

namespace DALNETOR.UserControlTools
{
    public partial class UpdateReminder : Form
    {
        /// <summary>
        /// 下载链接
        /// </summary>
        string downloadLink = "";
        /// <summary>
        /// 构造
        /// </summary>
        public UpdateReminder()
        {
            // Creates the controls only; none of their text or images is loaded until the Load
            // event.
            InitializeComponent();
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateReminder_Load(object sender, EventArgs e)
        {
            // Each step catches and logs its own errors, so a failure in one step leaves its
            // controls blank but does not stop the later steps.
            Load_Control_Source();   //加载控件属性
            GetLatestVersion();      //获取最新版本更新日志
            // Must run last, because it measures the label texts that the two calls above set.
            SetLinkArea();           //设置LinkLable使用区域
        }

        /// <summary>
        /// 加载控件属性
        /// </summary>
        void Load_Control_Source()
        {
            // A single try covers every assignment, so an exception here, such as a missing image
            // file, skips all the assignments after it, including the current-version text and the
            // button caption.
            try {
                this.Text = DALNETOR.Main.porjTitle;
                this.Icon = DALNETOR.Main.mainUI.Icon;

                lbl_CloseImage.BackgroundImage = new System.Drawing.Bitmap(Program.m_DMexePath + "Image/" + "/tsclose.png");
                // Product GUID "0" takes the first banner, product ID "22" the second, and every
                // other product the third; the path also depends on the product language folder.
                if (Program.registerInfo.ProductGuid == "0")
                {//free
                    panel2.BackgroundImage = Image.FromFile(Program.m_DMexePath + "resource/" + Program.registerInfo.ProductLanguage + "" + @"/Image/bg-top_free.jpg");
                }
                else if (Program.registerInfo.ProductID == "22")
                {//L3
                    panel2.BackgroundImage = Image.FromFile(Program.m_DMexePath + "resource/" + Program.registerInfo.ProductLanguage + "" + @"/Image/bg-top_Workstation.jpg");
                }
                else
                {//L4
                    panel2.BackgroundImage = Image.FromFile(Program.m_DMexePath + "resource/" + Program.registerInfo.ProductLanguage + "" + @"/Image/bg-top_Server.jpg");
                }

                //获取本地版本
                linklbl_CurrentVer.Text = string.Format(ReadXmlSource.ReadNodeString(1, "UpdateReminder_CurrentVersion"), Program.ReadSource("ProdType", "ProductVersion", "9.0", @"Config\setting.ini"));

                //立即升级
                btn_Close.Text = ReadXmlSource.ReadNodeString(1, "UpdateReminder_Button_UpgradeNow");
            }
            catch (Exception ex) {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Load source:" + ex.Message);
            }
        }
        /// <summary>
        /// 获取最新版本更新日志
        /// </summary>
        void GetLatestVersion()
        {
            // A missing node makes SelectSingleNode return null and the next InnerText throw, so
            // the rest is skipped and downloadLink stays empty if the failure comes first.
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(Program.m_DMexePath + "Appdata\\" + "update.xml");
                XmlNode trpNode = xmlDoc.DocumentElement.SelectSingleNode("TRP");
                // The element name is built from the product language, so each language reads its
                // own download link.
                this.downloadLink = trpNode.SelectSingleNode("DownloadLink" + Program.registerInfo.ProductLanguage).InnerText;  //下载路径
                string description = trpNode.SelectSingleNode("VerisonContext").SelectSingleNode("Language" + Program.registerInfo.ProductLanguage).InnerText;  //版本更新信息
                linklbl_LatestVer.Text = string.Format(ReadXmlSource.ReadNodeString(1, "UpdateReminder_LatestVersion"), trpNode.SelectSingleNode("Verison").InnerText);  //最新版本信息

                string punctuation = ":";
                                // A full-width colon in the text takes priority over the ASCII
                                // one.
                                if (description.Contains("："))
                {
                    punctuation = "：";
                }
                // IndexOf returns -1 when no colon is present, giving 0: the title is then empty
                // and the whole text is split into items.
                int firstNum = description.IndexOf(punctuation) + 1;  //:位置
                char[] separators = new char[] { ';' };
                if (description.Contains("；"))
                {
                    separators = new char[] { '；' };
                }

                // Example: "Fixes: a;b" gives firstNum 6, title "Fixes:" and items " a" and "b".
                string[] strItems = description.Substring(firstNum).Split(separators);
                lbl_UpdateTitle.Text = description.Substring(0, firstNum);  //更新主题

                for (int i = 0; i < strItems.Length; i++)
                {
                    // Appends each item on its own line, so the box ends with a trailing newline.
                    richtxt_UpdateDes.Text += strItems[i] + Environment.NewLine;
                }
            }
            catch (Exception ex) {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Get the latest version information:" + ex.Message + ex.Source + ex.StackTrace);
            }
        }
        /// <summary>
        /// 设置LinkLable使用区域
        /// </summary>
        void SetLinkArea()
        {
            try
            {
                // Links only the text after the first ASCII colon; with no colon the index is 0
                // and the whole text becomes the link. Example: "Version: 9.0" gives start 8 and
                // length 4.
                int curNum = linklbl_CurrentVer.Text.IndexOf(':') + 1;
                int LatestNum = linklbl_LatestVer.Text.IndexOf(':') + 1;
                linklbl_CurrentVer.LinkArea = new LinkArea(curNum, linklbl_CurrentVer.Text.Length - curNum);
                linklbl_LatestVer.LinkArea = new LinkArea(LatestNum, linklbl_LatestVer.Text.Length - LatestNum);
            }
            catch (Exception ex) {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Set link area:" + ex.Message);
            }
        }
        /// <summary>
        /// 立即升级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            try
            {
                //打开对应下载链接
                Process.Start(downloadLink);

                // This is only reached when Process.Start does not throw, so a failed launch
                // is shown and leaves the dialog open.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex) {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Open the download network address:" + ex.Message + ex.Source + ex.StackTrace);
                MessageBox.Show(ex.Message, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
      
        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Close_Click1(object sender, EventArgs e)
        {
            try
            {
                // Uses the same OK result as the upgrade button, so a caller cannot tell the two
                // apart by DialogResult.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex) {
				Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Open the download network address:" + ex.Message + ex.Source + ex.StackTrace);
            }
        }

        /// <summary>
        /// Swaps the background image loaded from disk and disposes the previous one, so repeated
        /// hovering does not pile up undisposed images.
        /// </summary>
        private void btn_Close_MouseEnter(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            try {  
                Image old = btn.BackgroundImage;
                btn.BackgroundImage = Image.FromFile(Program.m_DMexePath + "Image/imageMain/ButtonBG_Hover.png");//关闭
                if (old != null) old.Dispose();
            }
            catch (Exception ex) {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + ex.Message);
            }
        }
        private void btn_Close_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            try {
                Image old = btn.BackgroundImage;
                btn.BackgroundImage = Image.FromFile(Program.m_DMexePath + "Image/imageMain/ButtonBG_Normal.png");//关闭
                if (old != null) old.Dispose();
            }
            catch (Exception ex) {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + ex.Message);
            }
        }
    }

    /// <summary>
    /// 自定义控件
    /// </summary>
    public class MyRichTextBox : System.Windows.Forms.RichTextBox
    {
        /// <summary>
        /// Win32 left-button double-click message.
        /// </summary>
        const int DBCLICK = 0x203;
        /// <summary>
        /// Win32 set-focus message.
        /// </summary>
        const int GETFOCUS = 0x7;        	

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Dropping these messages means the box never receives focus and never handles a
            // double-click, so it shows text without a caret or word selection.
            if (m.Msg == DBCLICK || m.Msg == GETFOCUS)
                return;
            base.WndProc(ref m);
        }
    }
}
