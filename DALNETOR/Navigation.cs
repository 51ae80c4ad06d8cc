/*
 * Switches a split-container UI between states using a container, two timers and an error message,
 * all supplied by the caller. OpenQuickStart stops both timers and replaces the second panel's
 * content with a new UserControlOneClick. ErrorOperate stops the progress timer, locks the first
 * panel, shows the stored message, then restarts the navigation timer.
 */
using DALNETOR.UserControlFormNavigation;
using System.Drawing;
using System.Windows.Forms;

namespace DALNETOR
{
    public class Navigation
    {
        private SplitContainer panlControl;
        private Timer timer_Nav;
        private Timer timer_Progress;
        private string error_Msg;

        public Navigation(SplitContainer spanl, Timer t_Navigate, Timer t_Progress, string errorMsg)
        {
            panlControl = spanl;
            timer_Nav = t_Navigate;
            timer_Progress = t_Progress;
            error_Msg = errorMsg;
        }

        public void EnableControl()
        {
            // Requires the container's parent to hold a control named "panel2" and at least two
            // controls in total.
            panlControl.Parent.Controls["panel2"].Enabled = true;
            panlControl.Parent.Controls[1].Enabled = true;
            panlControl.Panel1.Enabled = true;
        }

        public void OpenQuickStart()
        {
            timer_Nav.Stop();
            timer_Progress.Stop();
            // Clearing first leaves the new control as the only child of the second panel.
            panlControl.Panel2.Controls.Clear();
            UserControlOneClick quickControl = new UserControlOneClick(panlControl);
            quickControl.Dock = DockStyle.Fill;
            quickControl.Location = new Point(0, 0);
            panlControl.Panel2.Controls.Add(quickControl);
            panlControl.Panel1.Enabled = true;
        }

        public void ErrorOperate()
        {
            timer_Progress.Stop();
            panlControl.Panel1.Enabled = false;
            CYMessageBox.Show(error_Msg, Main.porjTitle, CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);
            // Only the navigation timer resumes; the progress timer stays stopped.
            timer_Nav.Start();
        }
    }
}
