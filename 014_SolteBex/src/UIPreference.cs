using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PrinterStubC.Common;

namespace SolteBex
{
    /// <summary>Print mode preset kept with the preferences.</summary>
    [Serializable]
    public class PrintMode5P
    {
    }

    /// <summary>
    /// User preferences: display unit and the media measuring values (lengths in inches), plus the
    /// helpers that show inch values in the display unit.
    /// </summary>
    [Serializable]
    public class UIPreference
    {
        public UILengthUnit Unit = UILengthUnit.Inch;
        public bool bAutoMeasureBeforePrint;
        public float fallDistance;
        public bool bProtectHead;
        public float head2Media;
        public PrintMode5P PrintModeSetting = new PrintMode5P();

        /// <summary>Units per inch; Pixel is taken at 72 per inch.</summary>
        private static double PerInch(UILengthUnit unit)
        {
            switch (unit)
            {
                case UILengthUnit.CM: return 2.54;
                case UILengthUnit.mm: return 25.4;
                case UILengthUnit.Pixel: return 72;
                default: return 1;
            }
        }

        public static float ToInchLength(UILengthUnit unit, float value)
        {
            return (float)(value / PerInch(unit));
        }

        public static double ToDisplayLength(UILengthUnit unit, double inch)
        {
            return inch * PerInch(unit);
        }

        /// <summary>Shows value, clamped into the box's range.</summary>
        public static void SetValueAndClampWithMinMax(NumericUpDown nud, double value)
        {
            decimal v = (decimal)value;
            nud.Value = Math.Max(nud.Minimum, Math.Min(nud.Maximum, v));
        }

        /// <summary>Shows an inch value in unit, clamped into the box's range.</summary>
        public static void SetValueAndClampWithMinMax(NumericUpDown nud, UILengthUnit unit, double inch)
        {
            SetValueAndClampWithMinMax(nud, inch * PerInch(unit));
        }

        public static void NumericUpDownToolTip(string text, NumericUpDown nud, ToolTip toolTip)
        {
            toolTip.SetToolTip(nud, text);
        }

        /// <summary>Converts the box's range and value from oldUnit to newUnit, shown with two decimals.</summary>
        public static void OnFloatNumericUpDownUnitChanged(UILengthUnit newUnit, UILengthUnit oldUnit, NumericUpDown nud)
        {
            nud.DecimalPlaces = 2;
            decimal f = (decimal)(PerInch(newUnit) / PerInch(oldUnit));
            decimal min = nud.Minimum * f, max = nud.Maximum * f, v = nud.Value * f;
            nud.Minimum = Math.Min(min, nud.Minimum);
            nud.Maximum = Math.Max(max, nud.Maximum);
            nud.Value = Math.Max(min, Math.Min(max, v));
            nud.Minimum = min;
            nud.Maximum = max;
        }
    }

    /// <summary>Settings kept by the program besides the board records.</summary>
    [Serializable]
    public class ExtendedSettings
    {
        public float MeasureWidthMaxLen;
        public float MeasureWidthOffset;
        public int MeasureWidthSpeed;
        public bool BackOriginX;
        public int[] ForwardFireDelayList;
        public int[] BackwardFireDelayList;
        public SolteBex.Setting.JobModeParam UvJobModeParam;
        public SolteBex.Setting.HollowDataSetting HollowData;
    }

    /// <summary>Everything the main window holds about the printer, handed to the pages.</summary>
    public class AllParam
    {
        public SPrinterSetting PrinterSetting;
        public SPrinterProperty PrinterProperty;
        public UIPreference Preference = new UIPreference();
        public EpsonExAllParam EpsonAllParam;
        public ExtendedSettings ExtendedSettings = new ExtendedSettings();
        public List<BarcodeInfo> BarcodeInfos = new List<BarcodeInfo>();
    }

    /// <summary>Implemented by the main window: the pages and servers reach the printer state through it.</summary>
    public interface IPrinterChange
    {
        AllParam GetAllParam();
        void OnPreferenceChange(UIPreference up);
        void PrintJob();
        void NotifyUIWaveToolExit();
    }
}
