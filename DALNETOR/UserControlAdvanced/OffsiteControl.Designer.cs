namespace DALNETOR.UserControlAdvanced
{
    partial class OffsiteControl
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
            this.btn_RestoreDefault = new System.Windows.Forms.Button();
            this.rdo_Port = new System.Windows.Forms.RadioButton();
            this.rdo_Pasv = new System.Windows.Forms.RadioButton();
            this.lbl_Interval = new System.Windows.Forms.Label();
            this.upd_Interval = new System.Windows.Forms.NumericUpDown();
            this.nud_Retry = new System.Windows.Forms.NumericUpDown();
            this.chk_Anonmy = new System.Windows.Forms.CheckBox();
            this.lbl_DefaultPassword = new System.Windows.Forms.Label();
            this.txt_DefaultPassword = new System.Windows.Forms.TextBox();
            this.txt_DefaultUsername = new System.Windows.Forms.TextBox();
            this.txt_Port = new System.Windows.Forms.TextBox();
            this.lbl_Port = new System.Windows.Forms.Label();
            this.txt_DefaultFTP = new System.Windows.Forms.TextBox();
            this.lbl_Retry = new System.Windows.Forms.Label();
            this.lbl_DefaultUsername = new System.Windows.Forms.Label();
            this.lbl_DefaultFTP = new System.Windows.Forms.Label();
            this.lbl_OffsiteNotice = new System.Windows.Forms.Label();
            this.btn_Edit = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_FTPConnection = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbl_ConnType = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbl_FailsOperation = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.upd_Interval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Retry)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_RestoreDefault
            // 
            this.btn_RestoreDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_RestoreDefault.AutoSize = true;
            this.btn_RestoreDefault.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_RestoreDefault.FlatAppearance.BorderSize = 0;
            this.btn_RestoreDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_RestoreDefault.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btn_RestoreDefault.ForeColor = System.Drawing.Color.White;
            this.btn_RestoreDefault.Location = new System.Drawing.Point(468, 348);
            this.btn_RestoreDefault.Margin = new System.Windows.Forms.Padding(2);
            this.btn_RestoreDefault.Name = "btn_RestoreDefault";
            this.btn_RestoreDefault.Size = new System.Drawing.Size(112, 23);
            this.btn_RestoreDefault.TabIndex = 9;
            this.btn_RestoreDefault.UseVisualStyleBackColor = true;
            this.btn_RestoreDefault.Click += new System.EventHandler(this.btn_RestoreDefault_Click);
            this.btn_RestoreDefault.MouseEnter += new System.EventHandler(this.btn_Edit_MouseEnter);
            this.btn_RestoreDefault.MouseLeave += new System.EventHandler(this.btn_Edit_MouseLeave);
            // 
            // rdo_Port
            // 
            this.rdo_Port.AutoSize = true;
            this.rdo_Port.BackColor = System.Drawing.Color.Transparent;
            this.rdo_Port.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rdo_Port.Location = new System.Drawing.Point(21, 217);
            this.rdo_Port.Margin = new System.Windows.Forms.Padding(2);
            this.rdo_Port.Name = "rdo_Port";
            this.rdo_Port.Size = new System.Drawing.Size(14, 13);
            this.rdo_Port.TabIndex = 5;
            this.rdo_Port.UseVisualStyleBackColor = false;
            // 
            // rdo_Pasv
            // 
            this.rdo_Pasv.AutoSize = true;
            this.rdo_Pasv.BackColor = System.Drawing.Color.Transparent;
            this.rdo_Pasv.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rdo_Pasv.Location = new System.Drawing.Point(165, 217);
            this.rdo_Pasv.Margin = new System.Windows.Forms.Padding(2);
            this.rdo_Pasv.Name = "rdo_Pasv";
            this.rdo_Pasv.Size = new System.Drawing.Size(14, 13);
            this.rdo_Pasv.TabIndex = 6;
            this.rdo_Pasv.UseVisualStyleBackColor = false;
            // 
            // lbl_Interval
            // 
            this.lbl_Interval.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Interval.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Interval.Location = new System.Drawing.Point(21, 303);
            this.lbl_Interval.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Interval.Name = "lbl_Interval";
            this.lbl_Interval.Size = new System.Drawing.Size(140, 28);
            this.lbl_Interval.TabIndex = 22;
            this.lbl_Interval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // upd_Interval
            // 
            this.upd_Interval.Font = new System.Drawing.Font("Tahoma", 9F);
            this.upd_Interval.Location = new System.Drawing.Point(165, 307);
            this.upd_Interval.Margin = new System.Windows.Forms.Padding(2);
            this.upd_Interval.Name = "upd_Interval";
            this.upd_Interval.Size = new System.Drawing.Size(94, 21);
            this.upd_Interval.TabIndex = 8;
            this.upd_Interval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nud_Retry
            // 
            this.nud_Retry.Font = new System.Drawing.Font("Tahoma", 9F);
            this.nud_Retry.Location = new System.Drawing.Point(165, 276);
            this.nud_Retry.Margin = new System.Windows.Forms.Padding(2);
            this.nud_Retry.Name = "nud_Retry";
            this.nud_Retry.Size = new System.Drawing.Size(94, 21);
            this.nud_Retry.TabIndex = 7;
            this.nud_Retry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chk_Anonmy
            // 
            this.chk_Anonmy.AutoSize = true;
            this.chk_Anonmy.BackColor = System.Drawing.Color.Transparent;
            this.chk_Anonmy.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chk_Anonmy.Location = new System.Drawing.Point(25, 95);
            this.chk_Anonmy.Margin = new System.Windows.Forms.Padding(2);
            this.chk_Anonmy.Name = "chk_Anonmy";
            this.chk_Anonmy.Size = new System.Drawing.Size(15, 14);
            this.chk_Anonmy.TabIndex = 4;
            this.chk_Anonmy.UseVisualStyleBackColor = false;
            this.chk_Anonmy.CheckedChanged += new System.EventHandler(this.chk_Anonmy_CheckedChanged);
            // 
            // lbl_DefaultPassword
            // 
            this.lbl_DefaultPassword.BackColor = System.Drawing.Color.Transparent;
            this.lbl_DefaultPassword.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_DefaultPassword.Location = new System.Drawing.Point(21, 147);
            this.lbl_DefaultPassword.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_DefaultPassword.Name = "lbl_DefaultPassword";
            this.lbl_DefaultPassword.Size = new System.Drawing.Size(140, 28);
            this.lbl_DefaultPassword.TabIndex = 16;
            this.lbl_DefaultPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_DefaultPassword
            // 
            this.txt_DefaultPassword.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txt_DefaultPassword.Location = new System.Drawing.Point(165, 154);
            this.txt_DefaultPassword.Margin = new System.Windows.Forms.Padding(2);
            this.txt_DefaultPassword.Name = "txt_DefaultPassword";
            this.txt_DefaultPassword.PasswordChar = '●';
            this.txt_DefaultPassword.Size = new System.Drawing.Size(124, 21);
            this.txt_DefaultPassword.TabIndex = 3;
            // 
            // txt_DefaultUsername
            // 
            this.txt_DefaultUsername.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txt_DefaultUsername.Location = new System.Drawing.Point(165, 120);
            this.txt_DefaultUsername.Margin = new System.Windows.Forms.Padding(2);
            this.txt_DefaultUsername.Name = "txt_DefaultUsername";
            this.txt_DefaultUsername.Size = new System.Drawing.Size(124, 21);
            this.txt_DefaultUsername.TabIndex = 2;
            // 
            // txt_Port
            // 
            this.txt_Port.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Port.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txt_Port.Location = new System.Drawing.Point(533, 64);
            this.txt_Port.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Port.MaxLength = 5;
            this.txt_Port.Name = "txt_Port";
            this.txt_Port.Size = new System.Drawing.Size(49, 21);
            this.txt_Port.TabIndex = 1;
            this.txt_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Port_KeyPress);
            // 
            // lbl_Port
            // 
            this.lbl_Port.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Port.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Port.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Port.Location = new System.Drawing.Point(468, 60);
            this.lbl_Port.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Port.Name = "lbl_Port";
            this.lbl_Port.Size = new System.Drawing.Size(60, 28);
            this.lbl_Port.TabIndex = 17;
            this.lbl_Port.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_DefaultFTP
            // 
            this.txt_DefaultFTP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_DefaultFTP.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txt_DefaultFTP.Location = new System.Drawing.Point(195, 64);
            this.txt_DefaultFTP.Margin = new System.Windows.Forms.Padding(2);
            this.txt_DefaultFTP.Name = "txt_DefaultFTP";
            this.txt_DefaultFTP.Size = new System.Drawing.Size(265, 21);
            this.txt_DefaultFTP.TabIndex = 0;
            // 
            // lbl_Retry
            // 
            this.lbl_Retry.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Retry.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Retry.Location = new System.Drawing.Point(21, 272);
            this.lbl_Retry.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Retry.Name = "lbl_Retry";
            this.lbl_Retry.Size = new System.Drawing.Size(140, 28);
            this.lbl_Retry.TabIndex = 21;
            this.lbl_Retry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DefaultUsername
            // 
            this.lbl_DefaultUsername.BackColor = System.Drawing.Color.Transparent;
            this.lbl_DefaultUsername.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_DefaultUsername.Location = new System.Drawing.Point(21, 116);
            this.lbl_DefaultUsername.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_DefaultUsername.Name = "lbl_DefaultUsername";
            this.lbl_DefaultUsername.Size = new System.Drawing.Size(140, 28);
            this.lbl_DefaultUsername.TabIndex = 15;
            this.lbl_DefaultUsername.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DefaultFTP
            // 
            this.lbl_DefaultFTP.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_DefaultFTP.Location = new System.Drawing.Point(21, 60);
            this.lbl_DefaultFTP.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_DefaultFTP.Name = "lbl_DefaultFTP";
            this.lbl_DefaultFTP.Size = new System.Drawing.Size(140, 28);
            this.lbl_DefaultFTP.TabIndex = 14;
            this.lbl_DefaultFTP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_OffsiteNotice
            // 
            this.lbl_OffsiteNotice.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_OffsiteNotice.Location = new System.Drawing.Point(3, 1);
            this.lbl_OffsiteNotice.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_OffsiteNotice.Name = "lbl_OffsiteNotice";
            this.lbl_OffsiteNotice.Size = new System.Drawing.Size(586, 25);
            this.lbl_OffsiteNotice.TabIndex = 11;
            this.lbl_OffsiteNotice.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btn_Edit
            // 
            this.btn_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Edit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Edit.FlatAppearance.BorderSize = 0;
            this.btn_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Edit.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btn_Edit.ForeColor = System.Drawing.Color.White;
            this.btn_Edit.Location = new System.Drawing.Point(468, 348);
            this.btn_Edit.Name = "btn_Edit";
            this.btn_Edit.Size = new System.Drawing.Size(75, 23);
            this.btn_Edit.TabIndex = 10;
            this.btn_Edit.UseVisualStyleBackColor = true;
            this.btn_Edit.Click += new System.EventHandler(this.btn_Edit_Click);
            this.btn_Edit.MouseEnter += new System.EventHandler(this.btn_Edit_MouseEnter);
            this.btn_Edit.MouseLeave += new System.EventHandler(this.btn_Edit_MouseLeave);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.label2.Location = new System.Drawing.Point(118, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(478, 1);
            this.label2.TabIndex = 13;
            // 
            // lbl_FTPConnection
            // 
            this.lbl_FTPConnection.BackColor = System.Drawing.Color.Transparent;
            this.lbl_FTPConnection.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_FTPConnection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.lbl_FTPConnection.Location = new System.Drawing.Point(3, 29);
            this.lbl_FTPConnection.Name = "lbl_FTPConnection";
            this.lbl_FTPConnection.Size = new System.Drawing.Size(105, 28);
            this.lbl_FTPConnection.TabIndex = 12;
            this.lbl_FTPConnection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.label7.Location = new System.Drawing.Point(149, 192);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(447, 1);
            this.label7.TabIndex = 24;
            // 
            // lbl_ConnType
            // 
            this.lbl_ConnType.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ConnType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_ConnType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.lbl_ConnType.Location = new System.Drawing.Point(3, 178);
            this.lbl_ConnType.Name = "lbl_ConnType";
            this.lbl_ConnType.Size = new System.Drawing.Size(135, 28);
            this.lbl_ConnType.TabIndex = 19;
            this.lbl_ConnType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.label9.Location = new System.Drawing.Point(193, 255);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(403, 1);
            this.label9.TabIndex = 25;
            // 
            // lbl_FailsOperation
            // 
            this.lbl_FailsOperation.BackColor = System.Drawing.Color.Transparent;
            this.lbl_FailsOperation.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_FailsOperation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.lbl_FailsOperation.Location = new System.Drawing.Point(3, 241);
            this.lbl_FailsOperation.Name = "lbl_FailsOperation";
            this.lbl_FailsOperation.Size = new System.Drawing.Size(180, 28);
            this.lbl_FailsOperation.TabIndex = 20;
            this.lbl_FailsOperation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OffsiteControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lbl_FailsOperation);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbl_ConnType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbl_FTPConnection);
            this.Controls.Add(this.btn_Edit);
            this.Controls.Add(this.btn_RestoreDefault);
            this.Controls.Add(this.rdo_Port);
            this.Controls.Add(this.rdo_Pasv);
            this.Controls.Add(this.lbl_Interval);
            this.Controls.Add(this.upd_Interval);
            this.Controls.Add(this.nud_Retry);
            this.Controls.Add(this.chk_Anonmy);
            this.Controls.Add(this.lbl_DefaultPassword);
            this.Controls.Add(this.txt_DefaultPassword);
            this.Controls.Add(this.txt_DefaultUsername);
            this.Controls.Add(this.txt_Port);
            this.Controls.Add(this.lbl_Port);
            this.Controls.Add(this.txt_DefaultFTP);
            this.Controls.Add(this.lbl_Retry);
            this.Controls.Add(this.lbl_DefaultUsername);
            this.Controls.Add(this.lbl_DefaultFTP);
            this.Controls.Add(this.lbl_OffsiteNotice);
            this.Location = new System.Drawing.Point(20, 0);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "OffsiteControl";
            this.Size = new System.Drawing.Size(608, 379);
            this.Load += new System.EventHandler(this.OffsiteControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.upd_Interval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Retry)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_Retry;
        private System.Windows.Forms.Label lbl_DefaultUsername;
        private System.Windows.Forms.Label lbl_DefaultFTP;
        public System.Windows.Forms.Button btn_RestoreDefault;
        public System.Windows.Forms.RadioButton rdo_Port;
        public System.Windows.Forms.RadioButton rdo_Pasv;
        public System.Windows.Forms.Label lbl_Interval;
        public System.Windows.Forms.NumericUpDown upd_Interval;
        public System.Windows.Forms.NumericUpDown nud_Retry;
        public System.Windows.Forms.CheckBox chk_Anonmy;
        public System.Windows.Forms.Label lbl_DefaultPassword;
        public System.Windows.Forms.TextBox txt_DefaultPassword;
        public System.Windows.Forms.TextBox txt_DefaultUsername;
        public System.Windows.Forms.TextBox txt_Port;
        public System.Windows.Forms.Label lbl_Port;
        public System.Windows.Forms.TextBox txt_DefaultFTP;
        private System.Windows.Forms.Button btn_Edit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_FTPConnection;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbl_ConnType;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbl_FailsOperation;
        private System.Windows.Forms.Label lbl_OffsiteNotice;
    }
}
