/*
 * Makes a RichTextBox that reports itself as read-only and out of the tab order and never keeps
 * focus. When it receives WM_SETFOCUS, it hands focus back to the control that just lost it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ListViewEmbeddedControls
{
    public class ReadOnlyRichTextBox : RichTextBox
    {
        /// <summary>
        /// Win32 focus message; its wParam carries the handle of the window that lost focus.
        /// </summary>
        const int WM_SETFOCUS = 0x0007;

        public ReadOnlyRichTextBox()
        {
            this.ReadOnly = true;
            this.TabStop = false;
            this.SetStyle(ControlStyles.Selectable, false);
        }

        protected Font _font = new Font("Tahoma", 10);
        public override Font Font
        {
            get { return _font; }
            set { _font = value; }
        }

        /// <summary>
        /// Hides the base property: the getter always returns true, assignments are ignored, and
        /// Browsable(false) keeps it out of the designer's property grid.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public new bool ReadOnly
        {
            get
            {
                return true;
            }
            set { }
        }

        [System.ComponentModel.Browsable(false)]
        public new bool TabStop
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SETFOCUS)
            {
                IntPtr pFocusedWindow = m.WParam;
                Control ctlFocusedControl = Control.FromHandle(pFocusedWindow);

                if (ctlFocusedControl != null)
                {
                    ctlFocusedControl.Select();
                }
                // Returning without base.WndProc stops the RichTextBox from handling the message,
                // even when no earlier control was found.
                return;
            }

            base.WndProc(ref m);
        }
    }
}
