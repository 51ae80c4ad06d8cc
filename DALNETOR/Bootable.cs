/*
 * Implements a wizard page where the user picks a disc drive or a USB device, then hands that
 * choice to a BootableProgressControl. On load it sends XML requests through blocking
 * MessageLoadFormWait dialogs and checks each reply with ErrorInfoRes.ErrorrInfoCode. These
 * requests read the OS major version, a uefi flag and the disc and USB lists, which fill
 * comboBox2, comboBox3 and the shared DvdorUsbList. The OS version must be read before
 * SetUIDisplay, and both lists must be loaded before MediaChecked picks the default radio button
 * from their counts. Next can mount a boot.WIM image into a temp folder, copy chosen driver and
 * software folders into it and unmount it. BeginCreateBootable then replaces panlControl.Panel2
 * with the progress page for the matched device.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DALNETOR.ConsoleForms;
using DALNETOR.UserControlFormNavigation;
using DALNETOR.MessageForm;
using DALNETOR.MessageForms;

namespace DALNETOR
{
    ///<summary>
    ///Bootable main ui
    ///</summary>
    public class Bootable : UserControl
    {
        /// <summary>
        /// Host split container. Next and Cancel both replace everything in its Panel2, so it must
        /// be set through the second constructor before either button is used.
        /// </summary>
        public SplitContainer panlControl;

        private int isX64;

        public static string lbl_DstName = "";

        /// <summary>
        /// Holds disc and USB entries together: GetDVD adds entries carrying ID, Letter and CDName,
        /// and GetUSB adds entries carrying Name, Diskno and Type. Only btn_Refresh_Click clears
        /// it. BeginCreateBootable finds the chosen device here by matching Letter or Name against
        /// the combo box text.
        /// </summary>
        public List<DVDorUsb> DvdorUsbList = new List<DVDorUsb>();

        /// <summary>
        /// Major OS version read by GetOSVersion. It stays 0 when that query fails, and
        /// SetUIDisplay and Btn_Next_Click then take their below-5 paths.
        /// </summary>
        private int OSVersion;

        /// <summary>
       ///  Initializes a new instance of the Bootable class
       /// </summary>
        public Bootable()
        {
            // panlControl is left null here; it must be assigned before Next or Cancel dereference
            // panlControl.Panel2.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the Bootable class with the specified SplitContainer object
        /// </summary>
        public Bootable(SplitContainer panl)
        {
            InitializeComponent();
            // Keeps the container whose Panel2 this page, and the pages it navigates to, occupy.
            panlControl = panl;
        }        

        /// <summary>
        /// Windows Load event
        /// </summary>
        private void Bootable_Load(object sender, EventArgs e)
        {
            //Get os version
            GetOSVersion();
            
            //Set ui display
            SetUIDisplay();

            //load control text
            Load_Control_Source();

            //Judge the CPU to display and set related information 
            GetCPUBit();

            //Get dvd
            GetDVD();

            //Get usb
            GetUSB();

            //Set media checked for dvd and usb
            MediaChecked();

            //Set focus the change button
            panel1.Focus();
        }

        #region Method

        /// <summary>
        /// Control text
        /// </summary>
        private void Load_Control_Source()
        {
            // Texts are looked up by key through ReadXmlSource.ReadNodeString; nothing here
            // depends on the device queries, so the order relative to them does not matter.
            lbl_main.Text = ReadXmlSource.ReadNodeString(1, "Startup_Disk_Title");
            lbl_Title_Context.Text = ReadXmlSource.ReadNodeString(1, "Startup_Disk_Note");

            Btn_Cancel.Text = ReadXmlSource.ReadNodeString(1, "Button_Cancel");
            Btn_Next.Text = ReadXmlSource.ReadNodeString(1, "Button_Next"); 
            rdo_DVD.Text = ReadXmlSource.ReadNodeString(1, "cd_dvd_writer");
            rdo_Usb.Text = ReadXmlSource.ReadNodeString(1, "usb_device");
            // These two keys are read with first argument 0, like the boot-type entries built in
            // CheckUSBType.
            lbl_BootType.Text = ReadXmlSource.ReadNodeString(0, "Bootable_Type");
            lbl_BootNote.Text = ReadXmlSource.ReadNodeString(0, "Startup_Disk_NoteC");

            btn_Ok.Text = ReadXmlSource.ReadNodeString(1, "CreatePE_Message_Btn");
            btn_Refresh.Text = ReadXmlSource.ReadNodeString(1, "Button_Refresh");
            // Both browse buttons share the Button_Browse text.
            btn_BrowseDrivers.Text = ReadXmlSource.ReadNodeString(1, "Button_Browse");
            btn_BrowseSoftwares.Text = ReadXmlSource.ReadNodeString(1, "Button_Browse");

            // These labels belong to the driver and software area, which the designer starts
            // hidden; their text is set whether or not they are visible.
            lbl_AddDecription.Text = ReadXmlSource.ReadNodeString(1, "Bootable_AddDriversAndSoftwares_Description");
            lbl_Drives_Decsription.Text = ReadXmlSource.ReadNodeString(1, "Bootable_AddDrivers_Description");
            lbl_Softwares_Description.Text = ReadXmlSource.ReadNodeString(1, "Bootable_AddSoftwares_Description");
        }

        /// <summary>
        /// Get cpu bit
        /// </summary>
        private void GetCPUBit()
        {
            // An exception in either request, such as a missing uefi node, is caught below and
            // logged, so the remaining load steps still run.
            try
            {
                // ProductType "1" sends 1 in the server element and any other value sends 0;
                // GetOSVersion uses the same rule.
                int serverId = 0;
                if (Program.registerInfo.ProductType == "1")
                { serverId = 1; }
                else
                { serverId = 0; }

                // ShowDialog blocks until the reply is stored in StringXml, and an empty string
                // from ErrorrInfoCode is treated as success; every request in this class follows
                // that pattern.
                MessageForms.MessageLoadFormWait MsgLoad = new MessageForms.MessageLoadFormWait("<EFB><cmd>43</cmd><compList></compList><server>" + serverId + "</server></EFB>");
                MsgLoad.ShowDialog();

                //Error info
                string strExeInfoCode = ErrorInfoRes.ErrorrInfoCode(MsgLoad.StringXml);

                if (strExeInfoCode == "")
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.LoadXml(MsgLoad.StringXml);

                    // Only a successful reply sets the description; otherwise lbl_Description
                    // keeps its empty designer text and the code is logged.
                    lbl_Description.Text = ReadXmlSource.ReadNodeString(1, "CreateBootable_Description_Context_64");
                }
                else
                {
                    Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Command error:" + strExeInfoCode);
                }

                // This second request is sent even when the first one failed.
                MessageForms.MessageLoadFormWait MsgLoaduefi = new MessageForms.MessageLoadFormWait("<EFB><cmd>107</cmd></EFB>");
                MsgLoaduefi.ShowDialog();

                //Error info
                string strExeInfoCodeuefi = ErrorInfoRes.ErrorrInfoCode(MsgLoaduefi.StringXml);

                if (strExeInfoCodeuefi == "")
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.LoadXml(MsgLoaduefi.StringXml);
                    XmlNode xmlnode = xmldoc.DocumentElement;

                    // The reply root must have a uefi child. A value of "0" shows the
                    // Boot_MBR_IsMsg error box, but loading carries on and nothing is disabled.
                    if (xmlnode.SelectSingleNode("uefi").InnerText == "0")
                    {
                        CYMessageBox.Show(ReadXmlSource.ReadNodeString(1, "Boot_MBR_IsMsg"), Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
                    }
                }
                else
                {
                    Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Command error:" + strExeInfoCodeuefi);
                }
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Get cpu bit:" + ex.Message + ex.Source + ex.StackTrace);
            }
        }

        /// <summary>
        /// Get usb
        /// </summary>
        private void GetUSB()
        {
            try
            {
                MessageForms.MessageLoadFormWait MsgLoad = new MessageForms.MessageLoadFormWait("<EFB><cmd>56</cmd></EFB>");
                MsgLoad.ShowDialog();

                string strExeInfoCode = ErrorInfoRes.ErrorrInfoCode(MsgLoad.StringXml);

                if (strExeInfoCode == "")
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.LoadXml(MsgLoad.StringXml);
                    XmlNode xmlnode = xmldoc.DocumentElement;
                    // Only the combo box is cleared here; DvdorUsbList is appended to, so a reload
                    // must clear it first, as btn_Refresh_Click does.
                    comboBox3.Items.Clear();
                    // Devices are nested as usbdevice/item under the reply root, and each item
                    // needs name, diskno and type children. A missing child throws and is logged
                    // by the catch, and the items added before it stay in place.
                    foreach (XmlNode usbDevice in xmlnode.SelectNodes("usbdevice"))
                    {
                        foreach (XmlNode item in usbDevice.SelectNodes("item"))
                        {
                            DVDorUsb obj = new DVDorUsb();
                            obj.Name = item.SelectSingleNode("name").InnerText;
                            obj.Diskno = item.SelectSingleNode("diskno").InnerText;
                            obj.Type = item.SelectSingleNode("type").InnerText;
                            // The combo shows Name, which BeginCreateBootable matches back to the
                            // list. If two devices share a name, BeginCreateBootable takes the
                            // first one in the list.
                            comboBox3.Items.Add(obj.Name);
                            DvdorUsbList.Add(obj);

                        }
                    }

                    if (comboBox3.Items.Count > 0)
                    {
                        // Setting SelectedIndex raises comboBox3_SelectedIndexChanged, which
                        // rebuilds comboBox4 only if rdo_Usb is already checked.
                        comboBox3.SelectedIndex = 0;
                        rdo_Usb.Enabled = true;
                    }
                    else
                    {
                        // With no devices the USB radio is disabled; a failed reply leaves its
                        // state as it was.
                        rdo_Usb.Enabled = false;
                    }
                }
                else
                {
                    Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Get usb:" + strExeInfoCode);
                }
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Get usb list:" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Get dvd
        /// </summary>
        private void GetDVD()
        {
            try
            {
                MessageForms.MessageLoadFormWait MsgLoad = new MessageForms.MessageLoadFormWait("<EFB><cmd>73</cmd></EFB>");
                MsgLoad.ShowDialog();

                string strExeInfoCode = ErrorInfoRes.ErrorrInfoCode(MsgLoad.StringXml);

                if (strExeInfoCode == "")
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.LoadXml(MsgLoad.StringXml);
                    XmlNode xmlnode = xmldoc.DocumentElement;
                    comboBox2.Items.Clear();
                            // Each disc node under the reply root needs ID, letter and name
                            // children, or the catch logs the exception.
                            foreach (XmlNode disc in xmlnode.SelectNodes("disc"))
                            {
                                DVDorUsb obj = new DVDorUsb();
                                obj.ID = disc.SelectSingleNode("ID").InnerText;
                                obj.Letter = disc.SelectSingleNode("letter").InnerText;
                                obj.CDName = disc.SelectSingleNode("name").InnerText;
                                // The combo shows the drive letter, which BeginCreateBootable
                                // matches against Letter.
                                comboBox2.Items.Add(obj.Letter);
                                DvdorUsbList.Add(obj);
                            }
                            if (comboBox2.Items.Count > 0)
                            {
                                comboBox2.SelectedIndex = 0;
                                rdo_DVD.Enabled = true;
                            }
                            else
                            {
                                rdo_DVD.Enabled = false;
                            }
                }
                else
                {
                    Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Get dvd:" + strExeInfoCode);
                }
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Get dvd list:" + ex.Message + ex.StackTrace);
            }

        }

        /// <summary>
        /// Set media checked for dvd and usb
        /// </summary>
        private void MediaChecked()
        {
            // The first two branches act the same, so any disc makes DVD the default even when USB
            // devices exist. USB is chosen only when no disc is listed, and with both lists empty
            // no radio is changed.
            if (comboBox2.Items.Count > 0 && comboBox3.Items.Count > 0)
            {
                // Setting Checked in code raises CheckedChanged but not Click, so the combo
                // enabling that the Click handlers do is repeated here.
                rdo_DVD.Checked = true;
                comboBox2.Enabled = true;
            }
            else if (comboBox2.Items.Count > 0)
            {
                rdo_DVD.Checked = true;
                comboBox2.Enabled = true;
            }
            else if (comboBox3.Items.Count > 0)
            {
                // Checking USB fires rdo_Usb_CheckedChanged, which fills comboBox4 through
                // CheckUSBType for the already selected device.
                rdo_Usb.Checked = true;
                comboBox4.Enabled = true;
                comboBox3.Enabled = true;
            }
        }

        /// <summary>
        /// Get OS version
        /// </summary>
        private void GetOSVersion()
        {
            try
            {
                MessageForms.MessageLoadFormWait MsgLoad;
                if (Program.registerInfo.ProductType == "1")
                {
                    // The same server flag rule as in GetCPUBit: ProductType "1" sends 1, anything
                    // else sends 0.
                    MsgLoad = new MessageForms.MessageLoadFormWait("<EFB><cmd>96</cmd><compList></compList><server>1</server></EFB>");
                }
                else
                {
                    MsgLoad = new MessageForms.MessageLoadFormWait("<EFB><cmd>96</cmd><compList></compList><server>0</server></EFB>");
                }

                MsgLoad.ShowDialog();

                string strExeInfoCode = ErrorInfoRes.ErrorrInfoCode(MsgLoad.StringXml);

                if (strExeInfoCode == "")
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.LoadXml(MsgLoad.StringXml);
                    XmlNode xmlnode = xmldoc.DocumentElement;
                    // Convert.ToInt32 throws on a non-numeric major value. The catch then logs it
                    // and OSVersion keeps its previous value, which is 0 on first load.
                    OSVersion = Convert.ToInt32(xmlnode.SelectSingleNode("major").InnerText);
                    Program.DebugMsg("OSVersion:" + xmlnode.SelectSingleNode("major").InnerText, "", 0);
                }
                else
                {
                    Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Get OS version:" + strExeInfoCode);
                }
            }
            catch (Exception ex)
            {
                Program.WriteLog(4, this.Name + "-> Get OS version:" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Set UI display
        /// </summary>
        private void SetUIDisplay()
        {
            // Runs right after GetOSVersion, so a failed query (OSVersion 0) also lands here. It
            // enables the DVD radio and combo before GetDVD runs, and a successful GetDVD then
            // resets rdo_DVD.Enabled from the disc count.
            if (OSVersion < 5)
            {
                lbl_AddDecription.Visible = false;
                groupBox2.Visible = false;

                rdo_DVD.Enabled = true;
                comboBox2.Enabled = true;
                // The ISO download link is shown only in this case; the designer keeps it hidden.
                link_IsoFile.Visible = true;
            }
        }

        /// <summary>
        /// Brower driver path click new add
        /// </summary>
        private void btn_BrowseDrivers_Click(object sender, EventArgs e)
        {
            // Shared by both browse buttons: the sender's Name picks the dialog title and which
            // text box gets the path. The path is read from index 0 of the list given to
            // BrowserSavePath.
            ArrayList list = new ArrayList();
            Button btn = (sender as Button);
            DALNETOR.MessageForm.BrowserSavePath path = new DALNETOR.MessageForm.BrowserSavePath(list, 1);
            if (btn.Name == "btn_BrowseDrivers")
            {
                path.Title = ReadXmlSource.ReadNodeString(1, "Bootable_BrowseDrives_Description");
            }
            else if (btn.Name == "btn_BrowseSoftwares")
            {
                path.Title = ReadXmlSource.ReadNodeString(1, "Bootable_BrowseSoftwares_Description");
            }
            DialogResult result = path.ShowDialog();
            // Any result other than Yes leaves both text boxes unchanged.
            if (result == DialogResult.Yes)
            {
                if (btn.Name == "btn_BrowseDrivers")
                {
                    txt_Drivers.Text = list[0].ToString();
                }
                else if (btn.Name == "btn_BrowseSoftwares")
                {
                    txt_Softwares.Text = list[0].ToString();
                }

            }

        }

        /// <summary>
        /// Next button click
        /// </summary>
        private void Btn_Next_Click(object sender, EventArgs e)
        {
            // Folder names default to empty, which AddDrive_Soft reads as nothing to copy.
            string drivefolderName = "";
            string softfolderName = "";

            // Paths are checked only when OSVersion is above 5. An empty text box is skipped, and
            // a missing folder shows an error and returns before any mounting.
            if (OSVersion > 5)
            {
                if (txt_Drivers.Text != string.Empty)
                {
                    if (!Directory.Exists(txt_Drivers.Text))
                    {
                        CYMessageBox.Show(string.Format(ReadXmlSource.ReadNodeString(1, "Bootable_PathNotExist_Note"), txt_Drivers.Text), Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
                        return;
                    }
                    // DirectoryInfo.Name gives the last path segment, so C:\Drivers\Net gives Net.
                    // For a drive root such as E:\ the name is E:\, so only the text before the
                    // colon is kept, giving E.
                    drivefolderName = new DirectoryInfo(txt_Drivers.Text).Name;
                    if (drivefolderName.Contains(":"))
                    {
                        drivefolderName = drivefolderName.Substring(0, drivefolderName.IndexOf(":"));
                    }
                }

                if (txt_Softwares.Text != string.Empty)
                {
                    if (!Directory.Exists(txt_Softwares.Text))
                    {
                        CYMessageBox.Show(string.Format(ReadXmlSource.ReadNodeString(1, "Bootable_PathNotExist_Note"), txt_Softwares.Text), Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
                        return;
                    }
                    softfolderName = new DirectoryInfo(txt_Softwares.Text).Name;
                    if (softfolderName.Contains(":"))
                    {
                        softfolderName = softfolderName.Substring(0, softfolderName.IndexOf(":"));
                    }
                }
            }

            // Values below 5 go straight to BeginCreateBootable; 5 and above go through
            // MountImage.
            if (OSVersion < 5)
            {
                this.BeginCreateBootable();
            }
            else
            {
                this.MountImage(drivefolderName, softfolderName);
            }
        }

        /// <summary>
        /// Mount Image
        /// </summary>
        private void MountImage(string driveFolderName, string softFolderName)
        {
            try
            {
                // With both text boxes empty there is nothing to add to the image, so the whole
                // mount step is skipped.
                if (txt_Drivers.Text != string.Empty || txt_Softwares.Text != string.Empty)
                {
                    string StartupSourcesPath = Environment.SystemDirectory;
                    // Builds the Sources folder on the system drive. For a system directory of
                    // C:\Windows\system32 the first backslash is at index 2, so the prefix is C:\
                    // and the result is C:\Sources.
                    StartupSourcesPath = StartupSourcesPath.Substring(0, StartupSourcesPath.IndexOf("\\") + 1) + "Sources";
                    string path = AppDomain.CurrentDomain.BaseDirectory;
                    // Cuts the base directory at its last "UI", so C:\App\UI\ becomes
                    // C:\App\EFB\Boot\Sources. A base path without "UI" makes LastIndexOf return
                    // -1, Substring throws, and the catch logs it.
                    path = path.Substring(0, path.LastIndexOf("UI")) + "EFB\\Boot\\Sources";

                    // The copy dialog gets the system Sources folder and the Sources folder under
                    // the application; only an OK result goes on to mounting.
                    BootableCopyFile copydialog = new BootableCopyFile(StartupSourcesPath, path);
                    copydialog.StrTitle = ReadXmlSource.ReadNodeString(1, "Bootable_InitializationWimFile");
                    DialogResult result = copydialog.ShowDialog();

                    //TempPath
                    string TempPath = System.IO.Path.GetTempPath() + "TorraNor-" + SystemInformation.ComputerName;
                    // TempPath is the system temp path plus a fixed prefix and the computer name,
                    // and it is created if absent before the mount.
                    if (result == DialogResult.OK)
                    {
                        // Mount image
                        path += @"\boot.WIM";
                        if (!Directory.Exists(TempPath))
                        {
                            Directory.CreateDirectory(TempPath);
                        }

                        // boot.WIM must exist in the application's Sources folder. If it is
                        // missing, only a log entry is written and the page stays.
                        if (File.Exists(path))
                        {
                            // The mount request carries mount 1, the image file and the target
                            // folder, with an empty commit element.
                            Program.DebugMsg("<EFB><cmd>93</cmd><mount>1</mount>" + @"<file>" + path + @"</file>" + @"<dir>" + TempPath + "</dir><commit></commit></EFB>", "", 0);
                            MessageForms.MessageLoadFormWait MsgLoad = new MessageForms.MessageLoadFormWait(@"<EFB><cmd>93</cmd><mount>1</mount>" + @"<file>" + path + @"</file>" + @"<dir>" + TempPath + "</dir><commit></commit></EFB>");
                            MsgLoad.ShowDialog();

                            string strExeInfoCode = ErrorInfoRes.ErrorrInfoCode(MsgLoad.StringXml);

                            // Only a successful mount continues to AddDrive_Soft, which ends by
                            // unmounting. On failure the code is logged and shown, and the page
                            // stays as it is.
                            if (strExeInfoCode == "")
                            {
                                AddDrive_Soft(driveFolderName, softFolderName, TempPath);
                            }
                            else
                            {
                                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Mount image command error:" + strExeInfoCode);
                                CYMessageBox.Show(strExeInfoCode, Main.porjTitle, CYMessageBox.CYButtons.YesNo, CYMessageBox.CYIcon.Error);
                            }
                        }
                        else
                        {
                            Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> The file boot.wim does not exist,path:" + path);
                        }
                    }
                    else
                    {
                        // When the copy dialog is not OK, UnmountImage is still called on
                        // TempPath; only its success path deletes the folder and opens the burn
                        // page.
                        this.UnmountImage(TempPath);
                    }

                }
                else
                {
                    this.BeginCreateBootable();
                }
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Mount image:" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Add drive and soft
        /// </summary>
        private void AddDrive_Soft(string driveFolderName, string softFolderName, string strTemp)
        {
            // An empty driveFolderName means no driver folder was given in Btn_Next_Click.
            if (driveFolderName != "")
            {
                // Drivers go to Custdrv\<folder name> under the mounted folder, so C:\Drivers\Net
                // ends up in Custdrv\Net.
                BootableCopyFile copydialog = new BootableCopyFile(txt_Drivers.Text, strTemp + @"\Custdrv\" + driveFolderName);
                copydialog.StrTitle = ReadXmlSource.ReadNodeString(1, "Bootable_AddDrivesFile_Title");
                DialogResult result = copydialog.ShowDialog();

                if (result == DialogResult.OK)
                {
                    // Software is copied only after the driver copy returned OK, and the software
                    // dialog's own result is not checked.
                    if (softFolderName != "")
                    {
                        // Software lands under Program Files (x86)\<folder name> inside the
                        // mounted folder.
                        BootableCopyFile softCopyDialog = new BootableCopyFile(txt_Softwares.Text, strTemp + @"\Program Files (x86)\" + softFolderName);
                        softCopyDialog.StrTitle = ReadXmlSource.ReadNodeString(1, "Bootable_AddsoftsFile_Title");
                        softCopyDialog.ShowDialog();
                    }
                }

                // Sends the driver path with XML special characters escaped by
                // SecurityElement.Escape. An error code is shown, but the flow still goes on to
                // unmount.
                MessageForms.MessageLoadFormWait MsgLoad = new MessageForms.MessageLoadFormWait(@"<EFB><cmd>99</cmd><DriverFilePath>" + System.Security.SecurityElement.Escape(txt_Drivers.Text) + "</DriverFilePath></EFB>");
                MsgLoad.ShowDialog();
                string strExeInfoCode = ErrorInfoRes.ErrorrInfoCode(MsgLoad.StringXml);
                if (strExeInfoCode != "")
                {
                    MessageBox.Show(strExeInfoCode, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {
                if (softFolderName != "")
                {
                    BootableCopyFile softCopyDialog = new BootableCopyFile(txt_Softwares.Text, strTemp + @"\Program Files (x86)\" + softFolderName);
                    softCopyDialog.StrTitle = ReadXmlSource.ReadNodeString(1, "Bootable_AddsoftsFile_Title");
                    softCopyDialog.ShowDialog();
                }
            }

            // Every path through this method ends here, so the image is always unmounted after the
            // copies.
            this.UnmountImage(strTemp);
        }

        /// <summary>
        /// Unmount Image
        /// </summary>
        private void UnmountImage(string strTemp)
        {           
            // The unmount request has mount 0, an empty file, the mounted folder, and commit set
            // to 1, whereas the mount request sends commit empty.
            MessageForms.MessageLoadFormWait MsgLoad = new MessageForms.MessageLoadFormWait(@"<EFB><cmd>93</cmd><mount>0</mount>" + @"<file>" + "" + @"</file>" + @"<dir>" + strTemp + @"</dir><commit>1</commit></EFB>");
            MsgLoad.ShowDialog();

            string strExeInfoCode = ErrorInfoRes.ErrorrInfoCode(MsgLoad.StringXml);

            if (strExeInfoCode == "")
            {
                // The temp folder and its contents are deleted only after a successful unmount,
                // and then the burn page opens. On failure the folder is kept and the page stays.
                Directory.Delete(strTemp, true);
                this.BeginCreateBootable();
            }
            else
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Unmount image command error:" + strExeInfoCode);
                MessageBox.Show(strExeInfoCode, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows BootableProgressControl for the chosen drive to start the burn
        /// </summary>
        private void BeginCreateBootable()
        {
            // Walks the shared list and stops at the first entry whose Letter (DVD) or Name (USB)
            // equals the selected combo text. If nothing matches, the page does not change.
            for (int i = 0; i < DvdorUsbList.Count; i++)
            {
                if (rdo_DVD.Checked)
                {
                    if (DvdorUsbList[i].Letter == comboBox2.Text)
                    {
                        // SelectTyp is "0" on the DVD path and "1" on the USB path; the entry
                        // carries it into BootableProgressControl.
                        DvdorUsbList[i].SelectTyp = "0";
                        // Clearing Panel2 removes this page before the progress control is added
                        // in its place.
                        panlControl.Panel2.Controls.Clear();
                        BootableProgressControl ucm = new BootableProgressControl(panlControl, DvdorUsbList[i]);
                        ucm.Dock = DockStyle.Fill;
                        ucm.Location = new Point(0, 0);
                        panlControl.Panel2.Controls.Add(ucm);
                        break;
                    }
                }
                else
                {
                    if (DvdorUsbList[i].Name == comboBox3.Text)
                    {
                        DvdorUsbList[i].SelectTyp = "1";
                        // An entry with Type "1" always gets Boottype "2". Otherwise Boottype is
                        // comboBox4's index as text, so choosing the second boot entry gives "1".
                        if (DvdorUsbList[i].Type == "1")
                        {
                            DvdorUsbList[i].Boottype = "2";
                        }
                        else
                        {
                            DvdorUsbList[i].Boottype = comboBox4.SelectedIndex.ToString();
                        }

                        panlControl.Panel2.Controls.Clear();
                        BootableProgressControl ucm = new BootableProgressControl(panlControl, DvdorUsbList[i]);
                        ucm.Dock = DockStyle.Fill;
                        ucm.Location = new Point(0, 0);
                        panlControl.Panel2.Controls.Add(ucm);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Refresh button click
        /// </summary>
        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            // The list must be emptied before the reload because GetDVD and GetUSB only append to
            // it.
            DvdorUsbList.Clear();
            GetDVD();
            GetUSB();
            MediaChecked();
            // Btn_Next is set again here because MediaChecked raises no CheckedChanged when it
            // sets an already checked radio, so the handlers would not update the button.
            if (rdo_DVD.Checked && comboBox2.Items.Count > 0)
            {
                Btn_Next.Enabled = true;
            }
            else if (rdo_Usb.Checked && comboBox3.Items.Count > 0)
            {
                Btn_Next.Enabled = true;
            }
            else
            {
                Btn_Next.Enabled = false;
            }
        }

        /// <summary>
        /// For link Click event
        /// </summary>
        private void link_Url_Context_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the configured string through the shell; a failure such as an invalid
                // value is only logged.
                Process.Start(ReadXmlSource.ReadNodeString(5, "TBRLink_DownLoad_32bit_Bootiso"));
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Open the net address to download bootiso for 32bit cpu:" + ex.Message + ex.StackTrace);
            }
        }

        private void rdo_Usb_Click(object sender, EventArgs e)
        {
            // Unchecks the DVD radio and enables the USB and boot-type combos; comboBox4 is usable
            // only with USB.
            rdo_DVD.Checked = false;
            comboBox2.Enabled = false;
            comboBox3.Enabled = true;
            comboBox4.Enabled = true;
        }

        private void rdo_DVD_Click(object sender, EventArgs e)
        {
            // Mirror of rdo_Usb_Click: only the disc combo stays enabled.
            rdo_Usb.Checked = false;
            comboBox2.Enabled = true;
            comboBox3.Enabled = false;
            comboBox4.Enabled = false;
        }

        /// <summary>
        /// Runs on both checking and unchecking. Each time it enables Next only for a checked DVD
        /// with at least one disc, and it resets comboBox4 to the single MBR + UEFI entry.
        /// </summary>
        private void rdo_DVD_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo_DVD.Checked && comboBox2.Items.Count > 0)
            {
                Btn_Next.Enabled = true;
            }
            else
            {
                Btn_Next.Enabled = false;
            }
            comboBox4.Items.Clear();
            comboBox4.Items.AddRange(new object[] {
                    "MBR + UEFI"});
            comboBox4.SelectedIndex = 0;
        }

        private void rdo_Usb_CheckedChanged(object sender, EventArgs e)
        {
            // Next is enabled only for a checked USB radio with at least one device; comboBox4 is
            // then rebuilt for the selected device.
            if (rdo_Usb.Checked && comboBox3.Items.Count > 0)
            {
                Btn_Next.Enabled = true;
            }
            else
            {
                Btn_Next.Enabled = false;
            }
            CheckUSBType();
        }

        #endregion

        #region Control Event

        /// <summary>
        /// Cancel Button Click event
        /// </summary>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Replaces this page with a UserControlClone in the same Panel2; no mounted image or
            // temp folder is touched on this path.
            panlControl.Panel2.Controls.Clear();

            UserControlClone ucl = new UserControlClone(panlControl);
            ucl.Dock = DockStyle.Fill;
            ucl.Location = new Point(0, 0);
            panlControl.Panel2.Controls.Add(ucl);
        }

        /// <summary>
        /// Button MouseEnter Event
        /// </summary>
        private void Btn_Next_MouseEnter(object sender, EventArgs e)
        {
            Button btn = sender as Button;

            try
            {
                // Shared by every button wired to the hover handlers. The image is loaded from
                // disk on each enter and leave, and a missing file is only logged.
                btn.BackgroundImage = Image.FromFile(Program.m_DMexePath + @"Image/imageMain/ButtonBG_Hover.png");
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + ex.Message);
            }
        }

        /// <summary>
        /// Button MouseLeave Event
        /// </summary>
        private void Btn_Next_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            try
            {
                btn.BackgroundImage = Image.FromFile(Program.m_DMexePath + @"Image/imageMain/ButtonBG_Normal.png");
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + ex.Message);
            }
        }
      #endregion

        #region usb type
        /// <summary>
        /// if usb device is USB 3.0,the option UEFI is enable
        /// </summary>
        private void CheckUSBType()
        {
            // isUsb3 becomes true if any list entry whose Name equals the selected text has Type
            // "1".
            bool isUsb3 = false;
            for (int i = 0; i < DvdorUsbList.Count; i++)
            {
                if (DvdorUsbList[i].Name == comboBox3.Text && DvdorUsbList[i].Type == "1")
                {
                    isUsb3 = true;
                }
            }
            comboBox4.Items.Clear();
            if (isUsb3)
            {
                // Type "1" devices offer only MBR + UEFI; BeginCreateBootable ignores comboBox4
                // for them and sends Boottype "2".
                comboBox4.Items.AddRange(new object[] {
                    "MBR + UEFI"});
            }
            else
            {
                // Other devices offer MBR at index 0 and EFI at index 1, which become Boottype "0"
                // and "1" in BeginCreateBootable.
                comboBox4.Items.AddRange(new object[] {
                    ReadXmlSource.ReadNodeString(0, "Statrtup_Away_MBR"),
                    ReadXmlSource.ReadNodeString(0, "Statrtup_Away_EFI")});
            }
            // Always resets to the first entry, so switching devices drops the earlier boot-type
            // choice.
            comboBox4.SelectedIndex = 0;
        }

        #endregion

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds boot types only while USB is active, because GetUSB sets the index during
            // load before any radio is checked.
            if (rdo_Usb.Checked)
            {
                CheckUSBType();
            }
        }
        /// <summary>
        /// Link Label Click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void link_IsoFile_Click(object sender, EventArgs e)
        {
            // Shows the configured download string in a topmost dialog rather than opening it.
            MyMessageBox message = new MyMessageBox(ReadXmlSource.ReadNodeString(5, "TBRLink_DownLoad_32bit_Bootiso"));
            message.TopMost = true;
            message.ShowDialog();
        }

        /// <summary>
        /// Ok button click,and open the configured link
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the string configured under OneClick_ShipMeId through the shell; a failure
                // is logged.
                System.Diagnostics.Process.Start(ReadXmlSource.ReadNodeString(5, "OneClick_ShipMeId"));
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Open vmware net:" + ex.Message + ex.StackTrace);
            }
        }

        #region Component Designer generated code

        private IContainer components;
        private Label lbl_main;
        private Label label5;
        private ComboBox comboBox1;
        private Button Btn_Next;
        private Button Btn_Cancel;
        private Label lbl_Title_Context;
        private Label lbl_BootNote;
        private Label lbl_BootType;
        /// <summary>
        /// Boot-type choices, rebuilt by CheckUSBType and rdo_DVD_CheckedChanged; for non-Type-"1"
        /// USB devices its index becomes Boottype.
        /// </summary>
        private ComboBox comboBox4;
        /// <summary>
        /// USB device names filled by GetUSB and matched by Name in BeginCreateBootable.
        /// </summary>
        private ComboBox comboBox3;
        /// <summary>
        /// Disc drive letters filled by GetDVD and matched by Letter in BeginCreateBootable.
        /// </summary>
        private ComboBox comboBox2;
        private RadioButton rdo_Usb;
        private RadioButton rdo_DVD;
        private Button btn_Refresh;
        private Label lbl_Description;
        private Button btn_BrowseDrivers;
        private Label lbl_Drives_Decsription;
        private Label lbl_AddDecription;
        /// <summary>
        /// Driver folder path, checked with Directory.Exists in Btn_Next_Click only when OSVersion
        /// is above 5.
        /// </summary>
        private TextBox txt_Drivers;
        private TextBox txt_Softwares;
        private Button btn_BrowseSoftwares;
        private Label lbl_Softwares_Description;
        private Panel panel1;
        /// <summary>
        /// Holds the driver and software inputs; the designer starts it hidden.
        /// </summary>
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private LinkLabel link_IsoFile;
        private Button btn_Ok;

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-tracked components before the base control releases its own
            // resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events: the radio buttons handle both Click and
        /// CheckedChanged, both browse buttons share btn_BrowseDrivers_Click, and several buttons
        /// share the hover handlers. Btn_Next, both radios and the three combos start disabled, and
        /// groupBox2 and link_IsoFile start hidden, until the load steps change them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Bootable));
            this.label5 = new Label();
            this.lbl_main = new Label();
            this.comboBox1 = new ComboBox();
            this.lbl_Title_Context = new Label();
            this.lbl_BootNote = new Label();
            this.lbl_BootType = new Label();
            this.comboBox4 = new ComboBox();
            this.comboBox3 = new ComboBox();
            this.comboBox2 = new ComboBox();
            this.rdo_Usb = new RadioButton();
            this.rdo_DVD = new RadioButton();
            this.lbl_Description = new Label();
            this.txt_Softwares = new TextBox();
            this.lbl_Softwares_Description = new Label();
            this.txt_Drivers = new TextBox();
            this.lbl_Drives_Decsription = new Label();
            this.lbl_AddDecription = new Label();
            this.panel1 = new Panel();
            this.groupBox2 = new GroupBox();
            this.btn_BrowseSoftwares = new Button();
            this.btn_BrowseDrivers = new Button();
            this.groupBox1 = new GroupBox();
            this.link_IsoFile = new LinkLabel();
            this.btn_Refresh = new Button();
            this.Btn_Next = new Button();
            this.Btn_Cancel = new Button();
            this.btn_Ok = new Button();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label5.BackColor = Color.FromArgb(49, 101, 182);
            this.label5.Location = new Point(9, 31);
            this.label5.Name = "label5";
            this.label5.Size = new Size(569, 1);
            this.label5.TabIndex = 4;
            // 
            // lbl_main
            // 
            this.lbl_main.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbl_main.BackColor = Color.Transparent;
            this.lbl_main.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_main.ForeColor = Color.FromArgb(49, 101, 182);
            this.lbl_main.Location = new Point(7, 3);
            this.lbl_main.Name = "lbl_main";
            this.lbl_main.Size = new Size(383, 25);
            this.lbl_main.TabIndex = 3;
            this.lbl_main.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new Point(0, 0);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(121, 20);
            this.comboBox1.TabIndex = 0;
            // 
            // lbl_Title_Context
            // 
            this.lbl_Title_Context.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbl_Title_Context.BackColor = Color.Transparent;
            this.lbl_Title_Context.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lbl_Title_Context.Location = new Point(2, 3);
            this.lbl_Title_Context.Name = "lbl_Title_Context";
            this.lbl_Title_Context.Size = new Size(586, 40);
            this.lbl_Title_Context.TabIndex = 8;
            this.lbl_Title_Context.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_BootNote
            // 
            this.lbl_BootNote.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbl_BootNote.BackColor = Color.Transparent;
            this.lbl_BootNote.Font = new Font("Tahoma", 9F);
            this.lbl_BootNote.ForeColor = Color.Red;
            this.lbl_BootNote.Location = new Point(10, 128);
            this.lbl_BootNote.Name = "lbl_BootNote";
            this.lbl_BootNote.Size = new Size(526, 30);
            this.lbl_BootNote.TabIndex = 7;
            this.lbl_BootNote.TextAlign = ContentAlignment.MiddleLeft;
            this.lbl_BootNote.Visible = false;
            // 
            // lbl_BootType
            // 
            this.lbl_BootType.BackColor = Color.Transparent;
            this.lbl_BootType.Font = new Font("Tahoma", 9F);
            this.lbl_BootType.Location = new Point(10, 98);
            this.lbl_BootType.Name = "lbl_BootType";
            this.lbl_BootType.Size = new Size(149, 30);
            this.lbl_BootType.TabIndex = 6;
            this.lbl_BootType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownHeight = 80;
            this.comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox4.Enabled = false;
            this.comboBox4.Font = new Font("Tahoma", 9F);
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.IntegralHeight = false;
            this.comboBox4.Location = new Point(165, 102);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new Size(241, 22);
            this.comboBox4.TabIndex = 2;
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox3.Enabled = false;
            this.comboBox3.Font = new Font("Tahoma", 9F);
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new Point(165, 63);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new Size(241, 22);
            this.comboBox3.TabIndex = 1;
            this.comboBox3.SelectedIndexChanged += new EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.Enabled = false;
            this.comboBox2.Font = new Font("Tahoma", 9F);
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new Point(165, 23);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(241, 22);
            this.comboBox2.TabIndex = 0;
            // 
            // rdo_Usb
            // 
            this.rdo_Usb.AutoSize = true;
            this.rdo_Usb.Enabled = false;
            this.rdo_Usb.Font = new Font("Tahoma", 9F);
            this.rdo_Usb.Location = new Point(10, 65);
            this.rdo_Usb.Name = "rdo_Usb";
            this.rdo_Usb.Size = new Size(14, 13);
            this.rdo_Usb.TabIndex = 5;
            this.rdo_Usb.UseVisualStyleBackColor = true;
            this.rdo_Usb.CheckedChanged += new EventHandler(this.rdo_Usb_CheckedChanged);
            this.rdo_Usb.Click += new EventHandler(this.rdo_Usb_Click);
            // 
            // rdo_DVD
            // 
            this.rdo_DVD.AutoSize = true;
            this.rdo_DVD.Enabled = false;
            this.rdo_DVD.Font = new Font("Tahoma", 9F);
            this.rdo_DVD.Location = new Point(10, 25);
            this.rdo_DVD.Name = "rdo_DVD";
            this.rdo_DVD.Size = new Size(14, 13);
            this.rdo_DVD.TabIndex = 4;
            this.rdo_DVD.UseVisualStyleBackColor = true;
            this.rdo_DVD.CheckedChanged += new EventHandler(this.rdo_DVD_CheckedChanged);
            this.rdo_DVD.Click += new EventHandler(this.rdo_DVD_Click);
            // 
            // lbl_Description
            // 
            this.lbl_Description.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbl_Description.BackColor = Color.Transparent;
            this.lbl_Description.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lbl_Description.ImageAlign = ContentAlignment.TopLeft;
            this.lbl_Description.Location = new Point(3, 35);
            this.lbl_Description.Name = "lbl_Description";
            this.lbl_Description.Size = new Size(574, 53);
            this.lbl_Description.TabIndex = 5;
            this.lbl_Description.TextAlign = ContentAlignment.BottomLeft;
            // 
            // txt_Softwares
            // 
            this.txt_Softwares.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txt_Softwares.Location = new Point(13, 125);
            this.txt_Softwares.Name = "txt_Softwares";
            this.txt_Softwares.Size = new Size(441, 24);
            this.txt_Softwares.TabIndex = 10;
            // 
            // lbl_Softwares_Description
            // 
            this.lbl_Softwares_Description.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbl_Softwares_Description.BackColor = Color.Transparent;
            this.lbl_Softwares_Description.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Softwares_Description.Location = new Point(13, 83);
            this.lbl_Softwares_Description.Name = "lbl_Softwares_Description";
            this.lbl_Softwares_Description.Size = new Size(520, 35);
            this.lbl_Softwares_Description.TabIndex = 9;
            // 
            // txt_Drivers
            // 
            this.txt_Drivers.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txt_Drivers.Location = new Point(12, 55);
            this.txt_Drivers.Name = "txt_Drivers";
            this.txt_Drivers.Size = new Size(441, 24);
            this.txt_Drivers.TabIndex = 7;
            // 
            // lbl_Drives_Decsription
            // 
            this.lbl_Drives_Decsription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbl_Drives_Decsription.BackColor = Color.Transparent;
            this.lbl_Drives_Decsription.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Drives_Decsription.Location = new Point(12, 14);
            this.lbl_Drives_Decsription.Name = "lbl_Drives_Decsription";
            this.lbl_Drives_Decsription.Size = new Size(541, 35);
            this.lbl_Drives_Decsription.TabIndex = 6;
            this.lbl_Drives_Decsription.Visible = false;
            // 
            // lbl_AddDecription
            // 
            this.lbl_AddDecription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbl_AddDecription.BackColor = Color.Transparent;
            this.lbl_AddDecription.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_AddDecription.Location = new Point(2, 210);
            this.lbl_AddDecription.Name = "lbl_AddDecription";
            this.lbl_AddDecription.Size = new Size(491, 26);
            this.lbl_AddDecription.TabIndex = 10;
            this.lbl_AddDecription.TextAlign = ContentAlignment.MiddleLeft;
            this.lbl_AddDecription.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.lbl_AddDecription);
            this.panel1.Controls.Add(this.lbl_Title_Context);
            this.panel1.Location = new Point(2, 99);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(582, 435);
            this.panel1.TabIndex = 11;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.AutoSize = true;
            this.groupBox2.BackColor = Color.White;
            this.groupBox2.Controls.Add(this.txt_Softwares);
            this.groupBox2.Controls.Add(this.lbl_Drives_Decsription);
            this.groupBox2.Controls.Add(this.btn_BrowseSoftwares);
            this.groupBox2.Controls.Add(this.btn_BrowseDrivers);
            this.groupBox2.Controls.Add(this.lbl_Softwares_Description);
            this.groupBox2.Controls.Add(this.txt_Drivers);
            this.groupBox2.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.groupBox2.ForeColor = Color.DarkGreen;
            this.groupBox2.Location = new Point(1, 214);
            this.groupBox2.Margin = new Padding(0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(0);
            this.groupBox2.Size = new Size(576, 169);
            this.groupBox2.TabIndex = 112;
            this.groupBox2.TabStop = false;
            this.groupBox2.Visible = false;
            // 
            // btn_BrowseSoftwares
            // 
            this.btn_BrowseSoftwares.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_BrowseSoftwares.AutoSize = true;
            this.btn_BrowseSoftwares.BackgroundImage = ((Image)(resources.GetObject("btn_BrowseSoftwares.BackgroundImage")));
            this.btn_BrowseSoftwares.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_BrowseSoftwares.FlatAppearance.BorderSize = 0;
            this.btn_BrowseSoftwares.FlatStyle = FlatStyle.Flat;
            this.btn_BrowseSoftwares.Font = new Font("Tahoma", 9F);
            this.btn_BrowseSoftwares.ForeColor = Color.White;
            this.btn_BrowseSoftwares.Location = new Point(472, 125);
            this.btn_BrowseSoftwares.Name = "btn_BrowseSoftwares";
            this.btn_BrowseSoftwares.Size = new Size(94, 23);
            this.btn_BrowseSoftwares.TabIndex = 8;
            this.btn_BrowseSoftwares.UseVisualStyleBackColor = true;
            this.btn_BrowseSoftwares.Click += new EventHandler(this.btn_BrowseDrivers_Click);
            this.btn_BrowseSoftwares.MouseEnter += new EventHandler(this.Btn_Next_MouseEnter);
            this.btn_BrowseSoftwares.MouseLeave += new EventHandler(this.Btn_Next_MouseLeave);
            // 
            // btn_BrowseDrivers
            // 
            this.btn_BrowseDrivers.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_BrowseDrivers.AutoSize = true;
            this.btn_BrowseDrivers.BackgroundImage = ((Image)(resources.GetObject("btn_BrowseDrivers.BackgroundImage")));
            this.btn_BrowseDrivers.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_BrowseDrivers.FlatAppearance.BorderSize = 0;
            this.btn_BrowseDrivers.FlatStyle = FlatStyle.Flat;
            this.btn_BrowseDrivers.Font = new Font("Tahoma", 9F);
            this.btn_BrowseDrivers.ForeColor = Color.White;
            this.btn_BrowseDrivers.Location = new Point(472, 55);
            this.btn_BrowseDrivers.Name = "btn_BrowseDrivers";
            this.btn_BrowseDrivers.Size = new Size(94, 23);
            this.btn_BrowseDrivers.TabIndex = 3;
            this.btn_BrowseDrivers.UseVisualStyleBackColor = true;
            this.btn_BrowseDrivers.Click += new EventHandler(this.btn_BrowseDrivers_Click);
            this.btn_BrowseDrivers.MouseEnter += new EventHandler(this.Btn_Next_MouseEnter);
            this.btn_BrowseDrivers.MouseLeave += new EventHandler(this.Btn_Next_MouseLeave);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.AutoSize = true;
            this.groupBox1.BackColor = Color.White;
            this.groupBox1.Controls.Add(this.link_IsoFile);
            this.groupBox1.Controls.Add(this.btn_Refresh);
            this.groupBox1.Controls.Add(this.lbl_BootNote);
            this.groupBox1.Controls.Add(this.comboBox2);
            this.groupBox1.Controls.Add(this.lbl_BootType);
            this.groupBox1.Controls.Add(this.rdo_DVD);
            this.groupBox1.Controls.Add(this.comboBox4);
            this.groupBox1.Controls.Add(this.rdo_Usb);
            this.groupBox1.Controls.Add(this.comboBox3);
            this.groupBox1.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.groupBox1.ForeColor = Color.DarkGreen;
            this.groupBox1.Location = new Point(1, 40);
            this.groupBox1.Margin = new Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(0);
            this.groupBox1.Size = new Size(576, 175);
            this.groupBox1.TabIndex = 111;
            this.groupBox1.TabStop = false;
            // 
            // link_IsoFile
            // 
            this.link_IsoFile.AutoSize = true;
            this.link_IsoFile.Location = new Point(412, 30);
            this.link_IsoFile.Name = "link_IsoFile";
            this.link_IsoFile.Size = new Size(131, 17);
            this.link_IsoFile.TabIndex = 8;
            this.link_IsoFile.TabStop = true;
            this.link_IsoFile.Text = "Download ISO file";
            this.link_IsoFile.Visible = false;
            this.link_IsoFile.Click += new EventHandler(this.link_IsoFile_Click);
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.BackgroundImage = ((Image)(resources.GetObject("btn_Refresh.BackgroundImage")));
            this.btn_Refresh.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_Refresh.FlatAppearance.BorderSize = 0;
            this.btn_Refresh.FlatStyle = FlatStyle.Flat;
            this.btn_Refresh.Font = new Font("Tahoma", 9F);
            this.btn_Refresh.ForeColor = Color.White;
            this.btn_Refresh.Location = new Point(411, 63);
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.Size = new Size(75, 23);
            this.btn_Refresh.TabIndex = 3;
            this.btn_Refresh.UseVisualStyleBackColor = true;
            this.btn_Refresh.Click += new EventHandler(this.btn_Refresh_Click);
            this.btn_Refresh.MouseEnter += new EventHandler(this.Btn_Next_MouseEnter);
            this.btn_Refresh.MouseLeave += new EventHandler(this.Btn_Next_MouseLeave);
            // 
            // Btn_Next
            // 
            this.Btn_Next.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Btn_Next.AutoEllipsis = true;
            this.Btn_Next.BackgroundImage = ((Image)(resources.GetObject("Btn_Next.BackgroundImage")));
            this.Btn_Next.BackgroundImageLayout = ImageLayout.Stretch;
            this.Btn_Next.Enabled = false;
            this.Btn_Next.FlatAppearance.BorderSize = 0;
            this.Btn_Next.FlatStyle = FlatStyle.Flat;
            this.Btn_Next.Font = new Font("Tahoma", 9F);
            this.Btn_Next.ForeColor = Color.White;
            this.Btn_Next.Location = new Point(382, 551);
            this.Btn_Next.Name = "Btn_Next";
            this.Btn_Next.Size = new Size(75, 24);
            this.Btn_Next.TabIndex = 1;
            this.Btn_Next.UseVisualStyleBackColor = true;
            this.Btn_Next.Click += new EventHandler(this.Btn_Next_Click);
            this.Btn_Next.MouseEnter += new EventHandler(this.Btn_Next_MouseEnter);
            this.Btn_Next.MouseLeave += new EventHandler(this.Btn_Next_MouseLeave);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Btn_Cancel.AutoEllipsis = true;
            this.Btn_Cancel.BackColor = Color.White;
            this.Btn_Cancel.BackgroundImage = ((Image)(resources.GetObject("Btn_Cancel.BackgroundImage")));
            this.Btn_Cancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = FlatStyle.Flat;
            this.Btn_Cancel.Font = new Font("Tahoma", 9F);
            this.Btn_Cancel.ForeColor = Color.White;
            this.Btn_Cancel.Location = new Point(496, 551);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new Size(75, 24);
            this.Btn_Cancel.TabIndex = 2;
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new EventHandler(this.Btn_Cancel_Click);
            this.Btn_Cancel.MouseEnter += new EventHandler(this.Btn_Next_MouseEnter);
            this.Btn_Cancel.MouseLeave += new EventHandler(this.Btn_Next_MouseLeave);
            // 
            // btn_Ok
            // 
            this.btn_Ok.BackgroundImage = ((Image)(resources.GetObject("btn_Ok.BackgroundImage")));
            this.btn_Ok.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_Ok.FlatAppearance.BorderSize = 0;
            this.btn_Ok.FlatStyle = FlatStyle.Flat;
            this.btn_Ok.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_Ok.ForeColor = Color.White;
            this.btn_Ok.Location = new Point(421, 4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new Size(158, 28);
            this.btn_Ok.TabIndex = 12;
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            // 
            // Bootable
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbl_Description);
            this.Controls.Add(this.Btn_Next);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbl_main);
            this.Name = "Bootable";
            this.Size = new Size(587, 599);
            this.Load += new EventHandler(this.Bootable_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
