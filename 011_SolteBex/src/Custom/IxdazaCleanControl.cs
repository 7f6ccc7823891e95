using System.Windows.Forms;

namespace SolteBex.Setting
{
    /// <summary>
    /// Smallest cleaning-station panel for the custom part's layout hook (the panel with its
    /// members is FactoryWrite's, which builds on this assembly).
    /// </summary>
    public class IxdazaCleanControl : UserControl
    {
    }
}
