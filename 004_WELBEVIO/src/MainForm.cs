/*
 * Acts as a picker. Each button handler stores an ApplicationType value and calls ExtractAll with
 * the archive path for its tab. ExtractAll sets ExtractSuccess and closes the form, so both
 * properties already hold their results when the form closes. Start runs an optional dongle check
 * through BYHXSoftLock when _softLock is set, and it requires bit 31 of the function mask. On
 * load, a non-default _defaultToolIndex selects a tool with no click and closes the form at once.
 * The constructor must run InitializeComponent before it touches tab pages or the dongle alarm.
 */
using SolteBex;
using System;
using System.IO.Compression;
using System.Windows.Forms;
using System.Security.Policy;

namespace WELBEVIO
{
    public partial class MainForm
    {
        private readonly bool _softLock;
        private readonly int _defaultToolIndex;
        private bool extractSuccess;
        private ApplicationType applicationType;
        public MainForm()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            //InitializeComponent()放在前面
            BYHXSoftLock.m_DongleKeyAlarm = new DongleKeyAlarm();
            try
            {
                // Removes the 研一 tab so only the 研二 tab is shown; a failure here is reported in a
                // message box and does not stop construction.
                tabControl1.TabPages.Remove(tabPage1);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }
        /// <summary>
        /// 加密
        /// </summary>
        /// <returns></returns>
        public bool Start()
        {
            try
            {
                if (_softLock)
                {

                    // Start receives the form's Handle, and reading Handle creates the window
                    // handle if it does not exist yet. A false result ends the check at once,
                    // without the mask test.
                    if (!BYHXSoftLock.m_DongleKeyAlarm.Start(Handle, false, true))
                    {
                        return false;
                    }

                    //掩码检测
                    Boolean bHasFunction = false;
                    int mask = 0;
                    BYHX_SL_RetValue setWordRet = BYHXSoftLock.GetFunctionWords(ref mask);
                    Console.WriteLine("Mask :" + mask);
                    if (setWordRet == 0)
                    {
                        // The mask is read only when the return code is zero. 1 << 31 is the int
                        // sign bit, so a mask with its top bit set, such as -2147483648, passes,
                        // while 0x7FFFFFFF fails.
                        bHasFunction = ((mask & (1 << 31)) != 0);
                    }
                    // A nonzero return code leaves bHasFunction false, so a failed read is handled
                    // like a dongle that lacks the function.
                    if (!bHasFunction)
                    {
                        MessageBox.Show("请使用指定加密狗！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                // An exception from any dongle call is shown to the user and counts as a failed
                // check.
                MessageBox.Show(e.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// 是否成功提取出波形
        /// </summary>
        public bool ExtractSuccess
        {
            get
            {
                return extractSuccess;
            }
            set
            {
                extractSuccess = value;
            }
        }
        /// <summary>
        /// 应用类型
        /// </summary>
        public ApplicationType ApplicationType
        {
            get
            {
                return applicationType;
            }
            set
            {
                applicationType = value;
            }
        }
        /// <summary>
        /// Closes the form in the finally block, so the form closes whether the flag ends up true
        /// or false.
        /// </summary>
        private void ExtractAll(string filename)
        {
            try
            {
                extractSuccess = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                extractSuccess = false;
            }
            finally
            {
                Close();
            }
        }
        /// <summary>
        /// Every handler stores the enum value first, because ExtractAll closes the form and
        /// ApplicationType must already hold the choice by then.
        /// </summary>
        void button_Yan1_DX5_Click(object sender, EventArgs e)
        {
            applicationType = ApplicationType.Yan1_DX5;
            ExtractAll(Yan1Zip);
        }
        void button_Yan1_5113_Click(object sender, EventArgs e)
        {
            applicationType = ApplicationType.Yan1_5113;
            ExtractAll(Yan1Zip);
        }
        void button_Yan1_XP600_Click(object sender, EventArgs e)
        {
            applicationType = ApplicationType.Yan1_XP600;
            ExtractAll(Yan1Zip);
        }
        void button_Yan1_4720_Click(object sender, EventArgs e)
        {
            applicationType = ApplicationType.Yan1_4720;
            ExtractAll(Yan1Zip);
        }
        void button_Yan1_S2840_Click(object sender, EventArgs e)
        {
            applicationType = ApplicationType.Yan1_S2840;
            ExtractAll(Yan1Zip);
        }
        void button_Yan1_S2840_V2_Click(object sender, EventArgs e)
        {
            applicationType = ApplicationType.Yan1_S2840_V2;
            ExtractAll(Yan1Zip);
        }
        /// <summary>
        /// Handlers for the 研二 tab pass the Yan2 archive path instead of the Yan1 one.
        /// </summary>
        void button_Yan2_DX5_Click(object sender, EventArgs e)
        {
            applicationType = ApplicationType.Yan2_DX5;
            ExtractAll(Yan2Zip);
        }
        void button_Yan2_5113_Click(object sender, EventArgs e)
        {
            applicationType = ApplicationType.Yan2_5113;
            ExtractAll(Yan2Zip);
        }
        void button_Yan2_XP600_Click(object sender, EventArgs e)
        {
            applicationType = ApplicationType.Yan2_XP600;
            ExtractAll(Yan2Zip);
        }
        void button_Yan2_4720_Click(object sender, EventArgs e)
        {
            applicationType = ApplicationType.Yan2_4720;
            ExtractAll(Yan2Zip);
        }
        void button_Yan2_L1440_Click(object sender, EventArgs e)
        {
            applicationType = ApplicationType.Yan2_L1440;
            ExtractAll(Yan2Zip);
        }
        void button_Yan2_L1440_V2_Click(object sender, EventArgs e)
        {
            applicationType = ApplicationType.Yan2_L1440_V2;
            ExtractAll(Yan2Zip);
        }
        void MainForm_Load(object sender, EventArgs e)
        {
            // Enum.ToObject accepts any integer, even one with no named member. The zero value
            // (default) means no tool is preselected, so the form stays open and waits for a
            // click.
            applicationType = (ApplicationType)Enum.ToObject(typeof(ApplicationType), _defaultToolIndex);
            if (applicationType != default(ApplicationType))
            {
                // A preselected tool always uses the Yan1 archive path, whichever tab its value
                // belongs to.
                ExtractAll(Yan1Zip);
            }
        }

        void button_Yan1_L1440_Click(object sender, EventArgs e)
        {
            applicationType = ApplicationType.Yan1_L1440;
            ExtractAll(Yan1Zip);
        }
        void button_Yan1_L1440_V2_Click(object sender, EventArgs e)
        {
            applicationType = ApplicationType.Yan1_L1440_V2;
            ExtractAll(Yan1Zip);
        }

        /// <summary>
        /// The designer creates both S1600 buttons disabled, so these two handlers run only after
        /// something enables them.
        /// </summary>
        void button_Yan1_S1600_Click(object sender, EventArgs e)
        {
            applicationType = ApplicationType.Yan1_S1600;
            ExtractAll(Yan1Zip);
        }
        void button_Yan1_S1600_V2_Click(object sender, EventArgs e)
        {
            applicationType = ApplicationType.Yan1_S1600_V2;
            ExtractAll(Yan1Zip);
        }
    }
}
