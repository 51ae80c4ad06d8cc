using System.Windows.Forms;

namespace DALNETOR.UserControlAdvanced
{
    /// <summary>
    /// The clone settings page that AdvancedSettings declares (cloneSettings1) and never shows.
    /// </summary>
    public class CloneSettingControl : UserControl
    {
    }
}
