namespace WindowsFormsApplication5
{
    partial class FileExclusionsExample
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Example_Item19 = new System.Windows.Forms.Label();
            this.lbl_Example_Item16 = new System.Windows.Forms.Label();
            this.lbl_Example_Item17 = new System.Windows.Forms.Label();
            this.lbl_Example_Item18 = new System.Windows.Forms.Label();
            this.lbl_Example_Item15 = new System.Windows.Forms.Label();
            this.lbl_Example_Item14 = new System.Windows.Forms.Label();
            this.lbl_Example_Item13 = new System.Windows.Forms.Label();
            this.lbl_Example_Item12 = new System.Windows.Forms.Label();
            this.lbl_Example_Item11 = new System.Windows.Forms.Label();
            this.lbl_Example_Item10 = new System.Windows.Forms.Label();
            this.lbl_Example_Item8 = new System.Windows.Forms.Label();
            this.lbl_Example_Item9 = new System.Windows.Forms.Label();
            this.lbl_Example_Item7 = new System.Windows.Forms.Label();
            this.lbl_Example_Item6 = new System.Windows.Forms.Label();
            this.lbl_Example_Item5 = new System.Windows.Forms.Label();
            this.lbl_Example_Item3 = new System.Windows.Forms.Label();
            this.lbl_Example_Item4 = new System.Windows.Forms.Label();
            this.lbl_Example_Item2 = new System.Windows.Forms.Label();
            this.lbl_Example_Item1 = new System.Windows.Forms.Label();
            this.lbl_Description = new System.Windows.Forms.Label();
            this.lbl_Example_Example = new System.Windows.Forms.Label();
            this.lbl_Criterion_Example = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_Example_Item19, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Example_Item16, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Example_Item17, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Example_Item18, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Example_Item15, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Example_Item14, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Example_Item13, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Example_Item12, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Example_Item11, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Example_Item10, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Example_Item8, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Example_Item9, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Example_Item7, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Example_Item6, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Example_Item5, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Example_Item3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Example_Item4, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Example_Item2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Example_Item1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Description, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Example_Example, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Criterion_Example, 0, 0);
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.189059F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.45448F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.45448F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.45447F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.45448F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.45448F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.26928F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.26928F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(513, 400);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbl_Example_Item19
            // 
            this.lbl_Example_Item19.AutoSize = true;
            this.lbl_Example_Item19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Example_Item19.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Example_Item19.Location = new System.Drawing.Point(259, 343);
            this.lbl_Example_Item19.Name = "lbl_Example_Item19";
            this.lbl_Example_Item19.Size = new System.Drawing.Size(250, 56);
            this.lbl_Example_Item19.TabIndex = 21;
            this.lbl_Example_Item19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Example_Item16
            // 
            this.lbl_Example_Item16.AutoSize = true;
            this.lbl_Example_Item16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Example_Item16.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Example_Item16.Location = new System.Drawing.Point(259, 291);
            this.lbl_Example_Item16.Name = "lbl_Example_Item16";
            this.lbl_Example_Item16.Size = new System.Drawing.Size(250, 51);
            this.lbl_Example_Item16.TabIndex = 20;
            this.lbl_Example_Item16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Example_Item17
            // 
            this.lbl_Example_Item17.AutoSize = true;
            this.lbl_Example_Item17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Example_Item17.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Example_Item17.Location = new System.Drawing.Point(4, 343);
            this.lbl_Example_Item17.Name = "lbl_Example_Item17";
            this.lbl_Example_Item17.Size = new System.Drawing.Size(105, 56);
            this.lbl_Example_Item17.TabIndex = 19;
            this.lbl_Example_Item17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Example_Item18
            // 
            this.lbl_Example_Item18.AutoSize = true;
            this.lbl_Example_Item18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Example_Item18.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Example_Item18.Location = new System.Drawing.Point(116, 343);
            this.lbl_Example_Item18.Name = "lbl_Example_Item18";
            this.lbl_Example_Item18.Size = new System.Drawing.Size(136, 56);
            this.lbl_Example_Item18.TabIndex = 18;
            this.lbl_Example_Item18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Example_Item15
            // 
            this.lbl_Example_Item15.AutoSize = true;
            this.lbl_Example_Item15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Example_Item15.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Example_Item15.Location = new System.Drawing.Point(116, 291);
            this.lbl_Example_Item15.Name = "lbl_Example_Item15";
            this.lbl_Example_Item15.Size = new System.Drawing.Size(136, 51);
            this.lbl_Example_Item15.TabIndex = 17;
            this.lbl_Example_Item15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Example_Item14
            // 
            this.lbl_Example_Item14.AutoSize = true;
            this.lbl_Example_Item14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Example_Item14.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Example_Item14.Location = new System.Drawing.Point(4, 291);
            this.lbl_Example_Item14.Name = "lbl_Example_Item14";
            this.lbl_Example_Item14.Size = new System.Drawing.Size(105, 51);
            this.lbl_Example_Item14.TabIndex = 16;
            this.lbl_Example_Item14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Example_Item13
            // 
            this.lbl_Example_Item13.AutoSize = true;
            this.lbl_Example_Item13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Example_Item13.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Example_Item13.Location = new System.Drawing.Point(259, 238);
            this.lbl_Example_Item13.Name = "lbl_Example_Item13";
            this.lbl_Example_Item13.Size = new System.Drawing.Size(250, 52);
            this.lbl_Example_Item13.TabIndex = 15;
            this.lbl_Example_Item13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Example_Item12
            // 
            this.lbl_Example_Item12.AutoSize = true;
            this.lbl_Example_Item12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Example_Item12.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Example_Item12.Location = new System.Drawing.Point(116, 238);
            this.lbl_Example_Item12.Name = "lbl_Example_Item12";
            this.lbl_Example_Item12.Size = new System.Drawing.Size(136, 52);
            this.lbl_Example_Item12.TabIndex = 14;
            this.lbl_Example_Item12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Example_Item11
            // 
            this.lbl_Example_Item11.AutoSize = true;
            this.lbl_Example_Item11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Example_Item11.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Example_Item11.Location = new System.Drawing.Point(4, 238);
            this.lbl_Example_Item11.Name = "lbl_Example_Item11";
            this.lbl_Example_Item11.Size = new System.Drawing.Size(105, 52);
            this.lbl_Example_Item11.TabIndex = 13;
            this.lbl_Example_Item11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Example_Item10
            // 
            this.lbl_Example_Item10.AutoSize = true;
            this.lbl_Example_Item10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Example_Item10.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Example_Item10.Location = new System.Drawing.Point(259, 185);
            this.lbl_Example_Item10.Name = "lbl_Example_Item10";
            this.lbl_Example_Item10.Size = new System.Drawing.Size(250, 52);
            this.lbl_Example_Item10.TabIndex = 12;
            this.lbl_Example_Item10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Example_Item8
            // 
            this.lbl_Example_Item8.AutoSize = true;
            this.lbl_Example_Item8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Example_Item8.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Example_Item8.Location = new System.Drawing.Point(116, 185);
            this.lbl_Example_Item8.Name = "lbl_Example_Item8";
            this.lbl_Example_Item8.Size = new System.Drawing.Size(136, 52);
            this.lbl_Example_Item8.TabIndex = 11;
            this.lbl_Example_Item8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Example_Item9
            // 
            this.lbl_Example_Item9.AutoSize = true;
            this.lbl_Example_Item9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Example_Item9.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Example_Item9.Location = new System.Drawing.Point(259, 132);
            this.lbl_Example_Item9.Name = "lbl_Example_Item9";
            this.lbl_Example_Item9.Size = new System.Drawing.Size(250, 52);
            this.lbl_Example_Item9.TabIndex = 10;
            this.lbl_Example_Item9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Example_Item7
            // 
            this.lbl_Example_Item7.AutoSize = true;
            this.lbl_Example_Item7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Example_Item7.Location = new System.Drawing.Point(116, 132);
            this.lbl_Example_Item7.Name = "lbl_Example_Item7";
            this.lbl_Example_Item7.Size = new System.Drawing.Size(136, 52);
            this.lbl_Example_Item7.TabIndex = 9;
            this.lbl_Example_Item7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Example_Item6
            // 
            this.lbl_Example_Item6.AutoSize = true;
            this.lbl_Example_Item6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Example_Item6.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Example_Item6.Location = new System.Drawing.Point(4, 132);
            this.lbl_Example_Item6.Name = "lbl_Example_Item6";
            this.tableLayoutPanel1.SetRowSpan(this.lbl_Example_Item6, 2);
            this.lbl_Example_Item6.Size = new System.Drawing.Size(105, 105);
            this.lbl_Example_Item6.TabIndex = 8;
            this.lbl_Example_Item6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Example_Item5
            // 
            this.lbl_Example_Item5.AutoSize = true;
            this.lbl_Example_Item5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Example_Item5.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Example_Item5.Location = new System.Drawing.Point(259, 79);
            this.lbl_Example_Item5.Name = "lbl_Example_Item5";
            this.lbl_Example_Item5.Size = new System.Drawing.Size(250, 52);
            this.lbl_Example_Item5.TabIndex = 7;
            this.lbl_Example_Item5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Example_Item3
            // 
            this.lbl_Example_Item3.AutoSize = true;
            this.lbl_Example_Item3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Example_Item3.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Example_Item3.Location = new System.Drawing.Point(116, 79);
            this.lbl_Example_Item3.Name = "lbl_Example_Item3";
            this.lbl_Example_Item3.Size = new System.Drawing.Size(136, 52);
            this.lbl_Example_Item3.TabIndex = 6;
            this.lbl_Example_Item3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Example_Item4
            // 
            this.lbl_Example_Item4.AutoSize = true;
            this.lbl_Example_Item4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Example_Item4.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Example_Item4.Location = new System.Drawing.Point(259, 26);
            this.lbl_Example_Item4.Name = "lbl_Example_Item4";
            this.lbl_Example_Item4.Size = new System.Drawing.Size(250, 52);
            this.lbl_Example_Item4.TabIndex = 5;
            this.lbl_Example_Item4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Example_Item2
            // 
            this.lbl_Example_Item2.AutoSize = true;
            this.lbl_Example_Item2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Example_Item2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Example_Item2.Location = new System.Drawing.Point(116, 26);
            this.lbl_Example_Item2.Name = "lbl_Example_Item2";
            this.lbl_Example_Item2.Size = new System.Drawing.Size(136, 52);
            this.lbl_Example_Item2.TabIndex = 4;
            this.lbl_Example_Item2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Example_Item1
            // 
            this.lbl_Example_Item1.AutoSize = true;
            this.lbl_Example_Item1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Example_Item1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Example_Item1.Location = new System.Drawing.Point(4, 26);
            this.lbl_Example_Item1.Name = "lbl_Example_Item1";
            this.tableLayoutPanel1.SetRowSpan(this.lbl_Example_Item1, 2);
            this.lbl_Example_Item1.Size = new System.Drawing.Size(105, 105);
            this.lbl_Example_Item1.TabIndex = 3;
            this.lbl_Example_Item1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Description
            // 
            this.lbl_Description.AutoSize = true;
            this.lbl_Description.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Description.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Description.Location = new System.Drawing.Point(259, 1);
            this.lbl_Description.Name = "lbl_Description";
            this.lbl_Description.Size = new System.Drawing.Size(250, 24);
            this.lbl_Description.TabIndex = 2;
            this.lbl_Description.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Example_Example
            // 
            this.lbl_Example_Example.AutoSize = true;
            this.lbl_Example_Example.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Example_Example.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Example_Example.Location = new System.Drawing.Point(116, 1);
            this.lbl_Example_Example.Name = "lbl_Example_Example";
            this.lbl_Example_Example.Size = new System.Drawing.Size(136, 24);
            this.lbl_Example_Example.TabIndex = 1;
            this.lbl_Example_Example.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Criterion_Example
            // 
            this.lbl_Criterion_Example.AutoSize = true;
            this.lbl_Criterion_Example.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Criterion_Example.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Criterion_Example.Location = new System.Drawing.Point(4, 1);
            this.lbl_Criterion_Example.Name = "lbl_Criterion_Example";
            this.lbl_Criterion_Example.Size = new System.Drawing.Size(105, 24);
            this.lbl_Criterion_Example.TabIndex = 0;
            this.lbl_Criterion_Example.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FileExclusionsExample
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(537, 424);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.Name = "FileExclusionsExample";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbl_Example_Item19;
        private System.Windows.Forms.Label lbl_Example_Item16;
        private System.Windows.Forms.Label lbl_Example_Item17;
        private System.Windows.Forms.Label lbl_Example_Item18;
        private System.Windows.Forms.Label lbl_Example_Item15;
        private System.Windows.Forms.Label lbl_Example_Item14;
        private System.Windows.Forms.Label lbl_Example_Item13;
        private System.Windows.Forms.Label lbl_Example_Item12;
        private System.Windows.Forms.Label lbl_Example_Item11;
        private System.Windows.Forms.Label lbl_Example_Item10;
        private System.Windows.Forms.Label lbl_Example_Item8;
        private System.Windows.Forms.Label lbl_Example_Item9;
        private System.Windows.Forms.Label lbl_Example_Item7;
        private System.Windows.Forms.Label lbl_Example_Item6;
        private System.Windows.Forms.Label lbl_Example_Item5;
        private System.Windows.Forms.Label lbl_Example_Item3;
        private System.Windows.Forms.Label lbl_Example_Item4;
        private System.Windows.Forms.Label lbl_Example_Item2;
        private System.Windows.Forms.Label lbl_Example_Item1;
        private System.Windows.Forms.Label lbl_Description;
        private System.Windows.Forms.Label lbl_Example_Example;
        private System.Windows.Forms.Label lbl_Criterion_Example;
    }
}
