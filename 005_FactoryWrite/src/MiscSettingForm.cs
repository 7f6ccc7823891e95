/*
 * A dialog for a shared Z-origin maximum. It shows the stored value in the user's preferred length
 * unit, and OK converts it back to inches. Cancel writes nothing, because only the OK handler
 * stores the value.
 */
using System;
using System.Windows.Forms;
using SolteBex;

namespace FactoryWrite
{
    public partial class MiscSettingForm : Form
    {
        AllParam m_allParam;

        public MiscSettingForm(AllParam allParam)
        {
            InitializeComponent();
            this.m_allParam = allParam;
            // Sets up the control for the preferred unit, using inches as the base, before Load
            // puts a value in it.
            SolteBex.UIPreference.OnFloatNumericUpDownUnitChanged(m_allParam.Preference.Unit,
                                                                UILengthUnit.UIUnit_Inch, this.m_numericUpDownZOriginMax);

        }

        private void MiscSettingForm_Load(object sender, EventArgs e)
        {
            // Load clamps the stored value to the control's limits, so a value outside them is
            // shown at the nearest limit.
            SolteBex.UIPreference.SetValueAndClampWithMinMax(this.m_numericUpDownZOriginMax, this.m_allParam.Preference.Unit,
                                                SolteBex.PrinterSettingHelper.ZOriginMax);
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            SolteBex.PrinterSettingHelper.ZOriginMax = SolteBex.UIPreference.ToInchLength(this.m_allParam.Preference.Unit,
                                                        Convert.ToSingle(this.m_numericUpDownZOriginMax.Value));
        }
    }
}
