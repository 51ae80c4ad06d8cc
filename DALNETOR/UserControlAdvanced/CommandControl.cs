/*
 * A settings panel that shows a project's before and after commands read-only and lets them be
 * changed through a modal CommandProPost dialog. On Load, captions come from ReadXmlSource and the
 * two text boxes are filled from detail. After a dialog returns OK, the matching box is read again
 * from the same detail object that was handed to the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DALNETOR.MessageForms;

namespace DALNETOR.UserControlAdvanced
{
    public partial class CommandControl : UserControl
    {
        int productType = 0;
        PorjDetail detail;
        public CommandControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the detail object that the panel and its dialogs read, and passes productType on
        /// to each edit dialog.
        /// </summary>
        public CommandControl(PorjDetail detail, int productType)
        {
            InitializeComponent();
            this.detail = detail;
            this.productType = productType;
        }

        private void CommandControl_Load(object sender, EventArgs e)
        {
            Load_Control_Souce();
            txt_Before.Text = detail.PreBKCommand1;
            txt_After.Text = detail.PostBKCommand1;
        }

        private void Load_Control_Souce()
        {
            Advanced_Command.Text = ReadXmlSource.ReadNodeString(1, "Create_Script_Settings_CommandTitle");

            lbl_CommandNotice.Text = ReadXmlSource.ReadNodeString(0, "Create_Script_Settings_CommandNote");
            lbl_Before.Text = ReadXmlSource.ReadNodeString(0, "Create_Script_Settings_CommandBefore");
            lbl_After.Text = ReadXmlSource.ReadNodeString(0, "Create_Script_Settings_CommandAfter");

            // Both edit buttons share the same Button_Edit caption.
            btn_Edit_After.Text = ReadXmlSource.ReadNodeString(1, "Button_Edit");
            btn_Edit_Before.Text = ReadXmlSource.ReadNodeString(1, "Button_Edit");
        }


        private void btn_Edit_Before_Click(object sender, EventArgs e)
        {
            // The before button passes 0 to the dialog and the after button passes 1; the two
            // handlers differ only in this value and the text box they refresh.
            CommandProPost cpEdit = new CommandProPost(detail, 0, productType);
            DialogResult ret = cpEdit.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its result has been read.
            cpEdit.Dispose();
            if (ret == DialogResult.OK)
            {
                txt_Before.Text = detail.PreBKCommand1;
            }
        }

        private void btn_Edit_After_Click(object sender, EventArgs e)
        {
            CommandProPost cpEdit = new CommandProPost(detail, 1, productType);
            DialogResult ret = cpEdit.ShowDialog();
            cpEdit.Dispose();
            if (ret == DialogResult.OK)
            {
                txt_After.Text = detail.PostBKCommand1;
            }
        }

        /// <summary>
        /// Shared by both edit buttons. The hover and normal backgrounds are loaded from files
        /// under Image/imageMain on every enter and leave. A missing file is logged as an error,
        /// and the button keeps its current image.
        /// </summary>
        private void Btn_Next_MouseEnter(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            try
            {
                btn.BackgroundImage = System.Drawing.Image.FromFile(Program.m_DMexePath + @"Image/imageMain/ButtonBG_Hover.png");
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + ex.Message);
            }
        }

        private void Btn_Next_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            try
            {
                btn.BackgroundImage = System.Drawing.Image.FromFile(Program.m_DMexePath + @"Image/imageMain/ButtonBG_Normal.png");
            }
            catch (Exception ex)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + ex.Message);
            }
        }

    }
}
