/*
 * Tests for the startup path. Most of them show the LoadMain splash inside Ui.Run and poll with
 * Ui.WaitFor until Main.mainUI becomes a different, visible instance. Main.mainUI is static and
 * outlives each test, so each test records it first and only a new instance counts as reaching the
 * main window. The Start/UIStates ini key acts as a UI password: when empty, no prompt is shown,
 * and when it holds an MD5 digest, AdvancedStatePassword is shown. Tests clear that key and hide
 * the main window so the next test starts from the same state.
 */
using System.Collections;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using DALNETOR.AdvancedForms;
using Xunit;

namespace DALNETOR.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Hashes the text's bytes in Encoding.Default and strips the dashes from BitConverter's
        /// output, so "AB-CD-…" becomes "ABCD…". This gives the form stored in UIStates that a
        /// typed "secret" must match.
        /// </summary>
        private static string Md5(string text)
        {
            return System.BitConverter.ToString(new MD5CryptoServiceProvider().ComputeHash(Encoding.Default.GetBytes(text))).Replace("-", "");
        }

        [Fact]
        public void StartReachesTheMainWindowWhenTheEngineSaysNotRegistered()
        {
            Ui.Run(() =>
            {
                Program.WriteConfigIni("Start", "UIStates", "");
                Main before = Main.mainUI;
                LoadMain splash = new LoadMain();
                splash.Show();

                Assert.True(Ui.WaitFor(() => Main.mainUI != before && Main.mainUI.Visible));
                Assert.False(LoadMain.isRegist);
                Assert.Equal("0", Main.left);
                Assert.False(splash.Visible);
                Main.mainUI.Hide();
            });
        }

        [Fact]
        public void PeToolStartReachesTheMainWindow()
        {
            Ui.Run(() =>
            {
                Program.WriteConfigIni("Start", "UIStates", "");
                Main before = Main.mainUI;
                string type = Program.registerInfo.ProductType;
                // ProductType lives on the static registerInfo that all tests share, so the
                // finally block must restore it even when the assert throws.
                Program.registerInfo.ProductType = "2";
                try
                {
                    new LoadMain().Show();
                    Assert.True(Ui.WaitFor(() => Main.mainUI != before && Main.mainUI.Visible, 20));
                }
                finally
                {
                    Program.registerInfo.ProductType = type;
                }
                Main.mainUI.Hide();
            });
        }

        [Fact]
        public void StartedWithAFileArgumentTheProgramRuns()
        {
            // Runs the real executable under mono as a separate process with an image path as its
            // argument, from the program's own folder.
            Process program = Process.Start(new ProcessStartInfo("mono", "DALNETOR.exe \"C:\\image.tbr\"") { UseShellExecute = false, WorkingDirectory = Program.m_DMexePath });
            try
            {
                // WaitForExit returns false if the process is still running after 8000 ms, so the
                // test passes only when the program stays up rather than exiting on the argument.
                Assert.False(program.WaitForExit(8000));
            }
            finally
            {
                // Killed in finally so a failing test leaves no running process behind.
                if (!program.HasExited) program.Kill();
            }
        }

        [Fact]
        public void WrongUiPasswordIsAskedAgainAndDoesNotOpenTheMainWindow()
        {
            Ui.Run(() =>
            {
                Program.WriteConfigIni("Start", "UIStates", Md5("secret"));
                Main before = Main.mainUI;
                int asked = 0;
                // The handler runs for every password prompt. It answers "wrong" the first time
                // and "secret" after that, and it checks that no new main window exists while a
                // prompt is open.
                Ui.Answer<AdvancedStatePassword>(prompt =>
                {
                    asked++;
                    Assert.Same(before, Main.mainUI);
                    Ui.Find<TextBox>(prompt, "txt_Password").Text = asked == 1 ? "wrong" : "secret";
                    Ui.Find<Button>(prompt, "btn_OK").PerformClick();
                });
                new LoadMain().Show();

                Assert.True(Ui.WaitFor(() => Main.mainUI != before));
                // Exactly two prompts: the wrong password is rejected and asked again, and the
                // right one is accepted.
                Assert.Equal(2, asked);
                Program.WriteConfigIni("Start", "UIStates", "");
                Main.mainUI.Hide();
            });
        }

        [Fact]
        public void IniWritesReadBack()
        {
            Ui.Run(() =>
            {
                Hashtable table = new Hashtable();
                table["ID_OffsiteCopy_FtpServerPort"] = "2121";
                table["ID_GlobalSettingFlag"] = "0x0001";
                Assert.True(Program.WriteConfigFile("IniTest", table));
                Assert.True(Program.WriteConfigIni("IniTest", "ID_OffsiteCopy_UploadUser", "backup"));

                Assert.Equal("2121", Program.ReadConfigFile("IniTest", "ID_OffsiteCopy_FtpServerPort", ""));
                // The key is looked up in lower case here, so reads must match keys
                // case-insensitively.
                Assert.Equal("backup", Program.ReadConfigFile("IniTest", "id_offsitecopy_uploaduser", ""));
                // Keys are sorted before comparing because ReadKeys' order is not relied on.
                Assert.Equal(new[] { "ID_GlobalSettingFlag", "ID_OffsiteCopy_FtpServerPort", "ID_OffsiteCopy_UploadUser" }, System.Linq.Enumerable.OrderBy(Program.ReadKeys("IniTest").ToArray(), k => k));

                Assert.True(Program.WriteConfigFile("IniTest", new Hashtable { { "ID_GlobalSettingFlag", "0x0000" } }));
                // WriteConfigFile replaces the whole section, so the key written separately above
                // reads back as the default "".
                Assert.Equal("", Program.ReadConfigFile("IniTest", "ID_OffsiteCopy_UploadUser", ""));
            });
        }
    }
}
