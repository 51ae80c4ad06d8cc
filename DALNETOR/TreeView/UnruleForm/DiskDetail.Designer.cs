namespace TreeView.UnruleForm
{
    partial class DiskDetail
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiskDetail));
            this.pal_VolumeSpace = new System.Windows.Forms.Panel();
            this.lbl_FreeColor = new System.Windows.Forms.Label();
            this.lbl_UsedColor = new System.Windows.Forms.Label();
            this.lbl_NormalColor = new System.Windows.Forms.Label();
            this.lbl_FreeContext = new System.Windows.Forms.Label();
            this.lbl_UsedContext = new System.Windows.Forms.Label();
            this.lbl_NormalContext = new System.Windows.Forms.Label();
            this.lbl_DiskID = new System.Windows.Forms.Label();
            this.lbl_DiskType = new System.Windows.Forms.Label();
            this.lbl_DiskSize = new System.Windows.Forms.Label();
            this.lbl_DiskState = new System.Windows.Forms.Label();
            this.pal_Disk = new System.Windows.Forms.Panel();
            this.dataTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataSet1BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pal_VolumeContainer = new System.Windows.Forms.Panel();
            this.pal_VolumeSpace.SuspendLayout();
            this.pal_Disk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1BindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // pal_VolumeSpace
            // 
            this.pal_VolumeSpace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pal_VolumeSpace.BackColor = System.Drawing.Color.White;
            this.pal_VolumeSpace.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pal_VolumeSpace.Controls.Add(this.lbl_FreeColor);
            this.pal_VolumeSpace.Controls.Add(this.lbl_UsedColor);
            this.pal_VolumeSpace.Controls.Add(this.lbl_NormalColor);
            this.pal_VolumeSpace.Controls.Add(this.lbl_FreeContext);
            this.pal_VolumeSpace.Controls.Add(this.lbl_UsedContext);
            this.pal_VolumeSpace.Controls.Add(this.lbl_NormalContext);
            this.pal_VolumeSpace.Location = new System.Drawing.Point(0, 113);
            this.pal_VolumeSpace.Name = "pal_VolumeSpace";
            this.pal_VolumeSpace.Size = new System.Drawing.Size(642, 22);
            this.pal_VolumeSpace.TabIndex = 3;
            // 
            // lbl_FreeColor
            // 
            this.lbl_FreeColor.Image = ((System.Drawing.Image)(resources.GetObject("lbl_FreeColor.Image")));
            this.lbl_FreeColor.Location = new System.Drawing.Point(298, 3);
            this.lbl_FreeColor.Name = "lbl_FreeColor";
            this.lbl_FreeColor.Size = new System.Drawing.Size(13, 13);
            this.lbl_FreeColor.TabIndex = 2;
            // 
            // lbl_UsedColor
            // 
            this.lbl_UsedColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(107)))), ((int)(((byte)(212)))));
            this.lbl_UsedColor.Location = new System.Drawing.Point(152, 3);
            this.lbl_UsedColor.Name = "lbl_UsedColor";
            this.lbl_UsedColor.Size = new System.Drawing.Size(13, 13);
            this.lbl_UsedColor.TabIndex = 2;
            // 
            // lbl_NormalColor
            // 
            this.lbl_NormalColor.BackColor = System.Drawing.Color.Green;
            this.lbl_NormalColor.Location = new System.Drawing.Point(5, 3);
            this.lbl_NormalColor.Name = "lbl_NormalColor";
            this.lbl_NormalColor.Size = new System.Drawing.Size(13, 13);
            this.lbl_NormalColor.TabIndex = 2;
            // 
            // lbl_FreeContext
            // 
            this.lbl_FreeContext.BackColor = System.Drawing.Color.Transparent;
            this.lbl_FreeContext.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_FreeContext.Location = new System.Drawing.Point(317, 2);
            this.lbl_FreeContext.Name = "lbl_FreeContext";
            this.lbl_FreeContext.Size = new System.Drawing.Size(120, 17);
            this.lbl_FreeContext.TabIndex = 1;
            // 
            // lbl_UsedContext
            // 
            this.lbl_UsedContext.BackColor = System.Drawing.Color.Transparent;
            this.lbl_UsedContext.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_UsedContext.Location = new System.Drawing.Point(171, 2);
            this.lbl_UsedContext.Name = "lbl_UsedContext";
            this.lbl_UsedContext.Size = new System.Drawing.Size(120, 17);
            this.lbl_UsedContext.TabIndex = 1;
            // 
            // lbl_NormalContext
            // 
            this.lbl_NormalContext.BackColor = System.Drawing.Color.Transparent;
            this.lbl_NormalContext.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_NormalContext.Location = new System.Drawing.Point(24, 2);
            this.lbl_NormalContext.Name = "lbl_NormalContext";
            this.lbl_NormalContext.Size = new System.Drawing.Size(120, 17);
            this.lbl_NormalContext.TabIndex = 1;
            // 
            // lbl_DiskID
            // 
            this.lbl_DiskID.BackColor = System.Drawing.Color.Transparent;
            this.lbl_DiskID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_DiskID.Location = new System.Drawing.Point(27, 4);
            this.lbl_DiskID.Name = "lbl_DiskID";
            this.lbl_DiskID.Size = new System.Drawing.Size(87, 14);
            this.lbl_DiskID.TabIndex = 0;
            // 
            // lbl_DiskType
            // 
            this.lbl_DiskType.AutoSize = true;
            this.lbl_DiskType.BackColor = System.Drawing.Color.Transparent;
            this.lbl_DiskType.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_DiskType.Location = new System.Drawing.Point(6, 23);
            this.lbl_DiskType.Name = "lbl_DiskType";
            this.lbl_DiskType.Size = new System.Drawing.Size(0, 14);
            this.lbl_DiskType.TabIndex = 1;
            // 
            // lbl_DiskSize
            // 
            this.lbl_DiskSize.AutoSize = true;
            this.lbl_DiskSize.BackColor = System.Drawing.Color.Transparent;
            this.lbl_DiskSize.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_DiskSize.Location = new System.Drawing.Point(6, 40);
            this.lbl_DiskSize.Name = "lbl_DiskSize";
            this.lbl_DiskSize.Size = new System.Drawing.Size(0, 14);
            this.lbl_DiskSize.TabIndex = 1;
            // 
            // lbl_DiskState
            // 
            this.lbl_DiskState.AutoSize = true;
            this.lbl_DiskState.BackColor = System.Drawing.Color.Transparent;
            this.lbl_DiskState.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_DiskState.Location = new System.Drawing.Point(6, 57);
            this.lbl_DiskState.Name = "lbl_DiskState";
            this.lbl_DiskState.Size = new System.Drawing.Size(0, 14);
            this.lbl_DiskState.TabIndex = 1;
            // 
            // pal_Disk
            // 
            this.pal_Disk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pal_Disk.Controls.Add(this.lbl_DiskState);
            this.pal_Disk.Controls.Add(this.lbl_DiskSize);
            this.pal_Disk.Controls.Add(this.lbl_DiskType);
            this.pal_Disk.Controls.Add(this.lbl_DiskID);
            this.pal_Disk.Location = new System.Drawing.Point(0, 0);
            this.pal_Disk.Name = "pal_Disk";
            this.pal_Disk.Size = new System.Drawing.Size(117, 112);
            this.pal_Disk.TabIndex = 4;
            // 
            // dataTableBindingSource
            // 
            this.dataTableBindingSource.DataSource = typeof(System.Data.DataTable);
            // 
            // pal_VolumeContainer
            // 
            this.pal_VolumeContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pal_VolumeContainer.BackColor = System.Drawing.Color.White;
            this.pal_VolumeContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pal_VolumeContainer.Location = new System.Drawing.Point(116, 0);
            this.pal_VolumeContainer.Name = "pal_VolumeContainer";
            this.pal_VolumeContainer.Size = new System.Drawing.Size(526, 112);
            this.pal_VolumeContainer.TabIndex = 5;
            // 
            // DiskDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pal_VolumeContainer);
            this.Controls.Add(this.pal_Disk);
            this.Controls.Add(this.pal_VolumeSpace);
            this.Name = "DiskDetail";
            this.Size = new System.Drawing.Size(642, 135);
            this.Load += new System.EventHandler(this.DiskDetail_Load);
            this.SizeChanged += new System.EventHandler(this.pal_VolumeContainer_SizeChanged);
            this.pal_VolumeSpace.ResumeLayout(false);
            this.pal_Disk.ResumeLayout(false);
            this.pal_Disk.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1BindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pal_VolumeSpace;
        private System.Windows.Forms.Label lbl_FreeColor;
        private System.Windows.Forms.Label lbl_UsedColor;
        private System.Windows.Forms.Label lbl_NormalColor;
        private System.Windows.Forms.Label lbl_FreeContext;
        private System.Windows.Forms.Label lbl_UsedContext;
        private System.Windows.Forms.Label lbl_NormalContext;
        private System.Windows.Forms.Label lbl_DiskID;
        private System.Windows.Forms.Label lbl_DiskType;
        private System.Windows.Forms.Label lbl_DiskSize;
        private System.Windows.Forms.Label lbl_DiskState;
        private System.Windows.Forms.Panel pal_Disk;
        private System.Windows.Forms.BindingSource dataTableBindingSource;
        private System.Windows.Forms.BindingSource dataSet1BindingSource;
        private System.Windows.Forms.Panel pal_VolumeContainer;

    }
}
