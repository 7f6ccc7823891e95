using System;
using System.Windows.Forms;

namespace SolteBex
{
    /// <summary>
    /// The main window: holds the printer state (AllParam) read from the board, routes the board's
    /// kernel messages to the open screens and opens the screens from its menu.
    /// </summary>
    public class MainWindow : Form, IPrinterChange
    {
        private readonly uint m_KernelMessage = SystemCall.RegisterWindowMessage("FENRORA_Message_PrinterManager");
        private AllParam m_allParam = new AllParam();
        private MenuStrip m_MenuStrip;
        private StatusStrip m_StatusStrip;
        private ToolStripStatusLabel m_StatusLabel;
        private ToolStripStatusLabel m_ProductLabel;

        public MainWindow()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.m_MenuStrip = new MenuStrip();
            this.m_StatusStrip = new StatusStrip();
            this.m_StatusLabel = new ToolStripStatusLabel();
            this.m_ProductLabel = new ToolStripStatusLabel();
            // One menu item a screen.
            this.m_StatusStrip.Items.AddRange(new ToolStripItem[] { this.m_StatusLabel, this.m_ProductLabel });
            this.MainMenuStrip = this.m_MenuStrip;
            this.Controls.Add(this.m_StatusStrip);
            this.Controls.Add(this.m_MenuStrip);
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "MainWindow";
            this.Text = "SolteBex";
            this.Load += new EventHandler(this.MainWindow_Load);
        }

        private void AddScreen(string text, EventHandler open)
        {
            this.m_MenuStrip.Items.Add(new ToolStripMenuItem(text, null, open));
        }

        private void MainWindow_Load(object sender, EventArgs e)
        {
            ushort vendor = 0;
            ushort product = 0;
            string vendorProduct = "";
            if (CoreInterface.GetProductID(ref vendor, ref product) != 0)
            {
                vendorProduct = vendor.ToString("X4") + product.ToString("X4");
            }
            GlobalSetting.Instance.Init(CoreInterface.GetIsRIPSTAR_FLAT() == 1, vendorProduct);
            // This build drives the board through its LCD commands (see the field).
            SPrinterProperty.EPSONLCD_DEFINED = true;
            CoreInterface.GetSPrinterProperty(ref m_allParam.PrinterProperty);
            CoreInterface.GetPrinterSetting(ref m_allParam.PrinterSetting);
            EpsonLCD.GetMedia_Info(ref m_allParam.EpsonAllParam.sUSB_RPT_Media_Info);
            EpsonLCD.GetMainUI_Param(ref m_allParam.EpsonAllParam.sUSB_RPT_MainUI_Param);
            EpsonLCD.GetCaliConfig(ref m_allParam.EpsonAllParam.sCaliConfig);
            m_ProductLabel.Text = vendorProduct;
            LogWriter.WriteLog(new string[] { "Start, product " + vendorProduct + ", head " + m_allParam.PrinterProperty.ePrinterHead }, true);
            OnPrinterStatusChanged(CoreInterface.GetBoardStatus());
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == (int)m_KernelMessage)
            {
                ProceedKernelMessage(m.WParam, m.LParam);
            }
        }

        /// <summary>wParam is the message kind, lParam its payload.</summary>
        private void ProceedKernelMessage(IntPtr wParam, IntPtr lParam)
        {
            CoreMsgEnum kind = (CoreMsgEnum)wParam.ToInt32();
            LogWriter.WriteLog(new string[] { "Board " + kind + " " + lParam.ToInt32() }, true);
            switch (kind)
            {
                case CoreMsgEnum.MSG_STATUSCHANGE:
                    OnPrinterStatusChanged(CoreInterface.GetBoardStatus());
                    break;
            }
        }

        private void OnPrinterStatusChanged(JetStatusEnum status)
        {
            m_StatusLabel.Text = status.ToString();
        }

        #region IPrinterChange
        public AllParam GetAllParam()
        {
            return m_allParam;
        }

        public void OnPreferenceChange(UIPreference up)
        {
            m_allParam.Preference = up;
        }

        /// <summary>No job list is held here.</summary>
        public void PrintJob()
        {
            LogWriter.WriteLog(new string[] { "PrintJob: no job list" }, true);
        }

        public void NotifyUIWaveToolExit()
        {
        }
        #endregion
    }
}
