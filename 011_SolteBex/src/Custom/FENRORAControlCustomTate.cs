
/*
 * Links the back checkbox to the direction checkbox and shows one checkbox only for certain
 * products.
 */
namespace SolteBex.Custom
{
    class FENRORAControlCustomTate : FENRORAControlCustomBase
    {
        public override void SetCtrlValueChange(ref System.Windows.Forms.CheckBox box_dir, ref System.Windows.Forms.CheckBox box_back)
        {
            // When direction is checked, back is cleared and locked; otherwise back takes
            // direction's enabled state, not its checked state.
            if (box_dir.Checked)
            {
                box_back.Checked = false;
                box_back.Enabled = false;
            }
            else
                box_back.Enabled = box_dir.Enabled;
        }

        public override void MakeCheckBoxIsShow(ref System.Windows.Forms.CheckBox box)
        {
            box.Visible = Misc.IsTate(GlobalSetting.Instance.VendorProduct) && (CoreInterface.IsSupportNewUV() == 1);
        }
    }
}
