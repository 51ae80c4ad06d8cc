namespace DALNETOR
{
    partial class BootableProgressControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbl_main;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_Restore_Context;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lbl_Time;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_Por;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.GroupBox groupPanel1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_Finish;
        private System.Windows.Forms.Timer timer3;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BootableProgressControl));
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_main = new System.Windows.Forms.Label();
            this.lbl_Restore_Context = new System.Windows.Forms.Label();
            this.lbl_Time = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_Por = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupPanel1 = new System.Windows.Forms.GroupBox();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_Finish = new System.Windows.Forms.Button();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.FromArgb(49, 101, 182);
            this.label5.Location = new System.Drawing.Point(10, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(586, 1);
            this.label5.TabIndex = 2;
            // 
            // lbl_main
            // 
            this.lbl_main.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_main.ForeColor = System.Drawing.Color.FromArgb(49, 101, 182);
            this.lbl_main.Location = new System.Drawing.Point(12, 2);
            this.lbl_main.Name = "lbl_main";
            this.lbl_main.Size = new System.Drawing.Size(801, 28);
            this.lbl_main.TabIndex = 1;
            this.lbl_main.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Restore_Context
            // 
            this.lbl_Restore_Context.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Restore_Context.Location = new System.Drawing.Point(12, 38);
            this.lbl_Restore_Context.Name = "lbl_Restore_Context";
            this.lbl_Restore_Context.Size = new System.Drawing.Size(798, 35);
            this.lbl_Restore_Context.TabIndex = 3;
            this.lbl_Restore_Context.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbl_Time
            // 
            this.lbl_Time.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Time.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Time.Location = new System.Drawing.Point(10, 76);
            this.lbl_Time.Name = "lbl_Time";
            this.lbl_Time.Size = new System.Drawing.Size(731, 23);
            this.lbl_Time.TabIndex = 3;
            this.lbl_Time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(534, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "0%";
            // 
            // lbl_Por
            // 
            this.lbl_Por.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Por.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Por.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Por.Location = new System.Drawing.Point(7, 3);
            this.lbl_Por.Name = "lbl_Por";
            this.lbl_Por.Size = new System.Drawing.Size(566, 41);
            this.lbl_Por.TabIndex = 0;
            this.lbl_Por.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(7, 47);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(520, 26);
            this.progressBar1.TabIndex = 1;
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.Controls.Add(this.lbl_Time);
            this.groupPanel1.Controls.Add(this.label1);
            this.groupPanel1.Controls.Add(this.lbl_Por);
            this.groupPanel1.Controls.Add(this.progressBar1);
            this.groupPanel1.Location = new System.Drawing.Point(12, 77);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(583, 234);
            this.groupPanel1.TabIndex = 4;
            this.groupPanel1.TabStop = false;
            // 
            // timer2
            // 
            this.timer2.Interval = 2000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancel.AutoEllipsis = true;
            this.btn_cancel.BackColor = System.Drawing.Color.White;
            this.btn_cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_cancel.BackgroundImage")));
            this.btn_cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_cancel.FlatAppearance.BorderSize = 0;
            this.btn_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_cancel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Location = new System.Drawing.Point(500, 478);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(87, 28);
            this.btn_cancel.TabIndex = 5;
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            this.btn_cancel.MouseEnter += new System.EventHandler(this.Btn_Next_MouseEnter);
            this.btn_cancel.MouseLeave += new System.EventHandler(this.Btn_Next_MouseLeave);
            // 
            // btn_Finish
            // 
            this.btn_Finish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Finish.AutoEllipsis = true;
            this.btn_Finish.BackColor = System.Drawing.Color.White;
            this.btn_Finish.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Finish.BackgroundImage")));
            this.btn_Finish.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Finish.FlatAppearance.BorderSize = 0;
            this.btn_Finish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Finish.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btn_Finish.ForeColor = System.Drawing.Color.White;
            this.btn_Finish.Location = new System.Drawing.Point(500, 478);
            this.btn_Finish.Name = "btn_Finish";
            this.btn_Finish.Size = new System.Drawing.Size(87, 28);
            this.btn_Finish.TabIndex = 5;
            this.btn_Finish.UseVisualStyleBackColor = true;
            this.btn_Finish.Visible = false;
            this.btn_Finish.Click += new System.EventHandler(this.btn_Finish_Click);
            this.btn_Finish.MouseEnter += new System.EventHandler(this.Btn_Next_MouseEnter);
            this.btn_Finish.MouseLeave += new System.EventHandler(this.Btn_Next_MouseLeave);
            // 
            // timer3
            // 
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // BootableProgressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btn_Finish);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.lbl_Restore_Context);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbl_main);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "BootableProgressControl";
            this.Size = new System.Drawing.Size(607, 534);
            this.Load += new System.EventHandler(this.BootableProgressControl_Load);
            this.VisibleChanged += new System.EventHandler(this.BootableProgressControl_VisibleChanged);
            this.ParentChanged += new System.EventHandler(this.BootableProgressControl_ParentChanged);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
