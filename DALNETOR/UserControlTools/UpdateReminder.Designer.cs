namespace DALNETOR.UserControlTools
{
    partial class UpdateReminder
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateReminder));
            this.btn_Close = new System.Windows.Forms.Button();
            this.lbl_Bottom = new System.Windows.Forms.Label();
            this.lbl_UpdateTitle = new System.Windows.Forms.Label();
            this.linklbl_CurrentVer = new System.Windows.Forms.LinkLabel();
            this.linklbl_LatestVer = new System.Windows.Forms.LinkLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbl_CloseImage = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.richtxt_UpdateDes = new DALNETOR.UserControlTools.MyRichTextBox();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Close.BackgroundImage")));
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btn_Close.ForeColor = System.Drawing.Color.White;
            this.btn_Close.Location = new System.Drawing.Point(352, 255);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(95, 25);
            this.btn_Close.TabIndex = 1;
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            this.btn_Close.MouseEnter += new System.EventHandler(this.btn_Close_MouseEnter);
            this.btn_Close.MouseLeave += new System.EventHandler(this.btn_Close_MouseLeave);
            // 
            // lbl_Bottom
            // 
            this.lbl_Bottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Bottom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_Bottom.Location = new System.Drawing.Point(-2, 243);
            this.lbl_Bottom.Name = "lbl_Bottom";
            this.lbl_Bottom.Size = new System.Drawing.Size(459, 45);
            this.lbl_Bottom.TabIndex = 7;
            // 
            // lbl_UpdateTitle
            // 
            this.lbl_UpdateTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_UpdateTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_UpdateTitle.Location = new System.Drawing.Point(4, 49);
            this.lbl_UpdateTitle.Name = "lbl_UpdateTitle";
            this.lbl_UpdateTitle.Size = new System.Drawing.Size(448, 18);
            this.lbl_UpdateTitle.TabIndex = 5;
            this.lbl_UpdateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linklbl_CurrentVer
            // 
            this.linklbl_CurrentVer.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.linklbl_CurrentVer.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linklbl_CurrentVer.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linklbl_CurrentVer.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(101)))), ((int)(((byte)(182)))));
            this.linklbl_CurrentVer.Location = new System.Drawing.Point(4, 28);
            this.linklbl_CurrentVer.Name = "linklbl_CurrentVer";
            this.linklbl_CurrentVer.Size = new System.Drawing.Size(346, 18);
            this.linklbl_CurrentVer.TabIndex = 4;
            this.linklbl_CurrentVer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linklbl_CurrentVer.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            // 
            // linklbl_LatestVer
            // 
            this.linklbl_LatestVer.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.linklbl_LatestVer.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linklbl_LatestVer.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linklbl_LatestVer.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(101)))), ((int)(((byte)(182)))));
            this.linklbl_LatestVer.Location = new System.Drawing.Point(4, 7);
            this.linklbl_LatestVer.Name = "linklbl_LatestVer";
            this.linklbl_LatestVer.Size = new System.Drawing.Size(346, 18);
            this.linklbl_LatestVer.TabIndex = 3;
            this.linklbl_LatestVer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linklbl_LatestVer.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            // 
            // panel2
            // 
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lbl_CloseImage);
            this.panel2.Location = new System.Drawing.Point(1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(701, 33);
            this.panel2.TabIndex = 77;
            // 
            // lbl_CloseImage
            // 
            this.lbl_CloseImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lbl_CloseImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_CloseImage.Location = new System.Drawing.Point(412, 0);
            this.lbl_CloseImage.Name = "lbl_CloseImage";
            this.lbl_CloseImage.Size = new System.Drawing.Size(48, 20);
            this.lbl_CloseImage.TabIndex = 16;
            this.lbl_CloseImage.Click += new System.EventHandler(this.btn_Close_Click1);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btn_Close);
            this.panel1.Controls.Add(this.lbl_Bottom);
            this.panel1.Controls.Add(this.richtxt_UpdateDes);
            this.panel1.Controls.Add(this.linklbl_CurrentVer);
            this.panel1.Controls.Add(this.linklbl_LatestVer);
            this.panel1.Controls.Add(this.lbl_UpdateTitle);
            this.panel1.Location = new System.Drawing.Point(6, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(457, 288);
            this.panel1.TabIndex = 78;
            // 
            // richtxt_UpdateDes
            // 
            this.richtxt_UpdateDes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.richtxt_UpdateDes.BackColor = System.Drawing.Color.White;
            this.richtxt_UpdateDes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richtxt_UpdateDes.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.richtxt_UpdateDes.Font = new System.Drawing.Font("Tahoma", 9F);
            this.richtxt_UpdateDes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(101)))), ((int)(((byte)(182)))));
            this.richtxt_UpdateDes.Location = new System.Drawing.Point(7, 76);
            this.richtxt_UpdateDes.Name = "richtxt_UpdateDes";
            this.richtxt_UpdateDes.ReadOnly = true;
            this.richtxt_UpdateDes.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richtxt_UpdateDes.Size = new System.Drawing.Size(445, 130);
            this.richtxt_UpdateDes.TabIndex = 0;
            this.richtxt_UpdateDes.Text = "";
            // 
            // UpdateReminder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(165)))), ((int)(((byte)(198)))));
            this.ClientSize = new System.Drawing.Size(468, 328);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateReminder";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.UpdateReminder_Load);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Label lbl_Bottom;
        private System.Windows.Forms.Label lbl_UpdateTitle;
        private System.Windows.Forms.LinkLabel linklbl_CurrentVer;
        private System.Windows.Forms.LinkLabel linklbl_LatestVer;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel lbl_CloseImage;
        private System.Windows.Forms.Panel panel1;
        private MyRichTextBox richtxt_UpdateDes;
    }
}
