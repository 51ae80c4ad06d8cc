/*
 * Opens the Settings menu dialogs and checks what they save to the configuration and jobs.xml, and
 * what they send over TCP. Start blanks UIStates and waits for a new main window, and Open clicks
 * an item of menu_Settings. Each fact registers Ui.Answer handlers for its dialogs before the
 * click that opens them. Server serves one loopback connection on its own thread, records every
 * client line in a shared list and replies through a callback, while Ftp and an inline SMTP script
 * choose those replies. The last facts cover the UI password, a job's pre-backup command and
 * backup settings built straight from a PorjDetail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DALNETOR.AdvancedForms;
using DALNETOR.MessageForms;
using Xunit;

namespace DALNETOR.Tests
{
    public class SettingsTests
    {
        /// <summary>Starts the program (no UI password) up to its main window.</summary>
        private static void Start()
        {
            Program.WriteConfigIni("Start", "UIStates", "");
            Main before = Main.mainUI;
            new LoadMain().Show();
            // Comparing with the window before the start makes the wait end only for the newly
            // loaded window.
            Assert.True(Ui.WaitFor(() => Main.mainUI != before && Main.mainUI.Visible));
        }

        /// <summary>Clicks Settings → item of the main window.</summary>
        private static void Open(string item)
        {
            ((ToolStripMenuItem)Main.mainUI.MainMenuStrip.Items["menu_Settings"]).DropDownItems[item].PerformClick();
        }

        /// <summary>A server on 127.0.0.1 for one conversation: greets, keeps each line, answers it (null: no answer).</summary>
        private static int Server(string greeting, Func<string, string> answer, List<string> lines)
        {
            // Port 0 lets the system pick a free loopback port, which is read back from
            // LocalEndpoint and returned.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // The thread accepts a single client and then stops the listener; as a background
            // thread it never keeps the process running.
            new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    StreamReader reader = new StreamReader(client.GetStream());
                    StreamWriter writer = new StreamWriter(client.GetStream());
                    // AutoFlush sends each reply at once, since the client waits for it before
                    // writing its next line.
                    writer.AutoFlush = true;
                    writer.Write(greeting + "\r\n");
                    // The loop ends when the client closes the stream or sends a line starting
                    // with QUIT, which is not recorded.
                    for (string line = reader.ReadLine(); line != null && !line.StartsWith("QUIT"); line = reader.ReadLine())
                    {
                        // lines is filled on this thread while the fact reads it, so each add is
                        // done under its lock.
                        lock (lines) lines.Add(line);
                        string reply = answer(line);
                        // A null reply sends nothing, which lets a client write several lines,
                        // such as a mail body, before the next answer.
                        if (reply != null) writer.Write(reply + "\r\n");
                    }
                }
                listener.Stop();
            }) { IsBackground = true }.Start();
            // The port is returned right away, and the connection is accepted later on the thread.
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        private static int Ftp(List<string> lines)
        {
            // Every USER line gets 331, only the exact PASS line with the expected password gets
            // 230, and anything else gets 530, so the password wrong is refused.
            return Server("220 ready", line => line.StartsWith("USER") ? "331 password" : line == "PASS s3cret" ? "230 in" : "530 no", lines);
        }

        /// <summary>Turns the FTP copy on and fills it (user "backup") with the server's port.</summary>
        private static void FillFtp(Form dialog, int port, string password)
        {
            Ui.Find<CheckBox>(dialog, "chk_EnableOffsite").Checked = true;
            Ui.Find<TextBox>(dialog, "txt_DefaultFTP").Text = "127.0.0.1";
            Ui.Find<TextBox>(dialog, "txt_Port").Text = port.ToString();
            // Anonymous logon is turned off, so the user and password fields are the ones sent.
            Ui.Find<CheckBox>(dialog, "chk_Anonmy").Checked = false;
            Ui.Find<TextBox>(dialog, "txt_DefaultUsername").Text = "backup";
            Ui.Find<TextBox>(dialog, "txt_DefaultPassword").Text = password;
        }

        /// <summary>Answers Mono's message box with OK and counts it.</summary>
        private static void AnswerMessageBoxes(List<string> shown)
        {
            Ui.Answer<Form>(form =>
            {
                // The handler is registered for Form in general, so only a form whose type name is
                // MessageBoxForm is answered and counted.
                if (form.GetType().Name == "MessageBoxForm")
                {
                    shown.Add(form.GetType().Name);
                    // Setting DialogResult on a form shown modally closes it with that result.
                    form.DialogResult = DialogResult.OK;
                }
            });
        }

        [Fact]
        public void GlobalSettingsSavedThroughTheMenuReadBackIntoTheDialog()
        {
            Ui.Run(() =>
            {
                // ID_GlobalSettingFlag is reset first so the fact starts from a known value.
                Program.WriteConfigFile("MainSetting", new System.Collections.Hashtable { { "ID_GlobalSettingFlag", "0x0000" } });
                List<string> lines = new List<string>();
                int port = Ftp(lines);
                int opened = 0;
                Ui.Answer<AdvancedSettings>(dialog =>
                {
                    // The first opening fills and saves the dialog; the second, after the config
                    // is written, checks that each field reads back and then cancels.
                    if (++opened == 1)
                    {
                        FillFtp(dialog, port, "s3cret");
                        Ui.Find<TextBox>(dialog, "txt_EmailAddress").Text = "admin@example.com";
                        Ui.Find<CheckBox>(dialog, "chb_OperationSuccess").Checked = true;
                        Ui.Find<CheckBox>(dialog, "chb_OperationFail").Checked = false;
                        // OK makes the program log on with the typed password, as the check for
                        // its PASS line below shows.
                        Ui.Find<Button>(dialog, "btn_OK").PerformClick();
                        return;
                    }
                    Assert.True(Ui.Find<CheckBox>(dialog, "chk_EnableOffsite").Checked);
                    Assert.Equal("127.0.0.1", Ui.Find<TextBox>(dialog, "txt_DefaultFTP").Text);
                    Assert.Equal(port.ToString(), Ui.Find<TextBox>(dialog, "txt_Port").Text);
                    Assert.Equal("backup", Ui.Find<TextBox>(dialog, "txt_DefaultUsername").Text);
                    Assert.Equal("admin@example.com", Ui.Find<TextBox>(dialog, "txt_EmailAddress").Text);
                    Assert.True(Ui.Find<CheckBox>(dialog, "chb_OperationSuccess").Checked);
                    Assert.False(Ui.Find<CheckBox>(dialog, "chb_OperationFail").Checked);
                    Ui.Find<Button>(dialog, "btn_Cancle").PerformClick();
                });
                Start();
                Open("menu_GlobalSettings");
                Assert.Contains("PASS s3cret", lines);
                // The two checkboxes are saved as "1" and "0" under their MainSetting keys.
                Assert.Equal("1", Program.ReadConfigFile("MainSetting", "ID_EmailNotification_SendBkSeccess", ""));
                Assert.Equal("0", Program.ReadConfigFile("MainSetting", "ID_EmailNotification_SendBkFail", ""));
                Open("menu_GlobalSettings");
                // opened reaching 2 shows that the second Open showed the dialog again.
                Assert.Equal(2, opened);
                Main.mainUI.Hide();
            });
        }

        [Fact]
        public void FtpServerRefusingTheLogonKeepsTheDialogOpenAndSavesNothing()
        {
            Ui.Run(() =>
            {
                Program.WriteConfigFile("MainSetting", new System.Collections.Hashtable { { "ID_GlobalSettingFlag", "0x0000" } });
                List<string> lines = new List<string>();
                List<string> shown = new List<string>();
                int port = Ftp(lines);
                AnswerMessageBoxes(shown);
                Ui.Answer<AdvancedSettings>(dialog =>
                {
                    FillFtp(dialog, port, "wrong");
                    Ui.Find<Button>(dialog, "btn_OK").PerformClick();
                    // Once the server refuses the logon, the dialog stays open after OK, so it is
                    // closed with Cancel.
                    Assert.True(dialog.Visible);
                    Ui.Find<Button>(dialog, "btn_Cancle").PerformClick();
                });
                Start();
                Open("menu_GlobalSettings");
                Main.mainUI.Hide();
                Assert.Contains("PASS wrong", lines);
                // Exactly one MessageBoxForm was shown in the whole flow.
                Assert.Single(shown);
                // Neither the flag nor the FTP address changed, so the refused logon saved
                // nothing.
                Assert.Equal("0x0000", Program.ReadConfigFile("MainSetting", "ID_GlobalSettingFlag", ""));
                Assert.Equal("", Program.ReadConfigFile("MainSetting", "ID_OffsiteCopy_DefaultFTPAddress_Value", ""));
            });
        }

        [Fact]
        public void TestEmailReachesTheSmtpServerWithItsLogin()
        {
            Ui.Run(() =>
            {
                List<string> lines = new List<string>();
                List<string> shown = new List<string>();
                // data and step hold the SMTP conversation's state across calls of the answer
                // callback, which runs on the server thread.
                bool data = false;
                int step = 0;
                int port = Server("220 mail", line =>
                {
                    // In data mode, lines get no reply until the lone "." that ends the message,
                    // which is answered with 250 queued.
                    if (data) { data = line != "."; return data ? null : "250 queued"; }
                    // After AUTH LOGIN the next two client lines each advance step: the first gets
                    // the second 334 prompt and the second gets 235.
                    if (step == 1) { step = 2; return "334 UGFzc3dvcmQ6"; }
                    if (step == 2) { step = 0; return "235 ok"; }
                    if (line == "AUTH LOGIN") { step = 1; return "334 VXNlcm5hbWU6"; }
                    if (line == "DATA") { data = true; return "354 go"; }
                    return line.StartsWith("EHLO") ? "250-mail\r\n250 AUTH LOGIN" : "250 ok";
                }, lines);
                AnswerMessageBoxes(shown);
                Ui.Answer<AdvancedSettings>(dialog =>
                {
                    Ui.Find<TextBox>(dialog, "txt_EmailAddress").Text = "admin@example.com";
                    Ui.Find<TextBox>(dialog, "txt_Form").Text = "backup@example.com";
                    Ui.Find<TextBox>(dialog, "txt_SMTP").Text = "127.0.0.1";
                    Ui.Find<TextBox>(dialog, "txt_Email_Port").Text = port.ToString();
                    // chb_SMTP_Setting turns on the SMTP login, so the user and password fields
                    // are sent.
                    Ui.Find<CheckBox>(dialog, "chb_SMTP_Setting").Checked = true;
                    Ui.Find<TextBox>(dialog, "txt_smtp_UserName").Text = "mailer";
                    Ui.Find<TextBox>(dialog, "txt_smtp_Password").Text = "pw";
                    // The test mail is sent while the dialog is open, and Cancel then closes it.
                    Ui.Find<Button>(dialog, "btn_SendEmail").PerformClick();
                    Ui.Find<Button>(dialog, "btn_Cancle").PerformClick();
                });
                Start();
                Open("menu_GlobalSettings");
                Main.mainUI.Hide();
                Assert.Single(shown);
                // One exact encoded line of the AUTH LOGIN exchange must have arrived, along with
                // the sender, recipient and subject lines below.
                Assert.Contains("bWFpbGVy", lines);
                Assert.Contains("MAIL FROM:<backup@example.com>", lines);
                Assert.Contains("RCPT TO:<admin@example.com>", lines);
                Assert.Contains("Subject: " + ReadXmlSource.ReadNodeString(1, "Send_Jobs_Email_Test_Subject"), lines);
            });
        }

        [Fact]
        public void UiPasswordSetInTheOptionsIsAskedAtTheNextStart()
        {
            Ui.Run(() =>
            {
                // set counts AdvancedSetPassword openings: the first is closed without a password,
                // and the second types the same password in both fields.
                int set = 0;
                Ui.Answer<AdvancedSetPassword>(form =>
                {
                    if (++set == 1)
                    {
                        form.Close();
                        return;
                    }
                    Ui.Find<TextBox>(form, "txt_Password").Text = "opensesame";
                    Ui.Find<TextBox>(form, "txt_Confirm").Text = "opensesame";
                    Ui.Find<Button>(form, "btn_OK").PerformClick();
                });
                Ui.Answer<AdvancedSettings>(dialog =>
                {
                    CheckBox box = Ui.Find<CheckBox>(dialog, "chk_ui_Pwd");
                    MethodInfo click = typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                    // CheckBox.OnClick is protected, so it is invoked through reflection. The
                    // first click's password form is closed and the box stays unchecked; the
                    // second sets a password and checks the box.
                    click.Invoke(box, new object[] { EventArgs.Empty });
                    Assert.False(box.Checked);
                    click.Invoke(box, new object[] { EventArgs.Empty });
                    Assert.True(box.Checked);
                    Ui.Find<Button>(dialog, "btn_OK").PerformClick();
                });
                Start();
                // A fresh install has no Config folder until the program's start makes Config.ini.
                Directory.Delete(Program.m_DMexePath + "Config", true);
                // CreateConfigFile is private and static, so reflection calls it to make Config
                // again before the options are opened.
                typeof(Program).GetMethod("CreateConfigFile", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                Open("menu_Options");
                Main.mainUI.Hide();
                // set reaching 2 shows that both clicks opened the password form.
                Assert.Equal(2, set);

                bool asked = false;
                Ui.Answer<AdvancedStatePassword>(prompt =>
                {
                    asked = true;
                    Ui.Find<TextBox>(prompt, "txt_Password").Text = "opensesame";
                    Ui.Find<Button>(prompt, "btn_OK").PerformClick();
                });
                Main before = Main.mainUI;
                // The next start must stop at AdvancedStatePassword, answered with the password
                // set above, before a new main window appears.
                new LoadMain().Show();
                Assert.True(Ui.WaitFor(() => Main.mainUI != before));
                Assert.True(asked);
                Main.mainUI.Hide();
                // UIStates is blanked again so later starts are not asked for the password.
                Program.WriteConfigIni("Start", "UIStates", "");
            });
        }

        [Fact]
        public void JobSettingsKeepTheExclusionsAndANewJobsNotificationOffAndSaveTheSuccessMailAndThePreBackupCommand()
        {
            Ui.Run(() =>
            {
                Start();
                // A job as the one-click page makes it, with a file exclusion.
                RescoureSelectDiskDetailClone page = new RescoureSelectDiskDetailClone();
                // defValue fills the page's detail with defaults before the project, destination
                // and a *.tmp exclusion are set.
                page.defValue();
                page.detail.Proj = "OneClickBackupSystem";
                page.detail.DestPath = "E:\\SolveFen\\";
                page.detail.ExChangeFile = new System.Collections.ArrayList { "*.tmp" };
                // Command 3 is sent for the project name with an empty JobNo, then command 1 with
                // the XML that CreatePorjceXML builds from the detail.
                LoadMain.efbComOcx.Dispatch(3, "<EFB><cmd>3</cmd><proj>OneClickBackupSystem</proj><JobNo></JobNo></EFB>");
                LoadMain.efbComOcx.Dispatch(1, new CreatePorjceXML().createXml(page.detail));
                // CommandProPost opens from btn_Edit_Before inside the dialog and saves a command,
                // directory, argument and wait flag.
                Ui.Answer<CommandProPost>(form =>
                {
                    Ui.Find<TextBox>(form, "txt_Command").Text = "C:\\Scripts\\stop-db.cmd";
                    Ui.Find<TextBox>(form, "txt_WorkDirectory").Text = "C:\\Scripts";
                    Ui.Find<TextBox>(form, "txt_Argument").Text = "/quiet";
                    Ui.Find<CheckBox>(form, "chk_Wait").Checked = true;
                    Ui.Find<Button>(form, "btn_OK").PerformClick();
                });
                Ui.Answer<AdvancedSettings>(dialog =>
                {
                    // A new job starts with both notifications off, connection type 0 and mail
                    // port 25.
                    Assert.False(Ui.Find<CheckBox>(dialog, "chb_OperationSuccess").Checked);
                    Assert.False(Ui.Find<CheckBox>(dialog, "chb_OperationFail").Checked);
                    Assert.Equal(0, Ui.Find<ComboBox>(dialog, "cbo_ConnType").SelectedIndex);
                    Assert.Equal("25", Ui.Find<TextBox>(dialog, "txt_Email_Port").Text);
                    Ui.Find<CheckBox>(dialog, "chb_OperationSuccess").Checked = true;
                    Ui.Find<Button>(dialog, "btn_Edit_Before").PerformClick();
                    // txt_Before shows the command just saved in CommandProPost.
                    Assert.Equal("C:\\Scripts\\stop-db.cmd", Ui.Find<TextBox>(dialog, "txt_Before").Text);
                    Ui.Find<Button>(dialog, "btn_OK").PerformClick();
                });
                Open("menu_JobSettings");
                Main.mainUI.Hide();

                XmlDocument jobs = new XmlDocument();
                jobs.Load(Path.Combine(Ui.Machine, "jobs.xml"));
                // The saved job is found by its proj element in jobs.xml under Ui.Machine.
                XmlNode saved = jobs.SelectSingleNode("//Job[proj='OneClickBackupSystem']");
                Assert.Equal("C:\\Scripts\\stop-db.cmd", saved.SelectSingleNode("runscript/PreBKCommand").InnerText);
                Assert.Equal("C:\\Scripts", saved.SelectSingleNode("runscript/PreBKWorkDirectory").InnerText);
                Assert.Equal("/quiet", saved.SelectSingleNode("runscript/PreBKWorkArgument").InnerText);
                // The checked chk_Wait is expected as PreBKExeSetting 1.
                Assert.Equal("1", saved.SelectSingleNode("runscript/PreBKExeSetting").InnerText);
                // The *.tmp exclusion from the page survives the dialog.
                Assert.Equal("*.tmp", saved.SelectSingleNode("ExChangeFile/File").InnerText);
                Assert.Equal("1", saved.SelectSingleNode("email/SendBkSucc").InnerText);
                Assert.Equal("0", saved.SelectSingleNode("email/SendBkFailed").InnerText);
                Assert.Equal("0", saved.SelectSingleNode("email/UseSSL").InnerText);
            });
        }

        [Fact]
        public void BackupSettingsKeepTheNetworkSpeedAndAFileExclusion()
        {
            Ui.Run(() =>
            {
                // A Main is constructed only when Main.mainUI is null, and no window is shown for
                // this fact.
                if (Main.mainUI == null)
                {
                    new Main();
                }
                PorjDetail detail = new PorjDetail();
                new GetTaskList().defValue(detail);
                detail.DestPath = "\\\\nas\\backup\\";
                // The detail points at a network share with DestType 2.
                detail.DestType = "2";
                Ui.Answer<FileExclusionsAdd>(form =>
                {
                    Ui.Find<TextBox>(form, "textBox1").Text = "*.tmp";
                    Ui.Find<Button>(form, "Btn_OK").PerformClick();
                });
                Ui.Answer<AdvancedSettings>(dialog =>
                {
                    // btn_SetPwd is disabled for this detail.
                    Assert.False(Ui.Find<Button>(dialog, "btn_SetPwd").Enabled);
                    Ui.Find<TextBox>(dialog, "txt_Speed").Text = "512";
                    // LinkLabel.OnLinkClicked is protected, so reflection raises it with a null
                    // link to open FileExclusionsAdd.
                    typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(Ui.Find<LinkLabel>(dialog, "link_FileExclusions"), new object[] { new LinkLabelLinkClickedEventArgs(null) });
                    Ui.Find<Button>(dialog, "btn_OK").PerformClick();
                });
                string type = Program.registerInfo.ProductType;
                // ProductType is set to 2 only for the dialog and restored in finally, even when
                // ShowDialog fails.
                Program.registerInfo.ProductType = "2";
                try
                {
                    // The dialog is modal and edits detail directly, and its handler ends it with
                    // OK.
                    Assert.Equal(DialogResult.OK, new AdvancedSettings(detail, 1).ShowDialog());
                }
                finally
                {
                    Program.registerInfo.ProductType = type;
                }
                // The speed is stored as the text typed, and the exclusion list holds exactly
                // *.tmp.
                Assert.Equal("512", detail.DwSpeed);
                Assert.Equal(new object[] { "*.tmp" }, detail.ExChangeFile.ToArray());
            });
        }
    }
}
