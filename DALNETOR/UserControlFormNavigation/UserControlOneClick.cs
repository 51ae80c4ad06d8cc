/*
 * Home page with two button-and-link pairs that replace the host SplitContainer's right panel with
 * the backup or restore flow. The constructor stores the container, which each new page is placed
 * in and also receives. Label text comes from the language resource and icons from the program
 * folder when the control loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EnhancedGlassButton;

namespace DALNETOR.UserControlFormNavigation
{
    /// <summary>
    /// The home page that every job returns to: one-click backup and one-click restore.
    /// </summary>
    public class UserControlOneClick : UserControl
    {
        private SplitContainer panlControl;
        private Panel panel1;
        private Panel panel2;
        private GlassButton Btn_Backup;
        private GlassButton Btn_Restore;
        private LinkLabel lbl_Backup;
        private LinkLabel lbl_Restore;
        private Label lbl_Backup_Note;
        private Label lbl_Restore_Note;

        public UserControlOneClick(SplitContainer panl)
        {
            InitializeComponent();
            this.panlControl = panl;
            this.Font = SystemFonts.DefaultFont;
        }

        private void UserControlOneClick_Load(object sender, EventArgs e)
        {
            lbl_Backup.Text = ReadXmlSource.ReadNodeString(1, "One_Click_Backup");
            lbl_Backup_Note.Text = ReadXmlSource.ReadNodeString(1, "Home_OneClickBackup_Note");
            lbl_Restore.Text = ReadXmlSource.ReadNodeString(1, "Home_OneClickRestore");
            lbl_Restore_Note.Text = ReadXmlSource.ReadNodeString(1, "Home_OneClickRestore_Note");
            // Both icons load in one try, so if the first file is missing the second is not
            // attempted. The failure is logged and the buttons stay without images.
            try
            {
                Btn_Backup.Image = Image.FromFile(Program.m_DMexePath + "Image/Icon/OneClickBackup.png");
                Btn_Restore.Image = Image.FromFile(Program.m_DMexePath + "Image/Icon/OneClickRestore.png");
            }
            catch (Exception er)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + er.Message);
            }
        }

        /// <summary>
        /// Clear removes this home page along with anything else in Panel2; Controls.Clear does not
        /// dispose what it removes. The new page is docked to fill the panel.
        /// </summary>
        private void ShowPage(UserControl page)
        {
            panlControl.Panel2.Controls.Clear();
            page.Dock = DockStyle.Fill;
            page.Location = new Point(0, 0);
            panlControl.Panel2.Controls.Add(page);
        }

        private void Backup_Click(object sender, EventArgs e)
        {
            // The button and the link label both call this handler. The static flag is set before
            // the page is constructed, so that constructor already sees the value 1.
            LeftItemExplorerBarServer.IsClickBackup = 1;
            ShowPage(new RescoureSelectDiskDetailClone(panlControl));
        }

        private void Restore_Click(object sender, EventArgs e)
        {
            ShowPage(new RescoureControl(panlControl));
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Btn_Backup = new EnhancedGlassButton.GlassButton();
            this.Btn_Restore = new EnhancedGlassButton.GlassButton();
            this.lbl_Backup = new System.Windows.Forms.LinkLabel();
            this.lbl_Restore = new System.Windows.Forms.LinkLabel();
            this.lbl_Backup_Note = new System.Windows.Forms.Label();
            this.lbl_Restore_Note = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbl_Backup_Note);
            this.panel1.Controls.Add(this.Btn_Backup);
            this.panel1.Controls.Add(this.lbl_Backup);
            this.panel1.Location = new System.Drawing.Point(30, 51);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(547, 74);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lbl_Restore_Note);
            this.panel2.Controls.Add(this.Btn_Restore);
            this.panel2.Controls.Add(this.lbl_Restore);
            this.panel2.Location = new System.Drawing.Point(30, 151);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(547, 74);
            this.panel2.TabIndex = 1;
            // 
            // Btn_Backup
            // 
            this.Btn_Backup.AlternativeFocusBorderColor = System.Drawing.Color.DeepSkyBlue;
            this.Btn_Backup.BackColor = System.Drawing.Color.Cornsilk;
            this.Btn_Backup.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Btn_Backup.InnerBorderColor = System.Drawing.Color.Silver;
            this.Btn_Backup.Location = new System.Drawing.Point(7, 7);
            this.Btn_Backup.Name = "Btn_Backup";
            this.Btn_Backup.Size = new System.Drawing.Size(60, 60);
            this.Btn_Backup.TabIndex = 0;
            this.Btn_Backup.Click += new System.EventHandler(this.Backup_Click);
            // 
            // Btn_Restore
            // 
            this.Btn_Restore.AlternativeFocusBorderColor = System.Drawing.Color.DeepSkyBlue;
            this.Btn_Restore.BackColor = System.Drawing.Color.Cornsilk;
            this.Btn_Restore.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Btn_Restore.InnerBorderColor = System.Drawing.Color.Silver;
            this.Btn_Restore.Location = new System.Drawing.Point(7, 7);
            this.Btn_Restore.Name = "Btn_Restore";
            this.Btn_Restore.Size = new System.Drawing.Size(60, 60);
            this.Btn_Restore.TabIndex = 0;
            this.Btn_Restore.Click += new System.EventHandler(this.Restore_Click);
            // 
            // lbl_Backup
            // 
            this.lbl_Backup.AutoSize = true;
            this.lbl_Backup.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbl_Backup.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbl_Backup.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(101)))), ((int)(((byte)(182)))));
            this.lbl_Backup.Location = new System.Drawing.Point(84, 7);
            this.lbl_Backup.Name = "lbl_Backup";
            this.lbl_Backup.Size = new System.Drawing.Size(91, 16);
            this.lbl_Backup.TabIndex = 1;
            this.lbl_Backup.TabStop = true;
            this.lbl_Backup.Click += new System.EventHandler(this.Backup_Click);
            // 
            // lbl_Restore
            // 
            this.lbl_Restore.AutoSize = true;
            this.lbl_Restore.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbl_Restore.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbl_Restore.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(101)))), ((int)(((byte)(182)))));
            this.lbl_Restore.Location = new System.Drawing.Point(84, 7);
            this.lbl_Restore.Name = "lbl_Restore";
            this.lbl_Restore.Size = new System.Drawing.Size(91, 16);
            this.lbl_Restore.TabIndex = 1;
            this.lbl_Restore.TabStop = true;
            this.lbl_Restore.Click += new System.EventHandler(this.Restore_Click);
            // 
            // lbl_Backup_Note
            // 
            this.lbl_Backup_Note.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_Backup_Note.Location = new System.Drawing.Point(85, 29);
            this.lbl_Backup_Note.Name = "lbl_Backup_Note";
            this.lbl_Backup_Note.Size = new System.Drawing.Size(440, 40);
            this.lbl_Backup_Note.TabIndex = 2;
            // 
            // lbl_Restore_Note
            // 
            this.lbl_Restore_Note.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_Restore_Note.Location = new System.Drawing.Point(85, 29);
            this.lbl_Restore_Note.Name = "lbl_Restore_Note";
            this.lbl_Restore_Note.Size = new System.Drawing.Size(440, 40);
            this.lbl_Restore_Note.TabIndex = 2;
            // 
            // UserControlOneClick
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "UserControlOneClick";
            this.Size = new System.Drawing.Size(704, 603);
            this.Load += new System.EventHandler(this.UserControlOneClick_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
