using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace WELBEVIO
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Selects which operation a shared button action performs: waveform handling or shock
        /// timing.
        /// </summary>
        private enum ButtonEventEnum
        {
            Waveform = 0,
            Shock = 1,
        }

        private enum WfStructVersionEnum
        {
            Old = 0,
            New = 1,
        }

        private enum YanFaEnum
        {
            Yan1 = 0,
            Yan2 = 1,
        }
    }
}
