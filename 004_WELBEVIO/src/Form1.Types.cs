using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace WELBEVIO
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The supply signal of group 6: its first timing is the base the channel-start times are
        /// shown and entered from.
        /// </summary>
        private static readonly Predicate<CtrlSig> IsSupplyCtrlSig =
            s => s.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage;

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
            V5 = 2,
        }

        private enum YanFaEnum
        {
            None = -1,
            Yan1 = 0,
            Yan2 = 1,
        }
    }
}
