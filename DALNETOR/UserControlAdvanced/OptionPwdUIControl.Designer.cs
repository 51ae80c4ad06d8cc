namespace DALNETOR.UserControlAdvanced
{
    partial class OptionPwdUIControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.Advanced_PWD_Protect = new System.Windows.Forms.GroupBox();
            this.lbl_Security = new System.Windows.Forms.Label();
            this.lbl_Automatic = new System.Windows.Forms.Label();
            this.chk_ui_Pwd = new System.Windows.Forms.CheckBox();
            this.chk_Restore = new System.Windows.Forms.CheckBox();
            this.Advanced_PWD_Protect.SuspendLayout();
            this.SuspendLayout();
            // 
            // Advanced_PWD_Protect
            // 
            this.Advanced_PWD_Protect.BackColor = System.Drawing.Color.AliceBlue;
            this.Advanced_PWD_Protect.Controls.Add(this.lbl_Security);
            this.Advanced_PWD_Protect.Controls.Add(this.lbl_Automatic);
            this.Advanced_PWD_Protect.Controls.Add(this.chk_ui_Pwd);
            this.Advanced_PWD_Protect.Controls.Add(this.chk_Restore);
            this.Advanced_PWD_Protect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Advanced_PWD_Protect.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Advanced_PWD_Protect.Location = new System.Drawing.Point(0, 0);
            this.Advanced_PWD_Protect.Margin = new System.Windows.Forms.Padding(2);
            this.Advanced_PWD_Protect.Name = "Advanced_PWD_Protect";
            this.Advanced_PWD_Protect.Padding = new System.Windows.Forms.Padding(2);
            this.Advanced_PWD_Protect.Size = new System.Drawing.Size(630, 111);
            this.Advanced_PWD_Protect.TabIndex = 69;
            this.Advanced_PWD_Protect.TabStop = false;
            // 
            // lbl_Security
            // 
            this.lbl_Security.AutoSize = true;
            this.lbl_Security.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Security.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_Security.ForeColor = System.Drawing.Color.FromArgb(78, 117, 171);
            this.lbl_Security.Location = new System.Drawing.Point(10, 61);
            this.lbl_Security.Name = "lbl_Security";
            this.lbl_Security.Size = new System.Drawing.Size(57, 14);
            this.lbl_Security.TabIndex = 15;
            this.lbl_Security.Text = "Security";
            this.lbl_Security.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Automatic
            // 
            this.lbl_Automatic.AutoSize = true;
            this.lbl_Automatic.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Automatic.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_Automatic.ForeColor = System.Drawing.Color.FromArgb(78, 117, 171);
            this.lbl_Automatic.Location = new System.Drawing.Point(10, 16);
            this.lbl_Automatic.Name = "lbl_Automatic";
            this.lbl_Automatic.Size = new System.Drawing.Size(123, 14);
            this.lbl_Automatic.TabIndex = 14;
            this.lbl_Automatic.Text = "Automatic Restore";
            this.lbl_Automatic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chk_ui_Pwd
            // 
            this.chk_ui_Pwd.AutoSize = true;
            this.chk_ui_Pwd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chk_ui_Pwd.Location = new System.Drawing.Point(22, 83);
            this.chk_ui_Pwd.Margin = new System.Windows.Forms.Padding(2);
            this.chk_ui_Pwd.Name = "chk_ui_Pwd";
            this.chk_ui_Pwd.Size = new System.Drawing.Size(240, 18);
            this.chk_ui_Pwd.TabIndex = 2;
            this.chk_ui_Pwd.Text = "Password for entering UI, uninstallation";
            this.chk_ui_Pwd.UseVisualStyleBackColor = true;
            this.chk_ui_Pwd.CheckedChanged += new System.EventHandler(this.chk_ui_Pwd_CheckedChanged);
            this.chk_ui_Pwd.Click += new System.EventHandler(this.chk_ui_Pwd_Click);
            // 
            // chk_Restore
            // 
            this.chk_Restore.AutoSize = true;
            this.chk_Restore.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chk_Restore.Location = new System.Drawing.Point(22, 38);
            this.chk_Restore.Margin = new System.Windows.Forms.Padding(2);
            this.chk_Restore.Name = "chk_Restore";
            this.chk_Restore.Size = new System.Drawing.Size(520, 18);
            this.chk_Restore.TabIndex = 1;
            this.chk_Restore.Text = "Restore the [system partition/entire hard drive ∨] to the Recovery Point at every startup";
            this.chk_Restore.UseVisualStyleBackColor = true;
            this.chk_Restore.Click += new System.EventHandler(this.chk_Restore_Click);
            // 
            // OptionPwdUIControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Advanced_PWD_Protect);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "OptionPwdUIControl";
            this.Size = new System.Drawing.Size(630, 111);
            this.Load += new System.EventHandler(this.OptionPwdUIControl_Load);
            this.Advanced_PWD_Protect.ResumeLayout(false);
            this.Advanced_PWD_Protect.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox Advanced_PWD_Protect;
        private System.Windows.Forms.CheckBox chk_ui_Pwd;
        private System.Windows.Forms.CheckBox chk_Restore;
        private System.Windows.Forms.Label lbl_Security;
        private System.Windows.Forms.Label lbl_Automatic;
    }
}
