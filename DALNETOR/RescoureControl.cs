/*
 * Builds the list of restorable backup versions and hands the chosen one to the next wizard page
 * in the shared SplitContainer. On Load it asks the engine for every job through the modal wait
 * form. For each job that has a last backup, it then asks for the versions of that job's image and
 * adds one row per version, with a Restorable in the row's Tag. Next, or a double-click, replaces
 * Panel2's content with RescoureDisk for the selected row, and Cancel replaces it with
 * UserControlOneClick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DALNETOR.MessageForms;
using DALNETOR.UserControlFormNavigation;

namespace DALNETOR
{
    /// <summary>
    /// The restore start page: the backups there are (every job of the engine, cmd 2, with the
    /// versions of its image), and Next restores the chosen version to its disk (RescoureDisk).
    /// A job's image is &lt;destPath&gt;&lt;proj&gt;\&lt;proj&gt;.tbr.
    /// </summary>
    public class RescoureControl : UserControl
    {
        [DllImport("shell32.dll")]
        public static extern bool SHGetSpecialFolderPath(IntPtr hwndOwner, StringBuilder lpszPath, int nFolder, int fCreate);

        /// <summary>A version that can be restored, with the request and image it belongs to.</summary>
        private class Restorable
        {
            /// <summary>
            /// All rows of one job share the same request and image objects; only Version differs
            /// from row to row.
            /// </summary>
            public CreateBackupVersXml Request;
            public PorjVerNo Image;
            public BackupVers Version;
        }

        /// <summary>
        /// Host container whose Panel2 holds this page and the pages that replace it.
        /// </summary>
        private SplitContainer panlControl;
        private Label lbl_Title;
        private Label lbl_NoBackup;
        private ListView lvw_Backups;
        private ColumnHeader col_Job;
        private ColumnHeader col_Time;
        private ColumnHeader col_Image;
        private Button btn_Next;
        private Button btn_Cancel;

        public RescoureControl(SplitContainer panl)
        {
            InitializeComponent();
            this.panlControl = panl;
        }

        private void RescoureControl_Load(object sender, EventArgs e)
        {
            lbl_Title.Text = ReadXmlSource.ReadNodeString(1, "Restroe_From");
            lbl_NoBackup.Text = ReadXmlSource.ReadNodeString(1, "RescoureControl_NoBackup");
            col_Job.Text = ReadXmlSource.ReadNodeString(1, "RescoureControl_Job");
            col_Time.Text = ReadXmlSource.ReadNodeString(1, "RescoureControl_Time");
            col_Image.Text = ReadXmlSource.ReadNodeString(1, "RescoureControl_Image");
            btn_Next.Text = ReadXmlSource.ReadNodeString(1, "Button_Next");
            btn_Cancel.Text = ReadXmlSource.ReadNodeString(1, "Button_Cancel");

            MessageLoadFormWait wait = new MessageLoadFormWait("<EFB><cmd>2</cmd><compList></compList><server>0</server></EFB>");
            wait.ShowDialog();
            // An empty reply leaves jobs null, so the list stays empty and the no-backup label
            // shows.
            List<GetTaskListPorj> jobs = wait.StringXml == "" ? null : new GetTaskList().tasklistPorj(wait.StringXml, "", 0);
            if (jobs != null)
            {
                foreach (GetTaskListPorj job in jobs)
                {
                    // Jobs with no project data or an empty LastBackup are skipped.
                    if (job.porj != null && job.porj.LastBackup != "")
                    {
                        AddVersions(job);
                    }
                }
            }
            // The label and the list are shown one at a time. When there is a row, the first one
            // is preselected so that Next works without a click, and Next stays disabled while the
            // list is empty.
            lbl_NoBackup.Visible = lvw_Backups.Items.Count == 0;
            lvw_Backups.Visible = !lbl_NoBackup.Visible;
            if (lvw_Backups.Items.Count > 0)
            {
                lvw_Backups.Items[0].Selected = true;
            }
            btn_Next.Enabled = lvw_Backups.Items.Count > 0;
        }

        /// <summary>Lists the versions of the job's image (cmd 35).</summary>
        private void AddVersions(GetTaskListPorj job)
        {
            CreateBackupVersXml request = new CreateBackupVersXml();
            // Example: DestPath "D:\Backup\" and Proj "Job1" give "D:\Backup\Job1\Job1.tbr";
            // DestPath is joined without adding a separator, so it must already end in one.
            request.Proj = job.porj.DestPath + job.porj.Proj + "\\" + job.porj.Proj + ".tbr";
            request.Complist = "";
            request.Server = job.Server;
            request.Type = "1";
            request.JobNo1 = job.JobNo;
            request.DataPsw1 = job.porj.DataPsw1;
            request.UserName = job.porj.UserName;
            request.Password = job.porj.Password;
            request.DesNetPath1 = "";
            request.DesNetUser1 = "";
            request.DesNetPass1 = "";
            MessageLoadFormWait wait = new MessageLoadFormWait(new GetBackupVers().CreateBackupVersXmlString(request));
            wait.ShowDialog();
            // A missing reply or an engine error logs one line and skips only this job, so the
            // other jobs still fill the list.
            if (wait.StringXml == "" || ErrorInfoRes.ErrorrInfoCode(wait.StringXml) != "")
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> No versions of " + request.Proj);
                return;
            }
            PorjVerNo image = new JobsVerInfo().VerInfo(wait.StringXml);
            // The image type is written into the shared request, which every row of this job
            // carries on to RescoureDisk.
            request.PorjTypeData = image.Type;
            foreach (BackupVers version in image.BackupVer)
            {
                ListViewItem item = new ListViewItem(new string[] { job.ProjName, version.BackupTime1, request.Proj });
                item.Tag = new Restorable { Request = request, Image = image, Version = version };
                lvw_Backups.Items.Add(item);
            }
        }

        private void ShowPage(UserControl page)
        {
            // Clearing Panel2 removes the current page, this one included, before the new page
            // fills it.
            panlControl.Panel2.Controls.Clear();
            page.Dock = DockStyle.Fill;
            page.Location = new Point(0, 0);
            panlControl.Panel2.Controls.Add(page);
        }

        private void btn_Next_Click(object sender, EventArgs e)
        {
            // A double-click or a click with nothing selected does nothing.
            if (lvw_Backups.SelectedItems.Count == 0)
            {
                return;
            }
            Restorable chosen = (Restorable)lvw_Backups.SelectedItems[0].Tag;
            ShowPage(new RescoureDisk(panlControl, chosen.Request, chosen.Version, chosen.Image));
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            ShowPage(new UserControlOneClick(panlControl));
        }

        private void InitializeComponent()
        {
            this.lbl_Title = new System.Windows.Forms.Label();
            this.lbl_NoBackup = new System.Windows.Forms.Label();
            this.lvw_Backups = new System.Windows.Forms.ListView();
            this.col_Job = new System.Windows.Forms.ColumnHeader();
            this.col_Time = new System.Windows.Forms.ColumnHeader();
            this.col_Image = new System.Windows.Forms.ColumnHeader();
            this.btn_Next = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Title
            // 
            this.lbl_Title.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbl_Title.Location = new System.Drawing.Point(30, 20);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(640, 20);
            this.lbl_Title.TabIndex = 0;
            // 
            // lbl_NoBackup
            // 
            this.lbl_NoBackup.Location = new System.Drawing.Point(30, 56);
            this.lbl_NoBackup.Name = "lbl_NoBackup";
            this.lbl_NoBackup.Size = new System.Drawing.Size(640, 40);
            this.lbl_NoBackup.TabIndex = 1;
            this.lbl_NoBackup.Visible = false;
            // 
            // lvw_Backups
            // 
            this.lvw_Backups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.col_Job, this.col_Time, this.col_Image });
            this.lvw_Backups.FullRowSelect = true;
            this.lvw_Backups.HideSelection = false;
            this.lvw_Backups.Location = new System.Drawing.Point(30, 52);
            this.lvw_Backups.MultiSelect = false;
            this.lvw_Backups.Name = "lvw_Backups";
            this.lvw_Backups.Size = new System.Drawing.Size(640, 400);
            this.lvw_Backups.TabIndex = 2;
            this.lvw_Backups.View = System.Windows.Forms.View.Details;
            this.lvw_Backups.DoubleClick += new System.EventHandler(this.btn_Next_Click);
            this.col_Job.Width = 180;
            this.col_Time.Width = 150;
            this.col_Image.Width = 300;
            // 
            // btn_Next
            // 
            this.btn_Next.Location = new System.Drawing.Point(494, 470);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new System.Drawing.Size(85, 25);
            this.btn_Next.TabIndex = 3;
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(585, 470);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(85, 25);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // RescoureControl
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lbl_Title);
            this.Controls.Add(this.lbl_NoBackup);
            this.Controls.Add(this.lvw_Backups);
            this.Controls.Add(this.btn_Next);
            this.Controls.Add(this.btn_Cancel);
            this.Name = "RescoureControl";
            this.Size = new System.Drawing.Size(704, 603);
            this.Load += new System.EventHandler(this.RescoureControl_Load);
            this.ResumeLayout(false);
        }
    }
}
