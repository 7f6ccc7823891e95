using System;
using System.Windows.Forms;
using SolteBex;
using FactoryWrite;
using FactoryWrite.Custom;

namespace FactoryWriter
{
    /// <summary>
    /// The factory tool's main window: the printer's parameters read from the board, and one menu
    /// item per settings form, each opened as a dialog.
    /// </summary>
    public class PrinterWrite : Form
    {
        private AllParam m_allParam = new AllParam();
        private FactoryWriteCustomBase m_custom;
        private MenuStrip m_menuStrip = new MenuStrip();
        private ToolStripMenuItem m_menuSetting = new ToolStripMenuItem("Settings");

        public PrinterWrite()
        {
            CoreInterface.GetSPrinterProperty(ref m_allParam.PrinterProperty);
            m_custom = FactoryWriteCustomFactory.GetCustom(this, m_allParam);

            AddMenuItem("Spraying", delegate { return new EpsonCleanForm2(); });
            AddMenuItem("Clean modes", delegate { return new EpsonCleanForm4(); });
            AddMenuItem("Origin offset", delegate { return new OriginOffsetForm(); });
            AddMenuItem("XY distance", delegate { return new XYDistanceSetForm(); });
            AddMenuItem("Logo", delegate { return new LogoSetting(); });
            AddMenuItem("UV lamp time", delegate { return new ResetForm(); });
            AddMenuItem("UV setting", delegate { return new UVSettingForm(); });
            AddMenuItem("Work position", delegate { return new WorkPosSettingForm(m_allParam); });
            AddMenuItem("Misc", delegate { return new MiscSettingForm(m_allParam); });

            m_menuStrip.Items.Add(m_menuSetting);
            this.Controls.Add(m_menuStrip);
            this.MainMenuStrip = m_menuStrip;
            this.Text = "FactoryWrite";
            this.ClientSize = new System.Drawing.Size(400, 200);
        }

        private void AddMenuItem(string text, Func<Form> create)
        {
            m_menuSetting.DropDownItems.Add(text, null, delegate
            {
                using (Form form = create())
                {
                    form.ShowDialog(this);
                }
            });
        }
    }
}
