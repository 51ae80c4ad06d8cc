/*
 * Checks images written by ImageFile.AddVersion through the Tools check flow. OpenCheckPage starts
 * a new main window every time and swaps in the check page. Check types a path, presses Next,
 * waits for btn_Finish on the progress page and returns its result label. The facts cover an
 * intact image, one with a changed byte, the suffix filter on Next, an image on a share that needs
 * credentials and one protected by a password.
 */
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using DALNETOR.AdvancedForms;
using DALNETOR.MessageForms;
using DALNETOR.UserControlFormNavigation;
using DALNETOR.UserControlTools;
using EfbEngineStub;
using Xunit;

namespace DALNETOR.Tests
{
    public class CheckImageTests
    {
        /// <summary>Starts the program, opens Tools → Check image and returns that page.</summary>
        private static CheckImageControl OpenCheckPage()
        {
            Program.WriteConfigIni("Start", "UIStates", "");
            Main before = Main.mainUI;
            new LoadMain().Show();
            // Comparing with the window seen before the start ends the wait only for the newly
            // loaded one, not a window left visible by an earlier fact.
            Assert.True(Ui.WaitFor(() => Main.mainUI != before && Main.mainUI.Visible));
            SplitContainer panl = Ui.Find<SplitContainer>(Main.mainUI, "panlControl");
            new UserControlClone(panl).requestPageUIServeClonePartition(null, null);
            return (CheckImageControl)panl.Panel2.Controls[0];
        }

        /// <summary>An image of the C: volume at that machine path; "" or its password.</summary>
        private static string MakeImage(string path, string password)
        {
            // An empty password stores an empty string; otherwise its MD5 is stored as uppercase
            // hex with BitConverter's dashes removed, so bytes 0A 1B become 0A1B.
            string md5 = password == "" ? "" : System.BitConverter.ToString(MD5.Create().ComputeHash(Encoding.Default.GetBytes(password))).Replace("-", "");
            // The image holds one volume, C, whose content is taken from the machine path of C:\.
            ImageFile.AddVersion(Machine.MapPath(path), "Check", "3", md5, new Dictionary<string, string> { { "C", Machine.MapPath("C:\\") } });
            return path;
        }

        /// <summary>Types the path, presses Next and returns the result the progress page ends with.</summary>
        private static string Check(CheckImageControl page, string path)
        {
            Ui.Find<TextBox>(page, "txt_FilePath").Text = path;
            Ui.Find<Button>(page, "btn_Next").PerformClick();
            SplitContainer panl = Ui.Find<SplitContainer>(Main.mainUI, "panlControl");
            CheckImageProgressControl progress = (CheckImageProgressControl)panl.Panel2.Controls[0];
            Assert.True(Ui.WaitFor(() => Ui.Find<Button>(progress, "btn_Finish").Visible));
            // The label is read while the progress page is still shown, before Finish is pressed.
            string result = Ui.Find<Label>(progress, "lbl_Por").Text;
            Ui.Find<Button>(progress, "btn_Finish").PerformClick();
            Main.mainUI.Hide();
            return result;
        }

        [Fact]
        public void IntactImageIsReportedIntact()
        {
            Ui.Run(() =>
            {
                string image = MakeImage("E:\\Intact\\Intact.tbr", "");
                Assert.Equal(ReadXmlSource.ReadNodeString(1, "CheckImage_Intact"), Check(OpenCheckPage(), image));
            });
        }

        [Fact]
        public void ImageWithChangedBytesIsReportedDamaged()
        {
            Ui.Run(() =>
            {
                string image = Machine.MapPath(MakeImage("E:\\Changed\\Changed.tbr", ""));
                // Offsets 26 and 28 hold two 16-bit lengths, read with BitConverter.ToUInt16 and
                // added to 30; lengths 9 and 0 would give offset 39. XOR with 0x55 always changes
                // that byte.
                byte[] bytes = File.ReadAllBytes(image);
                // The first byte of the first stored file, after its local header and name.
                bytes[30 + System.BitConverter.ToUInt16(bytes, 26) + System.BitConverter.ToUInt16(bytes, 28)] ^= 0x55;
                File.WriteAllBytes(image, bytes);

                string result = Check(OpenCheckPage(), "E:\\Changed\\Changed.tbr");
                // The damaged message is the resource text with this detail text filled into its
                // format placeholder.
                Assert.Equal(string.Format(ReadXmlSource.ReadNodeString(1, "CheckImage_Damaged"), "The image file is damaged."), result);
            });
        }

        [Fact]
        public void PathNotEndingInTbrLeavesNextDisabled()
        {
            Ui.Run(() =>
            {
                CheckImageControl page = OpenCheckPage();
                Ui.Find<TextBox>(page, "txt_FilePath").Text = "E:\\Intact\\Intact.TBR";
                // A .TBR ending still enables Next, so the suffix check ignores case, while a name
                // that only contains .tbr disables it.
                Assert.True(Ui.Find<Button>(page, "btn_Next").Enabled);
                Ui.Find<TextBox>(page, "txt_FilePath").Text = "E:\\Intact\\Intact.tbr.zip";
                Assert.False(Ui.Find<Button>(page, "btn_Next").Enabled);
                Main.mainUI.Hide();
            });
        }

        [Fact]
        public void ImageOnShareIsCheckedAfterItsCredentialsAreGiven()
        {
            Ui.Run(() =>
            {
                string image = MakeImage("\\\\NAS\\Backup\\Office\\Office.tbr", "");
                int asked = 0;
                // The credential prompt is answered once, and asked confirms it was not shown
                // again.
                Ui.Answer<CheckPassWord>(prompt =>
                {
                    asked++;
                    Ui.Find<TextBox>(prompt, "txt_UserName").Text = "backup";
                    Ui.Find<TextBox>(prompt, "txt_Password").Text = "nas123";
                    Ui.Find<Button>(prompt, "btn_OK").PerformClick();
                });

                Assert.Equal(ReadXmlSource.ReadNodeString(1, "CheckImage_Intact"), Check(OpenCheckPage(), image));
                Assert.Equal(1, asked);
            });
        }

        [Fact]
        public void ProtectedImageIsCheckedOnlyWithItsPassword()
        {
            Ui.Run(() =>
            {
                string image = MakeImage("E:\\Locked\\Locked.tbr", "secret");
                int refused = 0;
                // The wrong password brings up one refusal box, answered with btn_Second, after
                // which the same prompt takes the right password; refused must be exactly 1.
                Ui.Answer<CYMessageBox>(box => { refused++; Ui.Find<Button>(box, "btn_Second").PerformClick(); });
                Ui.Answer<VerificationPassword>(prompt =>
                {
                    Ui.Find<TextBox>(prompt, "txt_Password").Text = "wrong";
                    Ui.Find<Button>(prompt, "btn_OK").PerformClick();
                    Ui.Find<TextBox>(prompt, "txt_Password").Text = "secret";
                    Ui.Find<Button>(prompt, "btn_OK").PerformClick();
                });

                Assert.Equal(ReadXmlSource.ReadNodeString(1, "CheckImage_Intact"), Check(OpenCheckPage(), image));
                Assert.Equal(1, refused);
            });
        }
    }
}
