namespace DALNETOR
{
    partial class RescoureFileBrowser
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RescoureFileBrowser));
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_main = new System.Windows.Forms.Label();
            this.Btn_Next = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.lbl_Restore_Context = new System.Windows.Forms.Label();
            this.Btn_Previous = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.axEFBCOM1 = new AxEFBCOMLib.AxEFBCOM();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_SelectAll = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_DeselectAll = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.Restore_EFB_File_Ra1 = new System.Windows.Forms.RadioButton();
            this.Restore_EFB_File_Ra2 = new System.Windows.Forms.RadioButton();
            this.Restore_EFB_File_Ra3 = new System.Windows.Forms.RadioButton();
            this.ChooseFolder = new System.Windows.Forms.LinkLabel();
            this.Restore_EFB_File_RestoreFileTo1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axEFBCOM1)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(101)))), ((int)(((byte)(182)))));
            this.label5.Location = new System.Drawing.Point(10, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(688, 1);
            this.label5.TabIndex = 60;
            // 
            // lbl_main
            // 
            this.lbl_main.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.lbl_main.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(101)))), ((int)(((byte)(182)))));
            this.lbl_main.Location = new System.Drawing.Point(10, 2);
            this.lbl_main.Name = "lbl_main";
            this.lbl_main.Size = new System.Drawing.Size(682, 24);
            this.lbl_main.TabIndex = 51;
            // 
            // Btn_Next
            // 
            this.Btn_Next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Next.AutoEllipsis = true;
            this.Btn_Next.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Next.BackgroundImage")));
            this.Btn_Next.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Next.FlatAppearance.BorderSize = 0;
            this.Btn_Next.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Next.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Btn_Next.ForeColor = System.Drawing.Color.White;
            this.Btn_Next.Location = new System.Drawing.Point(534, 557);
            this.Btn_Next.Name = "Btn_Next";
            this.Btn_Next.Size = new System.Drawing.Size(75, 24);
            this.Btn_Next.TabIndex = 88;
            this.Btn_Next.UseVisualStyleBackColor = true;
            this.Btn_Next.Click += new System.EventHandler(this.Btn_Next_Click);
            this.Btn_Next.MouseEnter += new System.EventHandler(this.Btn_Next_MouseEnter);
            this.Btn_Next.MouseLeave += new System.EventHandler(this.Btn_Next_MouseLeave);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Cancel.AutoEllipsis = true;
            this.Btn_Cancel.BackColor = System.Drawing.Color.White;
            this.Btn_Cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Cancel.BackgroundImage")));
            this.Btn_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cancel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Btn_Cancel.ForeColor = System.Drawing.Color.White;
            this.Btn_Cancel.Location = new System.Drawing.Point(615, 557);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(75, 24);
            this.Btn_Cancel.TabIndex = 89;
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            this.Btn_Cancel.MouseEnter += new System.EventHandler(this.Btn_Next_MouseEnter);
            this.Btn_Cancel.MouseLeave += new System.EventHandler(this.Btn_Next_MouseLeave);
            // 
            // lbl_Restore_Context
            // 
            this.lbl_Restore_Context.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Restore_Context.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Restore_Context.Location = new System.Drawing.Point(10, 33);
            this.lbl_Restore_Context.Name = "lbl_Restore_Context";
            this.lbl_Restore_Context.Size = new System.Drawing.Size(684, 30);
            this.lbl_Restore_Context.TabIndex = 91;
            // 
            // Btn_Previous
            // 
            this.Btn_Previous.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Previous.AutoEllipsis = true;
            this.Btn_Previous.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Previous.BackgroundImage")));
            this.Btn_Previous.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Previous.FlatAppearance.BorderSize = 0;
            this.Btn_Previous.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Previous.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Btn_Previous.ForeColor = System.Drawing.Color.White;
            this.Btn_Previous.Location = new System.Drawing.Point(453, 557);
            this.Btn_Previous.Name = "Btn_Previous";
            this.Btn_Previous.Size = new System.Drawing.Size(75, 24);
            this.Btn_Previous.TabIndex = 92;
            this.Btn_Previous.UseVisualStyleBackColor = true;
            this.Btn_Previous.Visible = false;
            this.Btn_Previous.Click += new System.EventHandler(this.Btn_Previous_Click);
            this.Btn_Previous.MouseEnter += new System.EventHandler(this.Btn_Next_MouseEnter);
            this.Btn_Previous.MouseLeave += new System.EventHandler(this.Btn_Next_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(10, 67);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(686, 396);
            this.panel1.TabIndex = 85;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.axEFBCOM1);
            this.panel2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.panel2.Location = new System.Drawing.Point(6, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(672, 362);
            this.panel2.TabIndex = 94;
            // 
            // axEFBCOM1
            // 
            this.axEFBCOM1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axEFBCOM1.Enabled = true;
            this.axEFBCOM1.Location = new System.Drawing.Point(0, 0);
            this.axEFBCOM1.Name = "axEFBCOM1";
            this.axEFBCOM1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axEFBCOM1.OcxState")));
            this.axEFBCOM1.Size = new System.Drawing.Size(672, 362);
            this.axEFBCOM1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.lbl_SelectAll);
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.lbl_DeselectAll);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 372);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(673, 18);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // lbl_SelectAll
            // 
            this.lbl_SelectAll.AutoSize = true;
            this.lbl_SelectAll.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_SelectAll.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbl_SelectAll.Location = new System.Drawing.Point(3, 0);
            this.lbl_SelectAll.Name = "lbl_SelectAll";
            this.lbl_SelectAll.Size = new System.Drawing.Size(0, 14);
            this.lbl_SelectAll.TabIndex = 0;
            this.lbl_SelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_SelectAll_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(9, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "|";
            // 
            // lbl_DeselectAll
            // 
            this.lbl_DeselectAll.AutoSize = true;
            this.lbl_DeselectAll.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_DeselectAll.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbl_DeselectAll.Location = new System.Drawing.Point(26, 0);
            this.lbl_DeselectAll.Name = "lbl_DeselectAll";
            this.lbl_DeselectAll.Size = new System.Drawing.Size(0, 14);
            this.lbl_DeselectAll.TabIndex = 2;
            this.lbl_DeselectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_DeselectAll_LinkClicked);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel2.Controls.Add(this.Restore_EFB_File_Ra1);
            this.flowLayoutPanel2.Controls.Add(this.Restore_EFB_File_Ra2);
            this.flowLayoutPanel2.Controls.Add(this.Restore_EFB_File_Ra3);
            this.flowLayoutPanel2.Controls.Add(this.ChooseFolder);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(10, 491);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(686, 26);
            this.flowLayoutPanel2.TabIndex = 93;
            // 
            // Restore_EFB_File_Ra1
            // 
            this.Restore_EFB_File_Ra1.AutoSize = true;
            this.Restore_EFB_File_Ra1.Checked = true;
            this.Restore_EFB_File_Ra1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Restore_EFB_File_Ra1.Location = new System.Drawing.Point(3, 3);
            this.Restore_EFB_File_Ra1.Name = "Restore_EFB_File_Ra1";
            this.Restore_EFB_File_Ra1.Size = new System.Drawing.Size(14, 13);
            this.Restore_EFB_File_Ra1.TabIndex = 0;
            this.Restore_EFB_File_Ra1.TabStop = true;
            this.Restore_EFB_File_Ra1.UseVisualStyleBackColor = true;
            this.Restore_EFB_File_Ra1.Click += new System.EventHandler(this.Restore_EFB_File_Ra1_Click);
            // 
            // Restore_EFB_File_Ra2
            // 
            this.Restore_EFB_File_Ra2.AutoSize = true;
            this.Restore_EFB_File_Ra2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Restore_EFB_File_Ra2.Location = new System.Drawing.Point(23, 3);
            this.Restore_EFB_File_Ra2.Name = "Restore_EFB_File_Ra2";
            this.Restore_EFB_File_Ra2.Size = new System.Drawing.Size(14, 13);
            this.Restore_EFB_File_Ra2.TabIndex = 1;
            this.Restore_EFB_File_Ra2.UseVisualStyleBackColor = true;
            this.Restore_EFB_File_Ra2.CheckedChanged += new System.EventHandler(this.Restore_EFB_File_Ra2_CheckedChanged);
            // 
            // Restore_EFB_File_Ra3
            // 
            this.Restore_EFB_File_Ra3.AutoSize = true;
            this.Restore_EFB_File_Ra3.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Restore_EFB_File_Ra3.Location = new System.Drawing.Point(43, 3);
            this.Restore_EFB_File_Ra3.Name = "Restore_EFB_File_Ra3";
            this.Restore_EFB_File_Ra3.Size = new System.Drawing.Size(14, 13);
            this.Restore_EFB_File_Ra3.TabIndex = 2;
            this.Restore_EFB_File_Ra3.UseVisualStyleBackColor = true;
            this.Restore_EFB_File_Ra3.CheckedChanged += new System.EventHandler(this.Restore_EFB_File_Ra3_CheckedChanged);
            // 
            // ChooseFolder
            // 
            this.ChooseFolder.Enabled = false;
            this.ChooseFolder.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ChooseFolder.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ChooseFolder.Location = new System.Drawing.Point(63, 0);
            this.ChooseFolder.Name = "ChooseFolder";
            this.ChooseFolder.Size = new System.Drawing.Size(124, 23);
            this.ChooseFolder.TabIndex = 3;
            this.ChooseFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ChooseFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ChooseFolder_LinkClicked);
            // 
            // Restore_EFB_File_RestoreFileTo1
            // 
            this.Restore_EFB_File_RestoreFileTo1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Restore_EFB_File_RestoreFileTo1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Restore_EFB_File_RestoreFileTo1.ForeColor = System.Drawing.Color.Black;
            this.Restore_EFB_File_RestoreFileTo1.Location = new System.Drawing.Point(10, 466);
            this.Restore_EFB_File_RestoreFileTo1.Name = "Restore_EFB_File_RestoreFileTo1";
            this.Restore_EFB_File_RestoreFileTo1.Size = new System.Drawing.Size(686, 23);
            this.Restore_EFB_File_RestoreFileTo1.TabIndex = 2;
            this.Restore_EFB_File_RestoreFileTo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RescoureFileBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.Restore_EFB_File_RestoreFileTo1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Btn_Previous);
            this.Controls.Add(this.lbl_Restore_Context);
            this.Controls.Add(this.Btn_Next);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbl_main);
            this.Name = "RescoureFileBrowser";
            this.Size = new System.Drawing.Size(706, 605);
            this.Load += new System.EventHandler(this.RescoureFileBrowser_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axEFBCOM1)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbl_main;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button Btn_Next;
        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.Label lbl_Restore_Context;
        private System.Windows.Forms.Button Btn_Previous;
        private System.Windows.Forms.Panel panel1;
        private AxEFBCOMLib.AxEFBCOM axEFBCOM1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.LinkLabel lbl_SelectAll;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel lbl_DeselectAll;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.RadioButton Restore_EFB_File_Ra1;
        private System.Windows.Forms.Label Restore_EFB_File_RestoreFileTo1;
        private System.Windows.Forms.RadioButton Restore_EFB_File_Ra2;
        private System.Windows.Forms.RadioButton Restore_EFB_File_Ra3;
        private System.Windows.Forms.LinkLabel ChooseFolder;
        private System.Windows.Forms.Panel panel2;
    }
}
