/*
 * Declares the instance state of the WELBEVIO main window, a Windows Forms Form. The first group
 * holds working fields: the selected application type, head board and head indexes, parameter and
 * waveform file objects, raw data and status flags. The second group holds references to the
 * window's controls, such as charts, data grids, numeric inputs, combo boxes, buttons, tab pages,
 * menu items and status labels. No methods appear here, so these fields hold state only. Every
 * field without an initializer starts at its type's default: null for references, false for bools
 * and 0 for numbers.
 */
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace WELBEVIO
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The initializer sets this to Extensive before any constructor body runs, so code that
        /// reads it before reassigning it sees that member, not the enum's zero value.
        /// </summary>
        private ApplicationType applicationType = ApplicationType.Extensive;
        /// <summary>
        /// Declared as the SolteBex.IPrinterChange interface, so it can hold any implementing
        /// object; it is null until assigned.
        /// </summary>
        private SolteBex.IPrinterChange m_iPrinterChange;
        /// <summary>
        /// A ushort, so it covers 0 to 65535 and starts at 0, which is also a valid index.
        /// </summary>
        private ushort HeadBoardIndex;
        /// <summary>
        /// A byte covers 0 to 255. Assigning a wider integer needs an explicit cast, which
        /// truncates in an unchecked context: 256 becomes 0 and 300 becomes 44.
        /// </summary>
        private byte HeadIndex;
        /// <summary>
        /// Starts at 0 until assigned, so the head count per board reads as zero before then.
        /// </summary>
        private int HeadNumPerHeadBoard;
        /// <summary>
        /// Null until assigned, so any member access before then throws NullReferenceException.
        /// </summary>
        private SolteBex.AllParam m_allParam;
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool _isWelbevioFile;
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private WaveData _waveData;
        /// <summary>
        /// A DataGridViewTextBoxEditingControl is the TextBox-derived control a DataGridView shows
        /// while a text cell is in edit mode. This field is null until assigned.
        /// </summary>
        private DataGridViewTextBoxEditingControl _cellEdit;
        /// <summary>
        /// Null until assigned, not an empty string, so a string check must handle null.
        /// </summary>
        private string readwaveformfilename;
        /// <summary>
        /// Null until assigned. A null array differs from an empty one: reading Length on null
        /// throws, while an empty array gives 0.
        /// </summary>
        private byte[] ep6Data;
        /// <summary>
        /// Marked volatile, so each read sees the latest write from any thread rather than a cached
        /// value. Volatile orders single reads and writes only; it does not make a read-then-write
        /// sequence atomic.
        /// </summary>
        private volatile bool SetLabelFlag;
        /// <summary>
        /// Both this flag and the next start false.
        /// </summary>
        private bool _clearUIValueDone;
        private bool _setCalibrationValueDone;
        /// <summary>
        /// The four waveform file objects each have their own field, so assigning one leaves the
        /// other three unchanged; each starts null.
        /// </summary>
        private WaveformFileEpsonL1440 _waveformFileEpsonL1440;
        private WaveformFileEpsonL1440New _waveformFileEpsonL1440New;
        private WaveformFileEpsonS2840 _waveformFileEpsonS2840;
        private WaveformFileEpsonS2840New _waveformFileEpsonS2840New;

        /// <summary>
        /// Separate from applicationType above, with no initializer, so it starts at its enum's
        /// zero value while that field starts at Extensive.
        /// </summary>
        private AppType appType;

        /// <summary>
        /// Both data error flags start false and are independent of each other.
        /// </summary>
        private bool S2840_DataError;
        private bool L1440_DataError;

        /// <summary>
        /// Starts at None through its initializer.
        /// </summary>
        YanFaEnum YanFa = YanFaEnum.None;//研发类型
        /// <summary>
        /// Starts at V5 through its initializer rather than at the enum's zero value.
        /// </summary>
        WfStructVersionEnum WfStructVersion = WfStructVersionEnum.V5;//波形结构版本

        /// <summary>
        /// Declared readonly, so it can be assigned only here or in a constructor; after
        /// construction it keeps whatever value it has then, which here is false.
        /// </summary>
        private readonly bool _softLock = false;
        /// <summary>
        /// A byte starting at 0, so it covers 0 to 255.
        /// </summary>
        private byte VidFromDog = 0;


        /// <summary>
        /// The explicit false matches the bool default, so the initializer changes nothing about
        /// the starting value.
        /// </summary>
        private bool _downloadSuccess = false;
        /// <summary>
        /// No initializer, so this starts false like the field above.
        /// </summary>
        private bool HasWfData;

        /// <summary>
        /// Null until assigned. When disposed, an IContainer disposes each component added to it.
        /// </summary>
        private IContainer components;
        private GroupBox groupBox_Operate;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        /// <summary>
        /// Chart comes from System.Windows.Forms.DataVisualization.Charting, so its data lives in
        /// Series and ChartArea collections.
        /// </summary>
        private Chart chart_Waveform;
        private Panel panel1;
        private ComboBox comboBox_WaveType;
        private Label label1;
        /// <summary>
        /// Each DataGridView below keeps its own Rows and Columns collections; edits in one grid do
        /// not change another.
        /// </summary>
        private DataGridView dataGridView_Lines;
        private DataGridView dataGridView_CH_Begin;
        /// <summary>
        /// The single text column of dataGridView_CH_Begin.
        /// </summary>
        private DataGridViewTextBoxColumn CH_Begin;
        private DataGridView dataGridView_Section;
        private CheckBox checkBox_CH_BeginChange;
        private GroupBox groupBox3;
        private TextBox textBox_WFName;
        private Label label3;
        private TextBox textBox_Author;
        private Label label2;
        private ComboBox comboBox1;
        private Label label4;
        private ComboBox comboBox8;
        private ComboBox comboBox7;
        private ComboBox comboBox6;
        private ComboBox comboBox5;
        private ComboBox comboBox4;
        private ComboBox comboBox3;
        private ComboBox comboBox2;
        private Button button_ReadWaveform;
        /// <summary>
        /// A text column followed by eight checkbox columns, numbered 1 to 8. A checkbox cell's
        /// Value can be null before it is set, not only true or false.
        /// </summary>
        private DataGridViewTextBoxColumn Column_Section;
        private DataGridViewCheckBoxColumn Column_Section1;
        private DataGridViewCheckBoxColumn Column_Section2;
        private DataGridViewCheckBoxColumn Column_Section3;
        private DataGridViewCheckBoxColumn Column_Section4;
        private DataGridViewCheckBoxColumn Column_Section5;
        private DataGridViewCheckBoxColumn Column_Section6;
        private DataGridViewCheckBoxColumn Column_Section7;
        private DataGridViewCheckBoxColumn Column_Section8;
        private CheckBox checkBox_OriginalData;
        /// <summary>
        /// A NumericUpDown Value is a decimal kept between Minimum and Maximum. Setting Value
        /// outside that range in code throws ArgumentOutOfRangeException instead of clamping.
        /// </summary>
        private NumericUpDown numericUpDown_TOTAL;
        private Label label9;
        private NumericUpDown numericUpDown_WAVE_Begin;
        private Label label8;
        private NumericUpDown numericUpDown_SCK_Begin_2;
        private Label label7;
        private NumericUpDown numericUpDown_SCK_Begin_1;
        private Label label6;
        private NumericUpDown numericUpDown_LAT_Begin_2;
        private Label label5;
        private Panel panel_EpsonCtrlCmd;
        private ComboBox comboBox_EpsonCtrlCmd;
        private Label label10;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label label12;
        private Label label11;
        private GroupBox groupBox4;
        private Label label16;
        private Button btnIFSSave;
        private NumericUpDown numIFS;
        private CheckBox cbxIFSEnable;
        private Panel panel3;
        /// <summary>
        /// The top-level tab control. Two pages are declared here, one per named head group.
        /// </summary>
        private TabControl tabControl_Main;
        private TabPage tabPage_DX5_XP600_5113_4720;
        private TabPage tabPage_L1440;
        /// <summary>
        /// The main menu. Its items below include import, export, dongle and clear entries
        /// alongside the head selections.
        /// </summary>
        private MenuStrip menuStrip_Main;
        private ToolStripMenuItem toolStripMenuItem_DX5_XP600_5113;
        private ToolStripMenuItem toolStripMenuItem_L1440;
        /// <summary>
        /// Holds tabPage1 to tabPage4, and the controls after it repeat in parallel sets numbered 1
        /// to 4. Each set has a chart, section grid, lines grid, CH_Begin grid, wave type combo box
        /// and calibration input, so a change meant for every page must be made to all four sets.
        /// </summary>
        private TabControl tabControl_Waveform;
        private TabPage tabPage1;
        private GroupBox groupBox7;
        private Chart chart_L1440Waveform1;
        private DataGridView dataGridView_L1440Section1;
        private GroupBox groupBox8;
        private DataGridView dataGridView_L1440Lines1;
        private DataGridView dataGridView_L1440_CH_Begin1;
        private Panel panel5;
        private ComboBox comboBox_L1440WaveType1;
        private Label label23;
        private TabPage tabPage2;
        private GroupBox groupBox9;
        private Chart chart_L1440Waveform2;
        private DataGridView dataGridView_L1440Section2;
        /// <summary>
        /// These column fields have numbered names that do not match the grid they sit in; their
        /// use follows their position in the declarations, not their numbers.
        /// </summary>
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn13;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn14;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn15;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn16;
        private GroupBox groupBox10;
        private DataGridView dataGridView_L1440Lines2;
        private DataGridView dataGridView_L1440_CH_Begin2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private Panel panel6;
        private ComboBox comboBox_L1440WaveType2;
        private Label label24;
        /// <summary>
        /// Groups the download controls, including the head board and head selection combo boxes
        /// declared further down.
        /// </summary>
        private GroupBox groupBox_DownloadWF;
        private Button button_L1440ReadWaveform;
        /// <summary>
        /// The four label voltage inputs are decimal-valued NumericUpDown controls, each bounded by
        /// its own Minimum and Maximum.
        /// </summary>
        private NumericUpDown numericUpDown_LabelVolt2;
        private Label label22;
        private NumericUpDown numericUpDown_LabelVolt1;
        private Button button_LabelVoltGet;
        private Label label18;
        private ToolStripMenuItem toolStripMenuItem_Import;
        private ToolStripMenuItem toolStripMenuItem_Export;
        private DataGridViewTextBoxColumn Volt;
        private DataGridViewTextBoxColumn Time;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn5;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn6;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn7;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn8;
        private ComboBox comboBox_HeadBoardIndex;
        private Label label17;
        private ComboBox comboBox_HeadSelected;
        private Label label25;
        private Button button_Download;
        private NumericUpDown numericUpDown_calibration2;
        private Label label21;
        private NumericUpDown numericUpDown_calibration1;
        private Label label20;
        private Label label_MaxFrequency;
        private Label label19;
        private GroupBox groupBox_IgnitionFrequency;
        private Label label_MaxFrequencyL1440;
        private Label label27;
        private Label label28;
        private Label label29;
        private Button button_IFSSaveL1440;
        /// <summary>
        /// A separate NumericUpDown and enable checkbox from numIFS and cbxIFSEnable above, so the
        /// two tabs hold their settings independently.
        /// </summary>
        private NumericUpDown numericUpDown_IFSL1440;
        private CheckBox checkBox_IFSEnableL1440;
        private ToolStripMenuItem toolStripMenuItem_S2840;
        private NumericUpDown numericUpDown_LabelVolt4;
        private Label label26;
        private NumericUpDown numericUpDown_LabelVolt3;
        private Label label30;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private GroupBox groupBox13;
        private Chart chart_L1440Waveform3;
        private DataGridView dataGridView_L1440Section3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn4;
        private NumericUpDown numericUpDown_calibration3;
        private Label label31;
        private GroupBox groupBox15;
        private DataGridView dataGridView_L1440Lines3;
        private DataGridView dataGridView_L1440_CH_Begin3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private Panel panel8;
        private ComboBox comboBox_L1440WaveType3;
        private Label label32;
        private GroupBox groupBox16;
        private Chart chart_L1440Waveform4;
        private DataGridView dataGridView_L1440Section4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn9;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn10;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn11;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn12;
        private NumericUpDown numericUpDown_calibration4;
        private Label label33;
        private GroupBox groupBox18;
        private DataGridView dataGridView_L1440Lines4;
        private DataGridView dataGridView_L1440_CH_Begin4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private Panel panel10;
        private ComboBox comboBox_L1440WaveType4;
        private Label label34;
        private Button button_DotCheck;
        private Button button_LabelVoltSet;
        private Label label35;
        /// <summary>
        /// A ComboBox SelectedIndex is -1 when nothing is selected, so code reading it must handle
        /// -1.
        /// </summary>
        private ComboBox m_ComboBox_DPI;
        private Panel panel11;
        private ComboBox comboBox_HeadBoardIndex_DX5;
        private ComboBox comboBox_HeadIndex_DX5;
        private Label label37;
        private Label label36;
        private Button button_Download_DX5;
        /// <summary>
        /// The shock period, times and interval inputs each have their own Minimum and Maximum.
        /// </summary>
        private GroupBox groupBox_ShockParam;
        private Button button_GetShock;
        private Button button_SetShock;
        private NumericUpDown numericUpDown_ShockInterval;
        private Label label42;
        private Label label43;
        private NumericUpDown numericUpDown_ShockTimes;
        private Label label40;
        private Label label41;
        private NumericUpDown numericUpDown_ShockPeriod;
        private Label label38;
        private Label label39;
        private GroupBox groupBox_DotCheck;
        private GroupBox groupBox20;
        /// <summary>
        /// The status strip carries two caption and value label pairs: toolStripStatusLabel_Status
        /// with toolStripStatusLabel_StatusCode.
        /// </summary>
        private StatusStrip statusStrip1;
        /// <summary>
        /// A ListBox SelectedIndex is -1 with no selection.
        /// </summary>
        private ListBox listBox_TempList;
        private Button button_TempEdit;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private ToolStripMenuItem toolStripMenuItem_Dongle;
        /// <summary>
        /// Each numbered waveform page has its own add and delete segment buttons and add and
        /// delete CH_Begin buttons, so a handler for one page's button affects only the grids it is
        /// written for.
        /// </summary>
        private Button button_L1440DelSeg;
        private Button button_L1440AddSeg;
        private Button button_L1440DelSeg2;
        private Button button_L1440AddSeg2;
        private Button button_L1440DelSeg3;
        private Button button_L1440AddSeg3;
        private Button button_L1440DelSeg4;
        private Button button_L1440AddSeg4;
        private Panel panel2;
        private Panel panel4;
        private Panel panel7;
        private Panel panel9;
        private Button button_L1440DelCHBegin;
        private Button button_L1440AddCHBegin;
        private Panel panel14;
        private Panel panel15;
        private Panel panel12;
        private Panel panel13;
        private Button button_L1440DelCHBegin2;
        private Button button_L1440AddCHBegin2;
        private Panel panel18;
        private Panel panel19;
        private Panel panel16;
        private Panel panel17;
        private Button button_L1440DelCHBegin3;
        private Button button_L1440AddCHBegin3;
        private Panel panel22;
        private Panel panel23;
        private Panel panel20;
        private Panel panel21;
        private Button button_L1440DelCHBegin4;
        private Button button_L1440AddCHBegin4;
        private GroupBox groupBox_LabelVolt;
        private GroupBox groupBox_TemperatureCurve;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column8;
        /// <summary>
        /// Captions and values are split across separate status labels, so updating a status
        /// changes only the value labels.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel_Status;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel_StatusCode;
        /// <summary>
        /// One button here beside the separate button_Download and button_Download_DX5.
        /// </summary>
        private Button button_DownloadAll;
        /// <summary>
        /// A menu item separate from the import and export items above.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_ClearWF;
    }
}
