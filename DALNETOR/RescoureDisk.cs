/*
 * Shows one step of a restore flow: it asks a service for the disk list, draws the matching disk,
 * looks up the default restore target and sends the restore request. On Load, Load_Control_Source
 * fills the labels. getMessageEv then sends cmd 34, keeps the reply in strXml for GetVolumeByID
 * and DiskDetail, and sends cmd 39 or 40 by project type to set sourcePath, desPath and
 * restoreType. Btn_Next_Click reads those three fields to build cmd 41, so it relies on Load
 * having run first; until then they hold empty strings and 0. Each request goes through a modal
 * MessageLoadFormWait, and each move to another step clears panlControl.Panel2 and adds the next
 * control.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using System.Xml;
using DALNETOR.MessageForms;
using TreeView.UnruleForm;

#endregion

namespace DALNETOR
{
    /// <summary>
    /// </summary>
    public class RescoureDisk : UserControl
    {
        /// <summary>
        /// Supplies Complist and PorjTypeData to the requests and receives QuickID and Universal
        /// before the progress step, which gets this same instance.
        /// </summary>
        private CreateBackupVersXml backupVerXml;
        /// <summary>
        /// Supplies Path1 for the source label and BackupNo1 for cmd 39, 40 and 41; it is also
        /// passed on to the progress step.
        /// </summary>
        private BackupVers backupVers;

        /// <summary>
        /// Public and created with the control; within this control only defValue writes to it.
        /// </summary>
        public PorjDetail detail = new PorjDetail();
        /// <summary>
        /// The DiskDetail now in panel_Disk, or null before the first one; Load_DiskManagement
        /// disposes it before adding a new one.
        /// </summary>
        private DiskDetail diskui;
        /// <summary>
        /// Supplies JobNo1 for every request that names a job.
        /// </summary>
        private PorjVerNo porjVerNo;
        private readonly IContainer components = null;
        private Label lbl_main;
        private Label label5;
        private ComboBox comboBox1;
        private Button Btn_Next;
        private Button Btn_Cancel;
        private Panel panel_Disk;
        private Label lbl_Restroe_To_Disk;
        private Label lbl_Source_Path;
        private Label lbl_Source;
        private RadioButton Check_Quick;
        private RadioButton Check_Perfect_Defragment;

        /// <summary>
        /// Host of the steps: every navigation here clears Panel2 and adds the next control, so it
        /// must be set through the four-argument constructor before any button or the fallback in
        /// getMessageEv runs.
        /// </summary>
        public SplitContainer panlControl;
        /// <summary>
        /// Source of the restore: a disk ID from a cmd 39 reply or a drive letter from a cmd 40
        /// reply; stays empty until getMessageEv finds an entry with a default.
        /// </summary>
        private string sourcePath = "";
        /// <summary>
        /// Raw cmd 34 reply, set only when its dwErr is "0"; GetVolumeByID and DiskDetail each
        /// parse it again.
        /// </summary>
        private string strXml;
        /// <summary>
        /// Target taken from the default element of the chosen entry.
        /// </summary>
        private string desPath = "";
        /// <summary>
        /// 0 for a disk target, 1 for a volume target; picks the element Btn_Next_Click builds.
        /// </summary>
        private int restoreType;

        /// <summary>
        /// </summary>
        public RescoureDisk()
        {
            // Leaves panlControl, backupVerXml, backupVers and porjVerNo null.
            InitializeComponent();
        }

        public RescoureDisk(SplitContainer panl, CreateBackupVersXml backupVerXml, BackupVers backupVers,
            PorjVerNo porjVerNo)
        {
            // The fields are stored before InitializeComponent; none of them is read until the
            // Load handler runs.
            panlControl = panl;
            this.backupVerXml = backupVerXml;
            this.backupVers = backupVers;
            this.porjVerNo = porjVerNo;
            InitializeComponent();
        }


        /// <summary>
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires Load, both clicks and the shared hover
        /// handlers. label5 is a 1-pixel blue rule under the title. The two radio buttons start
        /// hidden and nothing in this class shows them. Both buttons take their first background
        /// image from the control's resource file until a mouse handler replaces it.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(RescoureDisk));
            label5 = new Label();
            lbl_main = new Label();
            comboBox1 = new ComboBox();
            Btn_Next = new Button();
            Btn_Cancel = new Button();
            panel_Disk = new Panel();
            lbl_Restroe_To_Disk = new Label();
            lbl_Source_Path = new Label();
            lbl_Source = new Label();
            Check_Quick = new RadioButton();
            Check_Perfect_Defragment = new RadioButton();
            SuspendLayout();

            label5.Anchor = AnchorStyles.Top|AnchorStyles.Left|AnchorStyles.Right;
            label5.BackColor = Color.FromArgb(49, 101, 182);
            label5.Location = new Point(9, 31);
            label5.Name = "label5";
            label5.Size = new Size(567, 1);
            label5.TabIndex = 60;
            // 
            // lbl_main
            // 
            lbl_main.Font = new Font("Tahoma", 15F, FontStyle.Bold);
            lbl_main.ForeColor = Color.FromArgb(49, 101, 182);
            lbl_main.Location = new Point(7, 3);
            lbl_main.Name = "lbl_main";
            lbl_main.Size = new Size(569, 24);
            lbl_main.TabIndex = 51;
            // 
            // comboBox1
            // 
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[]
            {
                "磁盘",
                "卷",
                "文件"
            });
            comboBox1.Location = new Point(75, 2);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(196, 20);
            comboBox1.TabIndex = 65;
            // 
            // Btn_Next
            // 
            Btn_Next.Anchor = AnchorStyles.Bottom|AnchorStyles.Right;
            Btn_Next.AutoEllipsis = true;
            Btn_Next.BackgroundImage = (Image)(resources.GetObject("Btn_Next.BackgroundImage"));
            Btn_Next.BackgroundImageLayout = ImageLayout.Stretch;
            Btn_Next.FlatAppearance.BorderSize = 0;
            Btn_Next.FlatStyle = FlatStyle.Flat;
            Btn_Next.Font = new Font("Tahoma", 9F);
            Btn_Next.ForeColor = Color.White;
            Btn_Next.Location = new Point(391, 495);
            Btn_Next.Name = "Btn_Next";
            Btn_Next.Size = new Size(75, 24);
            Btn_Next.TabIndex = 88;
            Btn_Next.UseVisualStyleBackColor = true;
            Btn_Next.Click += Btn_Next_Click;
            Btn_Next.MouseEnter += Btn_Next_MouseEnter;
            Btn_Next.MouseLeave += Btn_Next_MouseLeave;
            // 
            // Btn_Cancel
            // 
            Btn_Cancel.Anchor = AnchorStyles.Bottom|AnchorStyles.Right;
            Btn_Cancel.AutoEllipsis = true;
            Btn_Cancel.BackColor = Color.White;
            Btn_Cancel.BackgroundImage = (Image)(resources.GetObject("Btn_Cancel.BackgroundImage"));
            Btn_Cancel.BackgroundImageLayout = ImageLayout.Stretch;
            Btn_Cancel.FlatAppearance.BorderSize = 0;
            Btn_Cancel.FlatStyle = FlatStyle.Flat;
            Btn_Cancel.Font = new Font("Tahoma", 9F);
            Btn_Cancel.ForeColor = Color.White;
            Btn_Cancel.Location = new Point(502, 495);
            Btn_Cancel.Name = "Btn_Cancel";
            Btn_Cancel.Size = new Size(75, 24);
            Btn_Cancel.TabIndex = 89;
            Btn_Cancel.UseVisualStyleBackColor = true;
            Btn_Cancel.Click += Btn_Cancel_Click;
            Btn_Cancel.MouseEnter += Btn_Next_MouseEnter;
            Btn_Cancel.MouseLeave += Btn_Next_MouseLeave;
            // 
            // panel_Disk
            // 
            panel_Disk.Anchor = AnchorStyles.Top|AnchorStyles.Left|AnchorStyles.Right;
            panel_Disk.BorderStyle = BorderStyle.FixedSingle;
            panel_Disk.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(134)));
            panel_Disk.ForeColor = SystemColors.ControlText;
            panel_Disk.Location = new Point(11, 146);
            panel_Disk.Name = "panel_Disk";
            panel_Disk.Size = new Size(557, 136);
            panel_Disk.TabIndex = 94;
            // 
            // lbl_Restroe_To_Disk
            // 
            lbl_Restroe_To_Disk.Font = new Font("Tahoma", 9F);
            lbl_Restroe_To_Disk.ForeColor = Color.Black;
            lbl_Restroe_To_Disk.Location = new Point(8, 112);
            lbl_Restroe_To_Disk.Name = "lbl_Restroe_To_Disk";
            lbl_Restroe_To_Disk.Size = new Size(560, 31);
            lbl_Restroe_To_Disk.TabIndex = 98;
            lbl_Restroe_To_Disk.Text = "Source:";
            lbl_Restroe_To_Disk.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_Source_Path
            // 
            lbl_Source_Path.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            lbl_Source_Path.ForeColor = Color.Blue;
            lbl_Source_Path.Location = new Point(38, 77);
            lbl_Source_Path.Name = "lbl_Source_Path";
            lbl_Source_Path.Size = new Size(530, 31);
            lbl_Source_Path.TabIndex = 97;
            lbl_Source_Path.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_Source
            // 
            lbl_Source.Font = new Font("Tahoma", 9F);
            lbl_Source.ForeColor = Color.Black;
            lbl_Source.Location = new Point(8, 43);
            lbl_Source.Name = "lbl_Source";
            lbl_Source.Size = new Size(95, 31);
            lbl_Source.TabIndex = 96;
            lbl_Source.Text = "Source:";
            lbl_Source.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Check_Quick
            // 
            Check_Quick.Anchor = AnchorStyles.Bottom|AnchorStyles.Left;
            Check_Quick.AutoSize = true;
            Check_Quick.Font = new Font("Tahoma", 9F);
            Check_Quick.Location = new Point(11, 296);
            Check_Quick.Name = "Check_Quick";
            Check_Quick.Size = new Size(101, 18);
            Check_Quick.TabIndex = 111;
            Check_Quick.Text = "Quick Restore";
            Check_Quick.UseVisualStyleBackColor = true;
            Check_Quick.Visible = false;
            // 
            // Check_Perfect_Defragment
            // 
            Check_Perfect_Defragment.Anchor = AnchorStyles.Bottom|AnchorStyles.Left;
            Check_Perfect_Defragment.Font = new Font("Tahoma", 9F);
            Check_Perfect_Defragment.Location = new Point(11, 321);
            Check_Perfect_Defragment.Name = "Check_Perfect_Defragment";
            Check_Perfect_Defragment.Size = new Size(565, 35);
            Check_Perfect_Defragment.TabIndex = 110;
            Check_Perfect_Defragment.Text = "Dissimilar Restore";
            Check_Perfect_Defragment.UseVisualStyleBackColor = true;
            Check_Perfect_Defragment.Visible = false;
            // 
            // RescoureDisk
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(Check_Quick);
            Controls.Add(Check_Perfect_Defragment);
            Controls.Add(lbl_Source);
            Controls.Add(lbl_Source_Path);
            Controls.Add(panel_Disk);
            Controls.Add(lbl_Restroe_To_Disk);
            Controls.Add(Btn_Next);
            Controls.Add(Btn_Cancel);
            Controls.Add(label5);
            Controls.Add(lbl_main);
            Name = "RescoureDisk";
            Size = new Size(587, 539);
            Load += RescoureDisk_Load;
            ResumeLayout(false);
            PerformLayout();
        }


        /// <summary>
        /// WinForms raises Load once, before the control is first shown, so the service calls run
        /// when this step first appears in Panel2.
        /// </summary>
        private void RescoureDisk_Load(object sender, EventArgs e)
        {
            // Texts are set before the service round trips, so the labels are filled while the
            // wait dialogs are open. backupVers is read there, so only the four-argument
            // constructor leaves this control ready to load.
            Load_Control_Source();
            // getMessageEv builds controls, so it must run on the UI thread.
            if (InvokeRequired)
                Invoke(new getMessageType(getMessageEv));
            else
                getMessageEv();
        }

        /// <summary>
        ///     使用选定的语言设置控件字符串
        /// </summary>
        private void Load_Control_Source()
        {
            // Path1 is shown as it is; every other text comes from ReadXmlSource by key.
            lbl_Source_Path.Text = backupVers.Path1;
            lbl_main.Text = ReadXmlSource.ReadNodeString(2, "Restore_EFB_Title");
            lbl_Source.Text = ReadXmlSource.ReadNodeString(1, "Restroe_From");
            lbl_Restroe_To_Disk.Text = ReadXmlSource.ReadNodeString(1, "Restroe_To_Disk");
            Btn_Cancel.Text = ReadXmlSource.ReadNodeString(1, "Button_Cancel");
            Btn_Next.Text = ReadXmlSource.ReadNodeString(1, "Button_Next");
            Check_Perfect_Defragment.Text = ReadXmlSource.ReadNodeString(1, "Restore_Perfect_Defragment");
            Check_Quick.Text = ReadXmlSource.ReadNodeString(1, "Restore_Rapid");
        }

        /// <summary>
        /// Runs three stages in order: cmd 34 for the disk list, drawing each matching disk, then
        /// cmd 39 or cmd 40 for the default target, chosen by PorjTypeData. The stages share state
        /// only through fields: strXml for drawing and the three target fields for Btn_Next_Click.
        /// Each early return follows a message shown to the user.
        /// </summary>
        private void getMessageEv()
        {
            // ShowDialog blocks until the wait form has the service reply in StringXml.
            var messageWait = new MessageLoadFormWait("<EFB><cmd>34</cmd><compList></compList></EFB>");
            messageWait.ShowDialog();
            var xmldom = new XmlDocument();
            // If StringXml is not well-formed XML, LoadXml throws an XmlException that nothing in
            // this method catches.
            xmldom.LoadXml(messageWait.StringXml);
            XmlNode node = xmldom.DocumentElement;

            // The reply must contain dwErr; SelectSingleNode returns null when it is missing, and
            // reading InnerText then throws.
            if (node.SelectSingleNode("dwErr").InnerText != "0")
            {
                string errResult = ErrorInfoRes.ErrorrInfoCode(messageWait.StringXml);

                // When the error code maps to no text, nothing is shown and the method goes on to
                // the target lookup below.
                if (errResult != "")
                {
                    CYMessageBox.Show(errResult,
                        Main.porjTitle, CYMessageBox.CYButtons.OK,
                        CYMessageBox.CYIcon.Error);
                    // Returning here skips the target lookup, so the target fields keep empty
                    // paths and restoreType 0, and Btn_Next_Click would send those.
                    return;
                }
            }
            else
            {
                // Kept in a field because getDiskMsg and GetVolumeByID read it after this method
                // has moved on.
                strXml = messageWait.StringXml;
                var doc = new XmlDocument();
                doc.LoadXml(strXml);
                XmlNode mXmlRoot = doc.DocumentElement;
                if (mXmlRoot.SelectSingleNode("dwErr").InnerText == "0")
                {
                    // Only a reply that echoes cmd 34 is walked; any other cmd value draws no disk
                    // and shows no message.
                    if (mXmlRoot.SelectSingleNode("cmd").InnerText == "34")
                    {
                        // SelectNodes("Disk") finds only Disk elements directly under the root; an
                        // empty list leaves panel_Disk empty.
                        foreach (XmlNode elem in mXmlRoot.SelectNodes("Disk"))
                        {
                            // Only disks with a nonzero size and IsSystem other than "0" are
                            // drawn. Load_DiskManagement clears panel_Disk each time, so with
                            // several matches only the last one stays shown.
                            if (elem.SelectSingleNode("TotalSize").InnerText != "0" &&
                                elem.SelectSingleNode("IsSystem").InnerText != "0")
                            {
                                // E.g. a Disk with TotalSize 500 and IsSystem 1 passes the check
                                // and its ID is handed on, while one with TotalSize 0 is skipped.
                                Load_DiskManagement(elem.SelectSingleNode("ID").InnerText);
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(ErrorInfoRes.ErrorrInfoCode(strXml), Main.porjTitle, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            {
                // SecurityElement.Escape keeps characters such as < and & in the values from
                // breaking the hand-built XML.
                string strDiskMsg = "<EFB><cmd>39</cmd><compList>" +
                                    SecurityElement.Escape(backupVerXml.Complist) +
                                    "</compList><JobNo>" + SecurityElement.Escape(porjVerNo.JobNo1) + "</JobNo><BackupNo>" +
                                    SecurityElement.Escape(backupVers.BackupNo1) +
                                    "</BackupNo></EFB>";
                // PorjTypeData "4" asks for disk targets with cmd 39 and "3" for volume targets
                // with cmd 40; any other value falls to the last branch.
                if (backupVerXml.PorjTypeData.ToString() == "4")
                {
                    // A second modal wait dialog; the request carries the same compList, JobNo and
                    // BackupNo that cmd 41 sends later.
                    var messageWait_Disk = new MessageLoadFormWait(strDiskMsg);
                    messageWait_Disk.ShowDialog();

                    var diskMsgDoc = new XmlDocument();
                    diskMsgDoc.LoadXml(messageWait_Disk.StringXml);
                    // Set when at least one Disk has a default target; without one the user is
                    // told to select a disk and the method returns.
                    bool defaultFound = false;
                    XmlNode diskMsgRoot = diskMsgDoc.DocumentElement;
                    if (diskMsgRoot.SelectSingleNode("dwErr").InnerText == "0" &&
                        diskMsgRoot.SelectSingleNode("cmd").InnerText == "39")
                    {
                        foreach (XmlNode elem in diskMsgRoot.SelectNodes("Disk"))
                        {
                            // Every entry with a non-empty default overwrites the fields, so the
                            // last such Disk in the reply wins. If dwErr is not "0" or cmd is not
                            // 39, the error is shown and the fields keep their start values:
                            // empty paths and restoreType 0.
                            if (elem.SelectSingleNode("default").InnerText !=
                                "")
                            {
                                sourcePath = elem.SelectSingleNode("ID").InnerText;
                                restoreType = 0;
                                desPath = elem.SelectSingleNode("default").InnerText;
                                defaultFound = true;
                            }
                        }
                        if (!defaultFound)
                        {
                            CYMessageBox.Show(ReadXmlSource.ReadNodeString(1, "Restroe_From_SelectDisk"),
                                Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
                            // No entry set the fields, so after Load they still hold empty paths
                            // and type 0.
                            return;
                        }
                    }
                    else
                    {
                        // No return is needed; this is the last step on this path.
                        CYMessageBox.Show(ErrorInfoRes.ErrorrInfoCode(messageWait_Disk.StringXml),
                            Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
                    }
                }
                else if (backupVerXml.PorjTypeData.ToString() == "3")
                {
                    // Same request as the cmd 39 branch except for the cmd value.
                    var messageWait_Disk = new MessageLoadFormWait("<EFB><cmd>40</cmd><compList>" +
                                                                   SecurityElement.Escape(backupVerXml.Complist) +
                                                                   "</compList><JobNo>" + SecurityElement.Escape(porjVerNo.JobNo1) +
                                                                   "</JobNo><BackupNo>" + SecurityElement.Escape(backupVers.BackupNo1) +
                                                                   "</BackupNo></EFB>");
                    messageWait_Disk.ShowDialog();

                    var diskMsgDoc = new XmlDocument();
                    // Hands the raw reply to Program.DebugMsg before LoadXml, so this call happens
                    // even when the reply then fails to parse.
                    Program.DebugMsg(messageWait_Disk.StringXml, "", 0);
                    diskMsgDoc.LoadXml(messageWait_Disk.StringXml);
                    bool defaultFound = false;
                    XmlNode diskMsgRoot = diskMsgDoc.DocumentElement;
                    if (diskMsgRoot.SelectSingleNode("dwErr").InnerText == "0" &&
                        diskMsgRoot.SelectSingleNode("cmd").InnerText == "40")
                    {
                        foreach (XmlNode elem in diskMsgRoot.SelectNodes("Volume"))
                        {
                            // As with disks, the last Volume with a non-empty default wins. A
                            // reply with an error or another cmd shows the error and leaves
                            // sourcePath and desPath empty.
                            if (elem.SelectSingleNode("default").InnerText !=
                                "")
                            {
                                // Volume targets are keyed by drive letter, not by ID. restoreType
                                // 1 makes Btn_Next_Click send a volume element instead of a disk
                                // element.
                                sourcePath = elem.SelectSingleNode("Letter").InnerText;
                                restoreType = 1;
                                desPath = elem.SelectSingleNode("default").InnerText;
                                defaultFound = true;
                            }
                        }
                        if (!defaultFound)
                        {
                            CYMessageBox.Show(ReadXmlSource.ReadNodeString(1, "Restroe_From_SelectDisk"),
                                Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        CYMessageBox.Show(ErrorInfoRes.ErrorrInfoCode(messageWait_Disk.StringXml),
                            Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
                    }
                }
                else
                {
                    // For any other project type no lookup is sent: after the message, this
                    // control is replaced in Panel2 by a new RescoureControl.
                    CYMessageBox.Show(ReadXmlSource.ReadNodeString(1, "Restroe_From_SelectDisk"),
                        Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
                    // Controls.Clear removes this control from Panel2 during its own Load handler;
                    // it does not dispose it.
                    panlControl.Panel2.Controls.Clear();
                    var rescourceui = new RescoureControl(panlControl)
                    {
                        Dock = DockStyle.Fill,
                        Location = new Point(0, 0)
                    };
                    panlControl.Panel2.Controls.Add(rescourceui);
                }
            }
        }


        /// <summary>
        ///     获取BOSS返回的磁盘分区信息
        /// </summary>
        /// <param name="diskID"></param>
        private void getDiskMsg(string diskID)
        {
            // Counted before the DiskDetail is built, since the count is a constructor argument.
            int volume = GetVolumeByID(diskID);
            // DiskDetail gets the whole cmd 34 reply plus the ID and volume count. The count is
            // worked out here from that same reply.
            diskui = new DiskDetail(strXml, diskID, volume)
            {
                Location = new Point(1, 1),
                Size =
                    new Size(panel_Disk.Width,
                        panel_Disk.Height),
                Dock = DockStyle.Fill
            };
            // DockStyle.Fill makes the DiskDetail follow panel_Disk's size, so the Size set above
            // only holds until layout runs.
            panel_Disk.Controls.Add(diskui);
        }

        /// <summary>
        /// </summary>
        /// <param name="diskID"></param>
        private void Load_DiskManagement(string diskID)
        {
            // Clearing first keeps at most one DiskDetail in the panel; the last one shown is
            // disposed.
            if (diskui != null) diskui.Dispose();
            panel_Disk.Controls.Clear();
            // From getMessageEv this runs on the UI thread, so the direct call is taken; Invoke
            // would pass diskID as the single RequestUi argument.
            if (InvokeRequired)
                Invoke(new RequestUi(getDiskMsg), diskID);
            else
                getDiskMsg(diskID);
        }

        /// <summary>
        ///     通过磁盘ID，得到磁盘下面有多少卷
        /// </summary>
        private int GetVolumeByID(string diskID)
        {
            // Stays 0 when strXml cannot be parsed or no Disk has a matching ID. Exceptions are
            // logged instead of rethrown, so a bad reply still draws the disk with no volumes.
            int vol_num = 0;
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(strXml);

                XmlNode rootNode = doc.DocumentElement;
                XmlNodeList disklist = rootNode.SelectNodes("Disk");

                foreach (XmlNode diskNode in disklist)
                {
                    // If the same ID appears twice, the Volume counts of both entries are added
                    // together.
                    if (diskNode.SelectSingleNode("ID").InnerText == diskID)
                    {
                        // Counts Volume elements directly under this Disk; e.g. a Disk with ID "2"
                        // and three Volume children gives 3, and one with no Volume children adds
                        // 0.
                        foreach (XmlNode volNode in diskNode.SelectNodes("Volume"))
                            vol_num++;
                    }
                }
            }
            catch (Exception error)
            {
                // Log level 4 with the control's Name as prefix; any count gathered before the
                // exception is still returned.
                Program.WriteLog(4, Name + "Get volume numver by disk id:debug " + error.Message +
                                    error.StackTrace);
            }


            return vol_num;
        }


        /// <summary>
        /// Resets every field of detail to the values used for a new project. Only Server comes
        /// from runtime state (the registered product type). The rest are fixed strings, e.g. FTP
        /// port "21", 20 retries and a retry delay of "60".
        /// </summary>
        public void defValue()
        {
            // Every value is a string, flags and counts included, such as "0" and "1".
            detail.CreateProject = "1";
            detail.CompList = "";
            detail.Proj = "";
            detail.IsOneClick = "0";
            detail.Server = Program.registerInfo.ProductType;
            detail.Backtype = "0";
            detail.Disk = "";
            detail.Volume = "";
            detail.DestPath = "";
            detail.DestType = "0";
            detail.Recovermgr = "0";
            detail.UserName = "";
            detail.Password = "";
            detail.DwSpeed = "0";
            detail.DwPRI = "1";
            detail.DwCompressLevel = "1";
            detail.Filter1 = "1";
            detail.BackupType1 = "0";
            detail.DataPsw1 = "";
            detail.JobComment1 = "";
            detail.JobCompList = "";
            detail.MaxFileSize1 = "0";
            detail.FtpServerAddr1 = "";
            detail.UploadUser1 = "";
            detail.UploadPassword1 = "";
            detail.IsPASV1 = "1";
            detail.TimesOfRetry1 = "20";
            detail.RetryDelay1 = "60";
            detail.FtpServerPort1 = "21";
            detail.EmailTitle1 = "";
            detail.EmailReceiver1 = "";
            detail.EmailServe1 = "";
            detail.EmailUserName1 = "";
            detail.EmailPassword1 = "";
            detail.EmailPort1 = "";
            detail.PreBKCommand1 = "";
            detail.PreBKWorkDirectory1 = "";
            detail.PreBKWorkArgument1 = "";
            detail.PreBKExeSetting1 = "";
            detail.PostBKCommand1 = "";
            detail.PostBKWorkDirectory1 = "";
            detail.PostBKWorkArgument1 = "";
            detail.PostBKExeSetting1 = "";
            detail.Scheme = "1";
            detail.Type = "1";
            detail.Year = "";
            detail.Month = "";
            detail.Day = "";
            // Time parts default to "00" while the date parts stay empty.
            detail.Hour = "00";
            detail.Minute = "00";
            detail.Interval = "1";
            detail.Backupday = "";
            detail.Fullday = "0";
            detail.Incrementday = "1";
            detail.Run_missed = "0";
            detail.Retry_times = "0";
            detail.Retry_period = "";
            detail.Networkusername = "";
            detail.Networkpassword = "";
            detail.Use_size = "0";
            detail.Use_day = "0";
            detail.Max_backup = "0";
            detail.Keep_backup = "0";
        }


        /// <summary>
        /// Builds cmd 41 from the fields set in getMessageEv and the three request values, sends it
        /// through a modal wait dialog, and moves to the progress view when the reply has no error
        /// text.
        /// </summary>
        private void Btn_Next_Click(object sender, EventArgs e)
        {

            // Both flags are set to "1" on every restore, whatever the hidden radio buttons hold.
            backupVerXml.QuickID = "1";
            backupVerXml.Universal = "1";
            var xml = new XmlDocument();
            XmlElement efb = xml.CreateElement("EFB");
            XmlElement cmd = xml.CreateElement("cmd");
            XmlElement compList = xml.CreateElement("compList");
            XmlElement jobno = xml.CreateElement("JobNo");
            XmlElement backupno = xml.CreateElement("BackupNo");
            // Children are appended before their text is filled, which fixes their order as cmd,
            // compList, JobNo, BackupNo whatever order the text lines below use.
            efb.AppendChild(cmd);
            efb.AppendChild(compList);
            efb.AppendChild(jobno);
            efb.AppendChild(backupno);
            cmd.AppendChild(xml.CreateTextNode("41"));
            // Text nodes are escaped by XmlDocument, so no SecurityElement.Escape is needed here,
            // unlike in getMessageEv.
            compList.AppendChild(xml.CreateTextNode(backupVerXml.Complist));
            backupno.AppendChild(xml.CreateTextNode(backupVers.BackupNo1));
            jobno.AppendChild(xml.CreateTextNode(porjVerNo.JobNo1));
            // Only 0 selects a disk restore; any other restoreType sends a volume element with
            // type "0". The request ends up as <EFB><cmd>41</cmd><compList/><JobNo/><BackupNo/>
            // followed by disk or volume holding src and dst.
            if (restoreType == 0)
            {
                // E.g. sourcePath "1" and desPath "2" give <disk><src>1</src><dst>2</dst></disk>.
                var disk = xml.CreateElement("disk");
                var src = xml.CreateElement("src");
                var dst = xml.CreateElement("dst");
                efb.AppendChild(disk);
                disk.AppendChild(src);
                disk.AppendChild(dst);
                src.AppendChild(xml.CreateTextNode(sourcePath));
                dst.AppendChild(xml.CreateTextNode(desPath));
            }
            else
            {
                // The volume element puts type before src and dst, and type is always "0" here.
                var volume = xml.CreateElement("volume");
                var type = xml.CreateElement("type");
                var src = xml.CreateElement("src");
                var dst = xml.CreateElement("dst");
                efb.AppendChild(volume);
                volume.AppendChild(type);
                volume.AppendChild(src);
                volume.AppendChild(dst);
                type.AppendChild(xml.CreateTextNode("0"));
                src.AppendChild(xml.CreateTextNode(sourcePath));
                dst.AppendChild(xml.CreateTextNode(desPath));
            }
            // The root is attached last. InnerXml then serializes the whole tree without an XML
            // declaration.
            xml.AppendChild(efb);
            // Blocks until the wait dialog holds the reply in StringXml.
            var mwf = new MessageLoadFormWait(xml.InnerXml);
            mwf.ShowDialog();
            // An empty reply leaves the user on this step with no message. A non-empty reply
            // without error text moves on to the progress view.
            if (mwf.StringXml != "")
            {
                // A reply whose code maps to no text counts as success.
                string result = ErrorInfoRes.ErrorrInfoCode(mwf.StringXml);

                if (result != "")
                {
                    CYMessageBox.Show(result,
                        Main.porjTitle, CYMessageBox.CYButtons.OK,
                        CYMessageBox.CYIcon.Error);
                    // Returning keeps this step in Panel2.
                    return;
                }

                // The progress step gets the same backupVerXml, now holding QuickID and Universal
                // "1", and the same backupVers.
                panlControl.Panel2.Controls.Clear();
                var rescourceprogressui = new RescoureProgressControl(panlControl, backupVerXml, backupVers)
                {
                    Dock = DockStyle.Fill,
                    Location = new Point(0, 0)
                };
                panlControl.Panel2.Controls.Add(rescourceprogressui);
            }
        }

        private void Btn_Previous_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by Btn_Next and Btn_Cancel. A missing image file keeps the current background and
        /// only writes a level 1 log entry.
        /// </summary>
        private void Btn_Next_MouseEnter(object sender, EventArgs e)
        {
            var bt = sender as Button;
            try
            {
                // The old image is held so it is disposed only after the new one is in place, so
                // the button never shows a disposed image.
                Image old = bt.BackgroundImage;
                bt.BackgroundImage =
                   Image.FromFile(Program.m_DMexePath + "Image/imageMain/ButtonBG_Hover.png");
                // Image.FromFile keeps its file open until the image is disposed, so each replaced
                // image is disposed here; the first one replaced is the image from the resource
                // file.
                if (old != null) old.Dispose();
            }
            catch (Exception)
            {
                // If FromFile throws, both the assignment and the dispose are skipped, so the old
                // image stays in use.
                Program.WriteLog(1, "Image lost:lost file " + Program.GetCurrentCodeFileName()+" lost line "+
                                    Program.GetCurrentCodeLineNumber());
            }
        }

        /// <summary>
        /// Shared by both buttons. It restores the normal background with the same log-only
        /// handling of a missing file.
        /// </summary>
        private void Btn_Next_MouseLeave(object sender, EventArgs e)
        {
            var bt = sender as Button;
            try
            {
                // Mirrors the enter handler with the normal image; each swap disposes the image
                // the other handler loaded.
                Image old = bt.BackgroundImage;
                bt.BackgroundImage =
                Image.FromFile(Program.m_DMexePath + "Image/imageMain/ButtonBG_Normal.png");
                if (old != null) old.Dispose();
            }
            catch (Exception)
            {
                Program.WriteLog(1, "Image lost:lost file " + Program.GetCurrentCodeFileName() + " lost line " +
                                    Program.GetCurrentCodeLineNumber());
            }
        }

        /// <summary>
        /// Cancel leaves this step without sending anything to the service and shows
        /// UserControlOneClick in the same panel.
        /// </summary>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            panlControl.Panel2.Controls.Clear();
            // A new UserControlOneClick is built on each cancel; Clear removes this control from
            // Panel2 but does not dispose it.
            var useui = new DALNETOR.UserControlFormNavigation.UserControlOneClick(panlControl)
            {
                Dock = DockStyle.Fill,
                Location = new Point(0, 0)
            };
            panlControl.Panel2.Controls.Add(useui);
        }

        #region Nested type: RequestUi

        /// <summary>
        /// Signature matches getDiskMsg so Load_DiskManagement can pass it to Invoke.
        /// </summary>
        private delegate void RequestUi(string s_Msg);

        #endregion

        #region Nested type: getMessageType

        /// <summary>
        /// Signature matches getMessageEv for the Invoke in RescoureDisk_Load.
        /// </summary>
        private delegate void getMessageType();

        #endregion
    }
}
