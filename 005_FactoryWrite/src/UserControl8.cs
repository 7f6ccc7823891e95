/*
 * Edits a table of 64 wave segments (8 waves of 8 bands each) and a 9-entry NM table, and moves it
 * between the screen, CSV files and a board. Start-up is a chain of registered window messages.
 * Init asks for the wave names, and the name reply asks for the wave mapping. The mapping reply
 * builds the combos and tabs once and asks for the selected VSD's wave, whose reply fills the
 * tabs. Tab edits flow back into m_WaveData through RefreshAllUI, which rebuilds the start/end
 * percentages and the cumulative NM times. Sending is also message-driven, with each amplitude
 * block of m_Waves[0] going out after the board acknowledges the previous one, and an automatic
 * sweep steps one voltage or band time across a range, sending a labelled print command after each
 * completed send.
 */
namespace FactoryWrite
{
    using SolteBex;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// All state lives on the UI thread and board replies arrive through WndProc. The VSD read,
    /// mapping read, wave update and name write handlers disable the whole control and leave
    /// re-enabling to the matching reply, so a reply that never comes leaves the control disabled.
    /// </summary>
    public class UserControl8 : UserControl
    {
        /// <summary>
        /// Holds the editable table: NewWaveDatas indexed wave * 8 + band and NewWaveNMDatas, built
        /// with 64 and 9 segments. It is null until the first VSD selection. Each VSD change
        /// replaces it with a fresh instance, which drops earlier edits and loaded data.
        /// </summary>
        private WaveData m_WaveData;
        /// <summary>
        /// Copy of the WaveDatas list, taken when m_WaveData is created and again after each board
        /// read. AddWave passes it, together with the current list, to AmplitudeVoltageChange.
        /// </summary>
        private List<WaveDataSnip> m_OriginalWaveSnips;
        /// <summary>
        /// Selected row of WaveMappingList; ConstructWaveMapping writes the current wave choice
        /// only into this row.
        /// </summary>
        private int m_ChannelIndex;
        /// <summary>
        /// Zero-based VSD index (0-3); every command and request sent to the board uses it plus
        /// one.
        /// </summary>
        private int m_VSDSelectIndex;
        /// <summary>
        /// Zero-based wave index within the VSD. WaveNameList rows are offset by one because entry
        /// 0 holds the "VSDn" label, so the name of wave w is at [vsd][w + 1].
        /// </summary>
        public int m_WaveSelectIndex;
        /// <summary>
        /// Mirrors the write-wave checkbox and is passed to NewGetBytes. The update handler
        /// unchecks the box after each send, so a checked box affects one send only.
        /// </summary>
        private bool m_WriteWaveFlag;
        /// <summary>
        /// Set to 64 and 9 by SetWaveAndNMInfo for VSD indexes 0-2; index 3 keeps whatever values
        /// were there before.
        /// </summary>
        private int WaveSegment;
        private int NMSegment;
        private int m_Wave_Number;
        /// <summary>
        /// Cycles per time unit, set to 12 by GetHBType. A time becomes integer cycles as t * 12 +
        /// 0.5 truncated: 1.5 gives 18.5, stored as 18, and VoltageDataImport shows 18 / 12 = 1.5
        /// again.
        /// </summary>
        private float m_CycleValue;
        /// <summary>
        /// Channel count reported by the board. It sizes ChannelNameList, WaveMappingList and the
        /// mapping buffer, which uses two bytes per channel.
        /// </summary>
        private int m_Channel_Number;
        /// <summary>
        /// False until the first mapping reply. That reply builds the combos and tabs, and later
        /// mapping replies only report completion.
        /// </summary>
        private bool m_ImportMappingFlag;
        /// <summary>
        /// Gates VoltageAreaUpdate and NMDataUpdate. It is cleared before data is loaded, so the
        /// text-changed events raised while the tabs are filled do no work, and it is set once
        /// loading ends.
        /// </summary>
        private bool m_ImportOverFlag;
        private bool m_ImportPreFlag;
        private float m_xAxis;
        /// <summary>
        /// Set by the stop button. It is checked in the print-ready reply and on every
        /// temperature-state message.
        /// </summary>
        private bool IsAutoStop;
        /// <summary>
        /// True while a sweep runs. AutoPrint clears it after the step that passes maxValue.
        /// </summary>
        private bool IsAutoWave;
        /// <summary>
        /// Toggled by temperature-state messages: a state of 3 sets it, and a later state of 1
        /// clears it and applies the next step.
        /// </summary>
        private bool IsAutoPrint;
        /// <summary>
        /// Taken from the radio buttons when a sweep starts. True sweeps the standard voltage in
        /// entry 0; false sweeps the time of one band.
        /// </summary>
        private bool IsVoltage;
        /// <summary>
        /// Entry of NewWaveDatas swept in time mode, wave * 8 + band; zero-based wave 2, band 1
        /// gives 17.
        /// </summary>
        private int indexN;
        /// <summary>
        /// Requested step count. Only half of it (integer division) sets the range, so 10 and 11
        /// give the same sweep.
        /// </summary>
        private int printCount;
        private double baseN;
        /// <summary>
        /// Wave shown in the sweep label. The label lists bands 0-3 of this wave, whichever band is
        /// being swept.
        /// </summary>
        private int waveIdx;
        private int bandIdx;
        /// <summary>
        /// Upper end of the sweep, baseN + maxStepValue. It is compared with currValue rounded to
        /// one decimal, so a drift such as 11.0000001 against 11.0 does not end the sweep early.
        /// </summary>
        private double maxValue;
        /// <summary>
        /// Next value to apply. AutoUpdateWave applies it rounded to two decimals and then adds
        /// step.
        /// </summary>
        private double currValue;
        /// <summary>
        /// Set once a wave read from the board has been loaded; it is not reset here.
        /// </summary>
        public bool IsReady;
        /// <summary>
        /// Set by the print-ready reply; it is not reset here.
        /// </summary>
        public bool IsUpdateFinish;
        /// <summary>
        /// Message id from RegisterWindowMessage; WndProc hands messages with this id to
        /// ProceedKernelMessage.
        /// </summary>
        private uint m_KernelMessage;
        private IContainer components;
        private TableLayoutPanel m_TableLayoutPanel_Top;
        private GroupBox m_GroupBox_Func;
        private TableLayoutPanel m_TableLayoutPanel_Sub;
        private GroupBox m_GroupBox_Draw;
        private TableLayoutPanel m_TableLayoutPanel_func;
        private Button m_Button_VSD;
        private Button m_Button_Import;
        private Button m_Button_Save;
        private Button m_Button_Update;
        private Button m_Button_DotCheck;
        private Button m_Button_SaveAs;
        private GroupBox m_GroupBox_Set;
        private TableLayoutPanel m_TableLayoutPanel_Right;
        private GroupBox m_GroupBox_MN;
        private TableLayoutPanel tableLayoutPanel3;
        private CheckBox m_CheckBox_NM0;
        private CheckBox m_CheckBox_NM1;
        private CheckBox m_CheckBox_NM2;
        private CheckBox m_CheckBox_NM3;
        private CheckBox m_CheckBox_NM4;
        private CheckBox m_CheckBox_NM5;
        private CheckBox m_CheckBox_NM6;
        private CheckBox m_CheckBox_NM7;
        private GroupBox m_GroupBox_Wave;
        private TabControl m_TabControl_Wave;
        private Panel panel_voltage;
        private TableLayoutPanel tableLayoutPanel_voltage;
        private Label label1;
        private ComboBox m_ComboBox_Channel;
        private Panel panel_Color;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label2;
        private ComboBox m_ComboBox_Wave;
        private TableLayoutPanel tableLayoutPanel_vsd;
        private Label label4;
        public ComboBox m_ComboBox_VSD;
        private Button m_Button_WaveNameModify;
        private Button m_Button_WriteWaveMapping;
        private Button m_Button_ReadWaveMapping;
        private Button m_Button_Generate;
        private TableLayoutPanel tableLayoutPanel_WaveNameModify;
        private CheckBox m_CheckBox_WaveNameModify;
        private TextBox m_TextBox_WaveNameDis;
        private TableLayoutPanel tableLayoutPanel_WaveVoltage;
        private Label label3;
        private TextBox m_TextBox_Voltage;
        private Label label5;
        private CheckBox m_CheckBox_WriteWave;
        private Button m_Button_Temperature;
        private Button m_Button_BatchMap;
        private Button btnAuto;
        private Button btnStop;
        private GroupBox groupBox1;
        private NumericUpDown numCount;
        private Label label6;
        private NumericUpDown numValue;
        private Label label7;
        private RadioButton rBtnVoltage;
        private ComboBox cbxWave;
        private Label label9;
        private GroupBox groupBox2;
        private RadioButton rBtnTime;
        private ComboBox cbxBand;
        private Label label8;
        private GroupBox groupBox3;
        private CheckBox cbxIFSEnable;
        private Button btnIFSSave;
        private NumericUpDown numIFS;
        private ContextMenuStrip contextMenuStrip1;
        private Label lblMaxIFS;
        private Label label10;
        private TableLayoutPanel m_tableLayoutPanel_DPI;
        private ComboBox m_ComboBox_DPI;
        private Label label11;
        private CheckBox cbxSpray;
        /// <summary>
        /// Built waves ready to send. Only element 0 is used, and Generate and AutoUpdateWave clear
        /// the list before adding one.
        /// </summary>
        private List<WaveDataEx> m_Waves;
        /// <summary>
        /// Queue of amplitude blocks for the send in progress. The set-ready reply fills it from
        /// m_Waves[0] and sends the head; each swing-ready reply removes the head and sends the
        /// next.
        /// </summary>
        private List<IAmplitude> m_AmplitudeToSends;
        /// <summary>
        /// Tables written to CSV by the save handler. Rows 0-3 hold the fields, with one column per
        /// entry after a header cell.
        /// </summary>
        private List<List<string>> WaveDebugInfos;
        private List<List<string>> WaveDebugAnalogInfos;
        private List<List<string>> NMDebugInfos;
        /// <summary>
        /// Channel names in board order; a position here is a channel combo index.
        /// </summary>
        private List<string> ChannelNameList;
        /// <summary>
        /// One row per VSD: entry 0 is the label "VSDn" and the following entries are the wave
        /// names.
        /// </summary>
        private List<List<string>> WaveNameList;
        /// <summary>
        /// One row per channel: four numeric strings, the wave index chosen for VSD 1 to 4.
        /// </summary>
        private List<List<string>> WaveMappingList;
        /// <summary>
        /// One mask per wave tab. Bit b is set when NM flag b of that tab is "00", and the eight NM
        /// checkboxes show the mask of the selected tab.
        /// </summary>
        private int[] m_nNMArray;
        private int m_VSD_Number;
        /// <summary>
        /// Bytes per wave name in the board's name block.
        /// </summary>
        private int m_WaveName_Length;
        /// <summary>
        /// Waves per VSD table and bands per wave, 8 each; together they give the 64-entry layout
        /// and the eight tabs.
        /// </summary>
        private int m_WavePhase_Number;
        private string strOpenFilePath;
        private string HBTypeName;
        public string WaveFileName;
        private float m_yNM0Axis;
        private float m_yNM1Axis;
        private float m_yNM2Axis;
        private float m_yNM3Axis;
        private float m_yNM4Axis;
        private float m_yNM5Axis;
        private float m_yNM6Axis;
        private float m_yNM7Axis;
        /// <summary>
        /// Sweep step. The default 0.2 is replaced by numValue when a sweep starts.
        /// </summary>
        private double step;
        private double maxStepValue;
        /// <summary>
        /// Label text sent with each automatic print. AutoUpdateWave builds it for each step, and
        /// it is cleared when a sweep starts.
        /// </summary>
        private string currStr;

        /// <summary>
        /// Only sets defaults. m_WaveData stays null until Init's message chain reaches the first
        /// VSD selection, so handlers that read it must not run before then.
        /// </summary>
        public UserControl8()
        {
            // Registering the same name returns the same id in every process, which is how replies
            // are recognised in WndProc.
            this.m_KernelMessage = SystemCall.RegisterWindowMessage("FENRORA_Message_PrinterManager");
            this.m_Waves = new List<WaveDataEx>();
            this.m_AmplitudeToSends = new List<IAmplitude>();
            this.WaveDebugInfos = new List<List<string>>();
            this.WaveDebugAnalogInfos = new List<List<string>>();
            this.NMDebugInfos = new List<List<string>>();
            this.ChannelNameList = new List<string>();
            this.WaveNameList = new List<List<string>>();
            this.WaveMappingList = new List<List<string>>();
            this.m_nNMArray = new int[8];
            this.m_VSD_Number = 4;
            this.m_WaveName_Length = 8;
            this.m_WavePhase_Number = 8;
            this.strOpenFilePath = "";
            this.HBTypeName = "";
            this.m_yNM0Axis = 8f;
            this.m_yNM1Axis = 6f;
            this.m_yNM2Axis = 4f;
            this.m_yNM3Axis = 2f;
            this.m_yNM4Axis = 8f;
            this.m_yNM5Axis = 6f;
            this.m_yNM6Axis = 4f;
            this.m_yNM7Axis = 2f;
            this.step = 0.2f;
            this.maxStepValue = 1.0;
            this.currStr = "";
            this.WaveFileName = "";
            this.InitializeComponent();
        }

        /// <summary>
        /// Sends a 64-byte command in the dot-check layout, with byte 2 set to 2 and the sweep
        /// label added. Byte 1 is the 1-based VSD, byte 3 the 1-based DPI choice and bytes 4-5 a
        /// zero short. Byte 9 holds the label length and the label starts at byte 10, so it must
        /// fit in 54 bytes. It runs from the print-ready reply of each sweep step.
        /// </summary>
        private void AutoPrint()
        {
            byte[] destinationArray = new byte[0x40];
            destinationArray[0] = 0x15;
            destinationArray[1] = (byte) (this.m_ComboBox_VSD.SelectedIndex + 1);
            destinationArray[2] = 2;
            destinationArray[3] = (byte) (this.m_ComboBox_DPI.SelectedIndex + 1);
            short num = 0;
            byte[] bytes = BitConverter.GetBytes(num);
            Buffer.BlockCopy(bytes, 0, destinationArray, 4, 2);
            destinationArray[6] = 0;
            destinationArray[7] = 1;
            destinationArray[8] = 0;
            byte[] buffer2 = Encoding.ASCII.GetBytes(this.currStr);
            destinationArray[9] = (byte) buffer2.Length;
            Array.Copy(buffer2, 0, destinationArray, 10, buffer2.Length);
            uint len = (uint) destinationArray.Length;
            CoreInterface.SetEpsonEP0Cmd(0x7F, destinationArray, ref len, 3, 0);
            // Stops once the value already advanced for the next step passes the top. With base
            // 10, step 0.2 and count 11, the steps run from 9.0 to 11.0. After 11.0 is sent
            // currValue is 11.2, so this print still goes out and then the sweep ends, 11 prints
            // in all.
            if (Math.Round(currValue, 1) > maxValue)
            {
                IsAutoWave = false;
                btnAuto.Enabled = true;
            }
        }

        /// <summary>
        /// Applies one sweep step and sends it. When Validation rejects the data for the 1-based
        /// VSD, a message is shown and nothing is applied or sent.
        /// </summary>
        private void AutoUpdateWave()
        {
            this.m_Waves.Clear();
            if (!this.m_WaveData.Validation(this.m_VSDSelectIndex + 1))
            {
                MessageBox.Show(ResString.GetResString("Wave_Info_NumberMoreThanMaxOfVSD"));
            }
            else
            {
                // Blocks the UI thread for 500 ms before the step is applied.
                Thread.Sleep(500);
                // In voltage mode the standard voltage in entry 0 moves; in time mode the time of
                // entry indexN moves.
                if (this.IsVoltage)
                {
                    this.m_WaveData.NewWaveDatas[0].m_StandardVoltage = Math.Round(this.currValue, 2);
                }
                else
                {
                    this.m_WaveData.NewWaveDatas[this.indexN].m_dVoltage_Cycle = Math.Round(this.currValue, 2);
                }
                // Built once the step's value is in, so the voltage change sent is this step's.
                this.AddWave();
                // Example: standard voltage 20, wave index 1 and band times 1.5, 2, 0, 0 give
                // "(V)20 (W)2 (1)1.5 (2)2 (3)0 (4)0 ". The label reads wave waveIdx in voltage
                // mode too.
                this.currStr = "(V)" + this.m_WaveData.NewWaveDatas[0].m_StandardVoltage.ToString() + " (W)" + (this.waveIdx + 1).ToString() + " (1)" + this.m_WaveData.NewWaveDatas[this.waveIdx * this.m_WavePhase_Number].m_dVoltage_Cycle.ToString() + " (2)" + this.m_WaveData.NewWaveDatas[(this.waveIdx * this.m_WavePhase_Number) + 1].m_dVoltage_Cycle.ToString() + " (3)" + this.m_WaveData.NewWaveDatas[(this.waveIdx * this.m_WavePhase_Number) + 2].m_dVoltage_Cycle.ToString() + " (4)" + this.m_WaveData.NewWaveDatas[(this.waveIdx * this.m_WavePhase_Number) + 3].m_dVoltage_Cycle.ToString() + " ";
                // Advanced before the send, so AutoPrint can tell whether this was the last step.
                this.currValue += this.step;
                // Uses the normal update path. The print for this step follows in the print-ready
                // reply.
                this.m_Button_Update_Click(null, null);
            }
        }

        /// <summary>
        /// m_Waves gets the wave as it stands: the head-parameter amplitude, then the voltage
        /// change, the order they are sent in.
        /// </summary>
        private void AddWave()
        {
            WaveDataEx item = new WaveDataEx(this.m_WaveData);
            AmplitudeHeadParameter amp = new AmplitudeHeadParameter(0);
            item.AddAmplitude(amp);
            AmplitudeVoltageChange change = new AmplitudeVoltageChange(this.m_OriginalWaveSnips, this.m_WaveData.WaveDatas);
            item.AddAmplitude(change);
            this.m_Waves.Add(item);
        }

        /// <summary>
        /// Starts a sweep of 2 * (count / 2) + 1 values centred on the current value of the chosen
        /// voltage or band time. It refuses to start when the lowest value would be negative.
        /// </summary>
        private void btnAuto_Click(object sender, EventArgs e)
        {
            this.IsAutoStop = false;
            this.btnAuto.Enabled = false;
            this.currStr = "";
            this.printCount = (int) this.numCount.Value;
            this.step = (double) this.numValue.Value;
            // Integer division: 11 gives 5, so with step 0.2 the range is base ± 1.0.
            int num = this.printCount / 2;
            this.maxStepValue = num * this.step;
            if (this.rBtnVoltage.Checked)
            {
                this.IsVoltage = true;
            }
            else
            {
                this.IsVoltage = false;
            }
            // Wave and band combo indexes 1 and 0 give entry 8.
            this.indexN = (this.cbxWave.SelectedIndex * this.m_WavePhase_Number) + this.cbxBand.SelectedIndex;
            this.waveIdx = this.cbxWave.SelectedIndex;
            this.bandIdx = this.cbxBand.SelectedIndex;
            if (this.IsVoltage)
            {
                this.baseN = this.m_WaveData.NewWaveDatas[0].m_StandardVoltage;
                this.currValue = this.baseN - this.maxStepValue;
                this.maxValue = this.baseN + this.maxStepValue;
            }
            else
            {
                this.baseN = this.m_WaveData.NewWaveDatas[this.indexN].m_dVoltage_Cycle;
                this.currValue = this.baseN - this.maxStepValue;
                this.maxValue = this.baseN + this.maxStepValue;
            }
            // A negative start stops here with a message; the range is not clipped to zero.
            if (this.currValue < 0.0)
            {
                this.btnAuto.Enabled = true;
                MessageBox.Show(ResString.GetResString("Wave_Info_StopAutoPrintWave"));
            }
            else
            {
                this.IsAutoWave = true;
                this.IsAutoPrint = false;
                // The first step is sent at once. Later steps wait for temperature-state messages.
                this.AutoUpdateWave();
            }
        }

        /// <summary>
        /// Sends a 28-byte package. Byte 0 is 7 and is also passed as the length argument, byte 1
        /// is 0x7c and byte 2 the enable flag. Bytes 3-6 hold the value in BitConverter order,
        /// which is little-endian on Windows.
        /// </summary>
        private void btnIFSSave_Click(object sender, EventArgs e)
        {
            if (this.CheckIFSValue())
            {
                byte[] dataBuf = new byte[0x1c];
                dataBuf[0] = 7;
                dataBuf[1] = 0x7c;
                dataBuf[2] = (byte) (this.cbxIFSEnable.Checked ? 1 : 0);
                byte[] bytes = BitConverter.GetBytes((int) this.numIFS.Value);
                Array.Copy(bytes, 0, dataBuf, 3, 4);
                // A result of 0 counts as failure; any other result counts as success.
                int num2 = CoreInterface.SetPipeCmdPackage(dataBuf, dataBuf[0], 1);
                if (num2 == 0)
                {
                    MessageBox.Show(ResString.GetResString("Wave_IFSaveFailed"));
                }
                else
                {
                    MessageBox.Show(ResString.GetResString("Wave_IFSaveSuccessful"));
                }
            }
        }

        /// <summary>
        /// Accepts values from 1 up to GetMaxIFValue(MaxCycle), inclusive. Each rejection shows its
        /// own message and returns false.
        /// </summary>
        private bool CheckIFSValue()
        {
            bool flag = false;
            if (this.numIFS.Value <= 0M)
            {
                MessageBox.Show(ResString.GetResString("Wave_PleaseInputIF"));
            }
            else if (this.numIFS.Value > this.GetMaxIFValue(this.m_WaveData.MaxCycle))
            {
                MessageBox.Show(ResString.GetResString("Wave_MoreThanMaxIF"));
            }
            else
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Only flags the stop. A send already under way still finishes, but its print-ready reply
        /// skips AutoPrint, and temperature messages are ignored. IsAutoWave is left set.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            this.IsAutoStop = true;
            this.btnAuto.Enabled = true;
        }

        /// <summary>
        /// First step of start-up. After the name request, the rest of loading happens in message
        /// replies.
        /// </summary>
        public void Init()
        {
            this.GetHBType();
            this.GetChannelName();
            try
            {
                // Only requests the names. A throw here ends Init before the sweep combos are
                // filled.
                EpsonLCD.PrepareReadWaveName();
            }
            catch
            {
                MessageBox.Show(ResString.GetResString("Wave_ReadWaveNameFailed"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.FileLog("Prepare Read Wave Name");
            this.cbxWave.Items.Clear();
            this.cbxBand.Items.Clear();
            for (int i = 0; i < this.m_WavePhase_Number; i++)
            {
                this.cbxWave.Items.Add(i + 1);
                this.cbxBand.Items.Add(i + 1);
            }
            // Defaults the sweep to the second wave and the first band.
            this.cbxWave.SelectedIndex = 1;
            this.cbxBand.SelectedIndex = 0;
            this.SetAutoSprayCheckbox();
            // A cycle of 0 makes GetMaxIFValue return its 50000 default.
            this.lblMaxIFS.Text = "*Max:" + this.GetMaxIFValue(0f);
        }

        private void numIFS_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every change is written to the board, including the one made by SetAutoSprayCheckbox.
        /// </summary>
        private void cbxSpray_CheckedChanged(object sender, EventArgs e)
        {
            this.WriteAutoSpray();
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only when the value changes. Loading the board's
        /// state therefore writes it back only when it differs from the box.
        /// </summary>
        public void SetAutoSprayCheckbox()
        {
            bool flag = false;
            EpsonLCD.GetAutoSpitControl(ref flag);
            this.cbxSpray.Checked = flag;
        }

        public void WriteAutoSpray()
        {
            EpsonLCD.SetAutoSpitControl(this.cbxSpray.Checked);
        }

        /// <summary>
        /// Builds eight tabs titled Wave1 to Wave8. VoltageDataImport and VoltageAreaUpdate index
        /// each page's Controls list directly, so its order is fixed. First come four header labels
        /// (0-3), then for band j a number label, time box, percent box and read-only voltage box
        /// at 4 + 4j through 7 + 4j. Changing the order of these adds breaks both methods.
        /// </summary>
        private void CreateWaveArea()
        {
            this.FileLog("Create Wave Area");
            for (int i = 0; i < this.m_WavePhase_Number; i++)
            {
                TabPage page1 = new TabPage();
                page1.Text = "Wave" + (i + 1).ToString();
                this.m_TabControl_Wave.Controls.Add(page1);
                Label label1 = new Label();
                label1.Text = ResString.GetResString("Wave_Band");
                label1.AutoSize = true;
                label1.Left = 5;
                label1.Top = 10;
                page1.Controls.Add(label1);
                Label label2 = new Label();
                label2.Text = ResString.GetResString("Wave_Time");
                label2.AutoSize = true;
                label2.Top = 10;
                label2.Left = label1.Right + 10;
                page1.Controls.Add(label2);
                Label label3 = new Label();
                label3.Text = ResString.GetResString("Wave_VoltageRatio");
                label3.AutoSize = true;
                label3.Top = 10;
                label3.Left = label2.Right + 10;
                page1.Controls.Add(label3);
                Label label4 = new Label();
                label4.Text = ResString.GetResString("Wave_UpdatedVoltage");
                label4.AutoSize = true;
                label4.Top = 10;
                label4.Left = label3.Right + 0x14;
                page1.Controls.Add(label4);
                for (int j = 0; j < this.m_WavePhase_Number; j++)
                {
                    Label label5 = new Label();
                    label5.Text = (j + 1).ToString();
                    label5.AutoSize = true;
                    label5.Left = 10;
                    // Band j sits on row j + 1, at a multiple of the header label's bottom plus 5.
                    label5.Top = (label1.Bottom + 5) * (j + 1);
                    page1.Controls.Add(label5);
                    TextBox box1 = new TextBox();
                    box1.Text = "0";
                    box1.Width = 0x32;
                    box1.Top = (label1.Bottom + 5) * (j + 1);
                    box1.Left = label1.Right + 10;
                    // Time and percent boxes rerun RefreshAllUI on every valid edit. The voltage
                    // box has no handler and only code writes to it.
                    box1.TextChanged += new EventHandler(this.m_TextBox_Time_TextChanged);
                    page1.Controls.Add(box1);
                    TextBox box2 = new TextBox();
                    box2.Text = "100";
                    box2.Width = 0x32;
                    box2.Top = (label1.Bottom + 5) * (j + 1);
                    box2.Left = label2.Right + 20;
                    box2.TextChanged += new EventHandler(this.m_TextBox_Percent_TextChanged);
                    page1.Controls.Add(box2);
                    TextBox box3 = new TextBox();
                    box3.Text = "0";
                    box3.Width = 0x32;
                    box3.Top = (label1.Bottom + 5) * (j + 1);
                    box3.Left = box2.Right + 20;
                    box3.ReadOnly = true;
                    page1.Controls.Add(box3);
                }
            }
        }

        /// <summary>
        /// Runs once, from the first mapping reply, after WaveNameList and WaveMappingList are
        /// filled; the combo events it raises need both lists.
        /// </summary>
        private void CustomInitialize()
        {

            int num2;
            for (num2 = 0; num2 < this.m_Channel_Number; num2++)
            {
                this.m_ComboBox_Channel.Items.Add(this.ChannelNameList[num2]);
            }
            int num4;
            string str;
            for (num4 = 0; num4 < 4; num4++)
            {
                str = "VSD" + (num4 + 1);
                this.m_ComboBox_VSD.Items.Add(str);
            }
            this.m_ComboBox_DPI.Items.Clear();
            // Only modes whose value is below 3 are offered. Commands send the combo index plus
            // one as the DPI byte.
            foreach (XResDivMode mode in (XResDivMode[])Enum.GetValues(typeof(XResDivMode)))
            {
                string enumDisplayName = ResString.GetEnumDisplayName(typeof(XResDivMode), mode);
                if ((int)mode < 3)
                {
                    this.m_ComboBox_DPI.Items.Add(enumDisplayName);
                }
            }
            // Raises the channel handler, which selects VSD 0. That raises the VSD handler, which
            // creates m_WaveData and fills the wave combo.
            this.m_ComboBox_Channel.SelectedIndex = 0;
            this.m_ComboBox_VSD.SelectedIndex = 0;
            if (this.m_ComboBox_DPI.Items.Count > 1)
            {
                // Defaults to the second DPI entry when there is one.
                this.m_ComboBox_DPI.SelectedIndex = 1;
            }
            // Tabs are created after the combos, and no code fills them until the wave reply
            // arrives.
            this.CreateWaveArea();
            this.m_TabControl_Wave.SelectedIndex = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds integer NM times from integer band cycles. Entry n (1-8) becomes the cycles
        /// through the end of wave n - 1, minus that wave's correction scaled by m_CycleValue;
        /// entry 0 is not touched. Example: wave 0 bands sum to 30 and wave 1 to 40, with
        /// correction[0] = 0.5 and 12 cycles. Entry 1 is then 30 - (int)6.5 = 24, and entry 2 is 70
        /// minus its own correction.
        /// </summary>
        public void ConvertWaveCycle2NMCycle()
        {
            for (int i = 1; i < this.NMSegment; i++)
            {
                this.m_WaveData.NewWaveNMDatas[i].m_Cycle = 0;
            }
            for (int j = 0; j < this.m_WavePhase_Number; j++)
            {
                this.m_WaveData.NewWaveNMDatas[1].m_Cycle += this.m_WaveData.NewWaveDatas[j].m_Voltage_Cycle;
                this.m_WaveData.NewWaveNMDatas[2].m_Cycle += this.m_WaveData.NewWaveDatas[8 + j].m_Voltage_Cycle;
                this.m_WaveData.NewWaveNMDatas[3].m_Cycle += this.m_WaveData.NewWaveDatas[0x10 + j].m_Voltage_Cycle;
                this.m_WaveData.NewWaveNMDatas[4].m_Cycle += this.m_WaveData.NewWaveDatas[0x18 + j].m_Voltage_Cycle;
                this.m_WaveData.NewWaveNMDatas[5].m_Cycle += this.m_WaveData.NewWaveDatas[0x20 + j].m_Voltage_Cycle;
                this.m_WaveData.NewWaveNMDatas[6].m_Cycle += this.m_WaveData.NewWaveDatas[40 + j].m_Voltage_Cycle;
                this.m_WaveData.NewWaveNMDatas[7].m_Cycle += this.m_WaveData.NewWaveDatas[0x30 + j].m_Voltage_Cycle;
                this.m_WaveData.NewWaveNMDatas[8].m_Cycle += this.m_WaveData.NewWaveDatas[0x38 + j].m_Voltage_Cycle;
            }
            // Running sums turn per-wave totals into end positions. Corrections are subtracted
            // afterwards, so they do not carry into later entries.
            this.m_WaveData.NewWaveNMDatas[2].m_Cycle += this.m_WaveData.NewWaveNMDatas[1].m_Cycle;
            this.m_WaveData.NewWaveNMDatas[3].m_Cycle += this.m_WaveData.NewWaveNMDatas[2].m_Cycle;
            this.m_WaveData.NewWaveNMDatas[4].m_Cycle += this.m_WaveData.NewWaveNMDatas[3].m_Cycle;
            this.m_WaveData.NewWaveNMDatas[5].m_Cycle += this.m_WaveData.NewWaveNMDatas[4].m_Cycle;
            this.m_WaveData.NewWaveNMDatas[6].m_Cycle += this.m_WaveData.NewWaveNMDatas[5].m_Cycle;
            this.m_WaveData.NewWaveNMDatas[7].m_Cycle += this.m_WaveData.NewWaveNMDatas[6].m_Cycle;
            this.m_WaveData.NewWaveNMDatas[8].m_Cycle += this.m_WaveData.NewWaveNMDatas[7].m_Cycle;
            for (int k = 0; k < this.m_WavePhase_Number; k++)
            {
                // Rounds by adding 0.5 and truncating, so 0.5 * 12 gives (int)6.5 = 6.
                this.m_WaveData.NewWaveNMDatas[k + 1].m_Cycle -= (int)((this.m_WaveData.m_Wave2Correction[k] * this.m_CycleValue) + 0.5);
            }
        }

        /// <summary>
        /// Midpoint of two points; (0,0) and (4,2) give (2,1).
        /// </summary>
        private PointF AveragePointF(PointF pointStart, PointF pointEnd)
        {
            return new PointF { X = (pointEnd.X + pointStart.X) / 2f, Y = (pointEnd.Y + pointStart.Y) / 2f };
        }

        /// <summary>
        /// Packs the mapping two bytes per channel. Before packing, it stores the current wave
        /// choice into the selected channel's slot for the current VSD, so WaveMappingList itself
        /// changes.
        /// </summary>
        private byte[] ConstructWaveMapping()
        {
            byte[] buffer = new byte[this.m_Channel_Number * 2];
            int index = 0;
            for (int i = 0; i < this.m_Channel_Number; i++)
            {
                if (i == this.m_ChannelIndex)
                {
                    switch (this.m_VSDSelectIndex)
                    {
                        case 0:
                            this.WaveMappingList[i][0] = this.m_WaveSelectIndex.ToString();
                            break;

                        case 1:
                            this.WaveMappingList[i][1] = this.m_WaveSelectIndex.ToString();
                            break;

                        case 2:
                            this.WaveMappingList[i][2] = this.m_WaveSelectIndex.ToString();
                            break;

                        case 3:
                            this.WaveMappingList[i][3] = this.m_WaveSelectIndex.ToString();
                            break;
                    }
                }
                // A channel with no entries ends the packing. Its bytes and all later ones stay
                // zero.
                if (this.WaveMappingList[i].Count == 0)
                {
                    break;
                }
                // VSD 1 goes in the low nibble and VSD 2 in the high nibble, then VSD 3 and 4 in
                // the second byte; "2","1","0","3" gives 0x12, 0x30.
                buffer[index++] = (byte) (Convert.ToByte(this.WaveMappingList[i][0]) | (Convert.ToByte(this.WaveMappingList[i][1]) << 4));
                buffer[index++] = (byte) (Convert.ToByte(this.WaveMappingList[i][2]) | (Convert.ToByte(this.WaveMappingList[i][3]) << 4));
            }
            return buffer;
        }

        /// <summary>
        /// Disabling covers every child control. Enabling leaves the update and dot-check buttons
        /// off; only the generate handler and the print-ready reply turn them back on.
        /// </summary>
        private void ControlsEnable(bool bEnable)
        {
            base.Enabled = bEnable;
            if (bEnable)
            {
                this.m_Button_Update.Enabled = false;
                this.m_Button_DotCheck.Enabled = false;
            }
        }

        /// <summary>
        /// Appends a timestamped line to a log beside the executable, writing a header line first
        /// when the file does not exist. The file is opened and closed on each call.
        /// </summary>
        private void FileLog(string strLog)
        {
            string path = Application.StartupPath + @"\WaveFormTool.log";
            if (!File.Exists(path))
            {
                using (StreamWriter writer = File.CreateText(path))
                {
                    writer.WriteLine("WaveFormTool Start!");
                }
            }
            using (StreamWriter writer2 = File.AppendText(path))
            {
                writer2.WriteLine("Time:" + DateTime.Now.ToString() + "    " + strLog);
            }
        }

        /// <summary>
        /// Names are read by 1-based id and decoded with the system default code page. They are
        /// appended to ChannelNameList, not put in place of earlier entries.
        /// </summary>
        private bool GetChannelName()
        {
            this.FileLog("Get Channel Name");
            this.m_Channel_Number = EpsonLCD.GetChannelNameTotalLength();
            for (int i = 1; i <= this.m_Channel_Number; i++)
            {
                this.ChannelNameList.Add(Encoding.Default.GetString(EpsonLCD.GetChannelNameData((ushort) i)));
            }
            return true;
        }

        /// <summary>
        /// Fixed values: 12 cycles per time unit and 3 waves per VSD.
        /// </summary>
        private void GetHBType()
        {
            this.HBTypeName = "XAAR";
            this.m_CycleValue = 12f;
            this.m_Wave_Number = 3;
        }

        /// <summary>
        /// Cycle 18 gives 1000000 / 20 * 0.9 = 45000. A cycle of 0 or less returns 50000.
        /// </summary>
        private int GetMaxIFValue(float cycle)
        {
            if (cycle <= 0f)
            {
                return 50000;
            }
            return (int) ((1000000f / (cycle + 2f)) * 0.9);
        }

        /// <summary>
        /// Scales a per-inch pulse count by a length converted to inches: 720 pulses over half an
        /// inch give 360. A zero or negative length gives 0, and Convert.ToInt32 rounds halves to
        /// even.
        /// </summary>
        private int GetMoveLength(float flen, float pulse)
        {
            int num = 0;
            if (flen > 0f)
            {
                pulse *= UIPreference.ToInchLength(GlobalSetting.Instance.CurrentUnit, flen);
                num = Convert.ToInt32(pulse);
            }
            return num;
        }

        /// <summary>
        /// Designer layout and event wiring. The time radio button starts checked, the sweep step
        /// is 0.1 with a minimum of 0.1, and the step count is 11 with a minimum of 3. numIFS is
        /// capped at 1000000. All eight NM checkboxes share one handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserControl8));
            this.m_TableLayoutPanel_Top = new TableLayoutPanel();
            this.m_GroupBox_Func = new GroupBox();
            this.groupBox3 = new GroupBox();
            this.label10 = new Label();
            this.lblMaxIFS = new Label();
            this.btnIFSSave = new Button();
            this.numIFS = new NumericUpDown();
            this.cbxIFSEnable = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.rBtnTime = new RadioButton();
            this.rBtnVoltage = new RadioButton();
            this.cbxBand = new ComboBox();
            this.label8 = new Label();
            this.cbxWave = new ComboBox();
            this.label9 = new Label();
            this.btnStop = new Button();
            this.btnAuto = new Button();
            this.numValue = new NumericUpDown();
            this.label7 = new Label();
            this.numCount = new NumericUpDown();
            this.label6 = new Label();
            this.m_TableLayoutPanel_func = new TableLayoutPanel();
            this.cbxSpray = new CheckBox();
            this.m_Button_SaveAs = new Button();
            this.m_Button_WaveNameModify = new Button();
            this.m_Button_BatchMap = new Button();
            this.m_Button_WriteWaveMapping = new Button();
            this.m_Button_ReadWaveMapping = new Button();
            this.m_Button_DotCheck = new Button();
            this.m_Button_VSD = new Button();
            this.m_Button_Update = new Button();
            this.m_Button_Save = new Button();
            this.m_CheckBox_WriteWave = new CheckBox();
            this.m_Button_Import = new Button();
            this.m_Button_Generate = new Button();
            this.m_Button_Temperature = new Button();
            this.m_TableLayoutPanel_Sub = new TableLayoutPanel();
            this.m_GroupBox_Draw = new GroupBox();
            this.m_GroupBox_Set = new GroupBox();
            this.m_TableLayoutPanel_Right = new TableLayoutPanel();
            this.m_GroupBox_MN = new GroupBox();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.m_CheckBox_NM0 = new CheckBox();
            this.m_CheckBox_NM3 = new CheckBox();
            this.m_CheckBox_NM2 = new CheckBox();
            this.m_CheckBox_NM1 = new CheckBox();
            this.m_CheckBox_NM4 = new CheckBox();
            this.m_CheckBox_NM5 = new CheckBox();
            this.m_CheckBox_NM6 = new CheckBox();
            this.m_CheckBox_NM7 = new CheckBox();
            this.m_GroupBox_Wave = new GroupBox();
            this.m_TabControl_Wave = new TabControl();
            this.panel_voltage = new Panel();
            this.tableLayoutPanel_voltage = new TableLayoutPanel();
            this.label1 = new Label();
            this.m_ComboBox_Channel = new ComboBox();
            this.panel_Color = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label2 = new Label();
            this.m_ComboBox_Wave = new ComboBox();
            this.tableLayoutPanel_vsd = new TableLayoutPanel();
            this.label4 = new Label();
            this.m_ComboBox_VSD = new ComboBox();
            this.tableLayoutPanel_WaveNameModify = new TableLayoutPanel();
            this.m_CheckBox_WaveNameModify = new CheckBox();
            this.m_TextBox_WaveNameDis = new TextBox();
            this.label5 = new Label();
            this.tableLayoutPanel_WaveVoltage = new TableLayoutPanel();
            this.label3 = new Label();
            this.m_TextBox_Voltage = new TextBox();
            this.m_tableLayoutPanel_DPI = new TableLayoutPanel();
            this.m_ComboBox_DPI = new ComboBox();
            this.label11 = new Label();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.m_TableLayoutPanel_Top.SuspendLayout();
            this.m_GroupBox_Func.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.numIFS.BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.numValue.BeginInit();
            this.numCount.BeginInit();
            this.m_TableLayoutPanel_func.SuspendLayout();
            this.m_TableLayoutPanel_Sub.SuspendLayout();
            this.m_GroupBox_Set.SuspendLayout();
            this.m_TableLayoutPanel_Right.SuspendLayout();
            this.m_GroupBox_MN.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.m_GroupBox_Wave.SuspendLayout();
            this.panel_voltage.SuspendLayout();
            this.tableLayoutPanel_voltage.SuspendLayout();
            this.panel_Color.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel_vsd.SuspendLayout();
            this.tableLayoutPanel_WaveNameModify.SuspendLayout();
            this.tableLayoutPanel_WaveVoltage.SuspendLayout();
            this.m_tableLayoutPanel_DPI.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.m_TableLayoutPanel_Top, "m_TableLayoutPanel_Top");
            this.m_TableLayoutPanel_Top.Controls.Add(this.m_GroupBox_Func, 0, 0);
            this.m_TableLayoutPanel_Top.Controls.Add(this.m_TableLayoutPanel_Sub, 0, 1);
            this.m_TableLayoutPanel_Top.Name = "m_TableLayoutPanel_Top";
            this.m_GroupBox_Func.Controls.Add(this.groupBox3);
            this.m_GroupBox_Func.Controls.Add(this.groupBox1);
            this.m_GroupBox_Func.Controls.Add(this.m_TableLayoutPanel_func);
            resources.ApplyResources(this.m_GroupBox_Func, "m_GroupBox_Func");
            this.m_GroupBox_Func.Name = "m_GroupBox_Func";
            this.m_GroupBox_Func.TabStop = false;
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.lblMaxIFS);
            this.groupBox3.Controls.Add(this.btnIFSSave);
            this.groupBox3.Controls.Add(this.numIFS);
            this.groupBox3.Controls.Add(this.cbxIFSEnable);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            resources.ApplyResources(this.lblMaxIFS, "lblMaxIFS");
            this.lblMaxIFS.ForeColor = Color.Magenta;
            this.lblMaxIFS.Name = "lblMaxIFS";
            resources.ApplyResources(this.btnIFSSave, "btnIFSSave");
            this.btnIFSSave.Name = "btnIFSSave";
            this.btnIFSSave.UseVisualStyleBackColor = true;
            this.btnIFSSave.Click += new EventHandler(this.btnIFSSave_Click);
            resources.ApplyResources(this.numIFS, "numIFS");
            NumericUpDown numIFS = this.numIFS;
            int[] bits = new int[4];
            bits[0] = 0xf4240;
            numIFS.Maximum = new decimal(bits);
            this.numIFS.Name = "numIFS";
            this.numIFS.ValueChanged += new EventHandler(this.numIFS_ValueChanged);
            resources.ApplyResources(this.cbxIFSEnable, "cbxIFSEnable");
            this.cbxIFSEnable.Name = "cbxIFSEnable";
            this.cbxIFSEnable.UseVisualStyleBackColor = true;
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.cbxBand);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cbxWave);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.btnStop);
            this.groupBox1.Controls.Add(this.btnAuto);
            this.groupBox1.Controls.Add(this.numValue);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.numCount);
            this.groupBox1.Controls.Add(this.label6);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.groupBox2.Controls.Add(this.rBtnTime);
            this.groupBox2.Controls.Add(this.rBtnVoltage);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            resources.ApplyResources(this.rBtnTime, "rBtnTime");
            this.rBtnTime.Checked = true;
            this.rBtnTime.Name = "rBtnTime";
            this.rBtnTime.TabStop = true;
            this.rBtnTime.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.rBtnVoltage, "rBtnVoltage");
            this.rBtnVoltage.Name = "rBtnVoltage";
            this.rBtnVoltage.UseVisualStyleBackColor = true;
            this.cbxBand.FormattingEnabled = true;
            resources.ApplyResources(this.cbxBand, "cbxBand");
            this.cbxBand.Name = "cbxBand";
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.cbxWave.FormattingEnabled = true;
            resources.ApplyResources(this.cbxWave, "cbxWave");
            this.cbxWave.Name = "cbxWave";
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.Name = "btnStop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new EventHandler(this.btnStop_Click);
            resources.ApplyResources(this.btnAuto, "btnAuto");
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.UseVisualStyleBackColor = true;
            this.btnAuto.Click += new EventHandler(this.btnAuto_Click);
            this.numValue.DecimalPlaces = 1;
            NumericUpDown numValue = this.numValue;
            int[] numArray2 = new int[4];
            numArray2[0] = 1;
            numArray2[3] = 0x10000;
            numValue.Increment = new decimal(numArray2);
            resources.ApplyResources(this.numValue, "numValue");
            NumericUpDown numValue2 = this.numValue;
            int[] numArray3 = new int[4];
            numArray3[0] = 1;
            numArray3[3] = 0x10000;
            numValue2.Minimum = new decimal(numArray3);
            this.numValue.Name = "numValue";
            NumericUpDown numValue3 = this.numValue;
            int[] numArray4 = new int[4];
            numArray4[0] = 1;
            numArray4[3] = 0x10000;
            numValue3.Value = new decimal(numArray4);
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            resources.ApplyResources(this.numCount, "numCount");
            NumericUpDown numCount = this.numCount;
            int[] numArray5 = new int[4];
            numArray5[0] = 3;
            numCount.Minimum = new decimal(numArray5);
            this.numCount.Name = "numCount";
            NumericUpDown numCount1 = this.numCount;
            int[] numArray6 = new int[4];
            numArray6[0] = 11;
            numCount1.Value = new decimal(numArray6);
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            resources.ApplyResources(this.m_TableLayoutPanel_func, "m_TableLayoutPanel_func");
            this.m_TableLayoutPanel_func.Controls.Add(this.cbxSpray, 7, 1);
            this.m_TableLayoutPanel_func.Controls.Add(this.m_Button_SaveAs, 4, 1);
            this.m_TableLayoutPanel_func.Controls.Add(this.m_Button_WaveNameModify, 0, 1);
            this.m_TableLayoutPanel_func.Controls.Add(this.m_Button_BatchMap, 3, 1);
            this.m_TableLayoutPanel_func.Controls.Add(this.m_Button_WriteWaveMapping, 2, 1);
            this.m_TableLayoutPanel_func.Controls.Add(this.m_Button_ReadWaveMapping, 1, 1);
            this.m_TableLayoutPanel_func.Controls.Add(this.m_Button_DotCheck, 7, 0);
            this.m_TableLayoutPanel_func.Controls.Add(this.m_Button_VSD, 0, 0);
            this.m_TableLayoutPanel_func.Controls.Add(this.m_Button_Update, 6, 0);
            this.m_TableLayoutPanel_func.Controls.Add(this.m_Button_Save, 2, 0);
            this.m_TableLayoutPanel_func.Controls.Add(this.m_CheckBox_WriteWave, 5, 0);
            this.m_TableLayoutPanel_func.Controls.Add(this.m_Button_Import, 1, 0);
            this.m_TableLayoutPanel_func.Controls.Add(this.m_Button_Generate, 4, 0);
            this.m_TableLayoutPanel_func.Controls.Add(this.m_Button_Temperature, 3, 0);
            this.m_TableLayoutPanel_func.Name = "m_TableLayoutPanel_func";
            resources.ApplyResources(this.cbxSpray, "cbxSpray");
            this.cbxSpray.Name = "cbxSpray";
            this.cbxSpray.UseVisualStyleBackColor = true;
            this.cbxSpray.CheckedChanged += new EventHandler(this.cbxSpray_CheckedChanged);
            resources.ApplyResources(this.m_Button_SaveAs, "m_Button_SaveAs");
            this.m_Button_SaveAs.Name = "m_Button_SaveAs";
            this.m_Button_SaveAs.UseVisualStyleBackColor = true;
            this.m_Button_SaveAs.Click += new EventHandler(this.m_Button_SaveAs_Click);
            resources.ApplyResources(this.m_Button_WaveNameModify, "m_Button_WaveNameModify");
            this.m_Button_WaveNameModify.Name = "m_Button_WaveNameModify";
            this.m_Button_WaveNameModify.UseVisualStyleBackColor = true;
            this.m_Button_WaveNameModify.Click += new EventHandler(this.m_Button_WaveNameModify_Click);
            resources.ApplyResources(this.m_Button_BatchMap, "m_Button_BatchMap");
            this.m_Button_BatchMap.Name = "m_Button_BatchMap";
            this.m_Button_BatchMap.UseVisualStyleBackColor = true;
            this.m_Button_BatchMap.Click += new EventHandler(this.m_Button_BatchMap_Click);
            resources.ApplyResources(this.m_Button_WriteWaveMapping, "m_Button_WriteWaveMapping");
            this.m_Button_WriteWaveMapping.Name = "m_Button_WriteWaveMapping";
            this.m_Button_WriteWaveMapping.UseVisualStyleBackColor = true;
            this.m_Button_WriteWaveMapping.Click += new EventHandler(this.m_Button_WriteWaveMapping_Click);
            resources.ApplyResources(this.m_Button_ReadWaveMapping, "m_Button_ReadWaveMapping");
            this.m_Button_ReadWaveMapping.Name = "m_Button_ReadWaveMapping";
            this.m_Button_ReadWaveMapping.UseVisualStyleBackColor = true;
            this.m_Button_ReadWaveMapping.Click += new EventHandler(this.m_Button_ReadWaveMapping_Click);
            resources.ApplyResources(this.m_Button_DotCheck, "m_Button_DotCheck");
            this.m_Button_DotCheck.Name = "m_Button_DotCheck";
            this.m_Button_DotCheck.UseVisualStyleBackColor = true;
            this.m_Button_DotCheck.Click += new EventHandler(this.m_Button_DotCheck_Click);
            resources.ApplyResources(this.m_Button_VSD, "m_Button_VSD");
            this.m_Button_VSD.Name = "m_Button_VSD";
            this.m_Button_VSD.UseVisualStyleBackColor = true;
            this.m_Button_VSD.Click += new EventHandler(this.m_Button_VSD_Click);
            resources.ApplyResources(this.m_Button_Update, "m_Button_Update");
            this.m_Button_Update.Name = "m_Button_Update";
            this.m_Button_Update.UseVisualStyleBackColor = true;
            this.m_Button_Update.Click += new EventHandler(this.m_Button_Update_Click);
            resources.ApplyResources(this.m_Button_Save, "m_Button_Save");
            this.m_Button_Save.Name = "m_Button_Save";
            this.m_Button_Save.UseVisualStyleBackColor = true;
            this.m_Button_Save.Click += new EventHandler(this.m_Button_Save_Click);
            resources.ApplyResources(this.m_CheckBox_WriteWave, "m_CheckBox_WriteWave");
            this.m_CheckBox_WriteWave.Name = "m_CheckBox_WriteWave";
            this.m_CheckBox_WriteWave.UseVisualStyleBackColor = true;
            this.m_CheckBox_WriteWave.CheckedChanged += new EventHandler(this.m_CheckBox_WriteWave_CheckedChanged);
            resources.ApplyResources(this.m_Button_Import, "m_Button_Import");
            this.m_Button_Import.Name = "m_Button_Import";
            this.m_Button_Import.UseVisualStyleBackColor = true;
            this.m_Button_Import.Click += new EventHandler(this.m_Button_Import_Click);
            resources.ApplyResources(this.m_Button_Generate, "m_Button_Generate");
            this.m_Button_Generate.Name = "m_Button_Generate";
            this.m_Button_Generate.UseVisualStyleBackColor = true;
            this.m_Button_Generate.Click += new EventHandler(this.m_Button_Generate_Click);
            resources.ApplyResources(this.m_Button_Temperature, "m_Button_Temperature");
            this.m_Button_Temperature.Name = "m_Button_Temperature";
            this.m_Button_Temperature.UseVisualStyleBackColor = true;
            this.m_Button_Temperature.Click += new EventHandler(this.m_Button_Temperature_Click);
            resources.ApplyResources(this.m_TableLayoutPanel_Sub, "m_TableLayoutPanel_Sub");
            this.m_TableLayoutPanel_Sub.Controls.Add(this.m_GroupBox_Draw, 0, 0);
            this.m_TableLayoutPanel_Sub.Controls.Add(this.m_GroupBox_Set, 1, 0);
            this.m_TableLayoutPanel_Sub.Name = "m_TableLayoutPanel_Sub";
            resources.ApplyResources(this.m_GroupBox_Draw, "m_GroupBox_Draw");
            this.m_GroupBox_Draw.Name = "m_GroupBox_Draw";
            this.m_GroupBox_Draw.TabStop = false;
            resources.ApplyResources(this.m_GroupBox_Set, "m_GroupBox_Set");
            this.m_GroupBox_Set.Controls.Add(this.m_TableLayoutPanel_Right);
            this.m_GroupBox_Set.Name = "m_GroupBox_Set";
            this.m_GroupBox_Set.TabStop = false;
            resources.ApplyResources(this.m_TableLayoutPanel_Right, "m_TableLayoutPanel_Right");
            this.m_TableLayoutPanel_Right.Controls.Add(this.m_GroupBox_MN, 0, 6);
            this.m_TableLayoutPanel_Right.Controls.Add(this.m_GroupBox_Wave, 0, 7);
            this.m_TableLayoutPanel_Right.Controls.Add(this.panel_voltage, 0, 0);
            this.m_TableLayoutPanel_Right.Controls.Add(this.panel_Color, 0, 3);
            this.m_TableLayoutPanel_Right.Controls.Add(this.tableLayoutPanel_vsd, 0, 1);
            this.m_TableLayoutPanel_Right.Controls.Add(this.tableLayoutPanel_WaveNameModify, 0, 4);
            this.m_TableLayoutPanel_Right.Controls.Add(this.tableLayoutPanel_WaveVoltage, 0, 5);
            this.m_TableLayoutPanel_Right.Controls.Add(this.m_tableLayoutPanel_DPI, 0, 2);
            this.m_TableLayoutPanel_Right.Name = "m_TableLayoutPanel_Right";
            this.m_GroupBox_MN.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.m_GroupBox_MN, "m_GroupBox_MN");
            this.m_GroupBox_MN.Name = "m_GroupBox_MN";
            this.m_GroupBox_MN.TabStop = false;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.m_CheckBox_NM0, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.m_CheckBox_NM3, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.m_CheckBox_NM2, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.m_CheckBox_NM1, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.m_CheckBox_NM4, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.m_CheckBox_NM5, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.m_CheckBox_NM6, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.m_CheckBox_NM7, 3, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            resources.ApplyResources(this.m_CheckBox_NM0, "m_CheckBox_NM0");
            this.m_CheckBox_NM0.Name = "m_CheckBox_NM0";
            this.m_CheckBox_NM0.UseVisualStyleBackColor = true;
            this.m_CheckBox_NM0.CheckedChanged += new EventHandler(this.m_CheckBox_NM_StatusChanged);
            resources.ApplyResources(this.m_CheckBox_NM3, "m_CheckBox_NM3");
            this.m_CheckBox_NM3.Name = "m_CheckBox_NM3";
            this.m_CheckBox_NM3.UseVisualStyleBackColor = true;
            this.m_CheckBox_NM3.CheckedChanged += new EventHandler(this.m_CheckBox_NM_StatusChanged);
            resources.ApplyResources(this.m_CheckBox_NM2, "m_CheckBox_NM2");
            this.m_CheckBox_NM2.Name = "m_CheckBox_NM2";
            this.m_CheckBox_NM2.UseVisualStyleBackColor = true;
            this.m_CheckBox_NM2.CheckedChanged += new EventHandler(this.m_CheckBox_NM_StatusChanged);
            resources.ApplyResources(this.m_CheckBox_NM1, "m_CheckBox_NM1");
            this.m_CheckBox_NM1.Name = "m_CheckBox_NM1";
            this.m_CheckBox_NM1.UseVisualStyleBackColor = true;
            this.m_CheckBox_NM1.CheckedChanged += new EventHandler(this.m_CheckBox_NM_StatusChanged);
            resources.ApplyResources(this.m_CheckBox_NM4, "m_CheckBox_NM4");
            this.m_CheckBox_NM4.Name = "m_CheckBox_NM4";
            this.m_CheckBox_NM4.UseVisualStyleBackColor = true;
            this.m_CheckBox_NM4.CheckedChanged += new EventHandler(this.m_CheckBox_NM_StatusChanged);
            resources.ApplyResources(this.m_CheckBox_NM5, "m_CheckBox_NM5");
            this.m_CheckBox_NM5.Name = "m_CheckBox_NM5";
            this.m_CheckBox_NM5.UseVisualStyleBackColor = true;
            this.m_CheckBox_NM5.CheckedChanged += new EventHandler(this.m_CheckBox_NM_StatusChanged);
            resources.ApplyResources(this.m_CheckBox_NM6, "m_CheckBox_NM6");
            this.m_CheckBox_NM6.Name = "m_CheckBox_NM6";
            this.m_CheckBox_NM6.UseVisualStyleBackColor = true;
            this.m_CheckBox_NM6.CheckedChanged += new EventHandler(this.m_CheckBox_NM_StatusChanged);
            resources.ApplyResources(this.m_CheckBox_NM7, "m_CheckBox_NM7");
            this.m_CheckBox_NM7.Name = "m_CheckBox_NM7";
            this.m_CheckBox_NM7.UseVisualStyleBackColor = true;
            this.m_CheckBox_NM7.CheckedChanged += new EventHandler(this.m_CheckBox_NM_StatusChanged);
            this.m_GroupBox_Wave.Controls.Add(this.m_TabControl_Wave);
            resources.ApplyResources(this.m_GroupBox_Wave, "m_GroupBox_Wave");
            this.m_GroupBox_Wave.Name = "m_GroupBox_Wave";
            this.m_GroupBox_Wave.TabStop = false;
            resources.ApplyResources(this.m_TabControl_Wave, "m_TabControl_Wave");
            this.m_TabControl_Wave.Name = "m_TabControl_Wave";
            this.m_TabControl_Wave.SelectedIndex = 0;
            this.m_TabControl_Wave.SizeMode = TabSizeMode.FillToRight;
            this.m_TabControl_Wave.SelectedIndexChanged += new EventHandler(this.m_TabControl_Wave_SelectedIndexChanged);
            this.panel_voltage.Controls.Add(this.tableLayoutPanel_voltage);
            resources.ApplyResources(this.panel_voltage, "panel_voltage");
            this.panel_voltage.Name = "panel_voltage";
            resources.ApplyResources(this.tableLayoutPanel_voltage, "tableLayoutPanel_voltage");
            this.tableLayoutPanel_voltage.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel_voltage.Controls.Add(this.m_ComboBox_Channel, 1, 0);
            this.tableLayoutPanel_voltage.Name = "tableLayoutPanel_voltage";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.m_ComboBox_Channel, "m_ComboBox_Channel");
            this.m_ComboBox_Channel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_ComboBox_Channel.FormattingEnabled = true;
            this.m_ComboBox_Channel.Name = "m_ComboBox_Channel";
            this.m_ComboBox_Channel.SelectedIndexChanged += new EventHandler(this.m_ComboBox_Channel_SelectedIndexChanged);
            this.panel_Color.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel_Color, "panel_Color");
            this.panel_Color.Name = "panel_Color";
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_ComboBox_Wave, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.m_ComboBox_Wave, "m_ComboBox_Wave");
            this.m_ComboBox_Wave.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_ComboBox_Wave.FormattingEnabled = true;
            this.m_ComboBox_Wave.Name = "m_ComboBox_Wave";
            this.m_ComboBox_Wave.SelectedIndexChanged += new EventHandler(this.m_ComboBox_Wave_SelectedIndexChanged);
            resources.ApplyResources(this.tableLayoutPanel_vsd, "tableLayoutPanel_vsd");
            this.tableLayoutPanel_vsd.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel_vsd.Controls.Add(this.m_ComboBox_VSD, 1, 0);
            this.tableLayoutPanel_vsd.Name = "tableLayoutPanel_vsd";
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            resources.ApplyResources(this.m_ComboBox_VSD, "m_ComboBox_VSD");
            this.m_ComboBox_VSD.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_ComboBox_VSD.FormattingEnabled = true;
            this.m_ComboBox_VSD.Name = "m_ComboBox_VSD";
            this.m_ComboBox_VSD.SelectedIndexChanged += new EventHandler(this.m_ComboBox_VSD_SelectedIndexChanged);
            resources.ApplyResources(this.tableLayoutPanel_WaveNameModify, "tableLayoutPanel_WaveNameModify");
            this.tableLayoutPanel_WaveNameModify.Controls.Add(this.m_CheckBox_WaveNameModify, 0, 0);
            this.tableLayoutPanel_WaveNameModify.Controls.Add(this.m_TextBox_WaveNameDis, 1, 0);
            this.tableLayoutPanel_WaveNameModify.Controls.Add(this.label5, 2, 0);
            this.tableLayoutPanel_WaveNameModify.Name = "tableLayoutPanel_WaveNameModify";
            resources.ApplyResources(this.m_CheckBox_WaveNameModify, "m_CheckBox_WaveNameModify");
            this.m_CheckBox_WaveNameModify.Name = "m_CheckBox_WaveNameModify";
            this.m_CheckBox_WaveNameModify.UseVisualStyleBackColor = true;
            this.m_CheckBox_WaveNameModify.CheckedChanged += new EventHandler(this.m_CheckBox_WaveNameModify_CheckedChanged);
            resources.ApplyResources(this.m_TextBox_WaveNameDis, "m_TextBox_WaveNameDis");
            this.m_TextBox_WaveNameDis.Name = "m_TextBox_WaveNameDis";
            this.m_TextBox_WaveNameDis.ReadOnly = true;
            this.m_TextBox_WaveNameDis.TextChanged += new EventHandler(this.m_TextBox_WaveNameDis_TextChanged);
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            resources.ApplyResources(this.tableLayoutPanel_WaveVoltage, "tableLayoutPanel_WaveVoltage");
            this.tableLayoutPanel_WaveVoltage.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel_WaveVoltage.Controls.Add(this.m_TextBox_Voltage, 1, 0);
            this.tableLayoutPanel_WaveVoltage.Name = "tableLayoutPanel_WaveVoltage";
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            resources.ApplyResources(this.m_TextBox_Voltage, "m_TextBox_Voltage");
            this.m_TextBox_Voltage.Name = "m_TextBox_Voltage";
            this.m_TextBox_Voltage.TextChanged += new EventHandler(this.m_TextBox_Voltage_TextChanged);
            resources.ApplyResources(this.m_tableLayoutPanel_DPI, "m_tableLayoutPanel_DPI");
            this.m_tableLayoutPanel_DPI.Controls.Add(this.m_ComboBox_DPI, 0, 0);
            this.m_tableLayoutPanel_DPI.Controls.Add(this.label11, 0, 0);
            this.m_tableLayoutPanel_DPI.Name = "m_tableLayoutPanel_DPI";
            resources.ApplyResources(this.m_ComboBox_DPI, "m_ComboBox_DPI");
            this.m_ComboBox_DPI.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_ComboBox_DPI.FormattingEnabled = true;
            this.m_ComboBox_DPI.Name = "m_ComboBox_DPI";
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Lavender;
            base.Controls.Add(this.m_TableLayoutPanel_Top);
            base.Name = "UserControl8";
            this.m_TableLayoutPanel_Top.ResumeLayout(false);
            this.m_GroupBox_Func.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.numIFS.EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.numValue.EndInit();
            this.numCount.EndInit();
            this.m_TableLayoutPanel_func.ResumeLayout(false);
            this.m_TableLayoutPanel_func.PerformLayout();
            this.m_TableLayoutPanel_Sub.ResumeLayout(false);
            this.m_GroupBox_Set.ResumeLayout(false);
            this.m_TableLayoutPanel_Right.ResumeLayout(false);
            this.m_GroupBox_MN.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.m_GroupBox_Wave.ResumeLayout(false);
            this.panel_voltage.ResumeLayout(false);
            this.tableLayoutPanel_voltage.ResumeLayout(false);
            this.tableLayoutPanel_voltage.PerformLayout();
            this.panel_Color.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel_vsd.ResumeLayout(false);
            this.tableLayoutPanel_vsd.PerformLayout();
            this.tableLayoutPanel_WaveNameModify.ResumeLayout(false);
            this.tableLayoutPanel_WaveNameModify.PerformLayout();
            this.tableLayoutPanel_WaveVoltage.ResumeLayout(false);
            this.tableLayoutPanel_WaveVoltage.PerformLayout();
            this.m_tableLayoutPanel_DPI.ResumeLayout(false);
            this.m_tableLayoutPanel_DPI.PerformLayout();
            base.ResumeLayout(false);
        }

        private void m_Button_BatchMap_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends a 9-byte command: byte 1 the 1-based VSD, byte 2 set to 3, byte 3 the 1-based DPI
        /// choice and bytes 4-5 a zero short. Re-enabling right after the send leaves the update
        /// and dot-check buttons off until the print-ready reply.
        /// </summary>
        private void m_Button_DotCheck_Click(object sender, EventArgs e)
        {
            this.FileLog("Dot Check");
            this.ControlsEnable(false);
            byte[] destinationArray = new byte[9];
            destinationArray[0] = 0x15;
            destinationArray[1] = (byte) (this.m_ComboBox_VSD.SelectedIndex + 1);
            destinationArray[2] = 3;
            destinationArray[3] = (byte) (this.m_ComboBox_DPI.SelectedIndex + 1);
            short num = 0;
            byte[] bytes = BitConverter.GetBytes(num);
            Buffer.BlockCopy(bytes, 0, destinationArray, 4, 2);
            destinationArray[6] = 0;
            destinationArray[7] = 1;
            destinationArray[8] = 0;
            uint len = (uint) destinationArray.Length;
            CoreInterface.SetEpsonEP0Cmd(0x7F, destinationArray, ref len, 3, 0);
            this.ControlsEnable(true);
        }

        /// <summary>
        /// Prepares m_Waves[0] for the update handler. The update button is enabled only when
        /// Validation accepts the data for the 1-based VSD.
        /// </summary>
        public void m_Button_Generate_Click(object sender, EventArgs e)
        {
            this.FileLog("Wave Generate");
            this.ControlsEnable(false);
            this.m_Waves.Clear();
            if (!this.m_WaveData.Validation(this.m_VSDSelectIndex + 1))
            {
                MessageBox.Show(ResString.GetResString("Wave_Info_NumberMoreThanMaxOfVSD"));
                this.ControlsEnable(true);
            }
            else
            {
                this.AddWave();
                this.ControlsEnable(true);
                this.m_Button_Update.Enabled = true;
            }
        }

        /// <summary>
        /// Uses the new analog and NM files when both exist, otherwise the old pair; one file of a
        /// pair alone is not enough. They are read from the folder of WaveFileName.
        /// </summary>
        public void m_Button_Import_Click(object sender, EventArgs e)
        {
            this.ControlsEnable(false);
            this.m_ImportOverFlag = false;
            string wf = this.WaveFileName;
            string source = Path.GetDirectoryName(wf);
            this.strOpenFilePath = source;
            string newWaveFile = Path.Combine(source, CommonInfo.newWaveFileName);
            string newNMFile = Path.Combine(source, CommonInfo.newNMFileName);
            string newWaveAnalogFile = Path.Combine(source, CommonInfo.newWaveAnalogFileName);
            string oldWaveFile = Path.Combine(source, CommonInfo.oldWaveFileName);
            string oldNMFile = Path.Combine(source, CommonInfo.oldNMFileName);
            if (File.Exists(newWaveAnalogFile) && File.Exists(newNMFile))
            {
                this.m_WaveData.ParseWaveDataFromLocalFile_Analog(this.HBTypeName, newWaveAnalogFile);
                this.m_WaveData.ParseNMDataFromLocalFile(newNMFile);
            }
            else
            {
                if (!File.Exists(oldWaveFile) || !File.Exists(oldNMFile))
                {
                    MessageBox.Show("The waveform file not found!");
                    this.ControlsEnable(true);
                    return;
                }
                this.m_WaveData.ParseWaveDataFromLocalFile(this.HBTypeName, oldWaveFile);
                this.m_WaveData.ParseNMDataFromLocalFile(oldNMFile);
            }
            // Recomputes the NM corrections for the loaded data with the current cycle value
            // before the screen is filled.
            this.m_WaveData.UpdateNMCorrect(this.m_CycleValue, false);
            this.ImportWaveNMData();
            this.m_ImportPreFlag = false;
            this.ControlsEnable(true);
            // Runs after ImportWaveNMData has enabled the box, so a file import ends with writing
            // unchecked and disabled. Only a board read leaves the box usable.
            this.m_CheckBox_WriteWave.Checked = false;
            this.m_CheckBox_WriteWave.Enabled = false;
        }

        /// <summary>
        /// m_ImportOverFlag is still false here, so the text changes below raise events that do
        /// nothing. One RefreshAllUI at the end then reads every box back into the table.
        /// </summary>
        private void ImportWaveNMData()
        {
            // Raises the voltage handler, which stores this one-decimal value in entry 0; 20.37
            // becomes 20.4.
            this.m_TextBox_Voltage.Text = Math.Round(this.m_WaveData.NewWaveDatas[0].m_StandardVoltage, 1).ToString("F1");
            this.NMDataImport();
            this.VoltageDataImport();
            this.m_ImportOverFlag = true;
            this.RefreshAllUI();
            this.ControlsEnable(true);
            this.m_CheckBox_WriteWave.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the eight tab masks from the NM flags of entries 0-7. A flag equal to "00" sets
        /// its bit and any other value clears it, so "00","01","00" followed by "01"s gives 0x05.
        /// </summary>
        private void NMDataImport()
        {
            for (int i = 0; i < (this.NMSegment - 1); i++)
            {
                if (this.m_WaveData.NewWaveNMDatas[i].m_NM[0] == "00")
                {
                    this.m_nNMArray[i] |= 1;
                }
                else
                {
                    this.m_nNMArray[i] &= 0xfe;
                }
                if (this.m_WaveData.NewWaveNMDatas[i].m_NM[1] == "00")
                {
                    this.m_nNMArray[i] |= 2;
                }
                else
                {
                    this.m_nNMArray[i] &= 0xfd;
                }
                if (this.m_WaveData.NewWaveNMDatas[i].m_NM[2] == "00")
                {
                    this.m_nNMArray[i] |= 4;
                }
                else
                {
                    this.m_nNMArray[i] &= 0xfb;
                }
                if (this.m_WaveData.NewWaveNMDatas[i].m_NM[3] == "00")
                {
                    this.m_nNMArray[i] |= 8;
                }
                else
                {
                    this.m_nNMArray[i] &= 0xf7;
                }
                if (this.m_WaveData.NewWaveNMDatas[i].m_NM[4] == "00")
                {
                    this.m_nNMArray[i] |= 0x10;
                }
                else
                {
                    this.m_nNMArray[i] &= 0xef;
                }
                if (this.m_WaveData.NewWaveNMDatas[i].m_NM[5] == "00")
                {
                    this.m_nNMArray[i] |= 0x20;
                }
                else
                {
                    this.m_nNMArray[i] &= 0xdf;
                }
                if (this.m_WaveData.NewWaveNMDatas[i].m_NM[6] == "00")
                {
                    this.m_nNMArray[i] |= 0x40;
                }
                else
                {
                    this.m_nNMArray[i] &= 0xbf;
                }
                if (this.m_WaveData.NewWaveNMDatas[i].m_NM[7] == "00")
                {
                    this.m_nNMArray[i] |= 0x80;
                }
                else
                {
                    this.m_nNMArray[i] &= 0x7f;
                }
            }
            // Each box whose state changes raises the checkbox handler, which writes "00" or "01"
            // back into that flag.
            this.NMxStatusCheckedOrNot();
        }

        /// <summary>
        /// Shows the mask of the selected tab, whose index 0-7 selects the mask.
        /// </summary>
        private void NMxStatusCheckedOrNot()
        {
            this.m_CheckBox_NM0.Checked = (this.m_nNMArray[this.m_TabControl_Wave.SelectedIndex] & 1) > 0;
            this.m_CheckBox_NM1.Checked = (this.m_nNMArray[this.m_TabControl_Wave.SelectedIndex] & 2) > 0;
            this.m_CheckBox_NM2.Checked = (this.m_nNMArray[this.m_TabControl_Wave.SelectedIndex] & 4) > 0;
            this.m_CheckBox_NM3.Checked = (this.m_nNMArray[this.m_TabControl_Wave.SelectedIndex] & 8) > 0;
            this.m_CheckBox_NM4.Checked = (this.m_nNMArray[this.m_TabControl_Wave.SelectedIndex] & 0x10) > 0;
            this.m_CheckBox_NM5.Checked = (this.m_nNMArray[this.m_TabControl_Wave.SelectedIndex] & 0x20) > 0;
            this.m_CheckBox_NM6.Checked = (this.m_nNMArray[this.m_TabControl_Wave.SelectedIndex] & 0x40) > 0;
            this.m_CheckBox_NM7.Checked = (this.m_nNMArray[this.m_TabControl_Wave.SelectedIndex] & 0x80) > 0;
        }

        /// <summary>
        /// Recomputes digital voltages and integer cycles from the percentages, then the NM table,
        /// then writes three CSV files into the folder of WaveFileName. The analog one holds volts
        /// and the other holds digital values.
        /// </summary>
        private void m_Button_Save_Click(object sender, EventArgs e)
        {
            this.ControlsEnable(false);
            string path = Path.GetDirectoryName(this.WaveFileName);
          
            this.WaveDebugInfos.Clear();
            this.WaveDebugAnalogInfos.Clear();
            // Makes one list per entry, but only rows 0-3 are filled. The tables are transposed:
            // each row is a field, and each entry adds a column after the header cell.
            for (int i = 0; i < this.m_WaveData.NewWaveDatas.Count; i++)
            {
                this.WaveDebugInfos.Add(new List<string>());
                this.WaveDebugAnalogInfos.Add(new List<string>());
            }
            List<string> list = new List<string>();
            list.Add("SN");
            list.Add("StartV");
            list.Add("EndV");
            list.Add("Cycle");
            for (int j = 0; j < list.Count; j++)
            {
                this.WaveDebugInfos[j].Add(list[j]);
                this.WaveDebugAnalogInfos[j].Add(list[j]);
            }
            // Called before the conversions below, as the other callers of G4_Voltage2DigitalValue
            // in this control do.
            this.m_WaveData.GetSlope((float) this.m_WaveData.NewWaveDatas[0].m_StandardVoltage);
            for (int k = 0; k < this.m_WaveData.NewWaveDatas.Count; k++)
            {
                int num4 = 0;
                this.WaveDebugInfos[num4].Add(Convert.ToString(k + 1));
                this.WaveDebugAnalogInfos[num4].Add(Convert.ToString(k + 1));
                num4++;
                // A percentage of the standard voltage: 20 V at 50 % gives 10 V. Unlike the update
                // handler, this does not round the volts to 0.1 before conversion.
                this.m_WaveData.NewWaveDatas[k].m_AnalogStart = (float) ((this.m_WaveData.NewWaveDatas[0].m_StandardVoltage * this.m_WaveData.NewWaveDatas[k].m_VoltageStart_Percentage) / 100.0);
                this.m_WaveData.NewWaveDatas[k].m_VoltageStart = this.m_WaveData.G4_Voltage2DigitalValue(this.m_WaveData.NewWaveDatas[k].m_AnalogStart);
                this.WaveDebugInfos[num4].Add(this.m_WaveData.NewWaveDatas[k].m_VoltageStart.ToString());
                this.WaveDebugAnalogInfos[num4].Add(this.m_WaveData.NewWaveDatas[k].m_AnalogStart.ToString());
                num4++;
                this.m_WaveData.NewWaveDatas[k].m_AnalogEnd = (float) ((this.m_WaveData.NewWaveDatas[0].m_StandardVoltage * this.m_WaveData.NewWaveDatas[k].m_VoltageEnd_Percentage) / 100.0);
                this.m_WaveData.NewWaveDatas[k].m_VoltageEnd = this.m_WaveData.G4_Voltage2DigitalValue(this.m_WaveData.NewWaveDatas[k].m_AnalogEnd);
                this.WaveDebugInfos[num4].Add(this.m_WaveData.NewWaveDatas[k].m_VoltageEnd.ToString());
                this.WaveDebugAnalogInfos[num4].Add(this.m_WaveData.NewWaveDatas[k].m_AnalogEnd.ToString());
                num4++;
                // 1.5 * 12 + 0.5 = 18.5, stored as 18. These cycles feed the NM totals computed
                // next.
                this.m_WaveData.NewWaveDatas[k].m_Voltage_Cycle = (ushort) ((this.m_WaveData.NewWaveDatas[k].m_dVoltage_Cycle * this.m_CycleValue) + 0.5);
                this.WaveDebugInfos[num4].Add(this.m_WaveData.NewWaveDatas[k].m_Voltage_Cycle.ToString());
                this.WaveDebugAnalogInfos[num4].Add(this.m_WaveData.NewWaveDatas[k].m_Voltage_Cycle.ToString());
            }
            this.ConvertWaveCycle2NMCycle();
            this.NMDebugInfos.Clear();
            for (int m = 0; m < this.m_WaveData.NewWaveNMDatas.Count; m++)
            {
                this.NMDebugInfos.Add(new List<string>());
            }
            // Rows 0-3 take NM flags 0-3 and row 4 the cycle; flags 4-7 do not go into this file.
            for (int n = 0; n < 4; n++)
            {
                string item = "NM" + n;
                this.NMDebugInfos[n].Add(item);
            }
            this.NMDebugInfos[4].Add("Cycle");
            for (int index = 0; index < this.m_WaveData.NewWaveNMDatas.Count; index++)
            {
                int num6 = 0;
                this.NMDebugInfos[num6].Add(this.m_WaveData.NewWaveNMDatas[index].m_NM[0].ToString());
                num6++;
                this.NMDebugInfos[num6].Add(this.m_WaveData.NewWaveNMDatas[index].m_NM[1].ToString());
                num6++;
                this.NMDebugInfos[num6].Add(this.m_WaveData.NewWaveNMDatas[index].m_NM[2].ToString());
                num6++;
                this.NMDebugInfos[num6].Add(this.m_WaveData.NewWaveNMDatas[index].m_NM[3].ToString());
                num6++;
                this.NMDebugInfos[num6].Add(this.m_WaveData.NewWaveNMDatas[index].m_Cycle.ToString());
            }
            try
            {
                this.m_WaveData.SaveWaveDataToCsvFile(this.WaveDebugInfos, Path.Combine(path, CommonInfo.newWaveFileName));
                this.m_WaveData.SaveWaveDataToCsvFile(this.WaveDebugAnalogInfos, Path.Combine(path, CommonInfo.newWaveAnalogFileName));
                this.m_WaveData.SaveNMDataToCsvFile(this.NMDebugInfos, Path.Combine(path, CommonInfo.newNMFileName));
            }
            catch (Exception exception)
            {
                // A failed write shows the exception text, and the control is re-enabled all the
                // same.
                MessageBox.Show(exception.Message);
            }
            this.ControlsEnable(true);
        }

        private void m_Button_SaveAs_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the temperature dialog modally when it reports support; otherwise nothing happens.
        /// </summary>
        private void m_Button_Temperature_Click(object sender, EventArgs e)
        {
            if (SolteBex.Setting.NewTemperatureForm.IsSupport())
            {
                var cf = new SolteBex.Setting.NewTemperatureForm();
                cf.Init();
                cf.StartPosition = FormStartPosition.CenterScreen;
                cf.ShowDialog();
            }
        }

        /// <summary>
        /// Requests the basic wave for the current VSD and wave. Both go 1-based into one parameter
        /// with the VSD in the high byte, so VSD index 1 and wave index 2 give 0x0203. Clearing
        /// m_ImportOverFlag keeps the tab events quiet until the read reply loads the data and
        /// re-enables the control.
        /// </summary>
        private void m_Button_VSD_Click(object sender, EventArgs e)
        {
            this.m_ImportPreFlag = false;
            this.m_ImportOverFlag = false;
            this.ControlsEnable(false);
            ushort vsd = Convert.ToUInt16(this.m_VSDSelectIndex + 1);
            ushort wave = Convert.ToUInt16(this.m_WaveSelectIndex + 1);
            ushort param = (ushort) ((vsd << 8) | wave);
            EpsonLCD.PrepareReadBaiscWave(param);
        }

        /// <summary>
        /// Sends the current wave to the board. It needs m_Waves[0], which only
        /// m_Button_Generate_Click or AutoUpdateWave put there; with an empty list it throws. The
        /// control stays disabled until EP6_CMD_T_WAVE_PRINT_READY is handled in
        /// ProceedKernelMessage.
        /// </summary>
        public void m_Button_Update_Click(object sender, EventArgs e)
        {
            this.FileLog("Write wave to board");
            this.ControlsEnable(false);
            WaveDataEx ex = this.m_Waves[0];
            // Counts, per wave, the bands with a nonzero time; entry i belongs to wave i / 8.
            ushort[] vsdCounts = new ushort[8];
            for (int i = 0; i < this.m_WaveData.NewWaveDatas.Count; i++)
            {
                this.m_WaveData.GetSlope((float) this.m_WaveData.NewWaveDatas[0].m_StandardVoltage);
                // Volts are rounded to 0.1 before conversion, so 20 V at 33.3 % gives 6.66, sent
                // as 6.7.
                this.m_WaveData.NewWaveDatas[i].m_VoltageStart = this.m_WaveData.G4_Voltage2DigitalValue((float) Math.Round((this.m_WaveData.NewWaveDatas[0].m_StandardVoltage * this.m_WaveData.NewWaveDatas[i].m_VoltageStart_Percentage) / 100.0, 1));
                this.m_WaveData.NewWaveDatas[i].m_VoltageEnd = this.m_WaveData.G4_Voltage2DigitalValue((float) Math.Round((this.m_WaveData.NewWaveDatas[0].m_StandardVoltage * this.m_WaveData.NewWaveDatas[i].m_VoltageEnd_Percentage) / 100.0, 1));
                if (this.m_WaveData.NewWaveDatas[i].m_dVoltage_Cycle != 0.0)
                {
                    vsdCounts[i / 8] = (ushort) (vsdCounts[i / 8] + 1);
                    // A band with zero time adds nothing to the counts and sends 0 cycles.
                    this.m_WaveData.NewWaveDatas[i].m_Voltage_Cycle = (ushort) ((this.m_WaveData.NewWaveDatas[i].m_dVoltage_Cycle * this.m_CycleValue) + 0.5);
                }
                else
                {
                    this.m_WaveData.NewWaveDatas[i].m_Voltage_Cycle = 0;
                }
            }
            ushort nAmplitudeChangeDataLen = 0;
            for (int j = 0; j < vsdCounts.Length; j++)
            {
                nAmplitudeChangeDataLen = (ushort) (nAmplitudeChangeDataLen + vsdCounts[j]);
            }
            // Only the low byte of the total goes into Summary1, and with at most 64 bands the
            // total fits.
            byte[] bytes = BitConverter.GetBytes(nAmplitudeChangeDataLen);
            if (this.m_WaveData.WaveSummary.ContainsKey("Summary1"))
            {
                this.m_WaveData.WaveSummary["Summary1"] = bytes[0];
            }
            else
            {
                this.m_WaveData.WaveSummary.Add("Summary1", bytes[0]);
            }
            this.ConvertWaveCycle2NMCycle();
            // The total time is flagged in bit 15 and split into two bytes: 0x0123 becomes 0x8123,
            // so Summary3 = 0x23 and Summary4 = 0x81.
            ushort num5 = (ushort) (m_WaveData.NewWaveNMDatas[m_WaveData.NewWaveNMDatas.Count - 1].m_Cycle | 0x8000);
            byte[] buffer2 = BitConverter.GetBytes(num5);
            if (this.m_WaveData.WaveSummary.ContainsKey("Summary3"))
            {
                this.m_WaveData.WaveSummary["Summary3"] = buffer2[0];
            }
            else
            {
                this.m_WaveData.WaveSummary.Add("Summary3", buffer2[0]);
            }
            if (this.m_WaveData.WaveSummary.ContainsKey("Summary4"))
            {
                this.m_WaveData.WaveSummary["Summary4"] = buffer2[1];
            }
            else
            {
                this.m_WaveData.WaveSummary.Add("Summary4", buffer2[1]);
            }
            byte[] data = ex.Wave.NewGetBytes(this.m_WriteWaveFlag, true, this.m_VSDSelectIndex + 1, this.m_WaveSelectIndex + 1, vsdCounts, nAmplitudeChangeDataLen);
            // The size returned by the write is sent as the total length.
            int num6 = EpsonLCD.WriteWaveData(data);
            EpsonLCD.SetWaveDataTotalLength(num6);
            // Unchecking clears m_WriteWaveFlag through the checkbox handler, so the next send
            // goes without it unless the box is checked again.
            this.m_CheckBox_WriteWave.Checked = false;
        }

        /// <summary>
        /// Writes the names of all four VSDs to the board, three per VSD. The control stays
        /// disabled until the name-finish reply.
        /// </summary>
        private void m_Button_WaveNameModify_Click(object sender, EventArgs e)
        {
            float voltage = 21.15f;
            this.m_WaveData.GetSlope(14.5f);
            int digital = this.m_WaveData.G4_Voltage2DigitalValue(voltage);
            this.m_WaveData.G4_DigitalValue2Voltage(digital, false, true);
            this.FileLog("Wave Name Modify");
            this.ControlsEnable(false);
            List<byte> list = new List<byte>(0x100);
            // Sends entries 1-3 of each row and skips the "VSDn" label. The name box handler pads
            // edited names to 8 characters, matching the 8-byte slots that ParseWaveName reads.
            for (int i = 0; i < this.m_VSD_Number; i++)
            {
                for (int j = 0; j < this.m_Wave_Number; j++)
                {
                    byte[] bytes = Encoding.Default.GetBytes(this.WaveNameList[i][j + 1]);
                    list.AddRange(bytes);
                }
            }
            byte[] buffer2 = list.ToArray();
            int nTotalSize = EpsonLCD.WriteWaveNameData(buffer2);
            EpsonLCD.SetWaveNameTotalLength(nTotalSize);
        }

        /// <summary>
        /// Sends the packed mapping and re-enables at once, without waiting for a reply.
        /// </summary>
        private void m_Button_WriteWaveMapping_Click(object sender, EventArgs e)
        {
            this.FileLog("Wave mapping Write");
            this.ControlsEnable(false);
            int nTotalSize = EpsonLCD.WriteWaveMappingData(this.ConstructWaveMapping());
            EpsonLCD.SetWaveMappingTotalLength(nTotalSize);
            MessageBox.Show(ResString.GetResString("Wave_Info_WaveMappingSengFinish"), "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.ControlsEnable(true);
        }

        /// <summary>
        /// The reply is the channel-finish message. After start-up it shows a notice and then reads
        /// the VSD wave again.
        /// </summary>
        private void m_Button_ReadWaveMapping_Click(object sender, EventArgs e)
        {
            this.FileLog("Wave mapping Read");
            this.ControlsEnable(false);
            EpsonLCD.PrepareReadWaveMapping();
        }

        private void m_CheckBox_WaveNameModify_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_CheckBox_WaveNameModify.Checked)
            {
                this.m_TextBox_WaveNameDis.ReadOnly = false;
            }
            else if (!this.m_CheckBox_WaveNameModify.Checked)
            {
                this.m_TextBox_WaveNameDis.ReadOnly = true;
            }
        }

        private void m_CheckBox_WriteWave_CheckedChanged(object sender, EventArgs e)
        {
            this.m_WriteWaveFlag = this.m_CheckBox_WriteWave.Checked;
        }

        /// <summary>
        /// Maps the sender's name to a bit, then updates the tab's mask and the NM flag of entry
        /// tabIndex: "00" when checked, "01" when clear. NM flags for tab i live in entry i, while
        /// the cycle for wave i is in entry i + 1.
        /// </summary>
        private void m_CheckBox_NM_StatusChanged(object sender, EventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            int bit = -1;
            switch (box.Name)
            {
                case "m_CheckBox_NM0":
                    bit = 0;
                    break;
                case "m_CheckBox_NM1":
                    bit = 1;
                    break;
                case "m_CheckBox_NM2":
                    bit = 2;
                    break;
                case "m_CheckBox_NM3":
                    bit = 3;
                    break;
                case "m_CheckBox_NM4":
                    bit = 4;
                    break;
                case "m_CheckBox_NM5":
                    bit = 5;
                    break;
                case "m_CheckBox_NM6":
                    bit = 6;
                    break;
                case "m_CheckBox_NM7":
                    bit = 7;
                    break;
            }
            if (bit >= 0)
            {
                int tabIndex = this.m_TabControl_Wave.SelectedIndex;
                if (box.Checked)
                {
                    this.m_nNMArray[tabIndex] |= (1 << bit);
                    this.m_WaveData.NewWaveNMDatas[tabIndex].m_NM[bit] = "00";
                }
                else
                {
                    // XOR with 0xff gives a mask with only this bit clear; bit 2 gives 0xfb.
                    this.m_nNMArray[tabIndex] &= (0xff ^ (1 << bit));
                    this.m_WaveData.NewWaveNMDatas[tabIndex].m_NM[bit] = "01";
                }
            }
            this.RefreshNMUI();
        }

        /// <summary>
        /// Selecting a channel resets the VSD to 0 and selects the wave recorded for that pair. An
        /// index past the wave list, a missing entry or a non-number falls back to wave 0.
        /// </summary>
        private void m_ComboBox_Channel_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_ChannelIndex = this.m_ComboBox_Channel.SelectedIndex;
            this.m_ComboBox_VSD.SelectedIndex = 0;
            try
            {
                int index = Convert.ToInt32(this.WaveMappingList[this.m_ChannelIndex][this.m_ComboBox_VSD.SelectedIndex]);
                if (index < this.m_ComboBox_Wave.Items.Count)
                {
                    this.m_ComboBox_Wave.SelectedIndex = index;
                }
                else
                {
                    this.m_ComboBox_Wave.SelectedIndex = 0;
                }
            }
            catch
            {
                this.m_ComboBox_Wave.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Each VSD change replaces m_WaveData with a blank table, refills the wave names and
        /// selects the mapped wave. Import stays disabled until a board read completes.
        /// </summary>
        private void m_ComboBox_VSD_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_VSDSelectIndex = this.m_ComboBox_VSD.SelectedIndex;
            this.SetWaveAndNMInfo();
            this.m_ComboBox_Wave.Items.Clear();
            for (int i = 1; i <= this.m_Wave_Number; i++)
            {
                string item = this.WaveNameList[this.m_VSDSelectIndex][i];
                this.m_ComboBox_Wave.Items.Add(item);
            }
            CoreInterface.WriteLogNormal(string.Format("m_ChannelIndex = {0}", this.m_ChannelIndex));
            CoreInterface.WriteLogNormal(string.Format("m_VSDSelectIndex = {0}", this.m_VSDSelectIndex));
            CoreInterface.WriteLogNormal(string.Format("WaveMappingList[m_ChannelIndex][m_VSDSelectIndex] = {0}", this.WaveMappingList[this.m_ChannelIndex][this.m_VSDSelectIndex]));
            try
            {
                int index = Convert.ToInt32(this.WaveMappingList[this.m_ChannelIndex][this.m_VSDSelectIndex]);
                if (index < this.m_ComboBox_Wave.Items.Count)
                {
                    this.m_ComboBox_Wave.SelectedIndex = index;
                }
                else
                {
                    this.m_ComboBox_Wave.SelectedIndex = 0;
                }
            }
            catch
            {
                this.m_ComboBox_Wave.SelectedIndex = 0;
            }
            this.m_Button_Import.Enabled = false;
        }

        /// <summary>
        /// Creates the blank table: every NM flag "01" (all boxes clear) and every NM time 0.
        /// </summary>
        private void SetWaveAndNMInfo()
        {
            switch (this.m_VSDSelectIndex)
            {
                case 0:
                    this.WaveSegment = 0x40;
                    this.NMSegment = 9;
                    break;

                case 1:
                    this.WaveSegment = 0x40;
                    this.NMSegment = 9;
                    break;

                case 2:
                    this.WaveSegment = 0x40;
                    this.NMSegment = 9;
                    break;

                case 3:
                    break;
            }
            this.m_WaveData = new WaveData(this.WaveSegment, this.NMSegment, (double)m_CycleValue);
            // AmplitudeVoltageChange compares against this snapshot of the fresh data until a
            // board read replaces it.
            this.m_OriginalWaveSnips = new List<WaveDataSnip>(this.m_WaveData.WaveDatas);
            for (int i = 0; i < this.NMSegment; i++)
            {
                this.m_WaveData.NewWaveNMDatas[i].m_NM[0] = "01";
                this.m_WaveData.NewWaveNMDatas[i].m_NM[1] = "01";
                this.m_WaveData.NewWaveNMDatas[i].m_NM[2] = "01";
                this.m_WaveData.NewWaveNMDatas[i].m_NM[3] = "01";
                this.m_WaveData.NewWaveNMDatas[i].m_NM[4] = "01";
                this.m_WaveData.NewWaveNMDatas[i].m_NM[5] = "01";
                this.m_WaveData.NewWaveNMDatas[i].m_NM[6] = "01";
                this.m_WaveData.NewWaveNMDatas[i].m_NM[7] = "01";
                this.m_WaveData.NewWaveNMDatas[i].m_dCycle = 0.0;
                this.m_WaveData.NewWaveNMDatas[i].m_Cycle = 0;
            }
        }

        /// <summary>
        /// Setting the name box raises its text handler, which pads the name and stores it back
        /// into WaveNameList.
        /// </summary>
        private void m_ComboBox_Wave_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_WaveSelectIndex = this.m_ComboBox_Wave.SelectedIndex;
            this.m_TextBox_WaveNameDis.Text = this.WaveNameList[this.m_VSDSelectIndex][this.m_WaveSelectIndex + 1];
        }

        /// <summary>
        /// Each edit that parses re-reads all tabs. Text that does not parse shows a message and
        /// keeps focus in the box, leaving the table unchanged.
        /// </summary>
        private void m_TextBox_Percent_TextChanged(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            if (!this.InputValueCheck_Double(box.Text))
            {
                box.Focus();
            }
            else
            {
                this.RefreshAllUI();
            }
        }

        /// <summary>
        /// Same checks and refresh as the percent boxes.
        /// </summary>
        private void m_TextBox_Time_TextChanged(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            if (!this.InputValueCheck_Double(box.Text))
            {
                box.Focus();
            }
            else
            {
                this.RefreshAllUI();
            }
        }

        private void textboxCorrection_TextChanged(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            if (!this.InputValueCheck_Double(box.Text))
            {
                box.Focus();
            }
            else
            {
                this.RefreshAllUI();
            }
        }

        /// <summary>
        /// Shows the new tab's mask, then refreshes the NM times.
        /// </summary>
        private void m_TabControl_Wave_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.NMxStatusCheckedOrNot();
            this.RefreshNMUI();
        }

        /// <summary>
        /// An empty box is ignored silently, so clearing it before typing raises no error. A number
        /// is stored in entry 0 and everything is recomputed, and VoltageAreaUpdate then re-reads
        /// this box rounded to one decimal.
        /// </summary>
        private void m_TextBox_Voltage_TextChanged(object sender, EventArgs e)
        {
            if (this.m_TextBox_Voltage.Text == "")
            {
                return;
            }
            if (!InputValueCheck_Double(this.m_TextBox_Voltage.Text))
            {
                m_TextBox_Voltage.Focus();
                return;
            }
            double num = 0.0;
            if (this.m_TextBox_Voltage.Text != "")
            {
                num = Convert.ToDouble(this.m_TextBox_Voltage.Text);
            }
            this.m_WaveData.NewWaveDatas[0].m_StandardVoltage = num;
            this.RefreshAllUI();
        }

        /// <summary>
        /// Pads names shorter than 8 characters with NUL characters, so "ABC" gets five NULs.
        /// Longer names are stored as typed.
        /// </summary>
        private void m_TextBox_WaveNameDis_TextChanged(object sender, EventArgs e)
        {
            string str = "";
            if (this.m_TextBox_WaveNameDis.TextLength < 8)
            {
                for (int i = 8 - this.m_TextBox_WaveNameDis.TextLength; i > 0; i--)
                {
                    str = str + "\x0000";
                }
            }
            this.WaveNameList[this.m_VSDSelectIndex][this.m_WaveSelectIndex + 1] = this.m_TextBox_WaveNameDis.Text + str;
        }

        /// <summary>
        /// Parses with double.TryParse in the current culture; only whether it parses matters, not
        /// the value.
        /// </summary>
        private bool InputValueCheck_Double(string strValue)
        {
            double num;
            if (!double.TryParse(strValue, out num))
            {
                MessageBox.Show(ResString.GetResString("Wave_Info_VoltageIsInvorrectEnterAgain"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private bool InputValueCheck_Int(string strValue)
        {
            int num;
            if (!int.TryParse(strValue, out num))
            {
                MessageBox.Show(ResString.GetResString("Wave_Info_TimeIsIncorrectEnterAgain"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reverses ConstructWaveMapping: for each channel it takes the low then high nibble of two
        /// bytes, giving four strings for VSD 1 to 4, so 0x12, 0x30 gives "2","1","0","3". It stops
        /// at the first channel whose first byte lies past the data, leaving later rows empty.
        /// </summary>
        private bool ParseWaveMapping(byte[] WaveMappingData, int nTotalSize)
        {
            this.WaveMappingList.Clear();
            for (int i = 0; i < this.m_Channel_Number; i++)
            {
                this.WaveMappingList.Add(new List<string>());
            }
            int index = 0;
            for (int j = 0; j < this.m_Channel_Number; j++)
            {
                if (index >= WaveMappingData.Length)
                {
                    break;
                }
                this.WaveMappingList[j].Add(Convert.ToString((byte) (WaveMappingData[index] & 15)));
                this.WaveMappingList[j].Add(Convert.ToString((WaveMappingData[index] & 240) >> 4));
                index++;
                this.WaveMappingList[j].Add(Convert.ToString((byte) (WaveMappingData[index] & 15)));
                this.WaveMappingList[j].Add(Convert.ToString((WaveMappingData[index] & 240) >> 4));
                index++;
            }
            return true;
        }

        /// <summary>
        /// Each row starts with the label "VSD" plus the 1-based VSD number, followed by one 8-byte
        /// name per wave. Names are decoded with the default code page, and trailing NULs are kept.
        /// </summary>
        private bool ParseWaveName(byte[] WaveNameData, int nTotalSize)
        {
            this.WaveNameList.Clear();
            for (int i = 0; i < this.m_VSD_Number; i++)
            {
                this.WaveNameList.Add(new List<string>());
            }
            for (int j = 0; j < this.m_VSD_Number; j++)
            {
                for (int k = 0; k < this.m_Wave_Number; k++)
                {
                    if (k == 0)
                    {
                        this.WaveNameList[j].Add("VSD" + (j + 1));
                    }
                    // Offset (j * 3 + k) * 8: VSD 2, wave 3 reads bytes 40-47. A slot past the end
                    // of the data ends that row early.
                    int num4 = (j * this.m_Wave_Number * this.m_WaveName_Length) + (k * this.m_WaveName_Length);
                    if ((num4 + this.m_WaveName_Length) > WaveNameData.Length)
                    {
                        break;
                    }
                    this.WaveNameList[j].Add(Encoding.Default.GetString(WaveNameData, num4, this.m_WaveName_Length));
                }
            }
            return true;
        }

        /// <summary>
        /// Dispatches board replies. wParam selects the message kind, and for LCD command
        /// completion lParam selects the command. Each case continues a sequence that a handler
        /// above started.
        /// </summary>
        public void ProceedKernelMessage(IntPtr wParam, IntPtr lParam)
        {
            int num = wParam.ToInt32();
            CoreMsgEnum enum2 = (CoreMsgEnum)num;
            switch (enum2)
            {
                case CoreMsgEnum.CoreMsgEnum_Dev_Epson_LcdCmd_Done:
                    {
                        Ep6Cmd cmd = (Ep6Cmd)lParam.ToInt32();
                        switch (cmd)
                        {
                            case Ep6Cmd.EP6_CMD_T_WAVE_READ_READY:
                                {
                                    this.FileLog("Ep6Cmd.EP6_CMD_T_WAVE_READ_READY");
                                    // Parses the board's wave with the cycle value, takes the
                                    // snapshot again, then fills the tabs, which also re-enables
                                    // the control.
                                    int nTotalSize = EpsonLCD.GetWaveDataTotalLength();
                                    this.m_WaveData.NewParse2(this.HBTypeName, EpsonLCD.GetWaveData(nTotalSize), this.m_CycleValue);
                                    this.m_OriginalWaveSnips = new List<WaveDataSnip>(this.m_WaveData.WaveDatas);
                                    this.ImportWaveNMData();
                                    this.m_Button_Import.Enabled = true;
                                    this.IsReady = true;
                                    return;
                                }
                            case Ep6Cmd.EP6_CMD_T_WAVE_SET_READY:
                                {
                                    this.FileLog("Ep6Cmd.EP6_CMD_T_WAVE_SET_READY");
                                    // Without a generated wave there is nothing to send, so the
                                    // reply is ignored.
                                    if (this.m_Waves.Count == 0)
                                    {
                                        return;
                                    }
                                    WaveDataEx ex = this.m_Waves[0];
                                    this.m_AmplitudeToSends.Clear();
                                    foreach (IAmplitude amplitude in ex.Amplitudes)
                                    {
                                        this.m_AmplitudeToSends.Add(amplitude);
                                    }
                                    if (this.m_AmplitudeToSends.Count == 0)
                                    {
                                        throw new Exception("0 == m_AmplitudeToSends.Count");
                                    }
                                    // Only the head of the queue is sent here; the rest wait for
                                    // swing-ready replies.
                                    int length = EpsonLCD.WriteAmplitudeData(this.m_AmplitudeToSends[0].GetBytes());
                                    EpsonLCD.SetAmplitudeTotalLength(length);
                                    return;
                                }
                            case Ep6Cmd.EP6_CMD_T_SWING_READY:
                                {
                                    this.FileLog("Ep6Cmd.EP6_CMD_T_SWING_READY");
                                    // The head has been acknowledged, so it is dropped and the
                                    // next block is sent.
                                    if (this.m_AmplitudeToSends.Count > 0)
                                    {
                                        this.m_AmplitudeToSends.RemoveAt(0);
                                    }
                                    if (this.m_AmplitudeToSends.Count > 0)
                                    {
                                        int num3 = EpsonLCD.WriteAmplitudeData(this.m_AmplitudeToSends[0].GetBytes());
                                        EpsonLCD.SetAmplitudeTotalLength(num3);
                                        return;
                                    }
                                    // When the queue is empty, a single 0xFF byte ends the
                                    // sequence; the buffer holds two bytes but the length sent is
                                    // 1.
                                    byte[] data = new byte[2];
                                    data[0] = 0xff;
                                    EpsonLCD.WriteNewAddNodeData(data);
                                    EpsonLCD.SetNewAddNodeTotalLength(1);
                                    break;
                                }
                            // Sweep steps continue from here. AutoPrint runs only while a sweep is
                            // active and not stopped.
                            case Ep6Cmd.EP6_CMD_T_WAVE_PRINT_READY:
                                this.ControlsEnable(true);
                                this.m_Button_Update.Enabled = true;
                                this.m_Button_DotCheck.Enabled = true;
                                if (this.IsAutoWave && !this.IsAutoStop)
                                {
                                    this.AutoPrint();
                                }
                                this.FileLog("Ep6Cmd.EP6_CMD_T_WAVE_PRINT_READY");
                                this.IsUpdateFinish = true;
                                return;
                            case Ep6Cmd.EP6_CMD_T_WAVE_NAME_READY:
                                {
                                    this.FileLog("Ep6Cmd.EP6_CMD_T_WAVE_NAME_READY");
                                    int nTotalSize = EpsonLCD.GetWaveNameTotalLength();
                                    this.ParseWaveName(EpsonLCD.GetWaveNameData(nTotalSize), nTotalSize);
                                    // Name loading leads straight into the mapping read.
                                    EpsonLCD.PrepareReadWaveMapping();
                                    return;
                                }
                            case Ep6Cmd.EP6_CMD_T_WAVE_NAME_FINISH:
                                this.FileLog("Ep6Cmd.EP6_CMD_T_WAVE_NAME_FINISH");
                                MessageBox.Show(ResString.GetResString("Wave_Info_WaveNameUpdataFinish"), "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.ControlsEnable(true);
                                return;

                            // The board asks for the mapping. Building it also records the current
                            // wave choice in WaveMappingList.
                            case Ep6Cmd.EP6_CMD_T_WAVE_MAPPING_READ_PRE:
                                {
                                    int num4 = EpsonLCD.WriteWaveMappingData(this.ConstructWaveMapping());
                                    EpsonLCD.SetWaveMappingTotalLength(num4);
                                    return;
                                }
                            case Ep6Cmd.EP6_CMD_T_WAVE_CHANNEL_FINISH:
                                {
                                    this.FileLog("Ep6Cmd.EP6_CMD_T_WAVE_CHANNEL_FINISH");
                                    int num5 = EpsonLCD.GetWaveMappingTotalLength();
                                    // A zero-length mapping shows an error and stops here, with no
                                    // VSD read requested.
                                    if (num5 == 0)
                                    {
                                        MessageBox.Show(ResString.GetResString("Wave_Info_ReadWaveMapping0Length"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                    this.ParseWaveMapping(EpsonLCD.GetWaveMappingData(num5), num5);
                                    // The first reply builds the combos and tabs. Later replies
                                    // only report completion and re-enable the control.
                                    if (!this.m_ImportMappingFlag)
                                    {
                                        this.CustomInitialize();
                                        this.m_ImportMappingFlag = true;
                                    }
                                    else
                                    {
                                        MessageBox.Show(ResString.GetResString("Wave_Info_WaveMappingReadFinish"), "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        this.ControlsEnable(true);
                                    }
                                    // Both paths end by requesting the current VSD's wave, which
                                    // disables the control again until that reply.
                                    this.m_Button_VSD_Click(null, null);
                                    return;
                                }
                            default:
                                return;
                        }
                        break;
                    }
                // Only the low byte of lParam is compared, and nothing happens once the sweep is
                // stopped.
                case CoreMsgEnum.CoreMsgEnum_Dev_Common_TempState:
                    int tempState = lParam.ToInt32();
                    if (this.IsAutoStop)
                    {
                        return;
                    }
                    // A state of 3 arms the next step, and a later 1 runs it. Other values, or the
                    // same value twice, change nothing.
                    if (((byte)tempState) == 1 && this.IsAutoWave && this.IsAutoPrint)
                    {
                        this.IsAutoPrint = false;
                        this.AutoUpdateWave();
                    }
                    else if (((byte) tempState) == 3 && this.IsAutoWave && !this.IsAutoPrint)
                    {
                        this.IsAutoPrint = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Base processing runs first. Replies arrive on the UI thread, so the handlers touch
        /// controls directly.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == this.m_KernelMessage)
            {
                this.ProceedKernelMessage(m.WParam, m.LParam);
            }
        }

        /// <summary>
        /// The voltage pass goes first because NMDataUpdate sums the band times that
        /// VoltageAreaUpdate has just read.
        /// </summary>
        public void RefreshAllUI()
        {
            this.VoltageAreaUpdate();
            this.NMDataUpdate();
        }

        private void RefreshNMUI()
        {
            this.NMDataUpdate();
        }

        /// <summary>
        /// Floating-point twin of ConvertWaveCycle2NMCycle, working on m_dCycle in time units and
        /// subtracting corrections unscaled. Wave 0 times 1.0 and 0.5, wave 1 time 2.0 and
        /// correction[0] = 0.2 give entry 1 = 1.3 and entry 2 = 3.5 minus its correction.
        /// </summary>
        public void NMDataUpdate()
        {
            if (!this.m_ImportOverFlag)
            {
                return;
            }
            for (int i = 1; i < this.NMSegment; i++)
            {
                this.m_WaveData.NewWaveNMDatas[i].m_dCycle = 0.0;
            }
            for (int j = 0; j < this.m_WavePhase_Number; j++)
            {
                for (int n = 1; n <= 8; n++)
                {
                    this.m_WaveData.NewWaveNMDatas[n].m_dCycle += this.m_WaveData.NewWaveDatas[((n - 1) * 8) + j].m_dVoltage_Cycle;
                }
            }
            for (int n = 2; n <= 8; n++)
            {
                this.m_WaveData.NewWaveNMDatas[n].m_dCycle += this.m_WaveData.NewWaveNMDatas[n - 1].m_dCycle;
            }
            for (int k = 0; k < this.m_WavePhase_Number; k++)
            {
                this.m_WaveData.NewWaveNMDatas[k + 1].m_dCycle -= this.m_WaveData.m_Wave2Correction[k];
            }
        }

        /// <summary>
        /// Fills the tabs from the table, finding each tab by title, so their order in the control
        /// does not matter; a missing tab shows a message and stops. The time box shows integer
        /// cycles over m_CycleValue (18 / 12 gives "1.5") and the percent box the end percentage.
        /// The voltage box shows the standard voltage times that percentage, so 20 V at 80 % shows
        /// 16.0.
        /// </summary>
        private void VoltageDataImport()
        {
            double num = 0.0;
            int num2 = 4;
            int num3 = 8;
            for (int i = 0; i < (this.NMSegment - 1); i++)
            {
                Control control = null;
                for (int j = 0; j < (this.NMSegment - 1); j++)
                {
                    if (string.Format("Wave{0}", i + 1) == this.m_TabControl_Wave.Controls[j].Text)
                    {
                        control = this.m_TabControl_Wave.Controls[j];
                        break;
                    }
                }
                if (control == null)
                {
                    MessageBox.Show(string.Format(ResString.GetResString("Wave_Info_NotFindTab"), i));
                    return;
                }
                else
                {
                    // k covers the 36 controls of a page and skips the four header labels and each
                    // row's number label; row k / 4 - 1 is the band.
                    for (int k = 0; k < (num2 * (num3 + 1)); k++)
                    {
                        if (k >= num2)
                        {
                            Control control2 = control.Controls[k];
                            if ((k % num2) == 1)
                            {
                                control2.Text = (this.m_WaveData.NewWaveDatas[(num3 * i) + (k / num2) - 1].m_Voltage_Cycle / this.m_CycleValue).ToString("F1");
                            }
                            else if ((k % num2) == 2)
                            {
                                control2.Text = this.m_WaveData.NewWaveDatas[(num3 * i) + (k / num2) - 1].m_VoltageEnd_Percentage.ToString("F1");
                                num = Convert.ToDouble(control2.Text);
                            }
                            else if ((k % num2) == 3)
                            {
                                control2.Text = ((this.m_WaveData.NewWaveDatas[0].m_StandardVoltage * num) / 100.0).ToString("F1");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears all 64 entries and then reads every tab back in, so these fields come only from
        /// the screen. Each band starts at the end percentage of the last band with a nonzero time.
        /// The start value begins at 100 and carries across waves.
        /// </summary>
        public void VoltageAreaUpdate()
        {
            if (this.m_ImportOverFlag)
            {
                double num = 100.0;
                double num2 = 100.0;
                int tabNumber = 4;
                int tabSegment = 8;
                for (int i = 0; i < this.m_WaveData.NewWaveDatas.Count; i++)
                {
                    this.m_WaveData.NewWaveDatas[i].m_StandardVoltage = 0.0;
                    this.m_WaveData.NewWaveDatas[i].m_VoltageStart = 0;
                    this.m_WaveData.NewWaveDatas[i].m_VoltageStart_Percentage = 0.0;
                    this.m_WaveData.NewWaveDatas[i].m_VoltageEnd = 0;
                    this.m_WaveData.NewWaveDatas[i].m_VoltageEnd_Percentage = 0.0;
                    this.m_WaveData.NewWaveDatas[i].m_dVoltage_Cycle = 0.0;
                    this.m_WaveData.NewWaveDatas[i].m_Voltage_Cycle = 0;
                }
                // Only entry 0 holds the standard voltage; the other entries keep 0.
                this.m_WaveData.NewWaveDatas[0].m_StandardVoltage = Math.Round(Convert.ToDouble(this.m_TextBox_Voltage.Text), 1);
                for (int j = 0; j < (this.NMSegment - 1); j++)
                {
                    Control control = null;


                    for (int k = 0; k < (this.NMSegment - 1); k++)
                    {
                        if (string.Format("Wave{0}", j + 1) == this.m_TabControl_Wave.Controls[k].Text)
                        {
                            control = this.m_TabControl_Wave.Controls[k];
                            break;
                        }
                    }
                    if (control == null)
                    {
                        MessageBox.Show(string.Format(ResString.GetResString("Wave_Info_NotFindTab"), j));
                        return;
                    }
                    for (int m = 0; m < (tabNumber * (tabSegment + 1)); m++)
                    {
                        if (m >= tabNumber)
                        {
                            Control control2 = control.Controls[m];
                            if ((m % tabNumber) == 1)
                            {
                                this.m_WaveData.NewWaveDatas[(tabSegment * j) + (m / tabNumber) - 1].m_dVoltage_Cycle = Convert.ToDouble(control2.Text);
                            }
                            else if ((m % tabNumber) == 2)
                            {
                                // A band with no time is made flat by rewriting its percent box to
                                // the running start value. That rewrite raises the percent
                                // handler, which runs a nested refresh. The nested pass finds the
                                // same text there and changes nothing more.
                                if (this.m_WaveData.NewWaveDatas[(tabSegment * j) + (m / tabNumber) - 1].m_dVoltage_Cycle == 0.0)
                                {
                                    control2.Text = num.ToString("F1");
                                }
                                this.m_WaveData.NewWaveDatas[(tabSegment * j) + (m / tabNumber) - 1].m_VoltageStart_Percentage = num;
                                this.m_WaveData.NewWaveDatas[(tabSegment * j) + (m / tabNumber) - 1].m_VoltageEnd_Percentage = Math.Round(Convert.ToDouble(control2.Text), 1);
                                // Example at 20 V: band 1 has time 1.0 at 80 %, band 2 time 0, and
                                // band 3 time 2.0 at 100 %. Band 2 becomes 80 % to 80 %, and band
                                // 3 runs from 80 % to 100 % and shows 20.0 V.
                                num2 = Math.Round(Convert.ToDouble(control2.Text), 1);
                                if (this.m_WaveData.NewWaveDatas[(tabSegment * j) + (m / tabNumber) - 1].m_dVoltage_Cycle != 0.0)
                                {
                                    num = num2;
                                }
                            }
                            else if ((m % tabNumber) == 3)
                            {
                                control2.Text = ((this.m_WaveData.NewWaveDatas[0].m_StandardVoltage * num2) / 100.0).ToString("F1");
                            }
                        }
                    }
                }
            }
        }
    }
}
