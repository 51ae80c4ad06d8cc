namespace DALNETOR.UserControlAdvanced
{
    partial class ChooseModeControl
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Advanced_ChooseMode = new System.Windows.Forms.GroupBox();
            this.lbl_ChooseNotice = new System.Windows.Forms.Label();
            this.rdo_High = new System.Windows.Forms.RadioButton();
            this.rdo_Low = new System.Windows.Forms.RadioButton();
            this.rdo_None = new System.Windows.Forms.RadioButton();
            this.Advanced_ChooseMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // Advanced_ChooseMode
            // 
            this.Advanced_ChooseMode.BackColor = System.Drawing.Color.AliceBlue;
            this.Advanced_ChooseMode.Controls.Add(this.lbl_ChooseNotice);
            this.Advanced_ChooseMode.Controls.Add(this.rdo_High);
            this.Advanced_ChooseMode.Controls.Add(this.rdo_Low);
            this.Advanced_ChooseMode.Controls.Add(this.rdo_None);
            this.Advanced_ChooseMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Advanced_ChooseMode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Advanced_ChooseMode.Location = new System.Drawing.Point(0, 0);
            this.Advanced_ChooseMode.Margin = new System.Windows.Forms.Padding(2);
            this.Advanced_ChooseMode.Name = "Advanced_ChooseMode";
            this.Advanced_ChooseMode.Padding = new System.Windows.Forms.Padding(2);
            this.Advanced_ChooseMode.Size = new System.Drawing.Size(630, 85);
            this.Advanced_ChooseMode.TabIndex = 67;
            this.Advanced_ChooseMode.TabStop = false;
            // 
            // lbl_ChooseNotice
            // 
            this.lbl_ChooseNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_ChooseNotice.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_ChooseNotice.Location = new System.Drawing.Point(13, 44);
            this.lbl_ChooseNotice.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_ChooseNotice.Name = "lbl_ChooseNotice";
            this.lbl_ChooseNotice.Size = new System.Drawing.Size(600, 35);
            this.lbl_ChooseNotice.TabIndex = 1;
            // 
            // rdo_High
            // 
            this.rdo_High.AutoSize = true;
            this.rdo_High.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rdo_High.Location = new System.Drawing.Point(505, 18);
            this.rdo_High.Margin = new System.Windows.Forms.Padding(2);
            this.rdo_High.Name = "rdo_High";
            this.rdo_High.Size = new System.Drawing.Size(14, 13);
            this.rdo_High.TabIndex = 0;
            this.rdo_High.UseVisualStyleBackColor = true;
            this.rdo_High.Click += new System.EventHandler(this.rdo_High_Click);
            // 
            // rdo_Low
            // 
            this.rdo_Low.AutoSize = true;
            this.rdo_Low.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rdo_Low.Location = new System.Drawing.Point(250, 18);
            this.rdo_Low.Margin = new System.Windows.Forms.Padding(2);
            this.rdo_Low.Name = "rdo_Low";
            this.rdo_Low.Size = new System.Drawing.Size(14, 13);
            this.rdo_Low.TabIndex = 0;
            this.rdo_Low.UseVisualStyleBackColor = true;
            this.rdo_Low.Click += new System.EventHandler(this.rdo_Low_Click);
            // 
            // rdo_None
            // 
            this.rdo_None.AutoSize = true;
            this.rdo_None.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rdo_None.Location = new System.Drawing.Point(13, 18);
            this.rdo_None.Margin = new System.Windows.Forms.Padding(2);
            this.rdo_None.Name = "rdo_None";
            this.rdo_None.Size = new System.Drawing.Size(14, 13);
            this.rdo_None.TabIndex = 0;
            this.rdo_None.UseVisualStyleBackColor = true;
            this.rdo_None.Click += new System.EventHandler(this.rdo_None_Click);
            // 
            // ChooseModeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Advanced_ChooseMode);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ChooseModeControl";
            this.Size = new System.Drawing.Size(630, 85);
            this.Load += new System.EventHandler(this.ChooseModeControl_Load);
            this.Advanced_ChooseMode.ResumeLayout(false);
            this.Advanced_ChooseMode.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        private System.Windows.Forms.GroupBox Advanced_ChooseMode;
        private System.Windows.Forms.Label lbl_ChooseNotice;
        private System.Windows.Forms.RadioButton rdo_High;
        private System.Windows.Forms.RadioButton rdo_Low;
        private System.Windows.Forms.RadioButton rdo_None;

    }
}
