using System.Windows.Forms;

namespace SolteBex.Setting
{
    /// <summary>
    /// Base of the setting pages.
    /// </summary>
    public class FENRORAUserControl : UserControl
    {
    }
}
