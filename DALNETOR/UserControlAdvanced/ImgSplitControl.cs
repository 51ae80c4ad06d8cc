/*
 * Offers a fixed list of split sizes and keeps detail.MaxFileSize1 in step with the combo box,
 * matching the list item at index i to Sizes[i].
 */
using System;
using System.Windows.Forms;

namespace DALNETOR.UserControlAdvanced
{
    /// <summary>
    /// The size the image is split into (detail.MaxFileSize1 in MB, "0" automatic).
    /// </summary>
    public class ImgSplitControl : UserControl
    {
        /// <summary>
        /// Index-aligned with the combo box items: index 0 is the localized automatic entry, and 1
        /// to 4 are the MB labels added in Load.
        /// </summary>
        private static readonly string[] Sizes = { "0", "650", "700", "2000", "16000" };
        private PorjDetail detail;
        private GroupBox Advanced_ImgSplit;
        private ComboBox cbo_Size;

        public ImgSplitControl(PorjDetail detail)
        {
            InitializeComponent();
            this.detail = detail;
        }

        private void ImgSplitControl_Load(object sender, EventArgs e)
        {
            Advanced_ImgSplit.Text = ReadXmlSource.ReadNodeString(1, "Backup_Drive_SetProperty_ImageSplit");
            cbo_Size.Items.Add(ReadXmlSource.ReadNodeString(1, "Automatic"));
            cbo_Size.Items.AddRange(new object[] { "650MB", "700MB", "2000MB", "16000MB" });
            // A value not in Sizes gives IndexOf -1, so Max picks 0; for example "700" gives 2.
            // Setting SelectedIndex raises SelectedIndexChanged, so an unknown size is written
            // back as "0".
            cbo_Size.SelectedIndex = Math.Max(0, Array.IndexOf(Sizes, detail.MaxFileSize1));
        }

        private void cbo_Size_SelectedIndexChanged(object sender, EventArgs e)
        {
            detail.MaxFileSize1 = Sizes[cbo_Size.SelectedIndex];
        }

        private void InitializeComponent()
        {
            this.Advanced_ImgSplit = new System.Windows.Forms.GroupBox();
            this.cbo_Size = new System.Windows.Forms.ComboBox();
            this.Advanced_ImgSplit.SuspendLayout();
            this.SuspendLayout();
            // 
            // Advanced_ImgSplit
            // 
            this.Advanced_ImgSplit.BackColor = System.Drawing.Color.AliceBlue;
            this.Advanced_ImgSplit.Controls.Add(this.cbo_Size);
            this.Advanced_ImgSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Advanced_ImgSplit.Name = "Advanced_ImgSplit";
            this.Advanced_ImgSplit.Size = new System.Drawing.Size(735, 62);
            this.Advanced_ImgSplit.TabIndex = 0;
            this.Advanced_ImgSplit.TabStop = false;
            // 
            // cbo_Size
            // 
            this.cbo_Size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Size.Location = new System.Drawing.Point(19, 21);
            this.cbo_Size.Name = "cbo_Size";
            this.cbo_Size.Size = new System.Drawing.Size(160, 21);
            this.cbo_Size.TabIndex = 1;
            this.cbo_Size.SelectedIndexChanged += new System.EventHandler(this.cbo_Size_SelectedIndexChanged);
            // 
            // ImgSplitControl
            // 
            this.Controls.Add(this.Advanced_ImgSplit);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "ImgSplitControl";
            this.Size = new System.Drawing.Size(735, 62);
            this.Load += new System.EventHandler(this.ImgSplitControl_Load);
            this.Advanced_ImgSplit.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
