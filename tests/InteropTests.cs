/*
 * Calls the two ActiveX wrappers directly. It checks the engine's returned Dispatch answer and the
 * EfbComEvent that OpFunc raises, and the PathChangedEx event that ExpandPathEx raises on a hosted
 * folder browser.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Xunit;

namespace DALNETOR.Tests
{
    public class InteropTests
    {
        [Fact]
        public void EngineAnswersAndRaisesItsEventThroughTheWrapper()
        {
            Ui.Run(() =>
            {
                AxEFBCOMLib.AxEFBCOM engine = new AxEFBCOMLib.AxEFBCOM();
                ((ISupportInitialize)engine).BeginInit();
                ((ISupportInitialize)engine).EndInit();
                string raised = null;
                engine.EfbComEvent += (sender, e) => raised = e.szXML;

                Assert.Contains("<reg>0</reg>", engine.Dispatch(45, "<EFB><cmd>45</cmd></EFB>"));
                engine.OpFunc("<EFB><cmd>45</cmd></EFB>");
                // The event is awaited rather than read at once after OpFunc returns.
                Assert.True(Ui.WaitFor(() => raised != null));
                Assert.Contains("<cmd>45</cmd>", raised);
            });
        }

        [Fact]
        public void FolderChosenInTheBrowserComesBackThroughPathChangedEx()
        {
            Ui.Run(() =>
            {
                Form form = new Form();
                AxDCOCXAOLLib.AxDCOcxLanravex browser = new AxDCOCXAOLLib.AxDCOcxLanravex();
                ((ISupportInitialize)browser).BeginInit();
                // The browser is added to a form between BeginInit and EndInit, and the form is
                // shown before SetTypeEx and InitOcxUIEx.
                form.Controls.Add(browser);
                ((ISupportInitialize)browser).EndInit();
                string chosen = null;
                browser.PathChangedEx += (sender, e) => chosen = e.path;
                form.Show();
                browser.SetTypeEx(8);
                browser.InitOcxUIEx();

                Assert.Equal(0, browser.ExpandPathEx("D:\\Data", "", ""));
                Assert.True(Ui.WaitFor(() => chosen != null));
                // The chosen path comes back with a trailing backslash.
                Assert.Equal("D:\\Data\\", chosen);
                form.Close();
            });
        }
    }
}
