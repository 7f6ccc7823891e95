/*
 * Provides do-nothing virtual hooks for customizing printer setting controls. Most methods are
 * empty, so values passed by ref come back unchanged, and EnableAutoSpitFrequency returns false. A
 * subclass overrides only the hooks it needs, and callers read back whatever the override writes
 * into the ref arguments.
 */
using System.Windows.Forms;
using SolteBex.Setting;

namespace SolteBex.Custom
{
    public class FENRORAControlCustomBase
    {
        public FENRORAControlCustomBase() { }

        /// <summary>
        /// Callers pass their current value in by ref, and the base leaves it as is, so without an
        /// override the caller's value stands.
        /// </summary>
        public virtual void GetUpdatedOriginX(float newValue, ref float UpdatedOriginX) { }

        public virtual void GetUpdatedOriginY(float newValue, ref float UpdatedOriginY) { }

        public virtual void GetDisplayedOriginX(ref float displayedOriginX) { }

        public virtual void GetDisplayedOriginY(ref float displayedOriginY) { }

        public virtual void SetCtrlValueChange(ref CheckBox box_dir, ref CheckBox box_back) { }

        public virtual void MakeCheckBoxIsShow(ref CheckBox box){}

        public virtual void CustomColorBarAndAutoSpittingLayout(ColorBarAndAutoSpitting autoSpittingCtrl) { }

        public virtual void IxdazaCleanControlLayoutCustom(IxdazaCleanControl ctrl) { }

        public virtual void GetOriginZMax(ref float OriginZMax) { }

        public virtual void ShowColorBarInPrinterSetting(ref bool visible) { }

        public virtual void OnPrinterPropertyChange(EpsonBaseSetting2 baseSetting) { }

        public virtual void OnEpsonCleaningOptionChange(EpsonBaseSetting2 baseSetting) { }

        public virtual void OnGetEpsonCleaningOption(EpsonBaseSetting2 baseSetting) { }

        /// <summary>
        /// Off by default, so a subclass must return true to turn it on.
        /// </summary>
        public virtual bool EnableAutoSpitFrequency()
        {
            return false;
        }

        public virtual void OnPrinterSettingChange()
        { }

        public virtual void GetMaxOriginX(ref float maxOriginX)
        { }
        public virtual void GetMaxOriginY(ref float maxOriginY)
        { }
    }
}
