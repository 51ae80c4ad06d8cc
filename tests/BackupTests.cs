using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DALNETOR.AdvancedForms;
using EfbEngineStub;
using Xunit;

namespace DALNETOR.Tests
{
    public class BackupTests
    {
        /// <summary>
        /// A cmd 4 (get) request for the one-click job. Its JobNo is empty, and FindJob treats an
        /// empty number as matching any job of that name, so this reads whichever
        /// OneClickBackupSystem job is stored.
        /// </summary>
        private const string SavedJob = "<EFB><cmd>4</cmd><server></server><compList></compList><proj>OneClickBackupSystem</proj><JobNo></JobNo><Path>1</Path><Filter>1</Filter></EFB>";


        /// <summary>The user clicks that item of the left navigation; the page it shows.</summary>
        private static Control Navigate(SplitContainer panl, string item)
        {
            LinkLabel link = Ui.Find<LinkLabel>(Ui.Find<Control>(panl, "LeftItemExplorerBarServer"), item);
            // OnClick is protected on Control, so it is invoked by reflection; this raises Click
            // as a user's click would, with no mouse and no visible window needed.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] { EventArgs.Empty });
            // The page is whatever navigation left at Panel2.Controls[0]. An empty panel throws
            // ArgumentOutOfRangeException here, and a different page fails the caller's cast.
            return panl.Panel2.Controls[0];
        }

        private static RescoureSelectDiskDetailClone BackupPage(SplitContainer panl)
        {
            return (RescoureSelectDiskDetailClone)Navigate(panl, "lbl_Backup");
        }

        private static void ClickLink(LinkLabel link)
        {
            // OnLinkClicked is protected, so it is invoked by reflection. The event carries
            // Links[0], so the label must hold at least one link; a LinkLabel has one covering its
            // text unless its links were cleared.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }

        private static XmlElement Reply(string xml)
        {
            // Engine replies come back as strings. Malformed XML throws XmlException and fails the
            // test at the call.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.DocumentElement;
        }

        private static string Image()
        {
            // Follows ImagePath's layout, <destPath><proj>\<proj>.tbr, for destination
            // E:\SolveFen\ and project OneClickBackupSystem, placed under the machine folder's E
            // directory.
            return Path.Combine(Ui.Machine, "machine", "E", "SolveFen", "OneClickBackupSystem", "OneClickBackupSystem.tbr");
        }

        [Fact]
        public void OneClickBackupWithItsSettingsImagesTheSystemPartitionAndThePageShowsTheLastBackup()
        {
            Ui.Run(() =>
            {
                SplitContainer panl = Ui.MainWindow();
                // A saved one-click job is replaced when the user goes on.
                Ui.Answer<CYMessageBox>(box => box.AcceptButton.PerformClick());
                // The assertions below expect these choices to be stored as type 3 and
                // dwCompressLevel 2. They also expect the password and the *.ini exclusion entered
                // in the two dialogs below to show up in the image.
                Ui.Answer<AdvancedSettings>(settings =>
                {
                    Ui.Find<RadioButton>(settings, "rdo_Partition").PerformClick();
                    Ui.Find<RadioButton>(settings, "rdo_High").PerformClick();
                    Ui.Find<CheckBox>(settings, "chk_EnableProtect").Checked = true;
                    Ui.Find<Button>(settings, "btn_SetPwd").PerformClick();
                    ClickLink(Ui.Find<LinkLabel>(settings, "link_FileExclusions"));
                    Ui.Find<Button>(settings, "btn_OK").PerformClick();
                });
                Ui.Answer<AdvancedSetPassword>(dialog =>
                {
                    Ui.Find<TextBox>(dialog, "txt_Password").Text = "secret";
                    Ui.Find<TextBox>(dialog, "txt_Confirm").Text = "secret";
                    Ui.Find<Button>(dialog, "btn_OK").PerformClick();
                });
                Ui.Answer<MessageForms.FileExclusionsAdd>(dialog =>
                {
                    Ui.Find<TextBox>(dialog, "textBox1").Text = "*.ini";
                    Ui.Find<Button>(dialog, "Btn_OK").PerformClick();
                });
                RescoureSelectDiskDetailClone page = BackupPage(panl);
                ClickLink(Ui.Find<LinkLabel>(page, "link_BackupSettings"));
                Ui.Find<Button>(page, "btn_Proceed").PerformClick();
                CloneProgressControl progress = (CloneProgressControl)panl.Panel2.Controls[0];
                // A visible Finish button is taken as the end of the backup. Only after that point
                // are the stored job and the image checked.
                Assert.True(Ui.WaitFor(() => Ui.Find<Button>(progress, "btn_Finish").Visible));

                // The job is read back after the backup so that its LastBackup value is available
                // for the final check on the backup page.
                XmlElement job = Reply(LoadMain.efbComOcx.Dispatch(4, SavedJob));
                Assert.Equal("3", job.SelectSingleNode("type").InnerText);
                Assert.Equal("2", job.SelectSingleNode("dwCompressLevel").InnerText);
                // The expected datapwd is the MD5 of the Encoding.Default bytes of "secret", in
                // uppercase hex with BitConverter's dashes removed; for example, "AB-CD" becomes
                // "ABCD".
                string md5 = BitConverter.ToString(MD5.Create().ComputeHash(Encoding.Default.GetBytes("secret"))).Replace("-", "");
                Assert.Equal(md5, ImageFile.Describe(Image()).SelectSingleNode("datapwd").InnerText);
                // The image holds the system volume C, file for file, but for the excluded *.ini.
                string source = Path.Combine(Ui.Machine, "machine", "C");
                string copy = Path.Combine(Ui.Machine, "extracted");
                // Every file under drive C except those whose names end in .ini. These are the
                // files the image must hold after the *.ini exclusion.
                string[] kept = Array.FindAll(Directory.GetFiles(source, "*", SearchOption.AllDirectories), file => !file.EndsWith(".ini"));
                // The value Extract returns is compared with the number of kept files. A count
                // that differs, for example because an excluded .ini was imaged, fails here before
                // any bytes are compared.
                Assert.Equal(kept.Length, ImageFile.Extract(Image(), "1", name => true, name => Path.Combine(copy, name)));
                foreach (string file in kept)
                {
                    // Each file is expected at copy\C\ plus its path relative to source. Substring
                    // drops the separator as well, so source\Windows\a.exe maps to
                    // copy\C\Windows\a.exe.
                    Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(copy, "C", file.Substring(source.Length + 1))));
                }

                Ui.Find<Button>(progress, "btn_Finish").PerformClick();
                // Finish must take the progress control off the panel before the home page can be
                // reached through navigation.
                Assert.True(Ui.WaitFor(() => !(panl.Panel2.Controls[0] is CloneProgressControl)));
                // Home, then its one-click backup tile: the backup page, now with the last backup.
                Ui.Find<Button>(Navigate(panl, "lbl_Home"), "Btn_Backup").PerformClick();
                page = (RescoureSelectDiskDetailClone)panl.Panel2.Controls[0];
                // The page's last-backup label must end with the LastBackup value the engine
                // stored, in parentheses. This ties the text shown on the page to the job read at
                // cmd 4.
                Assert.EndsWith("(" + job.SelectSingleNode("LastBackup").InnerText + ")", Ui.Find<Label>(page, "lbl_LastBakcup").Text);
            });
        }

        [Fact]
        public void WhenTheDestinationCannotBeWrittenGoingOnEndsTheBackup()
        {
            Ui.Run(() =>
            {
                SplitContainer panl = Ui.MainWindow();
                // A file where the image's folder goes: the engine asks, the user frees it and goes on.
                string folder = Path.GetDirectoryName(Image());
                // Any image folder left from an earlier run is removed. Its parent is then
                // recreated so that a plain file can take the folder's path and the engine cannot
                // create the folder.
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
                Directory.CreateDirectory(Path.GetDirectoryName(folder));
                File.WriteAllText(folder, "not a folder");
                bool asked = false;
                Ui.Answer<CYMessageBox>(box =>
                {
                    // Every message box is accepted. Only the not-writable question frees the path
                    // by deleting the blocking file, so a backup that goes on can then write the
                    // image.
                    if (Ui.Find<Label>(box, "lbl_Message").Text == ReadXmlSource.ReadNodeString(1, "Backup_PathNotWriten"))
                    {
                        asked = true;
                        File.Delete(folder);
                    }
                    box.AcceptButton.PerformClick();
                });
                Ui.Find<Button>(BackupPage(panl), "btn_Proceed").PerformClick();
                CloneProgressControl progress = (CloneProgressControl)panl.Panel2.Controls[0];

                // The backup must end, the question must have been asked, and the image must exist
                // afterwards. Together these show that going on after freeing the path completed
                // the backup.
                Assert.True(Ui.WaitFor(() => Ui.Find<Button>(progress, "btn_Finish").Visible));
                Assert.True(asked);
                Assert.True(File.Exists(Image()));
                Ui.Find<Button>(progress, "btn_Finish").PerformClick();
                Assert.True(Ui.WaitFor(() => !(panl.Panel2.Controls[0] is CloneProgressControl)));
            });
        }

        [Fact]
        public void ThePageKeepsThePostBackupArgumentOfTheSavedJob()
        {
            Ui.Run(() =>
            {
                SplitContainer panl = Ui.MainWindow();
                RescoureSelectDiskDetailClone saved = new RescoureSelectDiskDetailClone();
                saved.defValue();
                saved.detail.Proj = "OneClickBackupSystem";
                saved.detail.DestPath = "E:\\SolveFen\\";
                saved.detail.PreBKWorkArgument1 = "/before";
                saved.detail.PostBKWorkArgument1 = "/after";
                // Any saved one-click job is deleted first, because Cmd1 refuses a name that is
                // already stored with ErrRequest. If no such job exists, the ErrNoJob reply is
                // ignored.
                LoadMain.efbComOcx.Dispatch(3, "<EFB><cmd>3</cmd><proj>OneClickBackupSystem</proj><JobNo></JobNo></EFB>");
                // A dwErr of 0 means the engine stored the job built from this detail, including
                // both work arguments.
                Assert.Equal("0", Reply(LoadMain.efbComOcx.Dispatch(1, new CreatePorjceXML().createXml(saved.detail))).SelectSingleNode("dwErr").InnerText);

                RescoureSelectDiskDetailClone page = BackupPage(panl);
                Assert.Equal("/before", page.detail.PreBKWorkArgument1);
                // The backup page loads the saved job. Both arguments must survive that load
                // unchanged.
                Assert.Equal("/after", page.detail.PostBKWorkArgument1);
            });
        }

        [Fact]
        public void SixtySecondsElapsedShowAsOneMinute()
        {
            Ui.Run(() =>
            {
                CloneProgressControl progress = new CloneProgressControl(new SplitContainer(), new PorjDetail());
                // beginTime is private, so it is set to the current time by reflection before the
                // progress reply is fed in.
                typeof(CloneProgressControl).GetField("beginTime", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(progress, DateTime.Now.Ticks);
                // ShowProgress is private and receives a cmd 9 reply with TimeElapsed 60000, the
                // test's sixty seconds.
                typeof(CloneProgressControl).GetMethod("ShowProgress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(progress, new object[]
                {
                    "<EFB><cmd>9</cmd><dwErr>0</dwErr><Progress>5</Progress><JobStatusError>0</JobStatusError><FileName>C:\\Windows\\win.ini</FileName><TimeElapsed>60000</TimeElapsed><TotalSize>0</TotalSize></EFB>"
                });
                // Sixty seconds must fill Backup_Time_Node with 1 and 0, so the label shows one
                // minute and not 0 and 60.
                Assert.StartsWith(string.Format(ReadXmlSource.ReadNodeString(1, "Backup_Time_Node"), 1, 0), progress.lbl_Time.Text);
            });
        }

        [Fact]
        public void TheSourceDiskViewMarksADynamicDisk()
        {
            Ui.Run(() =>
            {
                Ui.MainWindow();
                // A cmd 34 reply with one disk, IsDyn 1, that holds system volume C. The disk-type
                // label must show the Baskcup_Dynamic_Volume text for it.
                SelectPartition view = new SelectPartition("<EFB><cmd>34</cmd><dwErr>0</dwErr><Disk><ID>0</ID><TotalSize>60G</TotalSize><IsSystem>254</IsSystem><IsDyn>1</IsDyn><IsActive>1</IsActive>"
                    + "<Volume><IsSystem>1</IsSystem><TotalSize>60G</TotalSize><DataSize>1.50G</DataSize><Letter>C</Letter><FsType>NTFS</FsType></Volume></Disk></EFB>", "0", 1);
                view.Show();
                Assert.Equal(ReadXmlSource.ReadNodeString(1, "Baskcup_Dynamic_Volume"), Ui.Find<Label>(view, "lbl_DiskType").Text);
                view.Close();
            });
        }
    }
}
