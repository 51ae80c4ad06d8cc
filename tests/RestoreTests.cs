/*
 * Backs up through the Backup page, changes readme.txt in the C folder under Ui.Machine, then
 * drives the Restore pages and checks whether the file's text returns. Navigate clicks a left-bar
 * link, BackUpThenChange runs the one-click backup and overwrites the file, and DiskPage picks the
 * OneClickBackupSystem entry and presses Next. Facts that leave the file changed write the
 * backed-up text back, so the next backup starts from it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using EfbEngineStub;
using Xunit;

namespace DALNETOR.Tests
{
    public class RestoreTests
    {
        private static readonly string Readme = Path.Combine(Ui.Machine, "machine", "C", "Users", "Public", "Documents", "readme.txt");


        /// <summary>The user clicks an item of the left navigation.</summary>
        private static Control Navigate(SplitContainer panl, string item)
        {
            LinkLabel link = Ui.Find<LinkLabel>(Ui.Find<Control>(panl, "LeftItemExplorerBarServer"), item);
            // LinkLabel has no PerformClick, so the protected Control.OnClick is invoked through
            // reflection to raise its Click handlers.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] { EventArgs.Empty });
            return panl.Panel2.Controls[0];
        }

        /// <summary>A one-click backup through the Backup page; then readme.txt changes. Gives its backed-up text.</summary>
        private static string BackUpThenChange(SplitContainer panl)
        {
            // Read before the backup, this is the text the backup holds; the file is overwritten
            // only after Finish.
            string backedUp = File.ReadAllText(Readme);
            Ui.Find<Button>(Navigate(panl, "lbl_Backup"), "btn_Proceed").PerformClick();
            Control progress = panl.Panel2.Controls[0];
            Assert.True(Ui.WaitFor(() => Ui.Find<Button>(progress, "btn_Finish").Visible));
            Ui.Find<Button>(progress, "btn_Finish").PerformClick();
            File.WriteAllText(Readme, "changed");
            return backedUp;
        }

        /// <summary>Restore → the newest one-click version → Next.</summary>
        private static Control DiskPage(SplitContainer panl)
        {
            Control page = Navigate(panl, "lbl_Restore");
            ListView backups = Ui.Find<ListView>(page, "lvw_Backups");
            foreach (ListViewItem item in backups.Items)
            {
                // Assigning Selected on every item leaves just the OneClickBackupSystem entries
                // selected, whatever was selected before.
                item.Selected = item.Text == "OneClickBackupSystem";
            }
            Ui.Find<Button>(page, "btn_Next").PerformClick();
            return panl.Panel2.Controls[0];
        }

        [Fact]
        public void RestoringTheOneClickImageBringsAChangedFileBack()
        {
            Ui.Run(() =>
            {
                SplitContainer panl = Ui.MainWindow();
                Ui.Answer<CYMessageBox>(box => box.AcceptButton.PerformClick());
                string backedUp = BackUpThenChange(panl);

                Control disk = DiskPage(panl);
                // With its disk present, the flow goes straight to RescoureDisk.
                Assert.IsType<RescoureDisk>(disk);
                Ui.Find<Button>(disk, "Btn_Next").PerformClick();
                RescoureProgressControl progress = (RescoureProgressControl)panl.Panel2.Controls[0];
                Assert.True(Ui.WaitFor(() => Ui.Find<Button>(progress, "btn_Finish").Visible));

                // The restore must have put the backed-up text back over "changed".
                Assert.Equal(backedUp, File.ReadAllText(Readme));
                Assert.Equal(string.Format(ReadXmlSource.ReadNodeString(1, "Restore_RescoureProgressControl_FinishedContext"), "OneClickBackupSystem"),
                    Ui.Find<Label>(progress, "lbl_Por").Text);
                Ui.Find<Button>(progress, "btn_Finish").PerformClick();
            });
        }

        [Fact]
        public void CancellingTheRestoreLeavesTheFileAndGivesTheMenuBack()
        {
            Ui.Run(() =>
            {
                SplitContainer panl = Ui.MainWindow();
                Ui.Answer<CYMessageBox>(box => box.AcceptButton.PerformClick());
                string backedUp = BackUpThenChange(panl);
                // A restore long enough to be polled before its end.
                Machine.Data.SelectSingleNode("TaskSeconds").InnerText = "8";
                Ui.Find<Button>(DiskPage(panl), "Btn_Next").PerformClick();
                Control progress = panl.Panel2.Controls[0];
                // A label showing a path with :\ means the restore is running; only then is
                // TaskSeconds lowered to 2.
                Assert.True(Ui.WaitFor(() => Ui.Find<Label>(progress, "lbl_Por").Text.Contains(":\\")));
                Machine.Data.SelectSingleNode("TaskSeconds").InnerText = "2";
                // Cancel goes out once no progress answer is awaited.
                Assert.True(Ui.WaitFor(() =>
                {
                    // A click that does not replace the page is repeated on the next poll, until
                    // Panel2 holds another control.
                    Ui.Find<Button>(progress, "btn_cancel").PerformClick();
                    return panl.Panel2.Controls[0] != progress;
                }));

                // Cancelling must enable the main menu again.
                Assert.True(Main.mainUI.MainMenuStrip.Enabled);
                Ui.WaitFor(() => false, 3);
                // The file still reads "changed", so the cancelled restore wrote nothing.
                Assert.Equal("changed", File.ReadAllText(Readme));
                File.WriteAllText(Readme, backedUp);
            });
        }

        [Fact]
        public void WithTheOriginalDiskGoneTheRestoreAsksForAnotherBackupAndStartsNothing()
        {
            Ui.Run(() =>
            {
                SplitContainer panl = Ui.MainWindow();
                string shown = null;
                Ui.Answer<CYMessageBox>(box =>
                {
                    // The ?? keeps only the first message after shown is reset, so later boxes in
                    // the same flow do not overwrite it.
                    shown = shown ?? Ui.Find<Label>(box, "lbl_Message").Text;
                    box.AcceptButton.PerformClick();
                });
                string backedUp = BackUpThenChange(panl);
                shown = null;
                XmlNode disk = Machine.Data.SelectSingleNode("Disk[ID='0']");
                // Without the Disk node of ID 0 the original disk is gone; finally puts the node
                // back so later facts see it.
                Machine.Data.RemoveChild(disk);
                try
                {
                    Control page = DiskPage(panl);
                    Assert.Equal(ReadXmlSource.ReadNodeString(1, "Restroe_From_SelectDisk"), shown);
                    Ui.Find<Button>(page, "Btn_Next").PerformClick();
                    // Next stays on RescoureDisk and the file keeps its changed text, so no
                    // restore started.
                    Assert.IsType<RescoureDisk>(panl.Panel2.Controls[0]);
                    Assert.Equal("changed", File.ReadAllText(Readme));
                }
                finally
                {
                    Machine.Data.AppendChild(disk);
                    File.WriteAllText(Readme, backedUp);
                }
            });
        }
    }
}
