using System.Windows.Forms;

namespace SolteBex.Setting
{
    /// <summary>
    /// Copies the look and range of a template control to a new one.
    /// </summary>
    public static class ControlClone
    {
        public static void LabelClone(Label dst, Label src)
        {
            dst.AutoSize = src.AutoSize;
            dst.Font = src.Font;
            dst.ForeColor = src.ForeColor;
            dst.Size = src.Size;
            dst.TextAlign = src.TextAlign;
        }

        public static void NumericUpDownClone(NumericUpDown dst, NumericUpDown src)
        {
            dst.Font = src.Font;
            dst.Size = src.Size;
            dst.DecimalPlaces = src.DecimalPlaces;
            dst.Increment = src.Increment;
            dst.Minimum = src.Minimum;
            dst.Maximum = src.Maximum;
        }
    }
}
