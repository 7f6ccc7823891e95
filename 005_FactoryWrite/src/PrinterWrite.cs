using System;
using System.Linq;
using System.Windows.Forms;
using SolteBex;
using FactoryWrite;
using FactoryWrite.Custom;

namespace FactoryWriter
{
    /// <summary>
    /// The factory tool's main window: the printer's parameters read from the board, and one menu
    /// item per settings form, each opened as a dialog. The driver's kernel messages reach
    /// top-level windows only: this one hands them to the open wave editor and WaveUpdate.
    /// </summary>
    public class PrinterWrite : Form
    {
        private AllParam m_allParam = new AllParam();
        private FactoryWriteCustomBase m_custom;
        private MenuStrip m_menuStrip = new MenuStrip();
        private ToolStripMenuItem m_menuSetting = new ToolStripMenuItem("Settings");
        /// <summary>
        /// The id is registered by name, so it is known only at run time, and every window
        /// registering this same name gets the same id.
        /// </summary>
        private uint m_KernelMessage = SystemCall.RegisterWindowMessage("FENRORA_Message_PrinterManager");

        public PrinterWrite()
        {
            // Read before GetCustom so that the custom part gets an m_allParam that already holds
            // the board's property.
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
            AddMenuItem("Wave update", delegate { return new WaveUpdate(); });
            AddMenuItem("Wave editor", delegate
            {
                // As in Wave update, the user picks the wave file: Import reads and Save writes
                // the wave files in its folder. No pick, no editor.
                OpenFileDialog dialog = new OpenFileDialog { Title = "Wave file", Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*", CheckFileExists = false };
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return null;
                UserControl8 editor = new UserControl8 { WaveFileName = dialog.FileName };
                // The window starts at the editor's size; AutoScroll keeps all of the editor
                // reachable if the window is made smaller.
                Form form = new Form { Text = "Wave editor", AutoScroll = true, ClientSize = editor.Size };
                form.Controls.Add(editor);
                editor.Init();
                return form;
            });

            m_menuStrip.Items.Add(m_menuSetting);
            this.Controls.Add(m_menuStrip);
            this.MainMenuStrip = m_menuStrip;
            this.Text = "FactoryWrite";
            this.ClientSize = new System.Drawing.Size(400, 200);
        }

        protected override void WndProc(ref Message m)
        {
            // The base runs first, so the form's normal handling of every message stays in place;
            // the kernel message is forwarded only afterwards.
            base.WndProc(ref m);
            if (m.Msg != (int)m_KernelMessage)
                return;
            // A copy of OpenForms is taken because a handler may open or close forms, and changing
            // the collection while it is being enumerated throws.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                WaveUpdate update = form as WaveUpdate;
                // WaveUpdate gets status changes through its own handler and every other kind
                // through ProceedKernelMessage. Editors are found only as direct children of a
                // form, which is how the wave editor window built above holds them.
                if (update != null && (CoreMsgEnum)m.WParam.ToInt32() == CoreMsgEnum.MSG_STATUSCHANGE)
                    update.OnPrinterStatusChanged((JetStatusEnum)m.LParam.ToInt32());
                else if (update != null)
                    update.ProceedKernelMessage(m.WParam, m.LParam);
                else
                    foreach (UserControl8 editor in form.Controls.OfType<UserControl8>())
                        editor.ProceedKernelMessage(m.WParam, m.LParam);
            }
        }

        private void AddMenuItem(string text, Func<Form> create)
        {
            m_menuSetting.DropDownItems.Add(text, null, delegate
            {
                // create may return null to cancel the item. ShowDialog does not dispose the form
                // when it closes, so the using block does.
                using (Form form = create())
                {
                    if (form != null)
                        form.ShowDialog(this);
                }
            });
        }
    }
}
