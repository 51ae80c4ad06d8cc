namespace DALNETOR.UserControlAdvanced
{
    partial class CommandControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandControl));
            this.Advanced_Command = new System.Windows.Forms.GroupBox();
            this.btn_Edit_After = new System.Windows.Forms.Button();
            this.btn_Edit_Before = new System.Windows.Forms.Button();
            this.txt_After = new System.Windows.Forms.TextBox();
            this.txt_Before = new System.Windows.Forms.TextBox();
            this.lbl_After = new System.Windows.Forms.Label();
            this.lbl_Before = new System.Windows.Forms.Label();
            this.lbl_CommandNotice = new System.Windows.Forms.Label();
            this.Advanced_Command.SuspendLayout();
            this.SuspendLayout();
            // 
            // Advanced_Command
            // 
            this.Advanced_Command.BackColor = System.Drawing.Color.AliceBlue;
            this.Advanced_Command.Controls.Add(this.btn_Edit_After);
            this.Advanced_Command.Controls.Add(this.btn_Edit_Before);
            this.Advanced_Command.Controls.Add(this.txt_After);
            this.Advanced_Command.Controls.Add(this.txt_Before);
            this.Advanced_Command.Controls.Add(this.lbl_After);
            this.Advanced_Command.Controls.Add(this.lbl_Before);
            this.Advanced_Command.Controls.Add(this.lbl_CommandNotice);
            this.Advanced_Command.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Advanced_Command.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Advanced_Command.Location = new System.Drawing.Point(0, 0);
            this.Advanced_Command.Margin = new System.Windows.Forms.Padding(2, 2, 8, 2);
            this.Advanced_Command.Name = "Advanced_Command";
            this.Advanced_Command.Padding = new System.Windows.Forms.Padding(2);
            this.Advanced_Command.Size = new System.Drawing.Size(630, 197);
            this.Advanced_Command.TabIndex = 67;
            this.Advanced_Command.TabStop = false;
            // 
            // btn_Edit_After
            // 
            this.btn_Edit_After.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Edit_After.BackgroundImage")));
            this.btn_Edit_After.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Edit_After.FlatAppearance.BorderSize = 0;
            this.btn_Edit_After.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Edit_After.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btn_Edit_After.ForeColor = System.Drawing.Color.White;
            this.btn_Edit_After.Location = new System.Drawing.Point(513, 150);
            this.btn_Edit_After.Margin = new System.Windows.Forms.Padding(2);
            this.btn_Edit_After.Name = "btn_Edit_After";
            this.btn_Edit_After.Size = new System.Drawing.Size(56, 22);
            this.btn_Edit_After.TabIndex = 4;
            this.btn_Edit_After.UseVisualStyleBackColor = true;
            this.btn_Edit_After.Click += new System.EventHandler(this.btn_Edit_After_Click);
            this.btn_Edit_After.MouseEnter += new System.EventHandler(this.Btn_Next_MouseEnter);
            this.btn_Edit_After.MouseLeave += new System.EventHandler(this.Btn_Next_MouseLeave);
            // 
            // btn_Edit_Before
            // 
            this.btn_Edit_Before.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Edit_Before.BackgroundImage")));
            this.btn_Edit_Before.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Edit_Before.FlatAppearance.BorderSize = 0;
            this.btn_Edit_Before.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Edit_Before.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btn_Edit_Before.ForeColor = System.Drawing.Color.White;
            this.btn_Edit_Before.Location = new System.Drawing.Point(513, 83);
            this.btn_Edit_Before.Margin = new System.Windows.Forms.Padding(2);
            this.btn_Edit_Before.Name = "btn_Edit_Before";
            this.btn_Edit_Before.Size = new System.Drawing.Size(56, 22);
            this.btn_Edit_Before.TabIndex = 4;
            this.btn_Edit_Before.UseVisualStyleBackColor = true;
            this.btn_Edit_Before.Click += new System.EventHandler(this.btn_Edit_Before_Click);
            this.btn_Edit_Before.MouseEnter += new System.EventHandler(this.Btn_Next_MouseEnter);
            this.btn_Edit_Before.MouseLeave += new System.EventHandler(this.Btn_Next_MouseLeave);
            // 
            // txt_After
            // 
            this.txt_After.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txt_After.Location = new System.Drawing.Point(13, 150);
            this.txt_After.Margin = new System.Windows.Forms.Padding(2);
            this.txt_After.Name = "txt_After";
            this.txt_After.ReadOnly = true;
            this.txt_After.Size = new System.Drawing.Size(488, 21);
            this.txt_After.TabIndex = 0;
            // 
            // txt_Before
            // 
            this.txt_Before.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txt_Before.Location = new System.Drawing.Point(13, 84);
            this.txt_Before.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Before.Name = "txt_Before";
            this.txt_Before.ReadOnly = true;
            this.txt_Before.Size = new System.Drawing.Size(488, 21);
            this.txt_Before.TabIndex = 3;
            // 
            // lbl_After
            // 
            this.lbl_After.AutoSize = true;
            this.lbl_After.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_After.Location = new System.Drawing.Point(13, 128);
            this.lbl_After.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_After.Name = "lbl_After";
            this.lbl_After.Size = new System.Drawing.Size(0, 15);
            this.lbl_After.TabIndex = 2;
            // 
            // lbl_Before
            // 
            this.lbl_Before.AutoSize = true;
            this.lbl_Before.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Before.Location = new System.Drawing.Point(13, 62);
            this.lbl_Before.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Before.Name = "lbl_Before";
            this.lbl_Before.Size = new System.Drawing.Size(0, 15);
            this.lbl_Before.TabIndex = 1;
            // 
            // lbl_CommandNotice
            // 
            this.lbl_CommandNotice.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_CommandNotice.Location = new System.Drawing.Point(13, 25);
            this.lbl_CommandNotice.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_CommandNotice.Name = "lbl_CommandNotice";
            this.lbl_CommandNotice.Size = new System.Drawing.Size(590, 24);
            this.lbl_CommandNotice.TabIndex = 0;
            // 
            // CommandControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Advanced_Command);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CommandControl";
            this.Size = new System.Drawing.Size(630, 197);
            this.Load += new System.EventHandler(this.CommandControl_Load);
            this.Advanced_Command.ResumeLayout(false);
            this.Advanced_Command.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox Advanced_Command;
        private System.Windows.Forms.Button btn_Edit_After;
        private System.Windows.Forms.Button btn_Edit_Before;
        private System.Windows.Forms.TextBox txt_After;
        private System.Windows.Forms.TextBox txt_Before;
        private System.Windows.Forms.Label lbl_After;
        private System.Windows.Forms.Label lbl_Before;
        private System.Windows.Forms.Label lbl_CommandNotice;
    }
}
