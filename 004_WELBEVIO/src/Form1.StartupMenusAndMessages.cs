/*
 * Builds the main waveform tool window and routes hardware messages into it. The constructor
 * attaches dongle event handlers and reads timeouts and a default vid from app settings.
 * Form1_Load, and the menu handlers when used, switch on applicationType to pick the main tab
 * page, the head count, the waveform tabs and which controls are shown, and set appType. Import
 * and Export dispatch on appType to the L1440 or DX5 routines. WndProc passes each message to
 * ProceedWndProc, which updates the power, status and error displays, fills ep6Data from wave-data
 * replies and signals the get and set AutoResetEvents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System;
using SolteBex;
using SolteBex;
using System.Configuration;

namespace WELBEVIO
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Form1_Load and ProceedKernelMessage both switch on this value, so it must be set before
        /// the form loads. Null closes the form, and a value outside the handled cases throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public ApplicationType ApplicationType
        {
            get { return applicationType; }
            set { applicationType = value; }
        }

        /// <summary>
        /// Stores the given IPrinterChange in m_iPrinterChange as passed, including null.
        /// </summary>
        public void SetPrinterChange(IPrinterChange ic)
        {
            m_iPrinterChange = ic;
        }

        private readonly double[,] _voltageCorrectionTable = new double[,] { { 30, 3.1787879 }, { 382, 15.1415 }, { 745, 28.18152658 } };
        /// <summary>
        /// Registering the same name gives the same message id in every process, so ProceedWndProc
        /// compares incoming ids with this field and not with a constant.
        /// </summary>
        private UInt32 m_KernelMessage = SystemCall.RegisterWindowMessage("BYHX_Message_PrinterManager");//用户自定义消息（所有UI程序都必须拥有的一个用户自定义消息）
        private JetConditionFile _jetConditionFile;
        /// <summary>
        /// ProceedKernelMessage sets this when a wave-data reply has been read, and sets the set
        /// event for the 0x78 reply; OnErrorCodeChanged also sets the set event. AutoResetEvent
        /// releases one waiter and then resets, so each signal wakes at most one wait.
        /// </summary>
        private readonly AutoResetEvent _getDataAutoResetEvent = new AutoResetEvent(false);
        private readonly AutoResetEvent _setDataAutoResetEvent = new AutoResetEvent(false);

        private float S2840_VBValue = 2.5F;
        private float S2840_MaxVoltValue = 37.5F;
        private float L1440MinVoltValue = 1.4F;
        private float L1440MaxVoltValue = 38F;
        /// <summary>
        /// These start at 20, and the constructor may replace them with the GetTimeout and
        /// SetTimeout settings. Readonly fields can still be assigned inside the constructor.
        /// </summary>
        private readonly int _getTimeout = 20;
        private readonly int _setTimeout = 20;
        /*上面为无关目前波形的成员变量*/

        public Form1()
        {
            InitializeComponent();
            // Removes the design-time pages, so only the page that Form1_Load or a menu handler
            // adds is shown.
            tabControl_Main.TabPages.Clear();//清空标签

            // The handlers are attached here, in the constructor, so they are in place before
            // Start calls m_DongleKeyAlarm.Start.
            BYHXSoftLock.m_DongleKeyAlarm = new SolteBex.DongleKeyAlarm();
            BYHXSoftLock.m_DongleKeyAlarm.EncryptDogExpired += new System.EventHandler(this.m_DongleKeyAlarm_EncryptDogExpired);
            BYHXSoftLock.m_DongleKeyAlarm.EncryptDogLast100H += new System.EventHandler(this.m_DongleKeyAlarm_EncryptDogLast100H);
            BYHXSoftLock.m_DongleKeyAlarm.LoadAndCheckDongleKeyFinished += new System.EventHandler(this.m_DongleKeyAlarm_LoadAndCheckDongleKeyFinished);

            this.Text = this.Text + "（版本号：" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + "）";

            // Each setting is read only if its key exists. A value Convert cannot parse, such as
            // "abc", or "300" for DefaultVid (larger than a byte), throws. Its message is then
            // shown, and any setting after it is skipped and keeps its default.
            try
            {
                if (ConfigurationManager.AppSettings.AllKeys.Contains("GetTimeout"))
                {
                    _getTimeout = Convert.ToInt32(ConfigurationManager.AppSettings["GetTimeout"]);
                }
                if (ConfigurationManager.AppSettings.AllKeys.Contains("SetTimeout"))
                {
                    _setTimeout = Convert.ToInt32(ConfigurationManager.AppSettings["SetTimeout"]);
                }
                if (ConfigurationManager.AppSettings.AllKeys.Contains("DefaultVid"))
                {
                    // This gives VidFromDog a value when no dongle is read. When _softLock is set,
                    // Start overwrites it with the vid read from the dongle.
                    VidFromDog = Convert.ToByte(ConfigurationManager.AppSettings["DefaultVid"]);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            // The form starts with no waveform loaded. ImportFile_DX5_XP600_5113 calls
            // HasWfDataEnable(true) only after a load succeeds.
            HasWfDataEnable(false);

            // Any board status other than JSTATUS_NOTPOWERED counts as powered. Later changes
            // arrive as MSG_POWERCHANGE in ProceedKernelMessage.
            OnPowerStatusChanged(SolteBex.CoreInterface.GetBoardStatus() != JetStatusEnum.JSTATUS_NOTPOWERED);

            // The manual tool-type menu items are hidden, and the type is taken from
            // applicationType in the switch below.
            toolStripMenuItem_DX5_XP600_5113.Visible = false;
            toolStripMenuItem_L1440.Visible = false;
            toolStripMenuItem_S2840.Visible = false;

            comboBox_HeadBoardIndex.SelectedIndex = 0;
            comboBox_HeadBoardIndex_DX5.SelectedIndex = 0;

            m_ComboBox_DPI.Items.Clear();
            // GetValues returns the members sorted by value, and only values below 3 are added, so
            // the list order follows the numeric order of those members.
            foreach (XResDivMode value in System.Enum.GetValues(typeof (XResDivMode)))
            {
                string enumDisplayName = ResString.GetEnumDisplayName(typeof (XResDivMode), value);
                if ((int)value < 3)
                {
                    m_ComboBox_DPI.Items.Add(enumDisplayName); // 老的没有添加360 
                }
            }
            m_ComboBox_DPI.SelectedIndex = 0;

            switch (applicationType)
            {
                case ApplicationType.Null:
                    Close();
                    break;
                case ApplicationType.Yan1_DX5:
                case ApplicationType.Yan1_5113:
                case ApplicationType.Yan1_4720:
                case ApplicationType.Yan1_XP600:
                case ApplicationType.Yan2_DX5:
                case ApplicationType.Yan2_5113:
                case ApplicationType.Yan2_4720:
                case ApplicationType.Yan2_XP600:
                    tabControl_Main.TabPages.Clear();
                    tabControl_Main.TabPages.Add(tabPage_DX5_XP600_5113_4720);
                    appType = AppType.DX5_XP600_5113;

                    // The DX5 family always has 8 heads per board. This list shows the numbers 1
                    // to 8, while the menu handler shows the strings "Head1" to "Head8".
                    HeadNumPerHeadBoard = 8;
                    comboBox_HeadIndex_DX5.Items.Clear();
                    for (int i = 0; i < HeadNumPerHeadBoard; i++)
                    {
                        comboBox_HeadIndex_DX5.Items.Add(i + 1);
                    }
                    comboBox_HeadIndex_DX5.SelectedIndex = 0;

                    toolStripMenuItem_Import.Enabled = true;
                    toolStripMenuItem_Export.Enabled = true;

                    // YanFa matters later: ProceedKernelMessage reads DX5 wave data only when
                    // YanFa is Yan2.
                    switch (applicationType)
                    {
                        case ApplicationType.Yan1_S2840:
                        case ApplicationType.Yan1_S2840_V2:
                        case ApplicationType.Yan1_L1440:
                        case ApplicationType.Yan1_L1440_V2:
                        case ApplicationType.Yan1_S1600:
                        case ApplicationType.Yan1_S1600_V2:
                            break;
                        case ApplicationType.Yan1_DX5:
                        case ApplicationType.Yan1_5113:
                        case ApplicationType.Yan1_4720:
                        case ApplicationType.Yan1_XP600:
                            YanFa = YanFaEnum.Yan1;
                            break;
                        case ApplicationType.Yan2_DX5:
                        case ApplicationType.Yan2_5113:
                        case ApplicationType.Yan2_4720:
                        case ApplicationType.Yan2_XP600:
                            YanFa = YanFaEnum.Yan2;
                            break;
                        default:
                            return;
                    }
                    break;

                case ApplicationType.Yan1_L1440:
                case ApplicationType.Yan1_L1440_V2:
                case ApplicationType.Yan2_L1440:
                case ApplicationType.Yan2_L1440_V2:
                    // The user chooses the head count in a dialog. Any result other than Yes skips
                    // all of the L1440 setup, so no main tab page is added.
                    L1440HeadBoardSelect headBoardSelect = new L1440HeadBoardSelect();
                    if (headBoardSelect.ShowDialog() != DialogResult.Yes)
                    {
                        break;
                    }

                    tabControl_Main.TabPages.Clear();
                    tabPage_L1440.Text = "L1440";
                    tabControl_Main.TabPages.Add(tabPage_L1440);

                    // The head count comes from the dialog, and the combo lists 1 to N. For
                    // example, 4 heads gives the items 1, 2, 3 and 4.
                    HeadNumPerHeadBoard = headBoardSelect.HeadNumPerHeadBoard;
                    comboBox_HeadSelected.Items.Clear();
                    for (int i = 0; i < HeadNumPerHeadBoard; i++)
                    {
                        comboBox_HeadSelected.Items.Add(i + 1);
                    }
                    comboBox_HeadSelected.SelectedIndex = 0;

                    appType = AppType.L1440;

                    // L1440 hides the third and fourth label-voltage inputs and shows only two
                    // waveform tabs.
                    label26.Visible = false;
                    label30.Visible = false;
                    numericUpDown_LabelVolt3.Visible = false;
                    numericUpDown_LabelVolt4.Visible = false;

                    tabControl_Waveform.TabPages.Clear();
                    tabPage1.Text = "Wave Form1";
                    tabControl_Waveform.TabPages.Add(tabPage1);
                    tabPage2.Text = "Wave Form2";
                    tabControl_Waveform.TabPages.Add(tabPage2);

                    toolStripMenuItem_Import.Enabled = true;
                    toolStripMenuItem_Export.Enabled = true;

                    groupBox_DotCheck.Visible = true;

                    // The V2 variants use the new waveform struct version and show the
                    // temperature-curve group. The plain variants use the old version and hide
                    // that group.
                    switch (applicationType)
                    {
                        case ApplicationType.Yan1_L1440:
                        case ApplicationType.Yan2_L1440:
                            WfStructVersion = WfStructVersionEnum.Old;

                            groupBox_TemperatureCurve.Visible = false;
                            break;
                        case ApplicationType.Yan1_L1440_V2:
                        case ApplicationType.Yan2_L1440_V2:
                            WfStructVersion = WfStructVersionEnum.New;

                            groupBox_TemperatureCurve.Visible = true;
                            break;
                    }

                    break;

                case ApplicationType.Yan1_S2840:
                case ApplicationType.Yan1_S1600:
                case ApplicationType.Yan1_S2840_V2:
                case ApplicationType.Yan1_S1600_V2:
                    {
                        // The S1600 variants get 8 heads, two waveform tabs (A1 and B1) and hidden
                        // voltage inputs 3 and 4. The S2840 variants get 4 heads, four tabs (A1,
                        // B1, A2 and B2) and all four voltage inputs.
                        bool singleHead = applicationType == ApplicationType.Yan1_S1600 ||
                                          applicationType == ApplicationType.Yan1_S1600_V2;

                        HeadNumPerHeadBoard = singleHead ? 8 : 4;
                        comboBox_HeadSelected.Items.Clear();
                        for (int i = 0; i < HeadNumPerHeadBoard; i++)
                        {
                            comboBox_HeadSelected.Items.Add(i + 1);
                        }
                        comboBox_HeadSelected.SelectedIndex = 0;

                        tabControl_Main.TabPages.Clear();
                        tabPage_L1440.Text = singleHead ? "S1600" : "S2840";
                        tabControl_Main.TabPages.Add(tabPage_L1440);

                        // Both branches give AppType.S2840. Import and Export therefore route
                        // S1600 the same way as S2840, and ProceedKernelMessage does not read wave
                        // data for either one.
                        appType = singleHead ? AppType.S2840 : AppType.S2840;

                        label26.Visible = !singleHead;
                        label30.Visible = !singleHead;
                        numericUpDown_LabelVolt3.Visible = !singleHead;
                        numericUpDown_LabelVolt4.Visible = !singleHead;

                        tabControl_Waveform.TabPages.Clear();
                        tabPage1.Text = "Wave Form_A1";
                        tabControl_Waveform.TabPages.Add(tabPage1);
                        tabPage2.Text = "Wave Form_B1";
                        tabControl_Waveform.TabPages.Add(tabPage2);
                        if (!singleHead)
                        {
                            tabPage3.Text = "Wave Form_A2";
                            tabControl_Waveform.TabPages.Add(tabPage3);
                            tabPage4.Text = "Wave Form_B2";
                            tabControl_Waveform.TabPages.Add(tabPage4);
                        }

                        toolStripMenuItem_Import.Enabled = true;
                        toolStripMenuItem_Export.Enabled = true;

                        // Dot check is hidden for the S models, while the L1440 path shows it.
                        groupBox_DotCheck.Visible = false;

                        // 设置版本
                        switch (applicationType)
                        {
                            case ApplicationType.Yan1_S2840:
                            case ApplicationType.Yan1_S1600:
                                WfStructVersion = WfStructVersionEnum.Old;

                                groupBox_TemperatureCurve.Visible = false;
                                break;
                            case ApplicationType.Yan1_S2840_V2:
                            case ApplicationType.Yan1_S1600_V2:
                                WfStructVersion = WfStructVersionEnum.New;

                                groupBox_TemperatureCurve.Visible = true;
                                break;
                        }

                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Reads 19 bytes of dongle info from the first S4 index and returns the byte at offset 16
        /// as the vid. On failure it returns false with vid 0, and Start then shows an error and
        /// returns false.
        /// </summary>
        private bool GetVidFromDog(out byte vid)
        {
            byte[] info = new byte[19];
            BYHX_SL_RetValue retValue = BYHXSoftLock.GetDongleInfo(ref info, BYHXSoftLock.FIRST_S4_INDEX);
            if (retValue != BYHX_SL_RetValue.BYHX_SL_RETURN_VALUE_SUCCESS)
            {
                vid = 0x00;
                return false;
            }
            vid = info[16];
            return true;
        }
        private bool IsLegalFile(byte vid)
        {
            bool bRet = true;
            return bRet;
        }
        /// <summary>
        /// A GetProductID result of zero counts as failure: a message is shown and false is
        /// returned. Any nonzero result returns true. OnPowerStatusChanged uses this result to
        /// enable the controls when _softLock is set.
        /// </summary>
        private bool IsLegalBoard()
        {
            bool bRet = false;
            ushort dee = 0;
            ushort dde = 0;
            if (SolteBex.CoreInterface.GetProductID(ref dee, ref dde) == 0)
            {
                bRet = false;
                MessageBox.Show("获取板卡厂商ID失败！");
                return bRet;
            }
            
            bRet = true;
            
            return bRet;
        }

        /// <summary>
        /// 选择DX5头板使用的面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_DX5_XP600_5113_Click(object sender, EventArgs e)
        {
            // This repeats the DX5 setup from Form1_Load but labels the items "Head1" to "Head8"
            // and does not set YanFa.
            HeadNumPerHeadBoard = 8;
            comboBox_HeadIndex_DX5.Items.Clear();
            for (int i = 0; i < HeadNumPerHeadBoard; i++)
            {
                comboBox_HeadIndex_DX5.Items.Add("Head" + (i + 1));
            }
            comboBox_HeadIndex_DX5.SelectedIndex = 0;

            tabControl_Main.TabPages.Clear();
            tabControl_Main.TabPages.Add(tabPage_DX5_XP600_5113_4720);

            appType = AppType.DX5_XP600_5113;

            toolStripMenuItem_Import.Enabled = true;
            toolStripMenuItem_Export.Enabled = true;
        }

        private void toolStripMenuItem_L1440_Click(object sender, EventArgs e)
        {
            // On Yes this repeats the L1440 setup and also shows the four segment buttons. The
            // dot-check group is made visible even when the dialog is cancelled, because that line
            // is outside the if.
            L1440HeadBoardSelect headBoardSelect = new L1440HeadBoardSelect();
            if (headBoardSelect.ShowDialog() == DialogResult.Yes)
            {
                HeadNumPerHeadBoard = headBoardSelect.HeadNumPerHeadBoard;
                comboBox_HeadSelected.Items.Clear();
                for (int i = 0; i < HeadNumPerHeadBoard; i++)
                {
                    comboBox_HeadSelected.Items.Add("Head" + (i + 1));
                }
                comboBox_HeadSelected.SelectedIndex = 0;

                tabControl_Main.TabPages.Clear();
                tabPage_L1440.Text = "L1440";

                tabControl_Main.TabPages.Add(tabPage_L1440);

                appType = AppType.L1440;

                label26.Visible = false;
                label30.Visible = false;
                numericUpDown_LabelVolt3.Visible = false;
                numericUpDown_LabelVolt4.Visible = false;

                tabControl_Waveform.TabPages.Clear();
                tabPage1.Text = "Wave Form1";
                tabControl_Waveform.TabPages.Add(tabPage1);
                tabPage2.Text = "Wave Form2";
                tabControl_Waveform.TabPages.Add(tabPage2);

                toolStripMenuItem_Import.Enabled = true;
                toolStripMenuItem_Export.Enabled = true;

                button_L1440AddSeg.Visible = true;
                button_L1440DelSeg.Visible = true;
                button_L1440AddSeg2.Visible = true;
                button_L1440DelSeg2.Visible = true;
            }
            groupBox_DotCheck.Visible = true;
        }

        private void toolStripMenuItem_S2840_Click(object sender, EventArgs e)
        {
            // S2840 from the menu is fixed at 4 heads and four waveform tabs, and it hides the
            // segment buttons and dot check.
            HeadNumPerHeadBoard = 4;
            comboBox_HeadSelected.Items.Clear();
            for (int i = 0; i < HeadNumPerHeadBoard; i++)
            {
                comboBox_HeadSelected.Items.Add("Head" + (i + 1));
            }
            comboBox_HeadSelected.SelectedIndex = 0;

            tabControl_Main.TabPages.Clear();
            tabPage_L1440.Text = "S2840";
            tabControl_Main.TabPages.Add(tabPage_L1440);

            appType = AppType.S2840;

            label26.Visible = true;
            label30.Visible = true;
            numericUpDown_LabelVolt3.Visible = true;
            numericUpDown_LabelVolt4.Visible = true;

            tabControl_Waveform.TabPages.Clear();
            tabPage1.Text = "Wave Form_A1";
            tabControl_Waveform.TabPages.Add(tabPage1);
            tabPage2.Text = "Wave Form_B1";
            tabControl_Waveform.TabPages.Add(tabPage2);
            tabPage3.Text = "Wave Form_A2";
            tabControl_Waveform.TabPages.Add(tabPage3);
            tabPage4.Text = "Wave Form_B2";
            tabControl_Waveform.TabPages.Add(tabPage4);

            toolStripMenuItem_Import.Enabled = true;
            toolStripMenuItem_Export.Enabled = true;

            button_L1440AddSeg.Visible = false;
            button_L1440DelSeg.Visible = false;
            button_L1440AddSeg2.Visible = false;
            button_L1440DelSeg2.Visible = false;

            groupBox_DotCheck.Visible = false;
        }

        /// <summary>
        /// Cancelling the dialog returns silently. When _softLock is set, the file's vid is read
        /// and checked before loading. L1440 and S2840 share ImportFile_L1440. If no tool type has
        /// been chosen, the default case throws, and the catch shows that as a waveform error.
        /// </summary>
        private void toolStripMenuItem_Import_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog
                {
                    Filter = @"waveform file|*.wave",
                };
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                    return;
                if (_softLock)
                {
                    if (!IsLegalFile(WaveformFileHelper.GetVid(openFileDialog.FileName)))
                        return;
                }

                switch (appType)
                {
                    case AppType.L1440:
                    case AppType.S2840:
                        ImportFile_L1440(openFileDialog.FileName);
                        break;
                    case AppType.DX5_XP600_5113:
                        ImportFile_DX5_XP600_5113(openFileDialog.FileName);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

            }
            catch (Exception exception)
            {
                MessageBox.Show(@"波形错误：" + exception.Message);
            }
        }

        private void toolStripMenuItem_Export_Click(object sender, EventArgs e)
        {
            try
            {
                if (!HasWfData)//没有载入任何波形，导出空文件没有任何意义
                    return;
                switch (appType)
                {
                    case AppType.NULL:
                        MessageBox.Show("请先选择使用工具类型！");
                        break;
                    case AppType.L1440:
                    case AppType.S2840:
                        // VidFromDog holds the vid that Start read from the dongle, or else the
                        // DefaultVid setting, or else its initial value.
                        ExportFile_L1440(VidFromDog);
                        break;
                    case AppType.DX5_XP600_5113:
                        ExportFile_DX5_XP600_5113(VidFromDog);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }   
        }

        /// <summary>
        /// The base handler runs first, so normal window processing is done before the custom
        /// messages are examined. ProceedWndProc is public, so it can also be called with messages
        /// received elsewhere.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            ProceedWndProc(m);
        }

        public void ProceedWndProc(Message m)
        {
            if (m.Msg == 0x0219)
            {
                BYHXSoftLock.OnDeviceChange(m.WParam, m.LParam);
            }

            // Exceptions from kernel-message handling are written to the console and rethrown, so
            // they leave WndProc.
            if (m.Msg == m_KernelMessage)//大触发器的Message
            {
                try
                {
                    ProceedKernelMessage(m.WParam, m.LParam);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    throw;
                }
            }
        }
        public void OnPrinterStatusChanged()
        {
            JetStatusEnum jetStatus = SolteBex.CoreInterface.GetBoardStatus();
            // The label shows the enum member's name. For a status value with no named member,
            // GetName returns null and the label becomes empty.
            toolStripStatusLabel_Status.Text = System.Enum.GetName(typeof(JetStatusEnum), jetStatus);
        }

        public void OnErrorCodeChanged(int errorCode)
        {
            // The code is shown as eight uppercase hex digits; for example, 255 appears as
            // "[000000FF]".
            toolStripStatusLabel_StatusCode.Text = @"[" + errorCode.ToString("X8") + @"]";
            SErrorCode pErrorCode = new SErrorCode(errorCode);
            // Only a nonzero error whose cause and action are both SETJETCONDITION completes a
            // pending set. Code 1 means success, and any other nonzero code means failure. After
            // the set event is signalled, the board's error status is cleared.
            if (pErrorCode.nErrorCause == (int)ErrorCause.PRINT_ERROR_CAUSE_SETJETCONDITION
                && pErrorCode.nErrorAction == (int)ErrorAction.PRINT_ERROR_ACTION_SETJETCONDITION
                && pErrorCode.nErrorCode != 0/*PRINT_ERROR_UNKNOWN*/)
            {
                _downloadSuccess = pErrorCode.nErrorCode == 1;
                _setDataAutoResetEvent.Set();
                SolteBex.CoreInterface.SendJetCommand((int)CommandID.COMMAND_CLEAN_ERROR_STATUS, 0);//清空错误代码
            }
        }
        private void OnPowerStatusChanged(bool power)
        {
            if (power)
            {
                // When powered, the controls are enabled only if IsLegalBoard passes under
                // _softLock; without the soft lock they are always enabled. A failing board check
                // shows its message box each time power comes on.
                bool enbale = _softLock ? IsLegalBoard() : true;
                groupBox_DownloadWF.Enabled = enbale;
                groupBox_LabelVolt.Enabled = enbale;
                groupBox_DotCheck.Enabled = enbale;
                groupBox_IgnitionFrequency.Enabled = enbale;
                groupBox_ShockParam.Enabled = enbale;
                groupBox_Operate.Enabled = enbale;
                toolStripMenuItem_ClearWF.Enabled = enbale;
            }
            else
            {
                groupBox_DownloadWF.Enabled = false;
                groupBox_LabelVolt.Enabled = false;
                groupBox_DotCheck.Enabled = false;
                groupBox_IgnitionFrequency.Enabled = false;
                groupBox_ShockParam.Enabled = false;
                groupBox_Operate.Enabled = false;
                toolStripMenuItem_ClearWF.Enabled = false;
            }
        }

        private void ProceedKernelMessage(IntPtr wParam, IntPtr lParam)
        {
            // wParam carries the message kind. lParam carries its payload: the power flag for
            // MSG_POWERCHANGE, or the error code for MSG_ERRORCODECHANGE.
            CoreMsgEnum message = (CoreMsgEnum)wParam.ToInt64();

            switch (message)
            {
                case CoreMsgEnum.MSG_POWERCHANGE:
                    OnPowerStatusChanged(lParam.ToInt64() != 0);
                    break;
                case CoreMsgEnum.MSG_STATUSCHANGE:
                    OnPrinterStatusChanged();
                    break;
                case CoreMsgEnum.MSG_ERRORCODECHANGE:
                    OnErrorCodeChanged((int)lParam.ToInt64());
                    break;
                // Wave data is read only for Yan2 L1440 (both versions) and for DX5 when YanFa is
                // Yan2. Every other combination ignores the message, and a WaveLen of 0 or less
                // reads nothing. The first byte of ep6Data selects the kind of reply.
                case CoreMsgEnum.MSG_WAVEDATACHANGE:
                    switch (appType)
                    {
                        case AppType.L1440:
                            switch (applicationType)
                            {
                                case ApplicationType.Yan2_L1440:
                                case ApplicationType.Yan2_L1440_V2:
                                    int waveLen = SolteBex.CoreInterface.WaveLen;
                                    if (waveLen > 0)
                                    {
                                        ep6Data = new byte[waveLen];
                                        SolteBex.CoreInterface.get_WaveData(ep6Data);
                                        switch (ep6Data[0])
                                        {
                                            case 0x77://查询低压值
                                                // Two 4-byte floats are read, at offsets 2 and 6. A
                                                // value outside a control's Minimum to Maximum range
                                                // makes the setter throw, and ProceedWndProc logs
                                                // and rethrows that; in that case the get event is
                                                // not signalled.
                                                numericUpDown_LabelVolt1.Value = (decimal)System.BitConverter.ToSingle(ep6Data, 2);
                                                numericUpDown_LabelVolt2.Value = (decimal)System.BitConverter.ToSingle(ep6Data, 6);
                                                _getDataAutoResetEvent.Set();
                                                break;
                                            case 0x70://轮询更新显示温度
                                                // Removes the leading kind byte, so ep6Data holds
                                                // only the payload. For example, [0x70, a, b, c]
                                                // becomes [a, b, c].
                                                List<byte> temperatureList = ep6Data.ToList();
                                                temperatureList.RemoveAt(0);
                                                ep6Data = temperatureList.ToArray();
                                                _getDataAutoResetEvent.Set();
                                                break;
                                            case 0x78://设置低压值
                                                // SetLabelFlag is true only when the second byte of
                                                // the reply is 0.
                                                SetLabelFlag = ep6Data[1] == 0;
                                                _setDataAutoResetEvent.Set();    
                                                break;
                                        }
                                    }
                                    break;
                            }
                            break;
                        case AppType.DX5_XP600_5113:
                            switch (YanFa)
                            {
                                case YanFaEnum.Yan2:
                                    {
                                        int waveLen = SolteBex.CoreInterface.WaveLen;
                                        if (waveLen > 0)
                                        {
                                            // Unlike the 0x70 reply, the DX5 data is kept whole,
                                            // including its first byte.
                                            ep6Data = new byte[waveLen];
                                            SolteBex.CoreInterface.get_WaveData(ep6Data);
                                            _getDataAutoResetEvent.Set();
                                        }
                                    }
                                    break;
                            }
                            break;
                    }
                    break;
            }
        }


        /// <summary>
        /// Without _softLock this returns true at once. Otherwise it returns false if the alarm
        /// fails to start, if the function word is missing or lacks its top bit, or if the vid
        /// cannot be read. Any exception is shown and also gives false.
        /// </summary>
        public bool Start()
        {
            try
            {
                if (_softLock)
                {
                    if (!BYHXSoftLock.m_DongleKeyAlarm.Start(Handle, false, true))
                        return false;
                    bool isLegal = false;
                    int iFunctions = 0;
                    BYHX_SL_RetValue sl_retValue = BYHXSoftLock.GetFunctionWords(ref iFunctions);
                    if (sl_retValue == BYHX_SL_RetValue.BYHX_SL_RETURN_VALUE_SUCCESS)
                    {
                        // Only the top bit is tested: 0x80000001 passes and 0x7FFFFFFF fails. If
                        // GetFunctionWords fails, isLegal stays false.
                        isLegal = (iFunctions & 0x80000000) == 0 ? false : true;
                    }

                    if (!isLegal)
                    {
                        MessageBox.Show(@"请使用指定加密锁！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (!GetVidFromDog(out VidFromDog))
                    {
                        MessageBox.Show(@"读取加密锁厂商ID失败！");
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, @"提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void m_DongleKeyAlarm_LoadAndCheckDongleKeyFinished(object sender, EventArgs e)
        {
            //显示试用日期
            int remain = 0;
            BYHXSoftLock.CheckValidDate(ref remain);
            // remain is passed as the minutes argument of TimeSpan. For example, 1500 becomes 1
            // day and 1 hour, so the warning shows "1" plus the day string, then "1" plus the hour
            // string.
            string warning = string.Format(SolteBex.ResString.GetResString("EncryptDog_Warning"), TimeSpanToString(new TimeSpan(0, remain, 0)));
            MessageBox.Show(warning, SolteBex.ResString.GetProductName(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void m_DongleKeyAlarm_EncryptDogLast100H(object sender, EventArgs e)
        {

        }

        private void m_DongleKeyAlarm_EncryptDogExpired(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Appends only the nonzero parts, in order from days to seconds, so a zero span gives an
        /// empty string.
        /// </summary>
        private string TimeSpanToString(TimeSpan timeSpan)
        {
            string result = System.String.Empty;
            if (timeSpan.Days > 0)
            {
                result += System.String.Format("{0}{1}", timeSpan.Days, SolteBex.ResString.GetResString("strDay"));
            }
            if (timeSpan.Hours > 0)
            {
                result += System.String.Format("{0}{1}", timeSpan.Hours, SolteBex.ResString.GetResString("strHour"));
            }
            if (timeSpan.Minutes > 0)
            {
                result += System.String.Format("{0}{1}", timeSpan.Minutes, SolteBex.ResString.GetResString("strMinute"));
            }
            if (timeSpan.Seconds > 0)
            {
                result += System.String.Format("{0}{1}", timeSpan.Seconds, SolteBex.ResString.GetResString("strSecond"));
            }
            return result;
        }

        /// <summary>
        /// The order matters. SetInfo reads _waveData and _isWelbevioFile, and ClearUi must empty
        /// the wave-type combo before SetInfo refills it, otherwise items would pile up. On any
        /// failure the message is shown and HasWfDataEnable(true) is not reached, but fields
        /// assigned before the failure keep their new values.
        /// </summary>
        private void ImportFile_DX5_XP600_5113(string wffilename)
        {
            try
            {
                _jetConditionFile = WaveformFileHelper.LoadFromWaveformFile(wffilename);
                _waveData = _jetConditionFile.SectionInfo.Data.Data;

                _isWelbevioFile = WaveformFileHelper.IsWelbevioWf(wffilename);

                ClearUi_DX5_XP600_5113();
                SetInfo_DX5_XP600_5113();

                HasWfDataEnable(true);
            }
            catch (Exception e)
            {
                MessageBox.Show(@"波形数据错误：" + e.Message);
            }
        }

        /// <summary>
        /// Adds the four section rows in a fixed order: Shake, Small, Middle, Big. Setting
        /// SelectedIndex to 0 throws ArgumentOutOfRangeException if one of these combos has no
        /// items.
        /// </summary>
        private void ClearUi_DX5_XP600_5113()
        {
            dataGridView_Lines.Rows.Clear();
            dataGridView_CH_Begin.Rows.Clear();
            dataGridView_Section.Rows.Clear();
            chart_Waveform.Series.Clear();
            comboBox_WaveType.Items.Clear();

            dataGridView_Section.Rows.Add("Shake");
            dataGridView_Section.Rows.Add("Small");
            dataGridView_Section.Rows.Add("Middle");
            dataGridView_Section.Rows.Add("Big");

            textBox_Author.Text = @"";
            textBox_WFName.Text = @"";
            comboBox1.SelectedIndex = 0;
            comboBox2.SelectedIndex = 0;
            comboBox3.SelectedIndex = 0;
            comboBox4.SelectedIndex = 0;
            comboBox5.SelectedIndex = 0;
            comboBox6.SelectedIndex = 0;
            comboBox7.SelectedIndex = 0;
            comboBox8.SelectedIndex = 0;
            comboBox_EpsonCtrlCmd.SelectedIndex = 0;
        }

        private void SetInfo_DX5_XP600_5113()
        {
            // There is one combo item per waveform, in Waveforms order, so an item's index matches
            // its waveform's index. For the 5113 applications, VSD31 is shown as "VSD1" and VSD41
            // as "VSD3"; every other type shows its enum name.
            switch (applicationType)
            {
                case ApplicationType.Yan1_5113:
                case ApplicationType.Yan2_5113:
                    foreach (Waveform simpleWaveform in _waveData.Waveforms)
                    {
                        switch (simpleWaveform.Type)
                        {
                            case WaveType.VSD31:
                                comboBox_WaveType.Items.Add(@"VSD1");
                                break;
                            case WaveType.VSD32:
                                comboBox_WaveType.Items.Add(simpleWaveform.Type);
                                break;
                            case WaveType.VSD41:
                                comboBox_WaveType.Items.Add(@"VSD3");
                                break;
                            default:
                                comboBox_WaveType.Items.Add(simpleWaveform.Type);
                                break;
                        }
                    }
                    break;
                default:
                    foreach (Waveform simpleWaveform in _waveData.Waveforms)
                    {
                        comboBox_WaveType.Items.Add(simpleWaveform.Type);
                    }
                    break;
            }

            // An empty waveform list leaves the combo with no selection instead of throwing.
            if (comboBox_WaveType.Items.Count > 0)
                comboBox_WaveType.SelectedIndex = 0;

            // Files that are not Welbevio files get a placeholder name and author, and eight zero
            // colours below. Welbevio files need at least two info entries.
            textBox_WFName.Text = _isWelbevioFile ? _jetConditionFile.HeadInfo.JcFileInfos[0].Contents : "Contoso";
            textBox_Author.Text = _isWelbevioFile ? _jetConditionFile.HeadInfo.JcFileInfos[1].Contents : "Contoso";

            // A file whose _isWelbevioFile is true supplies its own colour list from ColorLst.
            SetColorList(_isWelbevioFile
                ? _jetConditionFile.SectionInfo.HeadInfo.ColorLst.ToList()
                : new List<byte> { 0, 0, 0, 0, 0, 0, 0, 0 });
        }

        private void ExportFile_DX5_XP600_5113(byte vid)
        {
            try
            {
                var saveFileDialog = new SaveFileDialog
                {
                    Filter = @"waveform file|*.wave",
                };
                // Cancelling returns without a message. The success message is shown only after
                // SaveWaveformFile_DX5_XP600_5113 returns, and any exception is shown as an export
                // failure.
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                    return;
                SaveWaveformFile_DX5_XP600_5113(saveFileDialog.FileName, VidFromDog);
                MessageBox.Show(@"导出成功！");
            }
            catch (Exception e)
            {
                MessageBox.Show(@"导出失败：" + e.Message);
            }
        }
    }
}
