using System.Windows.Forms;

namespace SolteBex.Setting
{
    /// <summary>
    /// The automatic measuring dialog of the Z-origin page, which passes it the printer setting
    /// and preference changes; it keeps the preference it was last given.
    /// </summary>
    public class AutoMeasureForm : Form
    {
        private UIPreference m_Preference;

        public void OnPrinterSettingChange()
        {
        }

        public void OnPreferenceChange(UIPreference up)
        {
            m_Preference = up;
        }
    }
}
