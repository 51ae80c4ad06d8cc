/*
 * UI tests that drive the main window's Tools pages the way a user would. Tile clicks Tools in the
 * left navigation, then a tile button, and returns the page that then fills Panel2. Dialogs are
 * answered in advance with Ui.Answer, before the click that opens them. Browse hands queued paths
 * to successive save-path browsers in order. Image builds a fresh image of the simulated machine's
 * C and D drives and returns its path as the program sees it, on E:. The tests cover restoring
 * chosen files, the message shown when nothing is chosen, and the log viewer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DALNETOR.MessageForm;
using DALNETOR.UserControlFormNavigation;
using EfbEngineStub;
using Xunit;

namespace DALNETOR.Tests
{
    public class ToolsTests
    {

        /// <summary>The user clicks Tools in the left navigation, then the tile's button.</summary>
        private static Control Tile(SplitContainer panl, string button)
        {
            LinkLabel tools = Ui.Find<LinkLabel>(Ui.Find<Control>(panl, "LeftItemExplorerBarServer"), "lbl_Tools");
            // LinkLabel has no public way to raise Click, so its protected OnClick is invoked
            // through reflection, as a real click would raise it.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tools, new object[] { EventArgs.Empty });
            // Panel2.Controls[0] is whatever page is showing. Here it is the Tools page holding
            // the tile buttons, and after the click it is the tile's own page.
            Ui.Find<Button>(panl.Panel2.Controls[0], button).PerformClick();
            return panl.Panel2.Controls[0];
        }

        /// <summary>Answers the save-path browsers that show, in turn, with these paths.</summary>
        private static void Browse(params string[] paths)
        {
            // Each browser that appears takes the next path. A browser beyond the given count
            // would make Dequeue throw.
            Queue<string> answers = new Queue<string>(paths);
            Ui.Answer<BrowserSavePath>(dialog =>
            {
                Ui.Find<TextBox>(dialog, "txt_Path").Text = answers.Dequeue();
                Ui.Find<Button>(dialog, "Btn_OK").PerformClick();
            });
        }

        /// <summary>An image of the machine's C and D at E:\Images\tools.tbr.</summary>
        private static string Image()
        {
            string image = Path.Combine(Ui.Machine, "machine", "E", "Images", "tools.tbr");
            // Deleted first so AddVersion never starts from a file left by an earlier run.
            File.Delete(image);
            string drives = Path.Combine(Ui.Machine, "machine");
            ImageFile.AddVersion(image, "tools", "3", "", new Dictionary<string, string> { { "C", Path.Combine(drives, "C") }, { "D", Path.Combine(drives, "D") } });
            // E: maps to Ui.Machine/machine/E, the same folder the restore test checks under
            // drives.
            return "E:\\Images\\tools.tbr";
        }

        [Fact]
        public void TwoChosenFilesOfAnImageAreRestoredToAnotherFolder()
        {
            Ui.Run(() =>
            {
                SplitContainer panl = Ui.MainWindow();
                string drives = Path.Combine(Ui.Machine, "machine");
                // Original bytes are read before the restore so the copies can be compared byte
                // for byte.
                byte[] winIni = File.ReadAllBytes(Path.Combine(drives, "C", "Windows", "win.ini"));
                byte[] notes = File.ReadAllBytes(Path.Combine(drives, "D", "Data", "notes.txt"));
                string folder = Path.Combine(drives, "E", "Restored");
                // Two answers in order: the first for the image browser the Mount tile opens, the
                // second for the ChooseFolder link.
                Browse(Image(), "E:\\Restored\\");
                Control page = Tile(panl, "Btn_Mount");

                // Tree nodes are keyed by drive ("C:") and then by each folder and file name.
                System.Windows.Forms.TreeView files = (System.Windows.Forms.TreeView)Ui.Find<Control>(page, "axEFBCOM1").Controls[0].Controls[0];
                files.Nodes["C:"].Nodes["Windows"].Nodes["win.ini"].Checked = true;
                files.Nodes["D:"].Nodes["Data"].Nodes["notes.txt"].Checked = true;
                Ui.Find<RadioButton>(page, "Restore_EFB_File_Ra3").Checked = true;
                LinkLabel choose = Ui.Find<LinkLabel>(page, "ChooseFolder");
                // OnLinkClicked is protected, so it is invoked through reflection with the link's
                // first Link.
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(choose, new object[] { new LinkLabelLinkClickedEventArgs(choose.Links[0]) });
                Ui.Find<Button>(page, "Btn_Next").PerformClick();
                RescoureProgressControl progress = (RescoureProgressControl)panl.Panel2.Controls[0];
                // Finish becoming visible marks the end of the restore.
                Assert.True(Ui.WaitFor(() => Ui.Find<Button>(progress, "btn_Finish").Visible));

                // Exactly the two checked files, kept under their drive letter and original
                // folders.
                Assert.Equal(2, Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Length);
                Assert.Equal(winIni, File.ReadAllBytes(Path.Combine(folder, "C", "Windows", "win.ini")));
                Assert.Equal(notes, File.ReadAllBytes(Path.Combine(folder, "D", "Data", "notes.txt")));
                Ui.Find<Button>(progress, "btn_Finish").PerformClick();
            });
        }

        [Fact]
        public void NextWithNothingChosenSaysSo()
        {
            Ui.Run(() =>
            {
                SplitContainer panl = Ui.MainWindow();
                string shown = null;
                // This sees every form. Only MessageBoxForm is handled: its private msgbox_text is
                // read through reflection, and setting DialogResult closes it.
                Ui.Answer<Form>(form =>
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        shown = (string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                        form.DialogResult = DialogResult.OK;
                    }
                });
                Browse(Image());
                Control page = Tile(panl, "Btn_Mount");
                Ui.Find<Button>(page, "Btn_Next").PerformClick();

                Assert.Equal(ReadXmlSource.ReadNodeString(1, "Restore_EmptySelected_Note"), shown);
                // The page stays the file browser, so no progress page was opened.
                Assert.IsType<RescoureFileBrowser>(panl.Panel2.Controls[0]);
            });
        }

        [Fact]
        public void TheLogViewerShowsALineThatWriteLogWrote()
        {
            Ui.Run(() =>
            {
                // The Guid makes the line unique, so a match cannot come from an earlier run.
                string line = "log viewer test " + Guid.NewGuid();
                Program.WriteLog(3, line);
                ViewLog page = (ViewLog)Tile(Ui.MainWindow(), "Btn_log");
                // A level-3 entry appears in the viewer as ",NOTICE" padded with spaces before the
                // text.
                Assert.Contains(",NOTICE   " + line, Ui.Find<RichTextBox>(page, "txt_Log").Text);
            });
        }
    }
}
