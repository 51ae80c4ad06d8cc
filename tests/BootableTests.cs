/*
 * Drives the startup-disc page through its USB path and checks what ends up in the folder Device
 * prepares for a drive letter. MakeUsb reuses one main window, opens the page, waits for the
 * device list, picks the device and boot type and presses Next. Each fact then follows the
 * progress page that takes the page's place in Panel2. The facts cover a finished write, a
 * declined format question and a cancel.
 */
using System.IO;
using System.Windows.Forms;
using DALNETOR.UserControlFormNavigation;
using Xunit;

namespace DALNETOR.Tests
{
    public class BootableTests
    {
        /// <summary>Tools page → Startup disc → the USB device and boot type → Next; gives the progress page.</summary>
        private static BootableProgressControl MakeUsb(string device, int bootType)
        {
            // Main.mainUI stays set between facts, so LoadMain runs only when no earlier fact has
            // created the window.
            if (Main.mainUI == null)
            {
                Program.WriteConfigIni("Start", "UIStates", "");
                new LoadMain().Show();
                Assert.True(Ui.WaitFor(() => Main.mainUI != null && Main.mainUI.Visible));
            }
            Main.mainUI.Show();
            SplitContainer panl = Ui.Find<SplitContainer>(Main.mainUI, "panlControl");
            // The request replaces the control in Panel2, so Controls[0] read right after it is
            // the new page; the same holds after Btn_Next.
            new UserControlClone(panl).requestPageUIServeClone(null, null);
            Bootable page = (Bootable)panl.Panel2.Controls[0];
            // Selecting before the device list has items would leave no device chosen, so the fill
            // is awaited first.
            Assert.True(Ui.WaitFor(() => Ui.Find<ComboBox>(page, "comboBox3").Items.Count > 0));
            Ui.Find<RadioButton>(page, "rdo_Usb").PerformClick();
            Ui.Find<ComboBox>(page, "comboBox3").SelectedItem = device;
            Ui.Find<ComboBox>(page, "comboBox4").SelectedIndex = bootType;
            Ui.Find<Button>(page, "Btn_Next").PerformClick();
            return (BootableProgressControl)panl.Panel2.Controls[0];
        }

        private static string Device(string letter, params string[] files)
        {
            // The folder is deleted with all its content and made again, so entries from an
            // earlier run never show in the listings asserted later.
            string folder = Path.Combine(Ui.Machine, "machine", letter);
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            Directory.CreateDirectory(folder);
            foreach (string file in files)
            {
                File.WriteAllText(Path.Combine(folder, file), "kept");
            }
            return folder;
        }

        [Fact]
        public void UsbBootDeviceGetsTheBootFilesAndTheFinishState()
        {
            Ui.Run(() =>
            {
                string folder = Device("F");
                BootableProgressControl progress = MakeUsb("USB Flash Disk (F:)", 0);

                Assert.True(Ui.WaitFor(() => Ui.Find<Button>(progress, "btn_Finish").Visible));
                Assert.Equal(ReadXmlSource.ReadNodeString(0, "StartupDisc_Finish"), Ui.Find<Label>(progress, "lbl_Por").Text);
                Assert.True(File.Exists(Path.Combine(folder, "bootmgr")));
                Assert.True(File.Exists(Path.Combine(folder, "boot", "BCD")));
                Assert.True(File.Exists(Path.Combine(folder, "sources", "boot.wim")));
                // Boot type 0 must leave no EFI folder beside bootmgr, boot\BCD and
                // sources\boot.wim.
                Assert.False(Directory.Exists(Path.Combine(folder, "EFI")));
                Ui.Find<Button>(progress, "btn_Finish").PerformClick();
            });
        }

        [Fact]
        public void DecliningTheFormatQuestionStopsWithoutWriting()
        {
            Ui.Run(() =>
            {
                string folder = Device("G", "keep.txt");
                int asked = 0;
                Ui.Answer<CYMessageBox>(box =>
                {
                    asked++;
                    // btn_Second declines the format question, and asked proves the box came
                    // exactly once.
                    Ui.Find<Button>(box, "btn_Second").PerformClick();
                });
                BootableProgressControl progress = MakeUsb("USB 3.0 Disk (G:)", 0);

                // Parent becomes null once the progress page has been removed from the panel.
                Assert.True(Ui.WaitFor(() => progress.Parent == null));
                // Its predicate never succeeds and its result is not asserted; the checks below
                // run only after it returns.
                Ui.WaitFor(() => false, 3);
                Assert.Equal(1, asked);
                // The only entry must still be keep.txt, so nothing was written to or removed from
                // the device.
                Assert.Equal(new[] { Path.Combine(folder, "keep.txt") }, Directory.GetFileSystemEntries(folder));
            });
        }

        [Fact]
        public void CancelStopsTheMakingWithoutWriting()
        {
            Ui.Run(() =>
            {
                string folder = Device("F");
                int errors = 0;
                Ui.Answer<CYMessageBox>(box =>
                {
                    errors++;
                    // Any message box here counts as an error, and the fact expects none.
                    box.Close();
                });
                BootableProgressControl progress = MakeUsb("USB Flash Disk (F:)", 1);
                // Cancel is pressed only once the label shows 100% and the LessThanOneMinute text.
                Assert.True(Ui.WaitFor(() => Ui.Find<Label>(progress, "label1").Text == "100%"
                    && Ui.Find<Label>(progress, "lbl_Por").Text == ReadXmlSource.ReadNodeString(2, "LessThanOneMinute")));
                Ui.Find<Button>(progress, "btn_cancel").PerformClick();

                Assert.True(Ui.WaitFor(() => progress.Parent == null, 5));
                Ui.WaitFor(() => false, 3);
                Assert.Equal(0, errors);
                // Boot type 1 is cancelled, so the folder that Device left empty must stay empty.
                Assert.Empty(Directory.GetFileSystemEntries(folder));
            });
        }
    }
}
