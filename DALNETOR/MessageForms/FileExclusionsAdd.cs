/*
 * Shows a modal dialog that collects one file-exclusion pattern and appends it to a list owned by
 * the caller. The caller passes the list to the constructor and calls ShowDialog. The Load handler
 * fills the visible texts, typing enables OK, and OK or Cancel sets DialogResult before closing.
 * The two buttons share hover handlers that swap their background images from disk, and a link
 * opens a separate example window.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace DALNETOR.MessageForms
{
    /// <summary>
    /// 添加文件排除项
    /// </summary>
    public class FileExclusionsAdd : Form
    {
        /// <summary>
        /// Caller's list. Each OK click adds one entry and then closes the dialog, so one showing
        /// adds at most one pattern.
        /// </summary>
        ArrayList exclusions;

        /// <summary>
        /// 界面控件
        /// </summary>
        private IContainer components;
        private Button btn_cancel;
        /// <summary>
        /// Starts disabled in InitializeComponent and is switched by textBox1_TextChanged.
        /// </summary>
        private Button Btn_OK;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lbl_DstSize_Comtext;
        private Label lbl_DstSize;
        private Label lbl_Dst_Comtexts;
        private Label label5;
        private Label lbl_main;
        private Label Backup_AddFileExclusions_Note;
        private LinkLabel Backup_FileExclusions_Example;
        private TextBox textBox1;
        private Label Backup_AddFileExclusions_Context;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Builds only the controls and attaches no list.
        /// </summary>
        public FileExclusionsAdd()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The list is kept by reference and is only written to when OK is clicked.
        /// </summary>
        public FileExclusionsAdd(ArrayList exclusions)
        {
            InitializeComponent();
            this.exclusions = exclusions;
        }
        private void FileExclusionsAdd_Load(object sender, EventArgs e)
        {
            // Visible texts are read at load time from the translated resources, since the
            // designer leaves them empty.
            this.Text = Main.porjTitle;
            // Borrows the main window's icon, so that window must already exist when this dialog
            // loads.
            this.Icon = Main.mainUI.Icon;
            btn_cancel.Text = ReadXmlSource.ReadNodeString(1, "Button_Cancel");
            Btn_OK.Text = ReadXmlSource.ReadNodeString(1, "Button_OK");
            lbl_main.Text = ReadXmlSource.ReadNodeString(1, "Backup_AddFileExclusions_Title");
            Backup_AddFileExclusions_Note.Text = ReadXmlSource.ReadNodeString(1, "Backup_AddFileExclusions_Note");
            Backup_AddFileExclusions_Context.Text = ReadXmlSource.ReadNodeString(1, "Backup_AddFileExclusions_Context");
            Backup_FileExclusions_Example.Text = ReadXmlSource.ReadNodeString(1, "Backup_FileExclusions_Example");
        }
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // Appends to the list the caller passed in, so the pattern reaches the caller through
            // that list. Only the constructor that takes a list sets it.
            this.exclusions.Add(this.textBox1.Text);
            // DialogResult is set before Close so that ShowDialog returns OK to the caller.
            this.DialogResult = DialogResult.OK;
            base.Close();
        }
        private void Btn_Next_MouseEnter(object sender, EventArgs e)
        {
            // Both buttons share these handlers, so sender decides which button's image changes.
            Button btn = sender as Button;
            try
            {
                // The hover image is reloaded from disk on every enter and leave. If loading
                // fails, the button keeps its current image and only a log line is written.
                btn.BackgroundImage = Image.FromFile(DALNETOR.Program.m_DMexePath + "Image/imageMain/ButtonBG_Hover.png");
            }
            catch (Exception ex)
            {
                // The form name is put in front of the message so the log shows which dialog lost
                // its image.
                DALNETOR.Program.WriteLog(Program.TraceLevel.Error, base.Name + "-> Image lost:" + ex.Message);
            }
        }
        private void Btn_Next_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            try
            {
                // Puts back the normal image after hover, using the same reload-from-disk approach
                // as on enter.
                btn.BackgroundImage = Image.FromFile(DALNETOR.Program.m_DMexePath + "Image/imageMain/ButtonBG_Normal.png");
            }
            catch (Exception ex)
            {
                DALNETOR.Program.WriteLog(Program.TraceLevel.Error, base.Name + "-> Image lost:" + ex.Message);
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Any non-empty text enables OK, including spaces only, and the text is added
            // untrimmed.
            if (textBox1.Text != string.Empty)
            {
                this.Btn_OK.Enabled = true;
            }
            else
            {
                this.Btn_OK.Enabled = false;
            }
        }

        private void Backup_FileExclusions_Example_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var frmExample = new WindowsFormsApplication5.FileExclusionsExample();
            // Opens a new modeless example window on every click, so several can be open at once.
            frmExample.Show();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Returns Cancel from ShowDialog and leaves the caller's list unchanged.
            this.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created non-control components; the child controls are
            // disposed by the base Form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed-size 500x229 dialog. groupPanel1 and textBox1 both have TabIndex 0, so
        /// focus starts in the text box. The labels and the link are given empty text here and get
        /// their text in the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FileExclusionsAdd));
            this.btn_cancel = new Button();
            this.Btn_OK = new Button();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.Backup_FileExclusions_Example = new LinkLabel();
            this.textBox1 = new TextBox();
            this.Backup_AddFileExclusions_Context = new Label();
            this.Backup_AddFileExclusions_Note = new Label();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.panel1 = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lbl_DstSize_Comtext = new Label();
            this.lbl_DstSize = new Label();
            this.lbl_Dst_Comtexts = new Label();
            this.label5 = new Label();
            this.lbl_main = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.groupPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = AnchorStyles.Bottom;
            this.btn_cancel.AutoEllipsis = true;
            this.btn_cancel.BackgroundImage = ((Image)(resources.GetObject("btn_cancel.BackgroundImage")));
            this.btn_cancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_cancel.FlatAppearance.BorderSize = 0;
            this.btn_cancel.FlatStyle = FlatStyle.Flat;
            this.btn_cancel.Font = new Font("Tahoma", 9F);
            this.btn_cancel.ForeColor = Color.White;
            this.btn_cancel.Location = new Point(410, 198);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(75, 24);
            this.btn_cancel.TabIndex = 2;
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            this.btn_cancel.MouseEnter += new EventHandler(this.Btn_Next_MouseEnter);
            this.btn_cancel.MouseLeave += new EventHandler(this.Btn_Next_MouseLeave);
            // 
            // Btn_OK
            // 
            this.Btn_OK.Anchor = AnchorStyles.Bottom;
            this.Btn_OK.AutoEllipsis = true;
            this.Btn_OK.BackgroundImage = ((Image)(resources.GetObject("Btn_OK.BackgroundImage")));
            this.Btn_OK.BackgroundImageLayout = ImageLayout.Stretch;
            this.Btn_OK.Enabled = false;
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = FlatStyle.Flat;
            this.Btn_OK.Font = new Font("Tahoma", 9F);
            this.Btn_OK.ForeColor = Color.White;
            this.Btn_OK.Location = new Point(327, 198);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new Size(75, 24);
            this.Btn_OK.TabIndex = 1;
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new EventHandler(this.Btn_OK_Click);
            this.Btn_OK.MouseEnter += new EventHandler(this.Btn_Next_MouseEnter);
            this.Btn_OK.MouseLeave += new EventHandler(this.Btn_Next_MouseLeave);
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupPanel1.CanvasColor = SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.Backup_FileExclusions_Example);
            this.groupPanel1.Controls.Add(this.textBox1);
            this.groupPanel1.Controls.Add(this.Backup_AddFileExclusions_Context);
            this.groupPanel1.Controls.Add(this.Backup_AddFileExclusions_Note);
            this.groupPanel1.Location = new Point(15, 40);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new Size(470, 131);
            this.groupPanel1.Style.BackColor = Color.White;
            this.groupPanel1.Style.BackColor2 = Color.AliceBlue;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = Color.Black;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 0;
            // 
            // Backup_FileExclusions_Example
            // 
            this.Backup_FileExclusions_Example.AutoSize = true;
            this.Backup_FileExclusions_Example.BackColor = Color.Transparent;
            this.Backup_FileExclusions_Example.Font = new Font("Tahoma", 9F);
            this.Backup_FileExclusions_Example.Location = new Point(403, 68);
            this.Backup_FileExclusions_Example.Name = "Backup_FileExclusions_Example";
            this.Backup_FileExclusions_Example.Size = new Size(0, 15);
            this.Backup_FileExclusions_Example.TabIndex = 3;
            this.Backup_FileExclusions_Example.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Backup_FileExclusions_Example_LinkClicked);
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(5, 87);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(455, 21);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            // 
            // Backup_AddFileExclusions_Context
            // 
            this.Backup_AddFileExclusions_Context.AutoSize = true;
            this.Backup_AddFileExclusions_Context.BackColor = Color.Transparent;
            this.Backup_AddFileExclusions_Context.Font = new Font("Tahoma", 9F);
            this.Backup_AddFileExclusions_Context.Location = new Point(5, 68);
            this.Backup_AddFileExclusions_Context.Name = "Backup_AddFileExclusions_Context";
            this.Backup_AddFileExclusions_Context.Size = new Size(0, 15);
            this.Backup_AddFileExclusions_Context.TabIndex = 2;
            // 
            // Backup_AddFileExclusions_Note
            // 
            this.Backup_AddFileExclusions_Note.AutoEllipsis = true;
            this.Backup_AddFileExclusions_Note.BackColor = Color.Transparent;
            this.Backup_AddFileExclusions_Note.Font = new Font("Tahoma", 9F);
            this.Backup_AddFileExclusions_Note.Location = new Point(5, 2);
            this.Backup_AddFileExclusions_Note.Name = "Backup_AddFileExclusions_Note";
            this.Backup_AddFileExclusions_Note.Size = new Size(455, 55);
            this.Backup_AddFileExclusions_Note.TabIndex = 1;
            this.Backup_AddFileExclusions_Note.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupPanel2
            // 
            this.groupPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupPanel2.CanvasColor = SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Location = new Point(0, 0);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new Size(200, 100);
            this.groupPanel2.Style.BackColor = Color.White;
            this.groupPanel2.Style.BackColor2 = Color.AliceBlue;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColor = Color.Black;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(200, 100);
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.BackColor = Color.White;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 412F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_DstSize_Comtext, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_DstSize, 0, 4);
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(200, 100);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbl_DstSize_Comtext
            // 
            this.lbl_DstSize_Comtext.AutoSize = true;
            this.lbl_DstSize_Comtext.Dock = DockStyle.Fill;
            this.lbl_DstSize_Comtext.ForeColor = Color.Black;
            this.lbl_DstSize_Comtext.Location = new Point(-209, 80);
            this.lbl_DstSize_Comtext.Name = "lbl_DstSize_Comtext";
            this.lbl_DstSize_Comtext.Size = new Size(406, 20);
            this.lbl_DstSize_Comtext.TabIndex = 99;
            this.lbl_DstSize_Comtext.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_DstSize
            // 
            this.lbl_DstSize.AutoSize = true;
            this.lbl_DstSize.Dock = DockStyle.Fill;
            this.lbl_DstSize.ForeColor = Color.Black;
            this.lbl_DstSize.Location = new Point(3, 80);
            this.lbl_DstSize.Name = "lbl_DstSize";
            this.lbl_DstSize.Size = new Size(1, 20);
            this.lbl_DstSize.TabIndex = 98;
            this.lbl_DstSize.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_Dst_Comtexts
            // 
            this.lbl_Dst_Comtexts.AutoSize = true;
            this.lbl_Dst_Comtexts.Dock = DockStyle.Fill;
            this.lbl_Dst_Comtexts.ForeColor = Color.Black;
            this.lbl_Dst_Comtexts.Location = new Point(188, 87);
            this.lbl_Dst_Comtexts.Name = "lbl_Dst_Comtexts";
            this.lbl_Dst_Comtexts.Size = new Size(406, 29);
            this.lbl_Dst_Comtexts.TabIndex = 97;
            this.lbl_Dst_Comtexts.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BackColor = Color.FromArgb(49, 101, 182);
            this.label5.Location = new Point(15, 30);
            this.label5.Name = "label5";
            this.label5.Size = new Size(470, 1);
            this.label5.TabIndex = 4;
            // 
            // lbl_main
            // 
            this.lbl_main.Font = new Font("Tahoma", 15F, FontStyle.Bold);
            this.lbl_main.ForeColor = Color.FromArgb(49, 101, 182);
            this.lbl_main.Location = new Point(15, 3);
            this.lbl_main.Name = "lbl_main";
            this.lbl_main.Size = new Size(470, 24);
            this.lbl_main.TabIndex = 3;
            this.lbl_main.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = Color.FromArgb(240, 240, 240);
            this.label2.Location = new Point(0, 188);
            this.label2.Name = "label2";
            this.label2.Size = new Size(500, 40);
            this.label2.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.BackColor = Color.FromArgb(223, 223, 223);
            this.label1.Location = new Point(0, 187);
            this.label1.Name = "label1";
            this.label1.Size = new Size(500, 1);
            this.label1.TabIndex = 19;
            // 
            // FileExclusionsAdd
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(500, 229);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbl_main);
            this.Controls.Add(this.groupPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileExclusionsAdd";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.FileExclusionsAdd_Load);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
