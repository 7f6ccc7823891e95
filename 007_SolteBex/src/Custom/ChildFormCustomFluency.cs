/*
 * Hosts one auto-spitting settings control in the custom child form and forwards each printer
 * property, setting and preference change to it. When settings are read back, the control fills
 * the printer setting first, then bAotoFlash is cleared if the stripe sits in the up position.
 */
using System.Windows.Forms;

namespace SolteBex.Custom
{
    public class ChildFormCustomFluency : ChildFormCustomBase
    {
        private SolteBex.Setting.ColorBarAndAutoSpitting m_autoSpit = new SolteBex.Setting.ColorBarAndAutoSpitting();

        public ChildFormCustomFluency()
        {
            
        }

        public override void OnPrinterPropertyChange(TabControl tab, SPrinterProperty sp)
        {
            //自动喷墨
            // One control instance is reused; its tab page is added on the first property change
            // only.
            if (m_autoSpit.Parent == null)
            {
                TabPage tmpTab = new TabPage();
                tmpTab.Text = ResString.GetResString("AutoSpitting");
                tmpTab.Controls.Add(m_autoSpit);
                tab.TabPages.Add(tmpTab);
            }
            m_autoSpit.OnPrinterPropertyChange(sp);
        }
        public override void OnPrinterSettingChange(SPrinterSetting ss, EpsonExAllParam epsonAllparam)
        {
            m_autoSpit.OnPrinterSettingChange(ss);
        }

        public override void OnPreferenceChange(UIPreference up)
        {
            m_autoSpit.OnPreferenceChange(up);
        }

        public override void OnGetPrinterSetting(ref AllParam allParam, ref bool bChangeProperty)
        {
            m_autoSpit.OnGetPrinterSetting(ref allParam.PrinterSetting);

            // This runs after the control has written its values, so for the up position it
            // overrides whatever the control set for bAotoFlash.
            if (InkStrPosEnum.InkStrPosUp == allParam.PrinterSetting.sBaseSetting.sStripeSetting.eStripePosition)
            {
                allParam.PrinterSetting.sBaseSetting.sStripeSetting.bAotoFlash = false;
            }
        }

        public override void Validate(ref bool success)
        {
            // Overwrites success with the control's result rather than combining it with an
            // earlier value.
            success = m_autoSpit.Validate();
        }
    }
}
