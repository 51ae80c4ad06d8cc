namespace DALNETOR.UserControlTools
{
    partial class CheckImageControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbl_Description;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_main;
        private System.Windows.Forms.Button btn_Next;
        private System.Windows.Forms.Button btn_Cancle;
        private AxDCOCXAOLLib.AxDCOcxLanravex axDCOcxLanravex1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Goto;
        private System.Windows.Forms.TextBox txt_FilePath;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.SplitContainer panlControl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckImageControl));
            this.lbl_Description = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_main = new System.Windows.Forms.Label();
            this.btn_Next = new System.Windows.Forms.Button();
            this.btn_Cancle = new System.Windows.Forms.Button();
            this.axDCOcxLanravex1 = new AxDCOCXAOLLib.AxDCOcxLanravex();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Goto = new System.Windows.Forms.Button();
            this.txt_FilePath = new System.Windows.Forms.TextBox();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            ((System.ComponentModel.ISupportInitialize)(this.axDCOcxLanravex1)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Description
            // 
            this.lbl_Description.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbl_Description.Location = new System.Drawing.Point(10, 33);
            this.lbl_Description.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Description.Name = "lbl_Description";
            this.lbl_Description.Size = new System.Drawing.Size(679, 25);
            this.lbl_Description.TabIndex = 63;
            this.lbl_Description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.FromArgb(49, 101, 182);
            this.label5.Location = new System.Drawing.Point(9, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(688, 1);
            this.label5.TabIndex = 72;
            // 
            // lbl_main
            // 
            this.lbl_main.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_main.ForeColor = System.Drawing.Color.FromArgb(49, 101, 182);
            this.lbl_main.Location = new System.Drawing.Point(7, 2);
            this.lbl_main.Name = "lbl_main";
            this.lbl_main.Size = new System.Drawing.Size(689, 24);
            this.lbl_main.TabIndex = 71;
            // 
            // btn_Next
            // 
            this.btn_Next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Next.AutoEllipsis = true;
            this.btn_Next.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Next.BackgroundImage")));
            this.btn_Next.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Next.Enabled = false;
            this.btn_Next.FlatAppearance.BorderSize = 0;
            this.btn_Next.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Next.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Next.ForeColor = System.Drawing.Color.White;
            this.btn_Next.Location = new System.Drawing.Point(534, 557);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new System.Drawing.Size(75, 24);
            this.btn_Next.TabIndex = 97;
            this.btn_Next.UseVisualStyleBackColor = true;
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            this.btn_Next.MouseEnter += new System.EventHandler(this.Btn_Next_MouseEnter);
            this.btn_Next.MouseLeave += new System.EventHandler(this.Btn_Next_MouseLeave);
            // 
            // btn_Cancle
            // 
            this.btn_Cancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancle.AutoEllipsis = true;
            this.btn_Cancle.BackColor = System.Drawing.Color.White;
            this.btn_Cancle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Cancle.BackgroundImage")));
            this.btn_Cancle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Cancle.FlatAppearance.BorderSize = 0;
            this.btn_Cancle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Cancle.ForeColor = System.Drawing.Color.White;
            this.btn_Cancle.Location = new System.Drawing.Point(615, 557);
            this.btn_Cancle.Name = "btn_Cancle";
            this.btn_Cancle.Size = new System.Drawing.Size(75, 24);
            this.btn_Cancle.TabIndex = 98;
            this.btn_Cancle.UseVisualStyleBackColor = true;
            this.btn_Cancle.Click += new System.EventHandler(this.btn_Cancle_Click);
            this.btn_Cancle.MouseEnter += new System.EventHandler(this.Btn_Next_MouseEnter);
            this.btn_Cancle.MouseLeave += new System.EventHandler(this.Btn_Next_MouseLeave);
            // 
            // axDCOcxLanravex1
            // 
            this.axDCOcxLanravex1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axDCOcxLanravex1.Enabled = true;
            this.axDCOcxLanravex1.Location = new System.Drawing.Point(0, 0);
            this.axDCOcxLanravex1.Name = "axDCOcxLanravex1";
            this.axDCOcxLanravex1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axDCOcxLanravex1.OcxState")));
            this.axDCOcxLanravex1.Size = new System.Drawing.Size(670, 384);
            this.axDCOcxLanravex1.TabIndex = 65;
            this.axDCOcxLanravex1.PathChangedEx += new AxDCOCXAOLLib._DDCOcxLanravexEvents_PathChangedExEventHandler(this.axDCOcxLanravex1_PathChangedEx);
            this.axDCOcxLanravex1.RemoteNeedPwd += new AxDCOCXAOLLib._DDCOcxLanravexEvents_RemoteNeedPwdEventHandler(this.axDCOcxLanravex1_RemoteNeedPwd);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.axDCOcxLanravex1);
            this.panel1.Location = new System.Drawing.Point(7, 38);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(672, 386);
            this.panel1.TabIndex = 100;
            // 
            // btn_Goto
            // 
            this.btn_Goto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Goto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Goto.BackgroundImage")));
            this.btn_Goto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Goto.FlatAppearance.BorderSize = 0;
            this.btn_Goto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Goto.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btn_Goto.ForeColor = System.Drawing.Color.White;
            this.btn_Goto.Location = new System.Drawing.Point(604, 7);
            this.btn_Goto.Name = "btn_Goto";
            this.btn_Goto.Size = new System.Drawing.Size(75, 23);
            this.btn_Goto.TabIndex = 101;
            this.btn_Goto.UseVisualStyleBackColor = true;
            this.btn_Goto.Click += new System.EventHandler(this.btn_goto_Click);
            this.btn_Goto.MouseEnter += new System.EventHandler(this.Btn_Next_MouseEnter);
            this.btn_Goto.MouseLeave += new System.EventHandler(this.Btn_Next_MouseLeave);
            // 
            // txt_FilePath
            // 
            this.txt_FilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_FilePath.Location = new System.Drawing.Point(7, 8);
            this.txt_FilePath.Name = "txt_FilePath";
            this.txt_FilePath.Size = new System.Drawing.Size(581, 21);
            this.txt_FilePath.TabIndex = 99;
            this.txt_FilePath.TextChanged += new System.EventHandler(this.txt_FilePath_TextChanged);
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.txt_FilePath);
            this.groupPanel1.Controls.Add(this.btn_Goto);
            this.groupPanel1.Controls.Add(this.panel1);
            this.groupPanel1.Location = new System.Drawing.Point(10, 61);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(686, 430);
            this.groupPanel1.Style.BackColor = System.Drawing.Color.White;
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.AliceBlue;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = System.Drawing.Color.Black;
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
            this.groupPanel1.TabIndex = 102;
            // 
            // CheckImageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.btn_Next);
            this.Controls.Add(this.btn_Cancle);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbl_main);
            this.Controls.Add(this.lbl_Description);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CheckImageControl";
            this.Size = new System.Drawing.Size(706, 605);
            this.Load += new System.EventHandler(this.CheckImageControl_Load);
            this.VisibleChanged += new System.EventHandler(this.CheckImageControl_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.axDCOcxLanravex1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
