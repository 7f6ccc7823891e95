/*
 * Shows the band stored in startBand and lets the user keep it, reset it to 0, or replace it with
 * a chosen band. Every button closes the dialog with OK, so the choice is carried only by the
 * edited startBand.
 */
using SolteBex;
using System;
using System.Windows.Forms;

namespace SolteBex.Main
{
    public partial class ContinuePrintForm : Form
    {
        private AllParam _param = null;

        public ContinuePrintForm(AllParam param)
        {
            InitializeComponent();
            _param = param;
        }

        private void ContinuePrintForm_Load(object sender, EventArgs e)
        {
            label_Band.Text = string.Format(label_Band.Text, _param.PrinterSetting.sExtensionSetting.startBand);
        }

        private void button_RePrint_Click(object sender, EventArgs e)
        {
            _param.PrinterSetting.sExtensionSetting.startBand = 0;
            this.DialogResult = DialogResult.OK;
        }

        private void button_ContinuePrint_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void button_ContinuePrintInBand_Click(object sender, EventArgs e)
        {
            // The spinner's limits of 1 to 100000000 keep this cast within UInt32 range.
            _param.PrinterSetting.sExtensionSetting.startBand = (UInt32)numericUpDown_BandIndex.Value;
            this.DialogResult = DialogResult.OK;
        }
    }
}
