/*
 * The program's own message box, shown modally in place of MessageBox. Show creates an instance,
 * shows it, disposes it and returns the DialogResult of the button pressed. The constructor picks
 * the icon and fills one or two buttons from ReadXmlSource keys. Each button carries its own
 * DialogResult, so a click closes the dialog without any handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALNETOR
{
    /// <summary>
    /// The program's message box: an icon, the text and the buttons asked for. Continue answers OK.
    /// </summary>
    public class CYMessageBox : Form
    {
        public enum CYButtons { OK, OKCancel, YesNo, ContinueCancel }

        public enum CYIcon { Error, Warning, Information }

        private PictureBox pictureBox1;
        private Label lbl_Message;
        private Button btn_First;
        private Button btn_Second;

        public static DialogResult Show(string text, string caption, CYButtons buttons, CYIcon icon)
        {
            // The using block disposes the form and its icon bitmap once the result is known.
            using (CYMessageBox box = new CYMessageBox(text, caption, buttons, icon))
            {
                return box.ShowDialog();
            }
        }

        private CYMessageBox(string text, string caption, CYButtons buttons, CYIcon icon)
        {
            InitializeComponent();
            this.Text = caption;
            lbl_Message.Text = text;
            pictureBox1.Image = (icon == CYIcon.Error ? SystemIcons.Error : icon == CYIcon.Warning ? SystemIcons.Warning : SystemIcons.Information).ToBitmap();
            // With OK alone, only the right-hand button is shown. The other layouts use both
            // buttons, with the affirmative one on the left. ContinueCancel takes the default
            // branch, and its Continue button returns DialogResult.OK.
            switch (buttons)
            {
                case CYButtons.OK:
                    SetButton(btn_Second, "Button_OK", DialogResult.OK);
                    btn_First.Visible = false;
                    break;
                case CYButtons.OKCancel:
                    SetButton(btn_First, "Button_OK", DialogResult.OK);
                    SetButton(btn_Second, "Button_Cancel", DialogResult.Cancel);
                    break;
                case CYButtons.YesNo:
                    SetButton(btn_First, "Button_Yes", DialogResult.Yes);
                    SetButton(btn_Second, "Button_No", DialogResult.No);
                    break;
                default:
                    SetButton(btn_First, "Button_Continue", DialogResult.OK);
                    SetButton(btn_Second, "Button_Cancel", DialogResult.Cancel);
                    break;
            }
            // Enter presses the affirmative button: btn_First when two buttons are shown, and
            // btn_Second when OK stands alone.
            this.AcceptButton = buttons != CYButtons.OK ? btn_First : btn_Second;
        }

        /// <summary>
        /// Takes the caption from ReadXmlSource under the given key. Setting DialogResult makes a
        /// click close the modal form with that result.
        /// </summary>
        private static void SetButton(Button button, string key, DialogResult result)
        {
            button.Text = ReadXmlSource.ReadNodeString(1, key);
            button.DialogResult = result;
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbl_Message = new System.Windows.Forms.Label();
            this.btn_First = new System.Windows.Forms.Button();
            this.btn_Second = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(20, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lbl_Message
            // 
            this.lbl_Message.Location = new System.Drawing.Point(66, 20);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new System.Drawing.Size(370, 90);
            this.lbl_Message.TabIndex = 1;
            // 
            // btn_First
            // 
            this.btn_First.Location = new System.Drawing.Point(260, 122);
            this.btn_First.Name = "btn_First";
            this.btn_First.Size = new System.Drawing.Size(85, 25);
            this.btn_First.TabIndex = 2;
            // 
            // btn_Second
            // 
            this.btn_Second.Location = new System.Drawing.Point(351, 122);
            this.btn_Second.Name = "btn_Second";
            this.btn_Second.Size = new System.Drawing.Size(85, 25);
            this.btn_Second.TabIndex = 3;
            // 
            // CYMessageBox
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(456, 160);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lbl_Message);
            this.Controls.Add(this.btn_First);
            this.Controls.Add(this.btn_Second);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CYMessageBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
