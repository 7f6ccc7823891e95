using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SolteBex.GradientControls
{
    /// <summary>
    /// Smallest CrystalLabel for the print preview (the fuller control is written with the other
    /// gradient controls): a label keeping its gradient settings, its text aligned as TextAlignment.
    /// </summary>
    public class CrystalLabel : Label
    {
        public Color[] GradientColors { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public bool TransparentMode { get; set; }

        public StringAlignment TextAlignment
        {
            get { return TextAlign == ContentAlignment.MiddleLeft ? StringAlignment.Near : TextAlign == ContentAlignment.MiddleRight ? StringAlignment.Far : StringAlignment.Center; }
            set { TextAlign = value == StringAlignment.Near ? ContentAlignment.MiddleLeft : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter; }
        }
    }
}
