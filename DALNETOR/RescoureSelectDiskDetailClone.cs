/*
 * Runs the one-click system backup screen, a user control shown in Panel2 of a shared
 * SplitContainer. On Load it resets the public PorjDetail to defaults, sets localized texts, then
 * asks the backup engine (Dispatch cmd 4) for the saved "OneClickBackupSystem" job. A job with a
 * last backup either replaces this screen with RescoureControl or is copied into the detail.
 * Otherwise the detail is filled from the reply or an error is shown, and the destination label is
 * then rebuilt as a drive letter plus a fixed path. Proceed checks disks (cmd 34), may switch to
 * partition mode, deletes any saved job (cmd 3), sends the XML built from the detail, and swaps in
 * CloneProgressControl. defValue must run before getMessageEv because the saved job overwrites the
 * defaults, and getJobDetail must run before the drive step.
 */
using DevComponents.DotNetBar;
using DALNETOR.MessageForm;
using DALNETOR.MessageForms;
using DALNETOR.UserControlFormNavigation;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using TreeView;

namespace DALNETOR
{
	/// <summary>
	/// Navigation works by clearing panlControl.Panel2 and adding the next control, so this control
	/// is dropped from view whenever a handler moves to another screen.
	/// </summary>
	public class RescoureSelectDiskDetailClone : UserControl
	{
		/// <summary>
		/// Lets Load_DiskManagement marshal a disk ID to getDiskMsg on the UI thread through
		/// Invoke.
		/// </summary>
		private delegate void RequestUi(string s_Msg);
		/// <summary>
		/// Lets Load marshal the parameterless getMessageEv call to the UI thread.
		/// </summary>
		private delegate void getMessageType();
		private TreeView.UnruleForm.DiskDetail diskui;
		/// <summary>
		/// Set only by the SplitContainer constructor, and every navigation step dereferences it,
		/// so screens built with the parameterless constructor cannot navigate.
		/// </summary>
		private SplitContainer panlControl;
		/// <summary>
		/// The job description shared along the flow: defValue and getJobDetail fill it,
		/// AdvancedSettings edits it, CreatePorjceXML serializes it on Proceed, and
		/// CloneProgressControl receives the same object.
		/// </summary>
		public PorjDetail detail = new PorjDetail();
		/// <summary>
		/// Holds the last successful cmd 34 disk list; GetVolumeByID and the SelectPartition dialog
		/// read this cached copy, not a fresh query.
		/// </summary>
		private string strXml;
		/// <summary>
		/// Starts at 0 so the first getMessageEv asks the engine for the default drive; it is set
		/// to 1 before the query, so later calls reuse the letter already in the label.
		/// </summary>
		private int defaultDriveRead;
		private System.ComponentModel.IContainer components;
		private Label lbl_main;
		private Label label5;
		private ComboBox comboBox1;
		private ToolTip toolTip1;
		private GroupBox groupBox1;
		private Label lbl_LastBakcup;
		private GroupBox groupBox2;
		private LinkLabel lklbl_Destination;
		private Label lbl_DestinationContent;
		private Label lbl_Destination;
		private LinkLabel link_BackupSettings;
		private Button btn_Cancel;
		private Button btn_Proceed;
		private LinkLabel link_View;
		private Label lbl_BakcupSourceContent;
		private Label lbl_SourceText;
		private PictureBox pictureBox6;
		private Panel panel1;
		/// <summary>
		/// Leaves panlControl unset, so this form of the control cannot run the navigation
		/// handlers.
		/// </summary>
		public RescoureSelectDiskDetailClone()
		{
			this.InitializeComponent();
		}
		/// <summary>
		/// The default system font is applied after InitializeComponent; controls that the designer
		/// code gave an explicit Tahoma font keep it.
		/// </summary>
		public RescoureSelectDiskDetailClone(SplitContainer panl)
		{
			this.InitializeComponent();
			this.panlControl = panl;
			this.Font = SystemFonts.DefaultFont;
		}
		/// <summary>
		/// Order matters here: defaults first, then localized texts from section 1 of
		/// ReadXmlSource, then the engine query that may overwrite both the detail and several
		/// labels.
		/// </summary>
		private void RescoureSelectDiskDetailClone_Load(object sender, EventArgs e)
		{
			this.defValue();
			this.lbl_main.Text = ReadXmlSource.ReadNodeString(1, "One_Click_Backup");
			this.groupBox1.Text = ReadXmlSource.ReadNodeString(1, "One_Click_Backup_Note2");
			this.lbl_LastBakcup.Text = ReadXmlSource.ReadNodeString(1, "One_Click_Backup_Btn_LastBackup");
			this.lbl_BakcupSourceContent.Text = ReadXmlSource.ReadNodeString(1, "One_Click_Backup_View_Msg");
			this.link_View.Text = ReadXmlSource.ReadNodeString(1, "One_Click_Backup_View");
			this.link_BackupSettings.Text = ReadXmlSource.ReadNodeString(1, "One_Click_Backup_Btn_Settings");
			this.groupBox2.Text = ReadXmlSource.ReadNodeString(1, "One_Click_Backup_Backup_Destination");
			this.lbl_Destination.Text = ReadXmlSource.ReadNodeString(1, "One_Click_Backup_Backup_Destination_Lbl");
			this.lklbl_Destination.Text = ReadXmlSource.ReadNodeString(1, "One_Click_Backup_Backup_Destination_Change");
			this.btn_Proceed.Text = ReadXmlSource.ReadNodeString(1, "One_Click_Backup_Button_Proceed");
			this.btn_Cancel.Text = ReadXmlSource.ReadNodeString(1, "Button_Cancel");
			// defValue has just set Backtype to "4", so the disk text shows here. The label is
			// refreshed when a saved job is loaded, after Advanced Settings and after Proceed.
			if (this.detail.Backtype == "3")
			{
				this.lbl_SourceText.Text = ReadXmlSource.ReadNodeString(1, "Backup_Advanced_Settings_Source_Partition");
			}
			else
			{
				this.lbl_SourceText.Text = ReadXmlSource.ReadNodeString(1, "Backup_Advanced_Settings_Source_Disk");
			}
			// Flag types "0" and "1" get the same treatment: the destination link is disabled and
			// the surrounding panel1 opens MessageLinksFree when clicked; other flag types keep
			// the link active.
			if (Program.OneFalgType == "0")
			{
				this.lklbl_Destination.Enabled = false;
				this.panel1.Click += new EventHandler(this.panel1_Click);
			}
			else if (Program.OneFalgType == "1")
			{
				this.lklbl_Destination.Enabled = false;
				this.panel1.Click += new EventHandler(this.panel1_Click);
			}
			// When Load is raised off the UI thread, the engine query is marshalled and this call
			// returns without running getMessageEv a second time.
			if (base.InvokeRequired)
			{
				base.Invoke(new RescoureSelectDiskDetailClone.getMessageType(this.getMessageEv));
				return;
			}
			this.getMessageEv();
		}
		/// <summary>
		/// Wired only by Load for flag types "0" and "1"; it shows MessageLinksFree modally and
		/// changes nothing in the detail.
		/// </summary>
		private void panel1_Click(object sender, EventArgs e)
		{
			MessageLinksFree messageLinksFree = new MessageLinksFree();
			messageLinksFree.ShowDialog();
		}
		/// <summary>
		/// Queries the engine for the one-click job and picks one of three outcomes. dwErr "0" with
		/// a LastBackup value and IsClickBackup not 1 opens the restore screen. Any other dwErr "0"
		/// loads the job into the detail. Any other dwErr marks the last-backup label red. The
		/// default-destination step always runs afterwards.
		/// </summary>
		private void getMessageEv()
		{
			string value = LoadMain.efbComOcx.Dispatch(4u, "<EFB><cmd>4</cmd><server></server><compList></compList><proj><![CDATA[OneClickBackupSystem]]></proj><JobNo></JobNo><Path>1</Path><Filter>1</Filter></EFB>");
			XmlDocument xmlDocument = new XmlDocument();
			// Logs only the reply length, 0 for a null reply, not its content.
			Program.DebugMsg("in----------->: " + (value == null ? 0 : value.Length), "", 0);
			xmlDocument.LoadXml(value);
			XmlNode documentElement = xmlDocument.DocumentElement;
			if (documentElement.SelectSingleNode("dwErr").InnerText != null && documentElement.SelectSingleNode("dwErr").InnerText == "0" && documentElement.SelectSingleNode(" LastBackup").InnerText != "")
			{
				// Unless the explorer bar flag is 1, an existing backup sends the user to
				// RescoureControl; the rest of this method still runs on the now-detached control.
				if (LeftItemExplorerBarServer.IsClickBackup != 1)
				{
					Program.DebugMsg("Restore", "", 0);
					this.panlControl.Panel2.Controls.Clear();
					RescoureControl rescoureControl = new RescoureControl(this.panlControl);
					rescoureControl.Dock = DockStyle.Fill;
					rescoureControl.Location = new Point(0, 0);
					this.panlControl.Panel2.Controls.Add(rescoureControl);
				}
				else if (documentElement.SelectSingleNode("dwErr").InnerText != null && documentElement.SelectSingleNode("dwErr").InnerText == "0")
				{
					this.getJobDetail(documentElement);
				}
			}
			else if (documentElement.SelectSingleNode("dwErr").InnerText != null && documentElement.SelectSingleNode("dwErr").InnerText == "0")
			{
				this.getJobDetail(documentElement);
			}
			else
			{
				// A failed query leaves the defaults from defValue in the detail and shows the
				// last-backup note in red; the raw reply goes to ErrorrInfoCode.
				this.lbl_LastBakcup.ForeColor = Color.Red;
				this.lbl_LastBakcup.Text = ReadXmlSource.ReadNodeString(1, "One_Click_Backup_Btn_LastBackup_Note");
				ErrorInfoRes.ErrorrInfoCode(value);
			}
			string driveReply = "";
			// On the first call only, the engine's drive (cmd 61) replaces the drive that
			// getJobDetail took from destPath, because getJobDetail runs above. Later calls keep
			// the letter already in the label. If the engine returns "E", the label becomes
			// "E:\SolveFen\OneClickBackupSystem.tbr" and DestPath becomes "E:\SolveFen\".
			if (this.defaultDriveRead == 0)
			{
				this.defaultDriveRead = 1;
				// The cmd 61 reply is expected to carry a <drive> element holding the letter
				// without a colon.
				driveReply = LoadMain.efbComOcx.Dispatch(61u, "<EFB><cmd>61</cmd></EFB>");
				XmlDocument driveDocument = new XmlDocument();
				driveDocument.LoadXml(driveReply);
				XmlNode driveRoot = driveDocument.DocumentElement;
				this.lbl_DestinationContent.ForeColor = SystemColors.ControlText;
				// Only the first read restyles the label to black 9pt bold Tahoma; later calls
				// keep whatever style it has.
				this.lbl_DestinationContent.Font = new Font("Tahoma", 9f, FontStyle.Bold);
				// Both branches write the same label and DestPath; only Backtype differs: "3"
				// (partition) is kept and any other value is forced to "4", e.g. a saved "7"
				// becomes "4".
				if (this.detail.Backtype == "3")
				{
					this.lbl_DestinationContent.Text = driveRoot.SelectSingleNode("drive").InnerText + ":\\SolveFen\\OneClickBackupSystem.tbr";
					this.detail.DestPath = this.lbl_DestinationContent.Text.Replace("OneClickBackupSystem.tbr", "");
					this.detail.Backtype = "3";
				}
				else
				{
					this.lbl_DestinationContent.Text = driveRoot.SelectSingleNode("drive").InnerText + ":\\SolveFen\\OneClickBackupSystem.tbr";
					this.detail.DestPath = this.lbl_DestinationContent.Text.Replace("OneClickBackupSystem.tbr", "");
					this.detail.Backtype = "4";
				}
			}
			else
			{
				// Rebuilding from the label's first character keeps a drive chosen through the
				// Change link or a saved job. An empty label makes Substring throw, which is only
				// logged, leaving the label and DestPath unchanged.
				try
				{
					if (this.detail.Backtype == "3")
					{
						this.lbl_DestinationContent.Text = this.lbl_DestinationContent.Text.Substring(0, 1) + ":\\SolveFen\\OneClickBackupSystem.tbr";
						this.detail.DestPath = this.lbl_DestinationContent.Text.Replace("OneClickBackupSystem.tbr", "");
						this.detail.Backtype = "3";
					}
					else
					{
						this.lbl_DestinationContent.Text = this.lbl_DestinationContent.Text.Substring(0, 1) + ":\\SolveFen\\OneClickBackupSystem.tbr";
						this.detail.DestPath = this.lbl_DestinationContent.Text.Replace("OneClickBackupSystem.tbr", "");
						this.detail.Backtype = "4";
					}
				}
				catch (Exception ex)
				{
					Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Get volume label for oneclick backup:" + ex.Message + ex.StackTrace);
				}
			}
		}
		/// <summary>
		/// Copies the cmd 4 reply into the detail. SelectSingleNode gives null for a missing
		/// element, so each unguarded field must be present or a NullReferenceException leaves
		/// getMessageEv. Only disk, volume and FileList are optional.
		/// </summary>
		private void getJobDetail(XmlNode textNodeDetail)
		{
			Program.DebugMsg("Bakcup", "", 0);
			this.detail.CompList = textNodeDetail.SelectSingleNode("compList").InnerText;
			this.detail.Server = textNodeDetail.SelectSingleNode("server").InnerText;
			this.detail.Proj = textNodeDetail.SelectSingleNode("proj").InnerText;
			this.detail.Backtype = textNodeDetail.SelectSingleNode("type").InnerText;
			// Load showed the disk text of the defaults; a saved job in partition mode shows its own.
			if (this.detail.Backtype == "3")
			{
				this.lbl_SourceText.Text = ReadXmlSource.ReadNodeString(1, "Backup_Advanced_Settings_Source_Partition");
			}
			// Type "7" is the only case that reads vmCpu, vmMem, vmType and vmVer; for other types
			// those fields keep their earlier values.
			if (textNodeDetail.SelectSingleNode("type").InnerText == "7")
			{
				this.detail.VmCpu = textNodeDetail.SelectSingleNode("vmCpu").InnerText;
				this.detail.VmMem = textNodeDetail.SelectSingleNode("vmMem").InnerText;
				this.detail.VmType = textNodeDetail.SelectSingleNode("vmType").InnerText;
				this.detail.VmVer = textNodeDetail.SelectSingleNode("vmVer").InnerText;
			}
			// If either element is missing, both Disk and Volume fall back to empty, even if disk
			// was read.
			try
			{
				this.detail.Disk = textNodeDetail.SelectSingleNode("disk").InnerText;
				this.detail.Volume = textNodeDetail.SelectSingleNode("volume").InnerText;
			}
			catch (Exception)
			{
				this.detail.Disk = "";
				this.detail.Volume = "";
			}
			// Only the drive letter of destPath is kept, e.g. "D:\any\path" gives
			// "D:\SolveFen\OneClickBackupSystem.tbr". An empty destPath leaves the label as it was.
			if (textNodeDetail.SelectSingleNode("destPath").InnerText != "")
			{
				this.lbl_DestinationContent.Text = textNodeDetail.SelectSingleNode("destPath").InnerText.Substring(0, 1) + ":\\SolveFen\\OneClickBackupSystem.tbr";
			}
			// DestPath is always taken from the label, e.g. "E:\SolveFen\OneClickBackupSystem.tbr"
			// gives "E:\SolveFen\", so an empty destPath reuses the earlier label and an empty
			// label gives an empty DestPath.
			this.detail.DestPath = this.lbl_DestinationContent.Text.Replace("OneClickBackupSystem.tbr", "");
			this.detail.DestType = textNodeDetail.SelectSingleNode("destType").InnerText;
			this.detail.UserName = textNodeDetail.SelectSingleNode("userName").InnerText;
			this.detail.Password = textNodeDetail.SelectSingleNode("password").InnerText;
			this.detail.DwSpeed = textNodeDetail.SelectSingleNode("dwSpeed").InnerText;
			this.detail.DwPRI = textNodeDetail.SelectSingleNode("dwPRI").InnerText;
			this.detail.DwCompressLevel = textNodeDetail.SelectSingleNode("dwCompressLevel").InnerText;
			this.detail.CreateTime = textNodeDetail.SelectSingleNode("CreateTime").InnerText;
			this.detail.LastBackup = textNodeDetail.SelectSingleNode("LastBackup").InnerText;
			this.detail.BkInterval = textNodeDetail.SelectSingleNode(" BkInterval").InnerText;
			// BkInterval must be an integer string or int.Parse throws FormatException; "45" turns
			// the label red, while "30" leaves it in the colour it had.
			if (int.Parse(this.detail.BkInterval) >= 31)
			{
				Program.DebugMsg("Red", "", 0);
				this.lbl_LastBakcup.ForeColor = Color.Red;
			}
			if (this.detail.LastBackup != "")
			{
				// The localized note is formatted with BkInterval as its only argument, and the
				// LastBackup text is appended in parentheses, e.g. "(…)" after the day count.
				this.lbl_LastBakcup.Text = ReadXmlSource.ReadNodeString(1, "One_Click_Backup_Btn_LastBackup") + string.Format(ReadXmlSource.ReadNodeString(1, "One_Click_Backup_Btn_LastBackup_Note_Date"), this.detail.BkInterval) + "(" + textNodeDetail.SelectSingleNode("LastBackup").InnerText + ")";
			}
			else
			{
				this.lbl_LastBakcup.Text = ReadXmlSource.ReadNodeString(1, "One_Click_Backup_Btn_LastBackup_Note");
			}
			this.lbl_LastBakcup.Visible = true;
			this.detail.Filter1 = textNodeDetail.SelectSingleNode("Filter").InnerText;
			this.detail.BackupType1 = textNodeDetail.SelectSingleNode("BackupType").InnerText;
			this.detail.DataPsw1 = textNodeDetail.SelectSingleNode("dataPsw").InnerText;
			this.detail.JobComment1 = textNodeDetail.SelectSingleNode("JobComment").InnerText;
			this.detail.JobCompList = textNodeDetail.SelectSingleNode("JobcompList").InnerText;
			this.detail.MaxFileSize1 = textNodeDetail.SelectSingleNode("MaxFileSize").InnerText;
			// A new list on every call keeps exclusions from an earlier load from piling up.
			this.detail.ExChangeFile = new ArrayList();
			foreach (XmlNode exclusion in textNodeDetail.SelectNodes("ExChangeFile/File"))
			{
				this.detail.ExChangeFile.Add(exclusion.InnerText);
			}
			// FileList is optional; when it is missing, FileList1 keeps its earlier value.
			try
			{
				this.detail.FileList1 = textNodeDetail.SelectSingleNode("FileList").InnerText;
			}
			catch (Exception)
			{
			}
			// If several ftpsetting nodes exist, the last one wins. An empty server address forces
			// IsPASV1 to "1" without reading IsPASV.
			foreach (XmlNode ftpsetting in textNodeDetail.SelectNodes("ftpsetting"))
			{
				this.detail.FtpServerAddr1 = ftpsetting.SelectSingleNode("FtpServerAddr").InnerText;
				this.detail.UploadUser1 = ftpsetting.SelectSingleNode("UploadUser").InnerText;
				this.detail.UploadPassword1 = ftpsetting.SelectSingleNode("UploadPassword").InnerText;
				if (ftpsetting.SelectSingleNode("FtpServerAddr").InnerText == string.Empty)
				{
					this.detail.IsPASV1 = "1";
				}
				else
				{
					this.detail.IsPASV1 = ftpsetting.SelectSingleNode("IsPASV").InnerText;
				}
				this.detail.TimesOfRetry1 = ftpsetting.SelectSingleNode("TimesOfRetry").InnerText;
				this.detail.RetryDelay1 = ftpsetting.SelectSingleNode("RetryDelay").InnerText;
				this.detail.FtpServerPort1 = ftpsetting.SelectSingleNode("FtpServerPort").InnerText;
			}
			foreach (XmlNode email in textNodeDetail.SelectNodes("email"))
			{
				this.detail.EmailTitle1 = email.SelectSingleNode("EmailTitle").InnerText;
				this.detail.EmailSender1 = email.SelectSingleNode("EmailSender").InnerText;
				this.detail.EmailReceiver1 = email.SelectSingleNode("EmailReceiver").InnerText;
				this.detail.EmailServe1 = email.SelectSingleNode("EmailServer").InnerText;
				this.detail.EmailUserName1 = email.SelectSingleNode("EmailUserName").InnerText;
				this.detail.EmailPassword1 = email.SelectSingleNode("EmailPassword").InnerText;
				// A stored port of "0" is replaced with 25; any other value, including an empty
				// one, is copied as is.
				if (email.SelectSingleNode("EmailPort").InnerText == "0")
				{
					this.detail.EmailPort1 = "25";
				}
				else
				{
					this.detail.EmailPort1 = email.SelectSingleNode("EmailPort").InnerText;
				}
				this.detail.SendBkSucc1 = email.SelectSingleNode("SendBkSucc").InnerText;
				this.detail.SendBkFailed1 = email.SelectSingleNode("SendBkFailed").InnerText;
				this.detail.UseSSL1 = email.SelectSingleNode("UseSSL").InnerText;
				this.detail.Auth1 = email.SelectSingleNode("Auth").InnerText;
			}
			foreach (XmlNode runscript in textNodeDetail.SelectNodes("runscript"))
			{
				this.detail.PreBKCommand1 = runscript.SelectSingleNode("PreBKCommand").InnerText;
				this.detail.PreBKWorkDirectory1 = runscript.SelectSingleNode("PreBKWorkDirectory").InnerText;
				this.detail.PreBKExeSetting1 = runscript.SelectSingleNode("PreBKExeSetting").InnerText;
				this.detail.PreBKWorkArgument1 = runscript.SelectSingleNode("PreBKWorkArgument").InnerText;
				this.detail.PostBKCommand1 = runscript.SelectSingleNode("PostBKCommand").InnerText;
				this.detail.PostBKWorkDirectory1 = runscript.SelectSingleNode("PostBKWorkDirectory").InnerText;
				this.detail.PostBKWorkArgument1 = runscript.SelectSingleNode("PostBKWorkArgument").InnerText;
				this.detail.PostBKExeSetting1 = runscript.SelectSingleNode("PostBKExeSetting").InnerText;
			}
			// Schemes "2" and "3" read only the other and cleanup_plan sections and skip simple
			// through continue. All other schemes also read the simple schedule. With several
			// backup_scheme nodes, the last one's values remain.
			foreach (XmlNode backup_scheme in textNodeDetail.SelectNodes("backup_scheme"))
			{
				this.detail.Scheme = backup_scheme.SelectSingleNode("scheme").InnerText;
				if (this.detail.Scheme == "2" || this.detail.Scheme == "3")
				{
					foreach (XmlNode other in backup_scheme.SelectNodes("other"))
					{
						this.detail.Run_missed = other.SelectSingleNode("run_missed").InnerText;
						foreach (XmlNode network_logon in other.SelectNodes("network_logon"))
						{
							this.detail.Networkusername = network_logon.SelectSingleNode("username").InnerText;
							this.detail.Networkpassword = network_logon.SelectSingleNode("password").InnerText;
						}
					}
					foreach (XmlNode cleanup_plan in backup_scheme.SelectNodes("cleanup_plan"))
					{
						this.detail.Use_size = cleanup_plan.SelectSingleNode("use_size").InnerText;
						this.detail.Use_day = cleanup_plan.SelectSingleNode("use_day").InnerText;
						this.detail.Max_backup = cleanup_plan.SelectSingleNode("max_backup").InnerText;
						this.detail.Keep_backup = cleanup_plan.SelectSingleNode("keep_backup").InnerText;
					}
					continue;
				}
				foreach (XmlNode simple in backup_scheme.SelectNodes("simple"))
				{
					this.detail.Type = simple.SelectSingleNode("type").InnerText;
					foreach (XmlNode start in simple.SelectNodes("start"))
					{
						this.detail.Year = start.SelectSingleNode("year").InnerText;
						this.detail.Month = start.SelectSingleNode("month").InnerText;
						this.detail.Day = start.SelectSingleNode("day").InnerText;
						this.detail.Hour = start.SelectSingleNode("hour").InnerText;
						this.detail.Minute = start.SelectSingleNode("minute").InnerText;
					}
					this.detail.Interval = simple.SelectSingleNode("interval").InnerText;
					this.detail.Backupday = simple.SelectSingleNode("backupday").InnerText;
					this.detail.Fullday = simple.SelectSingleNode("fullday").InnerText;
					this.detail.Incrementday = simple.SelectSingleNode("incrementday").InnerText;
				}
				foreach (XmlNode other in backup_scheme.SelectNodes("other"))
				{
					this.detail.Run_missed = other.SelectSingleNode("run_missed").InnerText;
					foreach (XmlNode network_logon in other.SelectNodes("network_logon"))
					{
						this.detail.Networkusername = network_logon.SelectSingleNode("username").InnerText;
						this.detail.Networkpassword = network_logon.SelectSingleNode("password").InnerText;
					}
				}
				foreach (XmlNode cleanup_plan in backup_scheme.SelectNodes("cleanup_plan"))
				{
					this.detail.Use_size = cleanup_plan.SelectSingleNode("use_size").InnerText;
					this.detail.Use_day = cleanup_plan.SelectSingleNode("use_day").InnerText;
					this.detail.Max_backup = cleanup_plan.SelectSingleNode("max_backup").InnerText;
					this.detail.Keep_backup = cleanup_plan.SelectSingleNode("keep_backup").InnerText;
				}
			}
		}
		/// <summary>
		/// Opens SelectPartition modally with the cached disk list, the disk ID, and that disk's
		/// volume count from GetVolumeByID.
		/// </summary>
		private void getDiskMsg(string diskID)
		{
			SelectPartition selectPartition = new SelectPartition(this.strXml, diskID, this.GetVolumeByID(diskID));
			selectPartition.ShowDialog();
		}
		/// <summary>
		/// MessageLoadFormWait sends the cmd 34 request while showing a modal wait form and exposes
		/// the reply as StringXml. Each disk with a non-zero TotalSize and IsSystem "254" then gets
		/// its own SelectPartition dialog, one after another, because each ShowDialog blocks.
		/// </summary>
		private void link_View_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			MessageLoadFormWait messageLoadFormWait = new MessageLoadFormWait("<EFB><cmd>34</cmd><compList></compList></EFB>");
			messageLoadFormWait.ShowDialog();
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.LoadXml(messageLoadFormWait.StringXml);
			XmlNode documentElement = xmlDocument.DocumentElement;
			// On failure, strXml keeps its earlier value and a message box appears only when
			// ErrorrInfoCode returns non-empty text.
			if (documentElement.SelectSingleNode("dwErr").InnerText != "0")
			{
				string errorInfo = ErrorInfoRes.ErrorrInfoCode(messageLoadFormWait.StringXml);
				if (errorInfo != "")
				{
					CYMessageBox.Show(errorInfo, Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
				}
				return;
			}
			this.strXml = messageLoadFormWait.StringXml;
			XmlDocument disksDocument = new XmlDocument();
			disksDocument.LoadXml(this.strXml);
			XmlNode disksRoot = disksDocument.DocumentElement;
			if (disksRoot.SelectSingleNode("dwErr").InnerText == "0")
			{
				// Only replies whose cmd element echoes "34" are scanned for disks.
				if (disksRoot.SelectSingleNode("cmd").InnerText == "34")
				{
					foreach (XmlNode diskNode in disksRoot.SelectNodes("Disk"))
					{
						if (diskNode.SelectSingleNode("TotalSize").InnerText != "0" && diskNode.SelectSingleNode("IsSystem").InnerText == "254")
						{
							this.Load_DiskManagement(diskNode.SelectSingleNode("ID").InnerText);
						}
					}
					return;
				}
			}
			else
			{
				MessageBox.Show(ErrorInfoRes.ErrorrInfoCode(this.strXml), Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		/// Marshals to the UI thread when needed so the modal SelectPartition dialog is always
		/// created on the control's thread.
		/// </summary>
		private void Load_DiskManagement(string diskID)
		{
			if (base.InvokeRequired)
			{
				base.Invoke(new RequestUi(this.getDiskMsg), new object[]
				{
					diskID
				});
				return;
			}
			this.getDiskMsg(diskID);
		}
		/// <summary>
		/// Counts the Volume children of every Disk whose ID equals diskID, e.g. a disk listing
		/// three Volume nodes gives 3. No match gives 0, duplicate IDs add their counts, and a
		/// parse failure is logged at level 4 and returns the count reached so far.
		/// </summary>
		private int GetVolumeByID(string diskID)
		{
			int result = 0;
			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.LoadXml(this.strXml);
				XmlNode documentElement = xmlDocument.DocumentElement;
				foreach (XmlNode diskNode in documentElement.SelectNodes("Disk"))
				{
					if (diskNode.SelectSingleNode("ID").InnerText == diskID)
					{
						foreach (XmlNode volNode in diskNode.SelectNodes("Volume"))
						{
							result++;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Program.WriteLog(4, this.Name + "Get volume numver by disk id:debug " + ex.Message + ex.StackTrace);
			}
			return result;
		}
		/// <summary>
		/// AdvancedSettings edits the shared detail directly in mode 1; only an OK result refreshes
		/// the source label, which follows Backtype "3" for partitions and any other value for
		/// disks.
		/// </summary>
		private void link_BackupSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			AdvancedSettings advancedSettings = new AdvancedSettings(this.detail, 1);
			DialogResult dialogResult = advancedSettings.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				if (this.detail.Backtype == "3")
				{
					this.lbl_SourceText.Text = ReadXmlSource.ReadNodeString(1, "Backup_Advanced_Settings_Source_Partition");
				}
				else
				{
					this.lbl_SourceText.Text = ReadXmlSource.ReadNodeString(1, "Backup_Advanced_Settings_Source_Disk");
				}
			}
		}
		/// <summary>
		/// Fetches the disk list before creating the job so dynamic disks can be detected. The job
		/// name is then fixed, a saved job is replaced after an optional confirmation, and a
		/// non-empty creation reply without error text moves to CloneProgressControl.
		/// </summary>
		private void btn_Proceed_Click(object sender, EventArgs e)
		{
			MessageLoadFormWait messageLoadFormWait = new MessageLoadFormWait("<EFB><cmd>34</cmd><compList></compList></EFB>");
			messageLoadFormWait.ShowDialog();
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.LoadXml(messageLoadFormWait.StringXml);
			XmlNode documentElement = xmlDocument.DocumentElement;
			if (documentElement.SelectSingleNode("dwErr").InnerText != "0")
			{
				string errorInfo = ErrorInfoRes.ErrorrInfoCode(messageLoadFormWait.StringXml);
				if (errorInfo != "")
				{
					CYMessageBox.Show(errorInfo, Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
					return;
				}
			}
			else
			{
				// The scan stops at the first disk whose IsDyn is not "0"; one dynamic disk is
				// enough.
				bool hasDynamicDisk = false;
				this.strXml = messageLoadFormWait.StringXml;
				XmlDocument disksDocument = new XmlDocument();
				disksDocument.LoadXml(this.strXml);
				XmlNode disksRoot = disksDocument.DocumentElement;
				if (disksRoot.SelectSingleNode("dwErr").InnerText == "0" && disksRoot.SelectSingleNode("cmd").InnerText == "34")
				{
					foreach (XmlNode diskNode in disksRoot.SelectNodes("Disk"))
					{
						if (diskNode.SelectSingleNode("IsDyn").InnerText != "0")
						{
							hasDynamicDisk = true;
							break;
						}
					}
				}
				if (hasDynamicDisk)
				{
					// With a dynamic disk, flag types other than "0" and "1" may continue only
					// after confirming a switch to partition mode (Backtype "3"); flag types "0"
					// and "1" get MessageLinksFree and stop.
					if (Program.OneFalgType != "0" && Program.OneFalgType != "1")
					{
						DialogResult dialogResult = CYMessageBox.Show(ReadXmlSource.ReadNodeString(1, "Backup_Source_Msg"), Main.porjTitle, CYMessageBox.CYButtons.OKCancel, CYMessageBox.CYIcon.Information);
						if (dialogResult != DialogResult.OK)
						{
							return;
						}
						this.lbl_SourceText.Text = ReadXmlSource.ReadNodeString(1, "Backup_Advanced_Settings_Source_Partition");
						this.detail.Backtype = "3";
					}
					else
					{
						MessageLinksFree messageLinksFree = new MessageLinksFree();
						messageLinksFree.ShowDialog();
						return;
					}
				}
			}
			// The project name is always fixed, matching the name used by the cmd 4 query and the
			// cmd 3 delete.
			this.detail.Proj = "OneClickBackupSystem";
			// defValue leaves CreateTime empty, so a non-empty value means getJobDetail loaded a
			// saved job that has to be deleted before the new one is created.
			if (this.detail.CreateTime != "")
			{
				bool imageExists = false;
				// Substring(0, 2) takes the drive and colon, e.g. "E:" gives
				// "E:\SolveFen\OneClickBackupSystem". A missing folder makes GetFiles throw, which
				// counts as "no existing image".
				DirectoryInfo directoryInfo = new DirectoryInfo(this.lbl_DestinationContent.Text.Substring(0, 2) + "\\SolveFen\\OneClickBackupSystem");
				try
				{
					foreach (FileInfo fileInfo in directoryInfo.GetFiles())
					{
						if (fileInfo.Extension.ToLower() == ".tbr")
						{
							imageExists = true;
							break;
						}
					}
				}
				catch (Exception)
				{
					imageExists = false;
				}
				// Confirmation is asked when an existing .tbr image was found or for flag types
				// "0" and "1"; the saved CreateTime is formatted into the message, and only an OK
				// result goes on.
				if (imageExists || Program.OneFalgType == "0" || Program.OneFalgType == "1")
				{
					DialogResult dialogResult = CYMessageBox.Show(string.Format(ReadXmlSource.ReadNodeString(1, "One_Click_Backup_jobName_image"), this.detail.CreateTime), Main.porjTitle, CYMessageBox.CYButtons.ContinueCancel, CYMessageBox.CYIcon.Information);
					if (dialogResult == DialogResult.OK)
					{
						// Deletes the saved one-click job (cmd 3); any error text stops the flow
						// before a new job is created.
						MessageLoadFormWait deleteWait = new MessageLoadFormWait("<EFB><cmd>3</cmd><compList></compList><server>0</server><proj><![CDATA[OneClickBackupSystem]]></proj><JobNo></JobNo></EFB>");
						deleteWait.ShowDialog();
						string deleteError = ErrorInfoRes.ErrorrInfoCode(deleteWait.StringXml);
						if (deleteError != "")
						{
							CYMessageBox.Show(deleteError, Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
							return;
						}
						// An empty creation reply leaves this screen in place; otherwise the reply
						// is checked for error text before moving to the progress screen, which
						// gets the same detail.
						MessageLoadFormWait createWait = new MessageLoadFormWait(new CreatePorjceXML().createXml(this.detail));
						createWait.ShowDialog();
						if (createWait.StringXml != "")
						{
							string createError = ErrorInfoRes.ErrorrInfoCode(createWait.StringXml);
							if (createError != "")
							{
								CYMessageBox.Show(createError, Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
								return;
							}
							this.panlControl.Panel2.Controls.Clear();
							CloneProgressControl cloneProgressControl = new CloneProgressControl(this.panlControl, this.detail);
							cloneProgressControl.Dock = DockStyle.Fill;
							cloneProgressControl.Location = new Point(0, 0);
							this.panlControl.Panel2.Controls.Add(cloneProgressControl);
							return;
						}
					}
				}
				else
				{
					// No image on the destination drive and a flag type other than "0" or "1": the
					// saved job is deleted without a prompt and the new one is created right away.
					MessageLoadFormWait deleteWait = new MessageLoadFormWait("<EFB><cmd>3</cmd><compList></compList><server>0</server><proj><![CDATA[OneClickBackupSystem]]></proj><JobNo></JobNo></EFB>");
					deleteWait.ShowDialog();
					MessageLoadFormWait createWait = new MessageLoadFormWait(new CreatePorjceXML().createXml(this.detail));
					createWait.ShowDialog();
					if (createWait.StringXml != "")
					{
						string createError = ErrorInfoRes.ErrorrInfoCode(createWait.StringXml);
						if (createError != "")
						{
							CYMessageBox.Show(createError, Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
							return;
						}
						this.panlControl.Panel2.Controls.Clear();
						CloneProgressControl cloneProgressControl = new CloneProgressControl(this.panlControl, this.detail);
						cloneProgressControl.Dock = DockStyle.Fill;
						cloneProgressControl.Location = new Point(0, 0);
						this.panlControl.Panel2.Controls.Add(cloneProgressControl);
						return;
					}
				}
			}
			else
			{
				// No saved job was loaded, so nothing needs deleting and the job is created
				// directly.
				MessageLoadFormWait createWait = new MessageLoadFormWait(new CreatePorjceXML().createXml(this.detail));
				createWait.ShowDialog();
				if (createWait.StringXml != "")
				{
					string createError = ErrorInfoRes.ErrorrInfoCode(createWait.StringXml);
					if (createError != "")
					{
						CYMessageBox.Show(createError, Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
						return;
					}
					this.panlControl.Panel2.Controls.Clear();
					CloneProgressControl cloneProgressControl = new CloneProgressControl(this.panlControl, this.detail);
					cloneProgressControl.Dock = DockStyle.Fill;
					cloneProgressControl.Location = new Point(0, 0);
					this.panlControl.Panel2.Controls.Add(cloneProgressControl);
				}
			}
		}
		/// <summary>
		/// Passes a one-slot list to BrowserBackupType and reads arrayList[0] only after a Yes
		/// result, so the dialog is expected to write the chosen value into that slot.
		/// </summary>
		private void lklbl_Destination_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ArrayList arrayList = new ArrayList();
			arrayList.Add("");
			BrowserBackupType browserBackupType = new BrowserBackupType(arrayList);
			browserBackupType.Title = ReadXmlSource.ReadNodeString(1, "One_Click_Backup");
			DialogResult dialogResult = browserBackupType.ShowDialog();
			if (dialogResult == DialogResult.Yes)
			{
				// arrayList[0] replaces only the first character, so it must hold just the drive
				// letter. For example, "F" turns "E:\SolveFen\OneClickBackupSystem.tbr" into
				// "F:\SolveFen\OneClickBackupSystem.tbr". An empty label makes Substring throw.
				this.lbl_DestinationContent.Text = arrayList[0] + this.lbl_DestinationContent.Text.Substring(1, this.lbl_DestinationContent.Text.Length - 1);
				// Same normalization as in getMessageEv: Backtype "3" stays and any other value
				// becomes "4", with DestPath again cut from the label.
				if (this.detail.Backtype == "3")
				{
					this.detail.DestPath = this.lbl_DestinationContent.Text.Replace("OneClickBackupSystem.tbr", "");
					this.detail.Backtype = "3";
				}
				else
				{
					this.detail.DestPath = this.lbl_DestinationContent.Text.Replace("OneClickBackupSystem.tbr", "");
					this.detail.Backtype = "4";
				}
			}
		}
		/// <summary>
		/// Returns to UserControlOneClick in the same Panel2; nothing is sent to the engine.
		/// </summary>
		private void btn_Cancel_Click(object sender, EventArgs e)
		{
			this.panlControl.Panel2.Controls.Clear();
			UserControlOneClick userControlOneClick = new UserControlOneClick(this.panlControl);
			userControlOneClick.Dock = DockStyle.Fill;
			userControlOneClick.Location = new Point(0, 0);
			this.panlControl.Panel2.Controls.Add(userControlOneClick);
		}
		/// <summary>
		/// Resets the detail to a new one-click job: disk mode (Backtype "4"), empty CreateTime (no
		/// saved job), Server from the registration product type, and fixed FTP, retry and schedule
		/// defaults. Fields it does not assign keep their earlier values.
		/// </summary>
		public void defValue()
		{
			this.detail.CreateProject = "1";
			this.detail.CompList = "";
			this.detail.Proj = "";
			this.detail.IsOneClick = "0";
			this.detail.Server = Program.registerInfo.ProductType;
			this.detail.Backtype = "4";
			this.detail.Disk = "";
			this.detail.Volume = "";
			this.detail.DestPath = "";
			this.detail.DestType = "0";
			this.detail.Recovermgr = "0";
			this.detail.UserName = "";
			this.detail.Password = "";
			this.detail.DwSpeed = "0";
			this.detail.DwPRI = "1";
			this.detail.DwCompressLevel = "1";
			this.detail.Filter1 = "1";
			this.detail.BackupType1 = "0";
			this.detail.DataPsw1 = "";
			this.detail.JobComment1 = "";
			this.detail.JobCompList = "";
			this.detail.MaxFileSize1 = "0";
			this.detail.FtpServerAddr1 = "";
			this.detail.UploadUser1 = "";
			this.detail.UploadPassword1 = "";
			this.detail.IsPASV1 = "1";
			this.detail.CreateTime = "";
			this.detail.TimesOfRetry1 = "20";
			this.detail.RetryDelay1 = "60";
			this.detail.FtpServerPort1 = "21";
			this.detail.EmailTitle1 = "";
			this.detail.EmailReceiver1 = "";
			this.detail.EmailServe1 = "";
			this.detail.EmailUserName1 = "";
			this.detail.EmailPassword1 = "";
			this.detail.EmailPort1 = "";
			this.detail.PreBKCommand1 = "";
			this.detail.PreBKWorkDirectory1 = "";
			this.detail.PreBKWorkArgument1 = "";
			this.detail.PreBKExeSetting1 = "";
			this.detail.PostBKCommand1 = "";
			this.detail.PostBKWorkDirectory1 = "";
			this.detail.PostBKWorkArgument1 = "";
			this.detail.PostBKExeSetting1 = "";
			this.detail.Scheme = "1";
			this.detail.Type = "1";
			this.detail.Year = "";
			this.detail.Month = "";
			this.detail.Day = "";
			this.detail.Hour = "00";
			this.detail.Minute = "00";
			this.detail.Interval = "1";
			this.detail.Backupday = "";
			this.detail.Fullday = "0";
			this.detail.Incrementday = "1";
			this.detail.Run_missed = "0";
			this.detail.Retry_times = "0";
			this.detail.Retry_period = "";
			this.detail.Networkusername = "";
			this.detail.Networkpassword = "";
			this.detail.Use_size = "0";
			this.detail.Use_day = "0";
			this.detail.Max_backup = "0";
			this.detail.Keep_backup = "0";
		}
		/// <summary>
		/// Disposes the designer component container, which owns toolTip1, before the base control
		/// disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the fixed layout: both group boxes, the Proceed and Cancel buttons with resource
		/// images, and the link handlers. lklbl_Destination sits inside panel1, which is why Load's
		/// panel click handler covers the disabled Change link. The English texts set here for the
		/// labels, links and buttons that Load assigns are replaced with localized strings.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(RescoureSelectDiskDetailClone));
			this.label5 = new System.Windows.Forms.Label();
			this.lbl_main = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lbl_SourceText = new System.Windows.Forms.Label();
			this.link_View = new System.Windows.Forms.LinkLabel();
			this.link_BackupSettings = new System.Windows.Forms.LinkLabel();
			this.lbl_BakcupSourceContent = new System.Windows.Forms.Label();
			this.lbl_LastBakcup = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lklbl_Destination = new System.Windows.Forms.LinkLabel();
			this.lbl_DestinationContent = new System.Windows.Forms.Label();
			this.lbl_Destination = new System.Windows.Forms.Label();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.btn_Proceed = new System.Windows.Forms.Button();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox6).BeginInit();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.label5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.label5.BackColor = Color.FromArgb(49, 101, 182);
			this.label5.Location = new Point(9, 31);
			this.label5.Name = "label5";
			this.label5.Size = new Size(569, 1);
			this.label5.TabIndex = 60;
			this.lbl_main.Font = new Font("Tahoma", 15f, FontStyle.Bold);
			this.lbl_main.ForeColor = Color.FromArgb(49, 101, 182);
			this.lbl_main.Location = new Point(7, 3);
			this.lbl_main.Name = "lbl_main";
			this.lbl_main.Size = new Size(684, 24);
			this.lbl_main.TabIndex = 51;
			this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Items.AddRange(new object[]
			{
				"磁盘",
				"卷",
				"文件"
			});
			this.comboBox1.Location = new Point(75, 2);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new Size(196, 20);
			this.comboBox1.TabIndex = 65;
			this.groupBox1.Controls.Add(this.lbl_SourceText);
			this.groupBox1.Controls.Add(this.link_View);
			this.groupBox1.Controls.Add(this.link_BackupSettings);
			this.groupBox1.Controls.Add(this.lbl_BakcupSourceContent);
			this.groupBox1.Font = new Font("Tahoma", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.groupBox1.ForeColor = SystemColors.HotTrack;
			this.groupBox1.Location = new Point(11, 95);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(569, 135);
			this.groupBox1.TabIndex = 94;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Backup Source & Settings";
			this.lbl_SourceText.Cursor = Cursors.Hand;
			this.lbl_SourceText.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lbl_SourceText.ForeColor = SystemColors.ControlText;
			this.lbl_SourceText.Location = new Point(15, 29);
			this.lbl_SourceText.Name = "lbl_SourceText";
			this.lbl_SourceText.Size = new Size(334, 27);
			this.lbl_SourceText.TabIndex = 96;
			this.lbl_SourceText.TextAlign = ContentAlignment.MiddleLeft;
			this.link_View.Font = new Font("Tahoma", 9f, FontStyle.Bold);
			this.link_View.ForeColor = SystemColors.ControlText;
			this.link_View.LinkColor = Color.Blue;
			this.link_View.Location = new Point(355, 26);
			this.link_View.Name = "link_View";
			this.link_View.Size = new Size(60, 30);
			this.link_View.TabIndex = 96;
			this.link_View.TabStop = true;
			this.link_View.Text = "View";
			this.link_View.TextAlign = ContentAlignment.TopLeft;
			this.link_View.LinkClicked += new LinkLabelLinkClickedEventHandler(this.link_View_LinkClicked);
			this.link_BackupSettings.Font = new Font("Tahoma", 9f, FontStyle.Bold);
			this.link_BackupSettings.ForeColor = SystemColors.ControlText;
			this.link_BackupSettings.LinkColor = Color.Blue;
			this.link_BackupSettings.Location = new Point(411, 26);
			this.link_BackupSettings.Name = "link_BackupSettings";
			this.link_BackupSettings.Size = new Size(152, 30);
			this.link_BackupSettings.TabIndex = 95;
			this.link_BackupSettings.TabStop = true;
			this.link_BackupSettings.Text = "Advanced Setting";
			this.link_BackupSettings.TextAlign = ContentAlignment.TopLeft;
			this.link_BackupSettings.LinkClicked += new LinkLabelLinkClickedEventHandler(this.link_BackupSettings_LinkClicked);
			this.lbl_BakcupSourceContent.Font = new Font("Tahoma", 9f);
			this.lbl_BakcupSourceContent.ForeColor = Color.Black;
			this.lbl_BakcupSourceContent.Location = new Point(18, 66);
			this.lbl_BakcupSourceContent.Name = "lbl_BakcupSourceContent";
			this.lbl_BakcupSourceContent.Size = new Size(537, 53);
			this.lbl_BakcupSourceContent.TabIndex = 98;
			this.lbl_BakcupSourceContent.TextAlign = ContentAlignment.MiddleLeft;
			this.lbl_LastBakcup.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lbl_LastBakcup.ForeColor = Color.Black;
			this.lbl_LastBakcup.Location = new Point(11, 65);
			this.lbl_LastBakcup.Name = "lbl_LastBakcup";
			this.lbl_LastBakcup.Size = new Size(563, 23);
			this.lbl_LastBakcup.TabIndex = 94;
			this.groupBox2.Controls.Add(this.panel1);
			this.groupBox2.Controls.Add(this.lbl_DestinationContent);
			this.groupBox2.Controls.Add(this.lbl_Destination);
			this.groupBox2.Font = new Font("Tahoma", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.groupBox2.ForeColor = SystemColors.HotTrack;
			this.groupBox2.Location = new Point(11, 235);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(569, 107);
			this.groupBox2.TabIndex = 95;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Backup Source & Settings";
			this.lklbl_Destination.Font = new Font("Tahoma", 9f, FontStyle.Bold);
			this.lklbl_Destination.ForeColor = SystemColors.ControlText;
			this.lklbl_Destination.LinkColor = Color.Blue;
			this.lklbl_Destination.Location = new Point(2, 0);
			this.lklbl_Destination.Name = "lklbl_Destination";
			this.lklbl_Destination.Size = new Size(98, 30);
			this.lklbl_Destination.TabIndex = 6;
			this.lklbl_Destination.TabStop = true;
			this.lklbl_Destination.Text = "Change";
			this.lklbl_Destination.TextAlign = ContentAlignment.TopLeft;
			this.lklbl_Destination.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lklbl_Destination_LinkClicked);
			this.lbl_DestinationContent.Cursor = Cursors.Hand;
			this.lbl_DestinationContent.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lbl_DestinationContent.ForeColor = SystemColors.ControlText;
			this.lbl_DestinationContent.Location = new Point(11, 53);
			this.lbl_DestinationContent.Name = "lbl_DestinationContent";
			this.lbl_DestinationContent.Size = new Size(334, 27);
			this.lbl_DestinationContent.TabIndex = 5;
			this.lbl_DestinationContent.TextAlign = ContentAlignment.MiddleLeft;
			this.lbl_Destination.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lbl_Destination.ForeColor = Color.Black;
			this.lbl_Destination.Location = new Point(11, 26);
			this.lbl_Destination.Name = "lbl_Destination";
			this.lbl_Destination.Size = new Size(544, 27);
			this.lbl_Destination.TabIndex = 4;
			this.lbl_Destination.TextAlign = ContentAlignment.MiddleLeft;
			this.btn_Cancel.Anchor = AnchorStyles.Bottom;
			this.btn_Cancel.AutoEllipsis = true;
			this.btn_Cancel.BackgroundImage = (Image)componentResourceManager.GetObject("btn_Cancel.BackgroundImage");
			this.btn_Cancel.BackgroundImageLayout = ImageLayout.Stretch;
			this.btn_Cancel.DialogResult = DialogResult.Cancel;
			this.btn_Cancel.FlatAppearance.BorderSize = 0;
			this.btn_Cancel.FlatStyle = FlatStyle.Flat;
			this.btn_Cancel.Font = new Font("Tahoma", 9f);
			this.btn_Cancel.ForeColor = Color.White;
			this.btn_Cancel.Location = new Point(504, 495);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new Size(75, 24);
			this.btn_Cancel.TabIndex = 98;
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			this.btn_Proceed.Anchor = AnchorStyles.Bottom;
			this.btn_Proceed.AutoEllipsis = true;
			this.btn_Proceed.BackgroundImage = (Image)componentResourceManager.GetObject("btn_Proceed.BackgroundImage");
			this.btn_Proceed.BackgroundImageLayout = ImageLayout.Stretch;
			this.btn_Proceed.FlatAppearance.BorderSize = 0;
			this.btn_Proceed.FlatStyle = FlatStyle.Flat;
			this.btn_Proceed.Font = new Font("Tahoma", 9f);
			this.btn_Proceed.ForeColor = Color.White;
			this.btn_Proceed.Location = new Point(367, 495);
			this.btn_Proceed.Name = "btn_Proceed";
			this.btn_Proceed.Size = new Size(105, 24);
			this.btn_Proceed.TabIndex = 97;
			this.btn_Proceed.UseVisualStyleBackColor = true;
			this.btn_Proceed.Click += new System.EventHandler(this.btn_Proceed_Click);
			this.pictureBox6.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.pictureBox6.BackColor = Color.Transparent;
			this.pictureBox6.Image = (Image)componentResourceManager.GetObject("pictureBox6.Image");
			this.pictureBox6.Location = new Point(431, 35);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new Size(145, 29);
			this.pictureBox6.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox6.TabIndex = 99;
			this.pictureBox6.TabStop = false;
			this.panel1.Controls.Add(this.lklbl_Destination);
			this.panel1.Location = new Point(352, 53);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(118, 29);
			this.panel1.TabIndex = 7;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.Controls.Add(this.pictureBox6);
			base.Controls.Add(this.btn_Cancel);
			base.Controls.Add(this.btn_Proceed);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.lbl_LastBakcup);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.lbl_main);
			base.Name = "RescoureSelectDiskDetailClone";
			base.Size = new Size(587, 539);
			base.Load += new System.EventHandler(this.RescoureSelectDiskDetailClone_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.pictureBox6).EndInit();
			this.panel1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
