/*
 * Shows the job's compression level as three radio buttons inside a group box and writes the
 * user's choice straight back into the PorjDetail it was given. On Load the captions come from
 * ReadXmlSource and the button matching DwCompressLevel is checked; each button's Click handler
 * then stores "0", "1" or "2". No copy is kept, so every change lands on the caller's object at
 * once.
 */
using System;
using System.Windows.Forms;

namespace DALNETOR.UserControlAdvanced
{
    public partial class ChooseModeControl : UserControl
    {
        //备份详细对象
        PorjDetail detail = null;

        public ChooseModeControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 创建对象读取
        /// </summary>
        /// <param name="detail"></param>
        public ChooseModeControl(PorjDetail detail)
        {
            InitializeComponent();
            // Load reads detail without a null check, so the control must be built with this
            // constructor; the parameterless one leaves detail null.
            this.detail = detail;
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChooseModeControl_Load(object sender, EventArgs e)
        {
            Load_Control_Source();
        }
        /// <summary>
        /// 初始化控件元素
        /// </summary>
        private void Load_Control_Source()
        {
            Advanced_ChooseMode.Text = ReadXmlSource.ReadNodeString(1, "Backup_Drive_SetProperty_BackupTitle");
            rdo_None.Text = ReadXmlSource.ReadNodeString(1, "Backup_Drive_SetProperty_NoCompression");
            rdo_Low.Text = ReadXmlSource.ReadNodeString(1, "Backup_Drive_SetProperty_MediumCompression");
            rdo_High.Text = ReadXmlSource.ReadNodeString(1, "Backup_Drive_SetProperty_HighCompression");
            lbl_ChooseNotice.Text = ReadXmlSource.ReadNodeString(1, "Backup_Drive_SetProperty_CompressionPromotion");
            // Only "0" and "1" are matched exactly; anything else, null included, checks rdo_High,
            // but the stored value stays as it was until a button is clicked.
            if (detail.DwCompressLevel == "0")
            {
                this.rdo_None.Checked = true;
            }
            else if (detail.DwCompressLevel == "1")
            {
                this.rdo_Low.Checked = true;
            }
            else
            {
                this.rdo_High.Checked = true;
            }
        }
        /// <summary>
        /// 无压缩
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdo_None_Click(object sender, EventArgs e)
        {
            // The Checked test means a click writes a level only when this button ended up
            // selected.
            if (this.rdo_None.Checked)
            {
                detail.DwCompressLevel = "0";
            }
        }
        /// <summary>
        /// 平衡压缩
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdo_Low_Click(object sender, EventArgs e)
        {
            if (this.rdo_Low.Checked)
            {
                detail.DwCompressLevel = "1";
            }
        }
        /// <summary>
        /// 高压缩（节省空间）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdo_High_Click(object sender, EventArgs e)
        {
            if (this.rdo_High.Checked)
            {
                detail.DwCompressLevel = "2";
            }
        }
    }
}
