namespace DALNETOR.UserControlAdvanced
{
    partial class PwdProtectionControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PwdProtectionControl));
            this.Advanced_PWD_Protect = new System.Windows.Forms.GroupBox();
            this.btn_SetPwd = new System.Windows.Forms.Button();
            this.chk_EnableProtect = new System.Windows.Forms.CheckBox();
            this.Advanced_PWD_Protect.SuspendLayout();
            this.SuspendLayout();
            // 
            // Advanced_PWD_Protect
            // 
            this.Advanced_PWD_Protect.BackColor = System.Drawing.Color.AliceBlue;
            this.Advanced_PWD_Protect.Controls.Add(this.btn_SetPwd);
            this.Advanced_PWD_Protect.Controls.Add(this.chk_EnableProtect);
            this.Advanced_PWD_Protect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Advanced_PWD_Protect.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Advanced_PWD_Protect.Location = new System.Drawing.Point(0, 0);
            this.Advanced_PWD_Protect.Margin = new System.Windows.Forms.Padding(2);
            this.Advanced_PWD_Protect.Name = "Advanced_PWD_Protect";
            this.Advanced_PWD_Protect.Padding = new System.Windows.Forms.Padding(2);
            this.Advanced_PWD_Protect.Size = new System.Drawing.Size(630, 49);
            this.Advanced_PWD_Protect.TabIndex = 69;
            this.Advanced_PWD_Protect.TabStop = false;
            // 
            // btn_SetPwd
            // 
            this.btn_SetPwd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_SetPwd.BackgroundImage")));
            this.btn_SetPwd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_SetPwd.FlatAppearance.BorderSize = 0;
            this.btn_SetPwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SetPwd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btn_SetPwd.ForeColor = System.Drawing.Color.White;
            this.btn_SetPwd.Location = new System.Drawing.Point(410, 16);
            this.btn_SetPwd.Margin = new System.Windows.Forms.Padding(2);
            this.btn_SetPwd.Name = "btn_SetPwd";
            this.btn_SetPwd.Size = new System.Drawing.Size(150, 22);
            this.btn_SetPwd.TabIndex = 1;
            this.btn_SetPwd.UseVisualStyleBackColor = true;
            this.btn_SetPwd.Click += new System.EventHandler(this.btn_SetPwd_Click);
            this.btn_SetPwd.MouseEnter += new System.EventHandler(this.Btn_Next_MouseEnter);
            this.btn_SetPwd.MouseLeave += new System.EventHandler(this.Btn_Next_MouseLeave);
            // 
            // chk_EnableProtect
            // 
            this.chk_EnableProtect.AutoSize = true;
            this.chk_EnableProtect.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chk_EnableProtect.Location = new System.Drawing.Point(13, 19);
            this.chk_EnableProtect.Margin = new System.Windows.Forms.Padding(2);
            this.chk_EnableProtect.Name = "chk_EnableProtect";
            this.chk_EnableProtect.Size = new System.Drawing.Size(15, 14);
            this.chk_EnableProtect.TabIndex = 0;
            this.chk_EnableProtect.UseVisualStyleBackColor = true;
            this.chk_EnableProtect.CheckedChanged += new System.EventHandler(this.chk_EnableProtect_CheckedChanged);
            // 
            // PwdProtectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Advanced_PWD_Protect);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "PwdProtectionControl";
            this.Size = new System.Drawing.Size(630, 49);
            this.Load += new System.EventHandler(this.PwdProtectionControl_Load);
            this.Advanced_PWD_Protect.ResumeLayout(false);
            this.Advanced_PWD_Protect.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox Advanced_PWD_Protect;
        private System.Windows.Forms.Button btn_SetPwd;
        private System.Windows.Forms.CheckBox chk_EnableProtect;
    }
}
