namespace DALNETOR.MessageForm
{
    partial class BrowserSavePath
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowserSavePath));
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.axDCOcxLanravex1 = new AxDCOCXAOLLib.AxDCOcxLanravex();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txt_Path = new System.Windows.Forms.TextBox();
            this.btn_goto = new System.Windows.Forms.Button();
            this.groupPanel1 = new System.Windows.Forms.GroupBox();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbl_CloseImage = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.axDCOcxLanravex1)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(49, 101, 182);
            this.label5.Location = new System.Drawing.Point(8, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(591, 1);
            this.label5.TabIndex = 4;
            // 
            // lbl_Title
            // 
            this.lbl_Title.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(49, 101, 182);
            this.lbl_Title.Location = new System.Drawing.Point(3, 4);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(594, 24);
            this.lbl_Title.TabIndex = 5;
            this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_cancel.AutoEllipsis = true;
            this.btn_cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_cancel.BackgroundImage")));
            this.btn_cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.FlatAppearance.BorderSize = 0;
            this.btn_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_cancel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Location = new System.Drawing.Point(522, 442);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 24);
            this.btn_cancel.TabIndex = 1;
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            this.btn_cancel.MouseEnter += new System.EventHandler(this.Btn_Next_MouseEnter);
            this.btn_cancel.MouseLeave += new System.EventHandler(this.Btn_Next_MouseLeave);
            // 
            // axDCOcxLanravex1
            // 
            this.axDCOcxLanravex1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.axDCOcxLanravex1.Enabled = true;
            this.axDCOcxLanravex1.Location = new System.Drawing.Point(0, 0);
            this.axDCOcxLanravex1.Name = "axDCOcxLanravex1";
            this.axDCOcxLanravex1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axDCOcxLanravex1.OcxState")));
            this.axDCOcxLanravex1.Size = new System.Drawing.Size(574, 343);
            this.axDCOcxLanravex1.TabIndex = 0;
            this.axDCOcxLanravex1.PathChangedEx += new AxDCOCXAOLLib._DDCOcxLanravexEvents_PathChangedExEventHandler(this.axDCOcxLanravex1_PathChangedEx);
            this.axDCOcxLanravex1.RemoteNeedPwd += new AxDCOCXAOLLib._DDCOcxLanravexEvents_RemoteNeedPwdEventHandler(this.axDCOcxLanravex1_RemoteNeedPwd);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.axDCOcxLanravex1);
            this.panel1.Location = new System.Drawing.Point(4, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(575, 343);
            this.panel1.TabIndex = 67;
            // 
            // txt_Path
            // 
            this.txt_Path.Enabled = false;
            this.txt_Path.Location = new System.Drawing.Point(4, 6);
            this.txt_Path.Name = "txt_Path";
            this.txt_Path.Size = new System.Drawing.Size(494, 21);
            this.txt_Path.TabIndex = 0;
            this.txt_Path.TextChanged += new System.EventHandler(this.txt_Path_TextChanged);
            // 
            // btn_goto
            // 
            this.btn_goto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_goto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_goto.BackgroundImage")));
            this.btn_goto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_goto.FlatAppearance.BorderSize = 0;
            this.btn_goto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_goto.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btn_goto.ForeColor = System.Drawing.Color.White;
            this.btn_goto.Location = new System.Drawing.Point(504, 5);
            this.btn_goto.Name = "btn_goto";
            this.btn_goto.Size = new System.Drawing.Size(75, 23);
            this.btn_goto.TabIndex = 1;
            this.btn_goto.UseVisualStyleBackColor = true;
            this.btn_goto.Visible = false;
            this.btn_goto.Click += new System.EventHandler(this.btn_goto_Click);
            this.btn_goto.MouseEnter += new System.EventHandler(this.Btn_Next_MouseEnter);
            this.btn_goto.MouseLeave += new System.EventHandler(this.Btn_Next_MouseLeave);
            // 
            // groupPanel1
            // 
            this.groupPanel1.Controls.Add(this.txt_Path);
            this.groupPanel1.Controls.Add(this.btn_goto);
            this.groupPanel1.Controls.Add(this.panel1);
            this.groupPanel1.Location = new System.Drawing.Point(7, 43);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(590, 389);
            this.groupPanel1.TabIndex = 2;
            // 
            // Btn_OK
            // 
            this.Btn_OK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.Btn_OK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_OK.BackgroundImage")));
            this.Btn_OK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_OK.Enabled = false;
            this.Btn_OK.FlatAppearance.BorderSize = 0;
            this.Btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_OK.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Btn_OK.ForeColor = System.Drawing.Color.White;
            this.Btn_OK.Location = new System.Drawing.Point(441, 442);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(75, 24);
            this.Btn_OK.TabIndex = 0;
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            this.Btn_OK.MouseEnter += new System.EventHandler(this.Btn_Next_MouseEnter);
            this.Btn_OK.MouseLeave += new System.EventHandler(this.Btn_Next_MouseLeave);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(113, 165, 198);
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lbl_CloseImage);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(687, 33);
            this.panel2.TabIndex = 20;
            // 
            // lbl_CloseImage
            // 
            this.lbl_CloseImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lbl_CloseImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_CloseImage.Location = new System.Drawing.Point(562, 0);
            this.lbl_CloseImage.Name = "lbl_CloseImage";
            this.lbl_CloseImage.Size = new System.Drawing.Size(48, 20);
            this.lbl_CloseImage.TabIndex = 16;
            this.lbl_CloseImage.Click += new System.EventHandler(this.lbl_CloseImage_Click);
            this.lbl_CloseImage.MouseLeave += new System.EventHandler(this.lbl_CloseImage_MouseLeave);
            this.lbl_CloseImage.MouseHover += new System.EventHandler(this.lbl_CloseImage_MouseHover);
            this.lbl_CloseImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl_CloseImage_MouseMove);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.lbl_Title);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.Btn_OK);
            this.panel3.Controls.Add(this.btn_cancel);
            this.panel3.Controls.Add(this.groupPanel1);
            this.panel3.Location = new System.Drawing.Point(6, 34);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(605, 471);
            this.panel3.TabIndex = 21;
            // 
            // BrowserSavePath
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(113, 165, 198);
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(617, 511);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrowserSavePath";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.BrowserSavePath_Load);
            this.Shown += new System.EventHandler(this.BrowserSavePath_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.axDCOcxLanravex1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Button btn_cancel;
        private AxDCOCXAOLLib.AxDCOcxLanravex axDCOcxLanravex1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txt_Path;
        private System.Windows.Forms.Button btn_goto;
        private System.Windows.Forms.GroupBox groupPanel1;
        private System.Windows.Forms.Button Btn_OK;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel lbl_CloseImage;
        private System.Windows.Forms.Panel panel3;
    }
}
