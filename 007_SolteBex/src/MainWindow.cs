using System;
using System.Drawing;
using System.Windows.Forms;
using SolteBex.JobListView;
using SolteBex.Main;
using SolteBex.Preview;
using SolteBex.Setting;
using SolteBex.Setting2;
using SolteBex.TcpIp;

namespace SolteBex
{
    /// <summary>
    /// The main window: holds the printer state (AllParam) read from the board, routes the board's
    /// kernel messages to the open screens and opens the screens from its menu.
    /// </summary>
    public class MainWindow : Form, IPrinterChange
    {
        /// <summary>
        /// This is the same name that FactoryWrite registers, so both tools get the same message
        /// id.
        /// </summary>
        private readonly uint m_KernelMessage = SystemCall.RegisterWindowMessage("FENRORA_Message_PrinterManager");
        private AllParam m_allParam = new AllParam();
        private SettingForm m_SettingForm;
        private MenuStrip m_MenuStrip;
        private StatusStrip m_StatusStrip;
        private ToolStripStatusLabel m_StatusLabel;
        private ToolStripStatusLabel m_ProductLabel;
        private NegativePressureControl m_NegativePressure = new NegativePressureControl();
        private PrintingPreviewLayout m_Preview = new PrintingPreviewLayout();
        private DoubleScrollJob m_ScrollJobs = new DoubleScrollJob();
        private MeasureWidth m_MeasureWidth;
        private UIJob m_WorkingJob;
        private History m_History;
        /// <summary>The per-model custom part of the controls, chosen once the product is known.</summary>
        private SolteBex.Custom.FENRORAControlCustomBase m_ControlCustom;
        /// <summary>The positioning server (9003) and the camera mark server (9002), each run while its setting is on.</summary>
        private TcpIPAutoLocation m_TcpIPAutoLocation = new TcpIPAutoLocation();
        private TcpIPMark m_TcpIPMark = new TcpIPMark();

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
            AddScreen("Settings", "Printer settings", delegate { OpenSettingForm(); });
            AddScreen("Tools", "Stack and motor", delegate { StackAndMotorSetting c = new StackAndMotorSetting(); ShowHosted("Stack and motor", c, delegate { c.OnPrinterPropertyChange(m_allParam.PrinterProperty); c.OnPreferenceChange(m_allParam.Preference); c.OnPrinterSettingChange(m_allParam.PrinterSetting); }, c.OnGetPrinterSetting); });
            AddScreen("Tools", "Motion tool", delegate { ShowHosted("Motion tool", new MotionTool(), null, null); });
            AddScreen("Tools", "Fire delay", delegate { FireDelaySetting c = new FireDelaySetting(); ShowHosted("Fire delay", c, delegate { c.OnPrinterPropertyChange(); c.OnPrinterSettingChange(m_allParam); }, delegate { c.OnGetPrinterSetting(ref m_allParam); }); });
            AddScreen("Tools", "Hollow pattern", delegate { HollowSetting c = new HollowSetting(); ShowHosted("Hollow pattern", c, delegate { c.SetHollowDataSetting(m_allParam.ExtendedSettings.HollowData); }, delegate { c.GetHollowDataSetting(ref m_allParam.ExtendedSettings.HollowData); }); });
            AddScreen("Tools", "UV segments", delegate { UvParamControl c = new UvParamControl(); ShowHosted("UV segments", c, delegate { c.OnSetJobModeParam(m_allParam.ExtendedSettings.UvJobModeParam); }, delegate { c.OnGetJobModeParam(ref m_allParam.ExtendedSettings.UvJobModeParam); }); });
            AddScreen("Tools", "Double Y axis", delegate { DoubleYAxle c = new DoubleYAxle(); ShowHosted("Double Y axis", c, c.OnPrinterSettingChange, c.Save); });
            AddScreen("Tools", "Head parameter ratio", delegate { HeadParameterRatio c = new HeadParameterRatio(); ShowHosted("Head parameter ratio", c, null, c.OnApplySetting); });
            AddScreen("Tools", "Margin white X", delegate { MarginWhiteXLocation c = new MarginWhiteXLocation(); ShowHosted("Margin white X", c, null, c.Save); });
            AddScreen("Tools", "Close nozzles by line", delegate { CustomCloseNozzle2 c = new CustomCloseNozzle2(); ShowHosted("Close nozzles by line", c, delegate { c.OnPrinterPropertyChange(m_allParam.PrinterProperty); c.OnPrinterSettingChange(m_allParam.PrinterSetting); }, c.OnGetPrinterSetting); });
            AddScreen("Tools", "Gray in head", delegate { ShowHosted("Gray in head", new GrayInHeadControl(), null, null); });
            AddScreen("Tools", "Feather ink adjust", delegate { FeatherInkAdjustControl c = new FeatherInkAdjustControl(); ShowHosted("Feather ink adjust", c, delegate { c.OnPrinterSettingChange(m_allParam.PrinterSetting); }, delegate { c.OnGetPrinterSetting(ref m_allParam.PrinterSetting); CoreInterface.SetPrinterSetting(ref m_allParam.PrinterSetting); }); });
            AddScreen("Tools", "Manual take media", delegate { ManualTakeMediaControl c = new ManualTakeMediaControl(); ShowHosted("Manual take media", c, delegate { c.OnPrinterStatusChanged(CoreInterface.GetBoardStatus()); }, null); });
            AddScreen("Tools", "PLC status", delegate { ShowHosted("PLC status", new PLCStatusControl(), null, null); });
            AddScreen("Tools", "Progress", delegate { ShowHosted("Progress", new ProgressBarControl(), null, null); });
            this.m_StatusStrip.Items.AddRange(new ToolStripItem[] { this.m_StatusLabel, this.m_ProductLabel });
            this.MainMenuStrip = this.m_MenuStrip;
            this.m_NegativePressure.Dock = DockStyle.Right;
            this.m_Preview.Dock = DockStyle.Fill;
            this.m_Preview.SetPrinterChange(this);
            this.Controls.Add(this.m_Preview);
            this.Controls.Add(this.m_NegativePressure);
            AddScreen("Screens", "Add job", (s, e) => AddJob());
            AddScreen("Screens", "Job modes", (s, e) => new SolteBex.JobListView.JobConfigModes(m_allParam.PrinterProperty).ShowDialog(this));
            AddScreen("Screens", "QR code", (s, e) => EditJob(new QRCodeParamEdit()));
            AddScreen("Screens", "T-shirt", (s, e) => EditJob(new TShirtWorkPosForm(m_allParam)));
            AddScreen("Screens", "Temperature", (s, e) => new TemperatureForm().ShowDialog(this));
            AddScreen("Screens", "Head temperature", (s, e) => { if (NewTemperatureForm.IsSupport()) { NewTemperatureForm f = new NewTemperatureForm(); f.Init(); if (!f.IsDisposed) f.ShowDialog(this); } });
            AddScreen("Screens", "Measure width", (s, e) => { m_MeasureWidth = new MeasureWidth(); m_MeasureWidth.AllParam = m_allParam; m_MeasureWidth.ShowDialog(this); m_MeasureWidth.OnGetAllParam(ref m_allParam); CoreInterface.SetPrinterSetting(ref m_allParam.PrinterSetting); m_MeasureWidth = null; });
            AddScreen("Screens", "Continue print", (s, e) => { if (new ContinuePrintForm(m_allParam).ShowDialog(this) == DialogResult.OK) { CoreInterface.SetPrinterSetting(ref m_allParam.PrinterSetting); PrintJob(); } });
            AddScreen("Screens", "Log", (s, e) => new LogForm().ShowDialog(this));
            AddScreen("Screens", "About", (s, e) => new AboutForm().ShowDialog(this));
            this.Controls.Add(this.m_StatusStrip);
            this.Controls.Add(this.m_MenuStrip);
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "MainWindow";
            this.Text = "SolteBex";
            this.Load += new EventHandler(this.MainWindow_Load);
        }

        /// <summary>Adds the screen's item under the top menu of that name.</summary>
        private void AddScreen(string menu, string text, EventHandler open)
        {
            // A top menu is created on first use, so the order of the first AddScreen calls fixes
            // the menu order: Settings, Tools, Screens.
            ToolStripMenuItem top = null;
            foreach (ToolStripMenuItem item in this.m_MenuStrip.Items)
            {
                if (item.Text == menu)
                {
                    top = item;
                }
            }
            if (top == null)
            {
                top = new ToolStripMenuItem(menu);
                this.m_MenuStrip.Items.Add(top);
            }
            top.DropDownItems.Add(new ToolStripMenuItem(text, null, open));
        }

        private void ShowHosted(string text, Control control, Action load, Action apply)
        {
            // Modeless and owned by this window, so several tools can be open at once. load and
            // apply may be null.
            new ControlHostForm(text, control, load, apply).Show(this);
        }

        private void MainWindow_Load(object sender, EventArgs e)
        {
            // vendorProduct stays empty when GetProductID returns 0. Otherwise it is eight
            // uppercase hex digits; for example, vendor 0x0A5F and product 0x0002 give "0A5F0002".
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
            m_ControlCustom = SolteBex.Custom.FENRORAControlCustomFactory.GetCustom();
            CoreInterface.GetSPrinterProperty(ref m_allParam.PrinterProperty);
            CoreInterface.GetPrinterSetting(ref m_allParam.PrinterSetting);
            EpsonLCD.GetMedia_Info(ref m_allParam.EpsonAllParam.sUSB_RPT_Media_Info);
            EpsonLCD.GetMainUI_Param(ref m_allParam.EpsonAllParam.sUSB_RPT_MainUI_Param);
            EpsonLCD.GetCaliConfig(ref m_allParam.EpsonAllParam.sCaliConfig);
            m_ProductLabel.Text = vendorProduct;
            LogWriter.WriteLog(new string[] { "Start, product " + vendorProduct + ", head " + m_allParam.PrinterProperty.ePrinterHead }, true);
            // The status label and the screens start from the board's current status instead of
            // waiting for the first status message.
            OnPrinterStatusChanged(CoreInterface.GetBoardStatus());
            // This runs last because the server switches come from the PrinterSetting read above.
            StartTcpServers();
        }

        /// <summary>Starts each TCP server whose setting is on and stops the other.</summary>
        private void StartTcpServers()
        {
            // Runs at load and again after each accepted settings dialog, so a switch that changed
            // there starts or stops its server.
            m_TcpIPAutoLocation.SetPrinterChange(this);
            if (m_allParam.PrinterSetting.sBaseSetting.bUsedTcpServer == 1)
                m_TcpIPAutoLocation.Connect();
            else
                m_TcpIPAutoLocation.Close();
            if (m_allParam.PrinterSetting.sBaseSetting.bUsedMark == 1)
                m_TcpIPMark.Connect();
            else
                m_TcpIPMark.Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Both servers are closed whatever their settings are.
            m_TcpIPAutoLocation.Close();
            m_TcpIPMark.Close();
            base.OnFormClosed(e);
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
            // Every kernel message is logged, including kinds that the switch below ignores.
            LogWriter.WriteLog(new string[] { "Board " + kind + " " + lParam.ToInt32() }, true);
            switch (kind)
            {
                case CoreMsgEnum.MSG_STATUSCHANGE:
                    OnPrinterStatusChanged(CoreInterface.GetBoardStatus());
                    break;
                case CoreMsgEnum.CoreMsgEnum_Dev_Epson_LcdCmd_Done:
                    // m_SettingForm is set only while the settings dialog is shown, so LCD command
                    // notices that arrive at any other time are dropped.
                    if (m_SettingForm != null)
                    {
                        m_SettingForm.OnNotify((Ep6Cmd)lParam.ToInt32());
                    }
                    break;
                case CoreMsgEnum.CoreMsgEnum_Dev_Ep0_Reply:
                    // Only reply 0xF0 is read, and only while the measure dialog is open.
                    if (lParam.ToInt32() == 0xF0 && m_MeasureWidth != null)
                    {
                        byte[] reply = new byte[1024];
                        // len is passed in holding the buffer size of 1024. CallBack receives the
                        // whole buffer, not only len bytes.
                        uint len = (uint)reply.Length;
                        CoreInterface.GetEpsonEP0Cmd(0xF0, reply, ref len, 0, 0);
                        m_MeasureWidth.CallBack(reply);
                    }
                    break;
            }
        }

        private void OnPrinterStatusChanged(JetStatusEnum status)
        {
            m_StatusLabel.Text = status.ToString();
            m_NegativePressure.OnPrinterStatusChanged(status);
            m_Preview.OnPrinterStatusChanged(status);
            // A print of the working job runs from printing to the next other status.
            if (status == JetStatusEnum.jsPrinting && m_History == null && m_WorkingJob != null)
                m_History = new History(m_WorkingJob);
            else if (status != JetStatusEnum.jsPrinting && status != JetStatusEnum.jsPause && m_History != null)
            {
                // A pause keeps the history open, so printing, pause, printing counts as one
                // print. Any other status saves the record and ends it.
                m_History.Save();
                m_History = null;
            }
            if (m_SettingForm != null)
            {
                m_SettingForm.SetPrinterStatusChanged(status);
            }
            // Of the hosted tools, only Manual take media receives status changes.
            foreach (Form form in Application.OpenForms)
            {
                ControlHostForm host = form as ControlHostForm;
                if (host != null && host.HostedControl is ManualTakeMediaControl)
                {
                    ((ManualTakeMediaControl)host.HostedControl).OnPrinterStatusChanged(status);
                }
            }
        }

        /// <summary>
        /// Adds a job to head 0's strip: a print file (its size and resolution from the file's
        /// header), then its preview image.
        /// </summary>
        private void AddJob()
        {
            // Both files are required; cancelling either dialog adds nothing. The one preview
            // image serves as both the preview and the tile preview.
            OpenFileDialog print = new OpenFileDialog { Title = "Print file", Filter = "Print files (*.prt)|*.prt|All files (*.*)|*.*" };
            OpenFileDialog preview = new OpenFileDialog { Title = "Preview image" };
            if (print.ShowDialog(this) != DialogResult.OK || preview.ShowDialog(this) != DialogResult.OK)
                return;
            PrtAnalysisHelper prt = new PrtAnalysisHelper();
            prt.Load(print.FileName);
            UIJob job = new UIJob { FileLocation = print.FileName, PreViewFile = preview.FileName, TilePreViewFile = preview.FileName };
            // The clip covers the whole image in pixels, while JobSize is given in inches.
            job.Clips.ClipRect = new Rectangle(0, 0, prt.ImageWidth, prt.ImageHeight);
            job.JobSize = new SizeF(prt.ImageWidthInch, prt.ImageHeightInch);
            job.ResolutionX = prt.ImageResolutionX;
            m_ScrollJobs.ScrollJobList[0].JobList.Add(job);
            // The width comes from the media info read at load or sent after the last accepted
            // settings dialog.
            m_ScrollJobs.ScrollJobList[0].MaterialWidth = m_allParam.EpsonAllParam.sUSB_RPT_Media_Info.MediaWidth;
            m_Preview.UpdateDoubleScrollPreview(m_ScrollJobs, 0);
        }

        /// <summary>The per-job dialogs edit the first job of head 0's strip.</summary>
        private void EditJob(Form dialog)
        {
            // With no job, the dialog is not shown.
            if (m_ScrollJobs.ScrollJobList[0].JobList.Count == 0)
                return;
            UIJob job = m_ScrollJobs.ScrollJobList[0].JobList[0];
            // Only QRCodeParamEdit and TShirtWorkPosForm are handled; any other Form type throws
            // at the cast in the else branch.
            if (dialog is QRCodeParamEdit)
            {
                ((QRCodeParamEdit)dialog).EditJob = job;
                ((QRCodeParamEdit)dialog).SetPrinterChange(this);
                ((QRCodeParamEdit)dialog).OnPreferenceChange(m_allParam.Preference.Unit);
            }
            else
                ((TShirtWorkPosForm)dialog).EditJob = job;
            dialog.ShowDialog(this);
        }

        /// <summary>
        /// The setting dialog, filled from AllParam; on OK its gathered settings go to the board.
        /// </summary>
        private void OpenSettingForm()
        {
            using (SettingForm form = new SettingForm())
            {
                form.OnPrinterPropertyChange(m_allParam.PrinterProperty);
                // Preferences first: their head-to-media gap recalculates the Z origin, which the
                // settings then set back to the board's value.
                form.OnPreferenceChange(m_allParam.Preference);
                form.OnPrinterSettingChange(m_allParam.PrinterSetting, m_allParam.EpsonAllParam);
                // m_SettingForm is set only for the time ShowDialog runs and is cleared before the
                // form is disposed, so later messages never reach a disposed form.
                m_SettingForm = form;
                DialogResult result = form.ShowDialog(this);
                m_SettingForm = null;
                if (result == DialogResult.OK)
                {
                    bool changeProperty = false;
                    form.OnGetPrinterSetting(ref m_allParam, ref changeProperty);
                    // The servers restart after the settings are sent, because the dialog may have
                    // changed their switches.
                    CoreInterface.SetPrinterSetting(ref m_allParam.PrinterSetting);
                    EpsonLCD.SetMainUI_Param(m_allParam.EpsonAllParam.sUSB_RPT_MainUI_Param);
                    EpsonLCD.SetMedia_Info(m_allParam.EpsonAllParam.sUSB_RPT_Media_Info);
                    LogWriter.WriteLog(new string[] { "Printer settings sent to the board" }, true);
                    StartTcpServers();
                }
            }
        }

        #region IPrinterChange
        public AllParam GetAllParam()
        {
            return m_allParam;
        }

        public void OnPreferenceChange(UIPreference up)
        {
            // This only replaces the stored preferences; nothing is sent to the board.
            m_allParam.Preference = up;
        }

        /// <summary>The TCP print request: the first preview job goes to the board to print.</summary>
        public void PrintJob()
        {
            if (m_ScrollJobs.ScrollJobList[0].JobList.Count == 0)
            {
                LogWriter.WriteLog(new string[] { "PrintJob: no job" }, true);
                return;
            }
            // m_WorkingJob is set before PrintFile so that the History started on jsPrinting has
            // the job. It stays set even when the board refuses the file.
            m_WorkingJob = m_ScrollJobs.ScrollJobList[0].JobList[0];
            if (CoreInterface.PrintFile(m_WorkingJob.FileLocation) == 0)
                LogWriter.WriteLog(new string[] { "PrintJob: the board refused " + m_WorkingJob.FileLocation }, true);
        }

        public void NotifyUIWaveToolExit()
        {
        }
        #endregion
    }
}
