/*
 * Builds a row of three spinners (dark, middle, light) for each printer layout color and copies
 * their values to and from the printer setting. OnPrinterSettingChange reads color names through
 * GetColorInfo and caps the count at 16. It then disposes the previous labels and spinners,
 * creates new ones, places them with BuildUIControl and loads values from FeatherInkAdjust.
 * OnGetPrinterSetting writes the spinner values back into that array, so it expects
 * OnPrinterSettingChange to have filled numberList first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolteBex.Setting
{
    public partial class FeatherInkAdjustControl : UserControl
    {
        int colorNum = 8;
        string[] colorArray = new string[8];
        Label[] labelList = new Label[8];
        /// <summary>
        /// Holds three spinners per color, at index color*3 plus 0 for dark, 1 for middle and 2 for
        /// light; the same layout is used in FeatherInkAdjust.
        /// </summary>
        NumericUpDown[] numberList = new NumericUpDown[8];

        public FeatherInkAdjustControl()
        {
            InitializeComponent();          
        }

        public void GetColorInfo()
        {
            // colorNum is not capped here; OnPrinterSettingChange limits it to 16 afterwards.
            colorNum = CoreInterface.GetLayoutColorNum();
            colorArray = new string[colorNum];
            for (int i = 0; i < colorNum; i++)
            {
                string colorName = GetColorName(CoreInterface.GetLayoutColorID(i));
                // Enum.GetName returns null when no enum member has the id, so such colors get an
                // empty label instead.
                if (colorName == null)
                    colorName = "";
                colorArray[i] = colorName;
            }
        }
        private string GetColorName(int colorIdx)
        {
            // Any id above 52 is clamped, so all such colors share the name of enum value 52.
            if (colorIdx > 52)
                colorIdx = 52;
            string sColorName = "";
            sColorName = Enum.GetName(typeof(LayoutColorNameEnum), colorIdx);
            return sColorName;
        }

        private void BuildUIControl()
        {
            //UI control
            //some method can also be used here, such as "flowlayout", "tableLayout".
            //Here we use simple approach to match it to printer'panel.

            this.SuspendLayout();

            //start pos
            int width = 65;

            // Each color column sits 65 pixels right of the previous one, starting one step right
            // of the row headers: column 0 is at header X + 65 and column 2 at X + 195.
            for (int icolor = 0; icolor < colorNum; icolor++)
            {
                //color name
                // label control
                Label label = labelList[icolor];
                label.Text = colorArray[icolor];

                //control text bound width
                label.Visible = true;
                label.Width = 50;
                label.Location = new System.Drawing.Point(labelColor.Location.X + width * (icolor + 1),  labelColor.Location.Y);

                //Add label control to form
                this.Controls.Add(label);

                // dark
                NumericUpDown ctrlDark = numberList[icolor * 3 + 0];
                ctrlDark.Minimum = 0.0M;
                ctrlDark.Maximum = 1M;
                ctrlDark.Width = 55;
                // Decimal bits {1,0,0,65536} put scale 1 in the flags word, giving 0.1, so each
                // spinner steps through 0.0 to 1.0 in eleven values.
                ctrlDark.Increment = new decimal(new int[] { 
            1,
            0,
            0,
            65536});
                ctrlDark.DecimalPlaces = 1;
                ctrlDark.Location = new System.Drawing.Point(labelDark.Location.X + width * (icolor + 1), labelDark.Location.Y);
                this.Controls.Add(ctrlDark);

                // middle
                NumericUpDown ctrlMiddle = numberList[icolor * 3 + 1];
                ctrlMiddle.Minimum = 0.0M;
                ctrlMiddle.Maximum = 1.0M;
                ctrlMiddle.Width = 55;
                ctrlMiddle.Increment = new decimal(new int[] { 
            1,
            0,
            0,
            65536});
                ctrlMiddle.DecimalPlaces = 1;
                ctrlMiddle.Location = new System.Drawing.Point(labelMiddle.Location.X + width * (icolor + 1), labelMiddle.Location.Y);
                this.Controls.Add(ctrlMiddle);

                // light
                NumericUpDown ctrlLight = numberList[icolor * 3 + 2];
                ctrlLight.Minimum = 0.0M;
                ctrlLight.Maximum = 1.0M;
                ctrlLight.Width = 55;
                ctrlLight.Increment = new decimal(new int[] { 
            1,
            0,
            0,
            65536});
                ctrlLight.DecimalPlaces = 1;
                ctrlLight.Location = new System.Drawing.Point(labelLight.Location.X + width * (icolor + 1), labelLight.Location.Y);
                this.Controls.Add(ctrlLight);
            }

            this.ResumeLayout(false);
        }

        public void OnPrinterSettingChange(SPrinterSetting ss)
        {
            //color information
            this.GetColorInfo();

            //Icon 选色方案。最多不超过16色
            if (colorNum > 16)
                colorNum = 16;

            // Disposing a control removes it from its parent, so the old columns leave the panel
            // before the new set is added.
            foreach (Label oldLabel in labelList)
            {
                if (oldLabel != null)
                    oldLabel.Dispose();
            }
            foreach (NumericUpDown oldNumber in numberList)
            {
                if (oldNumber != null)
                    oldNumber.Dispose();
            }

            // Sizes follow the capped count; for example 6 colors gives 6 labels and 18 spinners.
            labelList = new Label[colorNum];
            numberList = new NumericUpDown[colorNum * 3];

            for (int i = 0; i < labelList.Length; i++)
            {
                labelList[i] = new Label();
            }

            for (int i = 0; i < numberList.Length; i++)
            {
                numberList[i] = new NumericUpDown();
            }

            //Init UI
            this.BuildUIControl();

            // Update UI display after printer sel changed
            if (ss.sExtensionSetting.FeatherInkAdjust != null && ss.sExtensionSetting.FeatherInkAdjust.Length >= colorNum * 3)
            {
                // Values load only when the stored array covers every color; otherwise the new
                // spinners stay at 0.
                for (int i = 0; i < colorNum * 3; ++i)
                {
                    // Setting Value outside Minimum..Maximum throws, so any stored value outside
                    // 0..1 is skipped and that spinner stays at 0.
                    if ((decimal)ss.sExtensionSetting.FeatherInkAdjust[i] >= numberList[i].Minimum && (decimal)ss.sExtensionSetting.FeatherInkAdjust[i] <= numberList[i].Maximum)
                    {
                        numberList[i].Value = (decimal)ss.sExtensionSetting.FeatherInkAdjust[i];
                    }
                }
            }            
        }

        public void OnGetPrinterSetting(ref SPrinterSetting ss)
        {
            // 48 entries hold 16 colors times three values, the most this control builds.
            if (ss.sExtensionSetting.FeatherInkAdjust == null) ss.sExtensionSetting.FeatherInkAdjust = new float[48];
            else if (ss.sExtensionSetting.FeatherInkAdjust.Length < colorNum * 3)
            {
                // A short array is grown to 48 with its old entries kept; an array already holding
                // colorNum*3 entries is reused as is.
                float[] resized = new float[48];
                Array.Copy(ss.sExtensionSetting.FeatherInkAdjust, resized, ss.sExtensionSetting.FeatherInkAdjust.Length);
                ss.sExtensionSetting.FeatherInkAdjust = resized;
            }

            // Only the first colorNum*3 entries are written; for 4 colors, indices 0 to 11 change
            // and later entries keep their old values.
            for (int i = 0; i < colorNum * 3; ++i)
            {
                ss.sExtensionSetting.FeatherInkAdjust[i] = (float)numberList[i].Value;
            }
        }
    }
}
