using System.Windows.Forms;

namespace SolteBex.Custom
{
    /// <summary>
    /// A model's own part of the setting dialog: it may add tabs, is handed the settings with the
    /// dialog's pages and gathers after them. Every hook does nothing here, and Validate passes.
    /// </summary>
    public class ChildFormCustomBase
    {
        public virtual void OnPrinterPropertyChange(TabControl tab, SPrinterProperty sp) { }

        public virtual void OnPrinterSettingChange(SPrinterSetting ss, EpsonExAllParam epsonAllparam) { }

        public virtual void OnPreferenceChange(UIPreference up) { }

        public virtual void OnGetPrinterSetting(ref AllParam allParam, ref bool bChangeProperty) { }

        public virtual void Validate(ref bool success)
        {
            success = true;
        }
    }

    public class ChildFormCustomFactory
    {
        /// <summary>
        /// The model's custom part, as FactoryWrite's factory picks them; null when the model has
        /// none.
        /// </summary>
        public static ChildFormCustomBase GetCustom()
        {
            ChildFormCustomBase result = null;
            if (Misc.IsZensavia_Flat_UV())
            {
                result = new ChildFormCustomFluency();
            }
            return result;
        }
    }
}
