namespace WELBEVIO
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox_Operate = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chart_Waveform = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBox_WaveType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView_Lines = new NetDataGridView();
            this.dataGridView_CH_Begin = new NetDataGridView();
            this.CH_Begin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView_Section = new NetDataGridView();
            this.checkBox_CH_BeginChange = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBox_WFName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_Author = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.button_ReadWaveform = new System.Windows.Forms.Button();
            this.Column_Section = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Section1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_Section2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_Section3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_Section4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_Section5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_Section6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_Section7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_Section8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.checkBox_OriginalData = new System.Windows.Forms.CheckBox();
            this.numericUpDown_TOTAL = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDown_WAVE_Begin = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDown_SCK_Begin_2 = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDown_SCK_Begin_1 = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDown_LAT_Begin_2 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.panel_EpsonCtrlCmd = new System.Windows.Forms.Panel();
            this.comboBox_EpsonCtrlCmd = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.btnIFSSave = new System.Windows.Forms.Button();
            this.numIFS = new System.Windows.Forms.NumericUpDown();
            this.cbxIFSEnable = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabControl_Main = new System.Windows.Forms.TabControl();
            this.tabPage_DX5_XP600_5113_4720 = new System.Windows.Forms.TabPage();
            this.tabPage_L1440 = new System.Windows.Forms.TabPage();
            this.menuStrip_Main = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem_DX5_XP600_5113 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_L1440 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl_Waveform = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.chart_L1440Waveform1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.dataGridView_L1440Section1 = new NetDataGridView();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.dataGridView_L1440Lines1 = new NetDataGridView();
            this.dataGridView_L1440_CH_Begin1 = new NetDataGridView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.comboBox_L1440WaveType1 = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.chart_L1440Waveform2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.dataGridView_L1440Section2 = new NetDataGridView();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn13 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn14 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn15 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn16 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.dataGridView_L1440Lines2 = new NetDataGridView();
            this.dataGridView_L1440_CH_Begin2 = new NetDataGridView();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel6 = new System.Windows.Forms.Panel();
            this.comboBox_L1440WaveType2 = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox_DownloadWF = new System.Windows.Forms.GroupBox();
            this.button_L1440ReadWaveform = new System.Windows.Forms.Button();
            this.numericUpDown_LabelVolt2 = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.numericUpDown_LabelVolt1 = new System.Windows.Forms.NumericUpDown();
            this.button_LabelVoltGet = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.toolStripMenuItem_Import = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Export = new System.Windows.Forms.ToolStripMenuItem();
            this.Volt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.comboBox_HeadBoardIndex = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBox_HeadSelected = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.button_Download = new System.Windows.Forms.Button();
            this.numericUpDown_calibration2 = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.numericUpDown_calibration1 = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.label_MaxFrequency = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBox_IgnitionFrequency = new System.Windows.Forms.GroupBox();
            this.label_MaxFrequencyL1440 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.button_IFSSaveL1440 = new System.Windows.Forms.Button();
            this.numericUpDown_IFSL1440 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_IFSEnableL1440 = new System.Windows.Forms.CheckBox();
            this.toolStripMenuItem_S2840 = new System.Windows.Forms.ToolStripMenuItem();
            this.numericUpDown_LabelVolt4 = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.numericUpDown_LabelVolt3 = new System.Windows.Forms.NumericUpDown();
            this.label30 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.chart_L1440Waveform3 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.dataGridView_L1440Section3 = new NetDataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.numericUpDown_calibration3 = new System.Windows.Forms.NumericUpDown();
            this.label31 = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.dataGridView_L1440Lines3 = new NetDataGridView();
            this.dataGridView_L1440_CH_Begin3 = new NetDataGridView();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel8 = new System.Windows.Forms.Panel();
            this.comboBox_L1440WaveType3 = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.chart_L1440Waveform4 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.dataGridView_L1440Section4 = new NetDataGridView();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn10 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn11 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn12 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.numericUpDown_calibration4 = new System.Windows.Forms.NumericUpDown();
            this.label33 = new System.Windows.Forms.Label();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.dataGridView_L1440Lines4 = new NetDataGridView();
            this.dataGridView_L1440_CH_Begin4 = new NetDataGridView();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel10 = new System.Windows.Forms.Panel();
            this.comboBox_L1440WaveType4 = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.button_DotCheck = new System.Windows.Forms.Button();
            this.button_LabelVoltSet = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.m_ComboBox_DPI = new System.Windows.Forms.ComboBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.comboBox_HeadBoardIndex_DX5 = new System.Windows.Forms.ComboBox();
            this.comboBox_HeadIndex_DX5 = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.button_Download_DX5 = new System.Windows.Forms.Button();
            this.groupBox_ShockParam = new System.Windows.Forms.GroupBox();
            this.button_GetShock = new System.Windows.Forms.Button();
            this.button_SetShock = new System.Windows.Forms.Button();
            this.numericUpDown_ShockInterval = new System.Windows.Forms.NumericUpDown();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.numericUpDown_ShockTimes = new System.Windows.Forms.NumericUpDown();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.numericUpDown_ShockPeriod = new System.Windows.Forms.NumericUpDown();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.groupBox_DotCheck = new System.Windows.Forms.GroupBox();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.listBox_TempList = new System.Windows.Forms.ListBox();
            this.button_TempEdit = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripMenuItem_Dongle = new System.Windows.Forms.ToolStripMenuItem();
            this.button_L1440DelSeg = new System.Windows.Forms.Button();
            this.button_L1440AddSeg = new System.Windows.Forms.Button();
            this.button_L1440DelSeg2 = new System.Windows.Forms.Button();
            this.button_L1440AddSeg2 = new System.Windows.Forms.Button();
            this.button_L1440DelSeg3 = new System.Windows.Forms.Button();
            this.button_L1440AddSeg3 = new System.Windows.Forms.Button();
            this.button_L1440DelSeg4 = new System.Windows.Forms.Button();
            this.button_L1440AddSeg4 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.button_L1440DelCHBegin = new System.Windows.Forms.Button();
            this.button_L1440AddCHBegin = new System.Windows.Forms.Button();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.button_L1440DelCHBegin2 = new System.Windows.Forms.Button();
            this.button_L1440AddCHBegin2 = new System.Windows.Forms.Button();
            this.panel18 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.button_L1440DelCHBegin3 = new System.Windows.Forms.Button();
            this.button_L1440AddCHBegin3 = new System.Windows.Forms.Button();
            this.panel22 = new System.Windows.Forms.Panel();
            this.panel23 = new System.Windows.Forms.Panel();
            this.panel20 = new System.Windows.Forms.Panel();
            this.panel21 = new System.Windows.Forms.Panel();
            this.button_L1440DelCHBegin4 = new System.Windows.Forms.Button();
            this.button_L1440AddCHBegin4 = new System.Windows.Forms.Button();
            this.groupBox_LabelVolt = new System.Windows.Forms.GroupBox();
            this.groupBox_TemperatureCurve = new System.Windows.Forms.GroupBox();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Status = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_StatusCode = new System.Windows.Forms.ToolStripStatusLabel();
            this.button_DownloadAll = new System.Windows.Forms.Button();
            this.toolStripMenuItem_ClearWF = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.chart_Waveform)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Lines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_CH_Begin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Section)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TOTAL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WAVE_Begin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SCK_Begin_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SCK_Begin_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LAT_Begin_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIFS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_L1440Waveform1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440Section1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440Lines1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440_CH_Begin1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_L1440Waveform2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440Section2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440Lines2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440_CH_Begin2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LabelVolt2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LabelVolt1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_calibration2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_calibration1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IFSL1440)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LabelVolt4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LabelVolt3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_L1440Waveform3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440Section3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_calibration3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440Lines3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440_CH_Begin3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_L1440Waveform4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440Section4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_calibration4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440Lines4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440_CH_Begin4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShockInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShockTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShockPeriod)).BeginInit();
            this.groupBox_Operate.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel_EpsonCtrlCmd.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabControl_Main.SuspendLayout();
            this.tabPage_DX5_XP600_5113_4720.SuspendLayout();
            this.tabPage_L1440.SuspendLayout();
            this.menuStrip_Main.SuspendLayout();
            this.tabControl_Waveform.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox_DownloadWF.SuspendLayout();
            this.groupBox_IgnitionFrequency.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.panel8.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.groupBox_ShockParam.SuspendLayout();
            this.groupBox_DotCheck.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel21.SuspendLayout();
            this.groupBox_LabelVolt.SuspendLayout();
            this.groupBox_TemperatureCurve.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip_Main
            // 
            this.menuStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem_DX5_XP600_5113, this.toolStripMenuItem_L1440, this.toolStripMenuItem_S2840, this.toolStripMenuItem_Import, this.toolStripMenuItem_Export, this.toolStripMenuItem_ClearWF, this.toolStripMenuItem_Dongle });
            this.menuStrip_Main.Name = "menuStrip_Main";
            this.toolStripMenuItem_DX5_XP600_5113.Name = "toolStripMenuItem_DX5_XP600_5113";
            this.toolStripMenuItem_DX5_XP600_5113.Text = "DX5/XP600/5113";
            this.toolStripMenuItem_L1440.Name = "toolStripMenuItem_L1440";
            this.toolStripMenuItem_L1440.Text = "L1440";
            this.toolStripMenuItem_S2840.Name = "toolStripMenuItem_S2840";
            this.toolStripMenuItem_S2840.Text = "S2840";
            this.toolStripMenuItem_Import.Name = "toolStripMenuItem_Import";
            this.toolStripMenuItem_Import.Text = "Import";
            this.toolStripMenuItem_Export.Name = "toolStripMenuItem_Export";
            this.toolStripMenuItem_Export.Text = "Export";
            this.toolStripMenuItem_ClearWF.Name = "toolStripMenuItem_ClearWF";
            this.toolStripMenuItem_ClearWF.Text = "Erase flash";
            this.toolStripMenuItem_Dongle.Name = "toolStripMenuItem_Dongle";
            this.toolStripMenuItem_Dongle.Text = "Dongle";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripStatusLabel1, this.toolStripStatusLabel_Status, this.toolStripStatusLabel3, this.toolStripStatusLabel_StatusCode });
            this.statusStrip1.Name = "statusStrip1";
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "Status:";
            this.toolStripStatusLabel_Status.Name = "toolStripStatusLabel_Status";
            this.toolStripStatusLabel_Status.Text = "";
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Text = "Code:";
            this.toolStripStatusLabel_StatusCode.Name = "toolStripStatusLabel_StatusCode";
            this.toolStripStatusLabel_StatusCode.Text = "";
            // 
            // tabControl_Main
            // 
            this.tabControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Main.Name = "tabControl_Main";
            this.tabControl_Main.Controls.Add(this.tabPage_DX5_XP600_5113_4720);
            this.tabControl_Main.Controls.Add(this.tabPage_L1440);
            this.tabPage_DX5_XP600_5113_4720.Name = "tabPage_DX5_XP600_5113_4720";
            this.tabPage_DX5_XP600_5113_4720.Text = "DX5/XP600/5113/4720";
            this.tabPage_DX5_XP600_5113_4720.UseVisualStyleBackColor = true;
            this.tabPage_L1440.Name = "tabPage_L1440";
            this.tabPage_L1440.Text = "L1440";
            this.tabPage_L1440.UseVisualStyleBackColor = true;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Wave Form1";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Wave Form2";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Wave Form3";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Wave Form4";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabControl_Waveform.Controls.Add(this.tabPage1);
            this.tabControl_Waveform.Controls.Add(this.tabPage2);
            this.tabControl_Waveform.Controls.Add(this.tabPage3);
            this.tabControl_Waveform.Controls.Add(this.tabPage4);
            // 
            // groupBox_Operate
            // 
            this.tabPage_DX5_XP600_5113_4720.Controls.Add(this.groupBox_Operate);
            this.groupBox_Operate.Location = new System.Drawing.Point(4, 4);
            this.groupBox_Operate.Size = new System.Drawing.Size(300, 110);
            this.groupBox_Operate.Name = "groupBox_Operate";
            this.groupBox_Operate.Text = "Board";
            this.groupBox_Operate.TabStop = false;
            // 
            // groupBox1
            // 
            this.tabPage_DX5_XP600_5113_4720.Controls.Add(this.groupBox1);
            this.groupBox1.Location = new System.Drawing.Point(310, 4);
            this.groupBox1.Size = new System.Drawing.Size(940, 330);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "Waveform";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.tabPage_DX5_XP600_5113_4720.Controls.Add(this.groupBox2);
            this.groupBox2.Location = new System.Drawing.Point(310, 338);
            this.groupBox2.Size = new System.Drawing.Size(940, 390);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "Data";
            this.groupBox2.TabStop = false;
            // 
            // chart_Waveform
            // 
            this.groupBox1.Controls.Add(this.chart_Waveform);
            this.chart_Waveform.Location = new System.Drawing.Point(3, 17);
            this.chart_Waveform.Size = new System.Drawing.Size(934, 278);
            this.chart_Waveform.Name = "chart_Waveform";
            this.chart_Waveform.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea("ChartArea1"));
            // 
            // panel1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.panel1.Location = new System.Drawing.Point(3, 297);
            this.panel1.Size = new System.Drawing.Size(934, 30);
            this.panel1.Name = "panel1";
            // 
            // comboBox_WaveType
            // 
            this.panel1.Controls.Add(this.comboBox_WaveType);
            this.comboBox_WaveType.Location = new System.Drawing.Point(84, 3);
            this.comboBox_WaveType.Size = new System.Drawing.Size(140, 23);
            this.comboBox_WaveType.Name = "comboBox_WaveType";
            this.comboBox_WaveType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label1
            // 
            this.panel1.Controls.Add(this.label1);
            this.label1.Location = new System.Drawing.Point(8, 3);
            this.label1.Size = new System.Drawing.Size(70, 18);
            this.label1.Name = "label1";
            this.label1.Text = "Wave type";
            // 
            // dataGridView_Lines
            // 
            this.groupBox2.Controls.Add(this.dataGridView_Lines);
            this.dataGridView_Lines.Location = new System.Drawing.Point(6, 52);
            this.dataGridView_Lines.Size = new System.Drawing.Size(230, 330);
            this.dataGridView_Lines.Name = "dataGridView_Lines";
            this.dataGridView_Lines.AllowUserToAddRows = false;
            this.dataGridView_Lines.AllowUserToDeleteRows = false;
            this.dataGridView_Lines.RowHeadersVisible = false;
            this.dataGridView_Lines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Lines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Volt, this.Time });
            this.Volt.HeaderText = "Volt (V)";
            this.Volt.Name = "Volt";
            this.Volt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Volt.Width = 100;
            this.Time.HeaderText = "Time (us)";
            this.Time.Name = "Time";
            this.Time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Time.Width = 100;
            // 
            // dataGridView_CH_Begin
            // 
            this.groupBox2.Controls.Add(this.dataGridView_CH_Begin);
            this.dataGridView_CH_Begin.Location = new System.Drawing.Point(242, 52);
            this.dataGridView_CH_Begin.Size = new System.Drawing.Size(130, 180);
            this.dataGridView_CH_Begin.Name = "dataGridView_CH_Begin";
            this.dataGridView_CH_Begin.AllowUserToAddRows = false;
            this.dataGridView_CH_Begin.AllowUserToDeleteRows = false;
            this.dataGridView_CH_Begin.RowHeadersVisible = false;
            this.dataGridView_CH_Begin.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_CH_Begin.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.CH_Begin });
            this.CH_Begin.HeaderText = "CH begin (us)";
            this.CH_Begin.Name = "CH_Begin";
            this.CH_Begin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CH_Begin.Width = 100;
            // 
            // dataGridView_Section
            // 
            this.groupBox2.Controls.Add(this.dataGridView_Section);
            this.dataGridView_Section.Location = new System.Drawing.Point(378, 52);
            this.dataGridView_Section.Size = new System.Drawing.Size(380, 150);
            this.dataGridView_Section.Name = "dataGridView_Section";
            this.dataGridView_Section.AllowUserToAddRows = false;
            this.dataGridView_Section.AllowUserToDeleteRows = false;
            this.dataGridView_Section.RowHeadersVisible = false;
            this.dataGridView_Section.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Section.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column_Section, this.Column_Section1, this.Column_Section2, this.Column_Section3, this.Column_Section4, this.Column_Section5, this.Column_Section6, this.Column_Section7, this.Column_Section8 });
            this.Column_Section.HeaderText = "Section";
            this.Column_Section.Name = "Column_Section";
            this.Column_Section.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_Section.Width = 60;
            this.Column_Section.ReadOnly = true;
            this.Column_Section1.HeaderText = "1";
            this.Column_Section1.Name = "Column_Section1";
            this.Column_Section1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_Section1.Width = 60;
            this.Column_Section2.HeaderText = "2";
            this.Column_Section2.Name = "Column_Section2";
            this.Column_Section2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_Section2.Width = 60;
            this.Column_Section3.HeaderText = "3";
            this.Column_Section3.Name = "Column_Section3";
            this.Column_Section3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_Section3.Width = 60;
            this.Column_Section4.HeaderText = "4";
            this.Column_Section4.Name = "Column_Section4";
            this.Column_Section4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_Section4.Width = 60;
            this.Column_Section5.HeaderText = "5";
            this.Column_Section5.Name = "Column_Section5";
            this.Column_Section5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_Section5.Width = 60;
            this.Column_Section6.HeaderText = "6";
            this.Column_Section6.Name = "Column_Section6";
            this.Column_Section6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_Section6.Width = 60;
            this.Column_Section7.HeaderText = "7";
            this.Column_Section7.Name = "Column_Section7";
            this.Column_Section7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_Section7.Width = 60;
            this.Column_Section8.HeaderText = "8";
            this.Column_Section8.Name = "Column_Section8";
            this.Column_Section8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_Section8.Width = 60;
            // 
            // checkBox_CH_BeginChange
            // 
            this.panel1.Controls.Add(this.checkBox_CH_BeginChange);
            this.checkBox_CH_BeginChange.Location = new System.Drawing.Point(346, 3);
            this.checkBox_CH_BeginChange.Size = new System.Drawing.Size(150, 23);
            this.checkBox_CH_BeginChange.Name = "checkBox_CH_BeginChange";
            this.checkBox_CH_BeginChange.Text = "Move CH begins";
            // 
            // groupBox3
            // 
            this.tabPage_DX5_XP600_5113_4720.Controls.Add(this.groupBox3);
            this.groupBox3.Location = new System.Drawing.Point(4, 376);
            this.groupBox3.Size = new System.Drawing.Size(300, 180);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Text = "File";
            this.groupBox3.TabStop = false;
            // 
            // textBox_WFName
            // 
            this.groupBox3.Controls.Add(this.textBox_WFName);
            this.textBox_WFName.Location = new System.Drawing.Point(74, 20);
            this.textBox_WFName.Size = new System.Drawing.Size(200, 23);
            this.textBox_WFName.Name = "textBox_WFName";
            // 
            // label3
            // 
            this.groupBox3.Controls.Add(this.label3);
            this.label3.Location = new System.Drawing.Point(8, 20);
            this.label3.Size = new System.Drawing.Size(60, 18);
            this.label3.Name = "label3";
            this.label3.Text = "Name";
            // 
            // textBox_Author
            // 
            this.groupBox3.Controls.Add(this.textBox_Author);
            this.textBox_Author.Location = new System.Drawing.Point(74, 48);
            this.textBox_Author.Size = new System.Drawing.Size(200, 23);
            this.textBox_Author.Name = "textBox_Author";
            // 
            // label2
            // 
            this.groupBox3.Controls.Add(this.label2);
            this.label2.Location = new System.Drawing.Point(8, 48);
            this.label2.Size = new System.Drawing.Size(60, 18);
            this.label2.Name = "label2";
            this.label2.Text = "Author";
            // 
            // comboBox1
            // 
            this.groupBox3.Controls.Add(this.comboBox1);
            this.comboBox1.Location = new System.Drawing.Point(70, 76);
            this.comboBox1.Size = new System.Drawing.Size(50, 23);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] { "None", "All", "K", "C", "M", "Y", "c", "m", "W", "V" });
            // 
            // label4
            // 
            this.groupBox3.Controls.Add(this.label4);
            this.label4.Location = new System.Drawing.Point(8, 78);
            this.label4.Size = new System.Drawing.Size(60, 18);
            this.label4.Name = "label4";
            this.label4.Text = "Colors";
            // 
            // comboBox8
            // 
            this.groupBox3.Controls.Add(this.comboBox8);
            this.comboBox8.Location = new System.Drawing.Point(235, 104);
            this.comboBox8.Size = new System.Drawing.Size(50, 23);
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox8.Items.AddRange(new object[] { "None", "All", "K", "C", "M", "Y", "c", "m", "W", "V" });
            // 
            // comboBox7
            // 
            this.groupBox3.Controls.Add(this.comboBox7);
            this.comboBox7.Location = new System.Drawing.Point(180, 104);
            this.comboBox7.Size = new System.Drawing.Size(50, 23);
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox7.Items.AddRange(new object[] { "None", "All", "K", "C", "M", "Y", "c", "m", "W", "V" });
            // 
            // comboBox6
            // 
            this.groupBox3.Controls.Add(this.comboBox6);
            this.comboBox6.Location = new System.Drawing.Point(125, 104);
            this.comboBox6.Size = new System.Drawing.Size(50, 23);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox6.Items.AddRange(new object[] { "None", "All", "K", "C", "M", "Y", "c", "m", "W", "V" });
            // 
            // comboBox5
            // 
            this.groupBox3.Controls.Add(this.comboBox5);
            this.comboBox5.Location = new System.Drawing.Point(70, 104);
            this.comboBox5.Size = new System.Drawing.Size(50, 23);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.Items.AddRange(new object[] { "None", "All", "K", "C", "M", "Y", "c", "m", "W", "V" });
            // 
            // comboBox4
            // 
            this.groupBox3.Controls.Add(this.comboBox4);
            this.comboBox4.Location = new System.Drawing.Point(235, 76);
            this.comboBox4.Size = new System.Drawing.Size(50, 23);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.Items.AddRange(new object[] { "None", "All", "K", "C", "M", "Y", "c", "m", "W", "V" });
            // 
            // comboBox3
            // 
            this.groupBox3.Controls.Add(this.comboBox3);
            this.comboBox3.Location = new System.Drawing.Point(180, 76);
            this.comboBox3.Size = new System.Drawing.Size(50, 23);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.Items.AddRange(new object[] { "None", "All", "K", "C", "M", "Y", "c", "m", "W", "V" });
            // 
            // comboBox2
            // 
            this.groupBox3.Controls.Add(this.comboBox2);
            this.comboBox2.Location = new System.Drawing.Point(125, 76);
            this.comboBox2.Size = new System.Drawing.Size(50, 23);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Items.AddRange(new object[] { "None", "All", "K", "C", "M", "Y", "c", "m", "W", "V" });
            // 
            // button_ReadWaveform
            // 
            this.groupBox_Operate.Controls.Add(this.button_ReadWaveform);
            this.button_ReadWaveform.Location = new System.Drawing.Point(8, 78);
            this.button_ReadWaveform.Size = new System.Drawing.Size(90, 23);
            this.button_ReadWaveform.Name = "button_ReadWaveform";
            this.button_ReadWaveform.Text = "Read";
            this.button_ReadWaveform.UseVisualStyleBackColor = true;
            // 
            // checkBox_OriginalData
            // 
            this.panel1.Controls.Add(this.checkBox_OriginalData);
            this.checkBox_OriginalData.Location = new System.Drawing.Point(230, 3);
            this.checkBox_OriginalData.Size = new System.Drawing.Size(110, 23);
            this.checkBox_OriginalData.Name = "checkBox_OriginalData";
            this.checkBox_OriginalData.Text = "Original data";
            // 
            // numericUpDown_TOTAL
            // 
            this.groupBox2.Controls.Add(this.numericUpDown_TOTAL);
            this.numericUpDown_TOTAL.Location = new System.Drawing.Point(338, 352);
            this.numericUpDown_TOTAL.Size = new System.Drawing.Size(90, 23);
            this.numericUpDown_TOTAL.Name = "numericUpDown_TOTAL";
            this.numericUpDown_TOTAL.DecimalPlaces = 2;
            this.numericUpDown_TOTAL.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            // 
            // label9
            // 
            this.groupBox2.Controls.Add(this.label9);
            this.label9.Location = new System.Drawing.Point(242, 352);
            this.label9.Size = new System.Drawing.Size(90, 18);
            this.label9.Name = "label9";
            this.label9.Text = "Total";
            // 
            // numericUpDown_WAVE_Begin
            // 
            this.groupBox2.Controls.Add(this.numericUpDown_WAVE_Begin);
            this.numericUpDown_WAVE_Begin.Location = new System.Drawing.Point(338, 324);
            this.numericUpDown_WAVE_Begin.Size = new System.Drawing.Size(90, 23);
            this.numericUpDown_WAVE_Begin.Name = "numericUpDown_WAVE_Begin";
            this.numericUpDown_WAVE_Begin.DecimalPlaces = 2;
            this.numericUpDown_WAVE_Begin.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            // 
            // label8
            // 
            this.groupBox2.Controls.Add(this.label8);
            this.label8.Location = new System.Drawing.Point(242, 324);
            this.label8.Size = new System.Drawing.Size(90, 18);
            this.label8.Name = "label8";
            this.label8.Text = "Wave begin";
            // 
            // numericUpDown_SCK_Begin_2
            // 
            this.groupBox2.Controls.Add(this.numericUpDown_SCK_Begin_2);
            this.numericUpDown_SCK_Begin_2.Location = new System.Drawing.Point(338, 296);
            this.numericUpDown_SCK_Begin_2.Size = new System.Drawing.Size(90, 23);
            this.numericUpDown_SCK_Begin_2.Name = "numericUpDown_SCK_Begin_2";
            this.numericUpDown_SCK_Begin_2.DecimalPlaces = 2;
            this.numericUpDown_SCK_Begin_2.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            // 
            // label7
            // 
            this.groupBox2.Controls.Add(this.label7);
            this.label7.Location = new System.Drawing.Point(242, 296);
            this.label7.Size = new System.Drawing.Size(90, 18);
            this.label7.Name = "label7";
            this.label7.Text = "SCK begin 2";
            // 
            // numericUpDown_SCK_Begin_1
            // 
            this.groupBox2.Controls.Add(this.numericUpDown_SCK_Begin_1);
            this.numericUpDown_SCK_Begin_1.Location = new System.Drawing.Point(338, 268);
            this.numericUpDown_SCK_Begin_1.Size = new System.Drawing.Size(90, 23);
            this.numericUpDown_SCK_Begin_1.Name = "numericUpDown_SCK_Begin_1";
            this.numericUpDown_SCK_Begin_1.DecimalPlaces = 2;
            this.numericUpDown_SCK_Begin_1.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            // 
            // label6
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.label6.Location = new System.Drawing.Point(242, 268);
            this.label6.Size = new System.Drawing.Size(90, 18);
            this.label6.Name = "label6";
            this.label6.Text = "SCK begin 1";
            // 
            // numericUpDown_LAT_Begin_2
            // 
            this.groupBox2.Controls.Add(this.numericUpDown_LAT_Begin_2);
            this.numericUpDown_LAT_Begin_2.Location = new System.Drawing.Point(338, 240);
            this.numericUpDown_LAT_Begin_2.Size = new System.Drawing.Size(90, 23);
            this.numericUpDown_LAT_Begin_2.Name = "numericUpDown_LAT_Begin_2";
            this.numericUpDown_LAT_Begin_2.DecimalPlaces = 2;
            this.numericUpDown_LAT_Begin_2.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            // 
            // label5
            // 
            this.groupBox2.Controls.Add(this.label5);
            this.label5.Location = new System.Drawing.Point(242, 240);
            this.label5.Size = new System.Drawing.Size(90, 18);
            this.label5.Name = "label5";
            this.label5.Text = "LAT begin 2";
            // 
            // panel_EpsonCtrlCmd
            // 
            this.groupBox2.Controls.Add(this.panel_EpsonCtrlCmd);
            this.panel_EpsonCtrlCmd.Location = new System.Drawing.Point(378, 206);
            this.panel_EpsonCtrlCmd.Size = new System.Drawing.Size(380, 30);
            this.panel_EpsonCtrlCmd.Name = "panel_EpsonCtrlCmd";
            // 
            // comboBox_EpsonCtrlCmd
            // 
            this.panel_EpsonCtrlCmd.Controls.Add(this.comboBox_EpsonCtrlCmd);
            this.comboBox_EpsonCtrlCmd.Location = new System.Drawing.Point(104, 3);
            this.comboBox_EpsonCtrlCmd.Size = new System.Drawing.Size(100, 23);
            this.comboBox_EpsonCtrlCmd.Name = "comboBox_EpsonCtrlCmd";
            this.comboBox_EpsonCtrlCmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EpsonCtrlCmd.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6" });
            // 
            // label10
            // 
            this.panel_EpsonCtrlCmd.Controls.Add(this.label10);
            this.label10.Location = new System.Drawing.Point(8, 3);
            this.label10.Size = new System.Drawing.Size(90, 18);
            this.label10.Name = "label10";
            this.label10.Text = "Control cmd";
            // 
            // label15
            // 
            this.groupBox2.Controls.Add(this.label15);
            this.label15.Location = new System.Drawing.Point(434, 352);
            this.label15.Size = new System.Drawing.Size(30, 18);
            this.label15.Name = "label15";
            this.label15.Text = "us";
            // 
            // label14
            // 
            this.groupBox2.Controls.Add(this.label14);
            this.label14.Location = new System.Drawing.Point(434, 324);
            this.label14.Size = new System.Drawing.Size(30, 18);
            this.label14.Name = "label14";
            this.label14.Text = "us";
            // 
            // label13
            // 
            this.groupBox2.Controls.Add(this.label13);
            this.label13.Location = new System.Drawing.Point(434, 296);
            this.label13.Size = new System.Drawing.Size(30, 18);
            this.label13.Name = "label13";
            this.label13.Text = "us";
            // 
            // label12
            // 
            this.groupBox2.Controls.Add(this.label12);
            this.label12.Location = new System.Drawing.Point(434, 268);
            this.label12.Size = new System.Drawing.Size(30, 18);
            this.label12.Name = "label12";
            this.label12.Text = "us";
            // 
            // label11
            // 
            this.groupBox2.Controls.Add(this.label11);
            this.label11.Location = new System.Drawing.Point(434, 240);
            this.label11.Size = new System.Drawing.Size(30, 18);
            this.label11.Name = "label11";
            this.label11.Text = "us";
            // 
            // groupBox4
            // 
            this.tabPage_DX5_XP600_5113_4720.Controls.Add(this.groupBox4);
            this.groupBox4.Location = new System.Drawing.Point(4, 262);
            this.groupBox4.Size = new System.Drawing.Size(300, 110);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Text = "Ignition frequency";
            this.groupBox4.TabStop = false;
            // 
            // label16
            // 
            this.groupBox4.Controls.Add(this.label16);
            this.label16.Location = new System.Drawing.Point(8, 20);
            this.label16.Size = new System.Drawing.Size(70, 18);
            this.label16.Name = "label16";
            this.label16.Text = "Frequency";
            // 
            // btnIFSSave
            // 
            this.groupBox4.Controls.Add(this.btnIFSSave);
            this.btnIFSSave.Location = new System.Drawing.Point(8, 76);
            this.btnIFSSave.Size = new System.Drawing.Size(90, 23);
            this.btnIFSSave.Name = "btnIFSSave";
            this.btnIFSSave.Text = "Save";
            this.btnIFSSave.UseVisualStyleBackColor = true;
            // 
            // numIFS
            // 
            this.groupBox4.Controls.Add(this.numIFS);
            this.numIFS.Location = new System.Drawing.Point(84, 20);
            this.numIFS.Size = new System.Drawing.Size(100, 23);
            this.numIFS.Name = "numIFS";
            this.numIFS.DecimalPlaces = 2;
            this.numIFS.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            // 
            // cbxIFSEnable
            // 
            this.groupBox4.Controls.Add(this.cbxIFSEnable);
            this.cbxIFSEnable.Location = new System.Drawing.Point(190, 20);
            this.cbxIFSEnable.Size = new System.Drawing.Size(80, 23);
            this.cbxIFSEnable.Name = "cbxIFSEnable";
            this.cbxIFSEnable.Text = "Enable";
            // 
            // panel3
            // 
            this.tabPage_DX5_XP600_5113_4720.Controls.Add(this.panel3);
            this.panel3.Location = new System.Drawing.Point(4, 560);
            this.panel3.Size = new System.Drawing.Size(300, 20);
            this.panel3.Name = "panel3";
            // 
            // tabControl_Waveform
            // 
            this.tabPage_L1440.Controls.Add(this.tabControl_Waveform);
            this.tabControl_Waveform.Location = new System.Drawing.Point(310, 4);
            this.tabControl_Waveform.Size = new System.Drawing.Size(945, 725);
            this.tabControl_Waveform.Name = "tabControl_Waveform";
            // 
            // groupBox7
            // 
            this.tabPage1.Controls.Add(this.groupBox7);
            this.groupBox7.Location = new System.Drawing.Point(4, 4);
            this.groupBox7.Size = new System.Drawing.Size(928, 330);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Text = "Waveform";
            this.groupBox7.TabStop = false;
            // 
            // chart_L1440Waveform1
            // 
            this.groupBox7.Controls.Add(this.chart_L1440Waveform1);
            this.chart_L1440Waveform1.Location = new System.Drawing.Point(3, 17);
            this.chart_L1440Waveform1.Size = new System.Drawing.Size(600, 310);
            this.chart_L1440Waveform1.Name = "chart_L1440Waveform1";
            this.chart_L1440Waveform1.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea("ChartArea1"));
            // 
            // dataGridView_L1440Section1
            // 
            this.groupBox7.Controls.Add(this.dataGridView_L1440Section1);
            this.dataGridView_L1440Section1.Location = new System.Drawing.Point(610, 17);
            this.dataGridView_L1440Section1.Size = new System.Drawing.Size(310, 140);
            this.dataGridView_L1440Section1.Name = "dataGridView_L1440Section1";
            this.dataGridView_L1440Section1.AllowUserToAddRows = false;
            this.dataGridView_L1440Section1.AllowUserToDeleteRows = false;
            this.dataGridView_L1440Section1.RowHeadersVisible = false;
            this.dataGridView_L1440Section1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_L1440Section1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn2, this.dataGridViewCheckBoxColumn5, this.dataGridViewCheckBoxColumn6, this.dataGridViewCheckBoxColumn7, this.dataGridViewCheckBoxColumn8 });
            this.dataGridViewTextBoxColumn2.HeaderText = "Section";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 60;
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewCheckBoxColumn5.HeaderText = "1";
            this.dataGridViewCheckBoxColumn5.Name = "dataGridViewCheckBoxColumn5";
            this.dataGridViewCheckBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn5.Width = 60;
            this.dataGridViewCheckBoxColumn6.HeaderText = "2";
            this.dataGridViewCheckBoxColumn6.Name = "dataGridViewCheckBoxColumn6";
            this.dataGridViewCheckBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn6.Width = 60;
            this.dataGridViewCheckBoxColumn7.HeaderText = "3";
            this.dataGridViewCheckBoxColumn7.Name = "dataGridViewCheckBoxColumn7";
            this.dataGridViewCheckBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn7.Width = 60;
            this.dataGridViewCheckBoxColumn8.HeaderText = "4";
            this.dataGridViewCheckBoxColumn8.Name = "dataGridViewCheckBoxColumn8";
            this.dataGridViewCheckBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn8.Width = 60;
            // 
            // groupBox8
            // 
            this.tabPage1.Controls.Add(this.groupBox8);
            this.groupBox8.Location = new System.Drawing.Point(4, 338);
            this.groupBox8.Size = new System.Drawing.Size(928, 355);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Text = "Data";
            this.groupBox8.TabStop = false;
            // 
            // dataGridView_L1440Lines1
            // 
            this.groupBox8.Controls.Add(this.dataGridView_L1440Lines1);
            this.dataGridView_L1440Lines1.Location = new System.Drawing.Point(6, 52);
            this.dataGridView_L1440Lines1.Size = new System.Drawing.Size(520, 260);
            this.dataGridView_L1440Lines1.Name = "dataGridView_L1440Lines1";
            this.dataGridView_L1440Lines1.AllowUserToAddRows = false;
            this.dataGridView_L1440Lines1.AllowUserToDeleteRows = false;
            this.dataGridView_L1440Lines1.RowHeadersVisible = false;
            this.dataGridView_L1440Lines1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_L1440Lines1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn3, this.dataGridViewTextBoxColumn5, this.dataGridViewTextBoxColumn6, this.Column1, this.Column6 });
            this.dataGridViewTextBoxColumn3.HeaderText = "Volt (V)";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 60;
            this.dataGridViewTextBoxColumn5.HeaderText = "Start (us)";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.Width = 60;
            this.dataGridViewTextBoxColumn6.HeaderText = "End (us)";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn6.Width = 60;
            this.Column1.HeaderText = "Coefficient";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 60;
            this.Column6.HeaderText = "DrvVolt";
            this.Column6.Name = "Column6";
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column6.Width = 60;
            // 
            // dataGridView_L1440_CH_Begin1
            // 
            this.groupBox8.Controls.Add(this.dataGridView_L1440_CH_Begin1);
            this.dataGridView_L1440_CH_Begin1.Location = new System.Drawing.Point(532, 52);
            this.dataGridView_L1440_CH_Begin1.Size = new System.Drawing.Size(150, 260);
            this.dataGridView_L1440_CH_Begin1.Name = "dataGridView_L1440_CH_Begin1";
            this.dataGridView_L1440_CH_Begin1.AllowUserToAddRows = false;
            this.dataGridView_L1440_CH_Begin1.AllowUserToDeleteRows = false;
            this.dataGridView_L1440_CH_Begin1.RowHeadersVisible = false;
            this.dataGridView_L1440_CH_Begin1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_L1440_CH_Begin1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn7 });
            this.dataGridViewTextBoxColumn7.HeaderText = "CH begin (us)";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn7.Width = 100;
            // 
            // panel5
            // 
            this.groupBox8.Controls.Add(this.panel5);
            this.panel5.Location = new System.Drawing.Point(3, 17);
            this.panel5.Size = new System.Drawing.Size(922, 30);
            this.panel5.Name = "panel5";
            // 
            // comboBox_L1440WaveType1
            // 
            this.panel5.Controls.Add(this.comboBox_L1440WaveType1);
            this.comboBox_L1440WaveType1.Location = new System.Drawing.Point(84, 3);
            this.comboBox_L1440WaveType1.Size = new System.Drawing.Size(140, 23);
            this.comboBox_L1440WaveType1.Name = "comboBox_L1440WaveType1";
            this.comboBox_L1440WaveType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label23
            // 
            this.panel5.Controls.Add(this.label23);
            this.label23.Location = new System.Drawing.Point(8, 3);
            this.label23.Size = new System.Drawing.Size(70, 18);
            this.label23.Name = "label23";
            this.label23.Text = "Wave type";
            // 
            // groupBox9
            // 
            this.tabPage2.Controls.Add(this.groupBox9);
            this.groupBox9.Location = new System.Drawing.Point(4, 4);
            this.groupBox9.Size = new System.Drawing.Size(928, 330);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Text = "Waveform";
            this.groupBox9.TabStop = false;
            // 
            // chart_L1440Waveform2
            // 
            this.groupBox9.Controls.Add(this.chart_L1440Waveform2);
            this.chart_L1440Waveform2.Location = new System.Drawing.Point(3, 17);
            this.chart_L1440Waveform2.Size = new System.Drawing.Size(600, 310);
            this.chart_L1440Waveform2.Name = "chart_L1440Waveform2";
            this.chart_L1440Waveform2.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea("ChartArea1"));
            // 
            // dataGridView_L1440Section2
            // 
            this.groupBox9.Controls.Add(this.dataGridView_L1440Section2);
            this.dataGridView_L1440Section2.Location = new System.Drawing.Point(610, 17);
            this.dataGridView_L1440Section2.Size = new System.Drawing.Size(310, 140);
            this.dataGridView_L1440Section2.Name = "dataGridView_L1440Section2";
            this.dataGridView_L1440Section2.AllowUserToAddRows = false;
            this.dataGridView_L1440Section2.AllowUserToDeleteRows = false;
            this.dataGridView_L1440Section2.RowHeadersVisible = false;
            this.dataGridView_L1440Section2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_L1440Section2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn8, this.dataGridViewCheckBoxColumn13, this.dataGridViewCheckBoxColumn14, this.dataGridViewCheckBoxColumn15, this.dataGridViewCheckBoxColumn16 });
            this.dataGridViewTextBoxColumn8.HeaderText = "Section";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn8.Width = 60;
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewCheckBoxColumn13.HeaderText = "1";
            this.dataGridViewCheckBoxColumn13.Name = "dataGridViewCheckBoxColumn13";
            this.dataGridViewCheckBoxColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn13.Width = 60;
            this.dataGridViewCheckBoxColumn14.HeaderText = "2";
            this.dataGridViewCheckBoxColumn14.Name = "dataGridViewCheckBoxColumn14";
            this.dataGridViewCheckBoxColumn14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn14.Width = 60;
            this.dataGridViewCheckBoxColumn15.HeaderText = "3";
            this.dataGridViewCheckBoxColumn15.Name = "dataGridViewCheckBoxColumn15";
            this.dataGridViewCheckBoxColumn15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn15.Width = 60;
            this.dataGridViewCheckBoxColumn16.HeaderText = "4";
            this.dataGridViewCheckBoxColumn16.Name = "dataGridViewCheckBoxColumn16";
            this.dataGridViewCheckBoxColumn16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn16.Width = 60;
            // 
            // groupBox10
            // 
            this.tabPage2.Controls.Add(this.groupBox10);
            this.groupBox10.Location = new System.Drawing.Point(4, 338);
            this.groupBox10.Size = new System.Drawing.Size(928, 355);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Text = "Data";
            this.groupBox10.TabStop = false;
            // 
            // dataGridView_L1440Lines2
            // 
            this.groupBox10.Controls.Add(this.dataGridView_L1440Lines2);
            this.dataGridView_L1440Lines2.Location = new System.Drawing.Point(6, 52);
            this.dataGridView_L1440Lines2.Size = new System.Drawing.Size(520, 260);
            this.dataGridView_L1440Lines2.Name = "dataGridView_L1440Lines2";
            this.dataGridView_L1440Lines2.AllowUserToAddRows = false;
            this.dataGridView_L1440Lines2.AllowUserToDeleteRows = false;
            this.dataGridView_L1440Lines2.RowHeadersVisible = false;
            this.dataGridView_L1440Lines2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_L1440Lines2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn9, this.dataGridViewTextBoxColumn10, this.dataGridViewTextBoxColumn11, this.Column2, this.Column5 });
            this.dataGridViewTextBoxColumn9.HeaderText = "Volt (V)";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn9.Width = 60;
            this.dataGridViewTextBoxColumn10.HeaderText = "Start (us)";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn10.Width = 60;
            this.dataGridViewTextBoxColumn11.HeaderText = "End (us)";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn11.Width = 60;
            this.Column2.HeaderText = "Coefficient";
            this.Column2.Name = "Column2";
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 60;
            this.Column5.HeaderText = "DrvVolt";
            this.Column5.Name = "Column5";
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column5.Width = 60;
            // 
            // dataGridView_L1440_CH_Begin2
            // 
            this.groupBox10.Controls.Add(this.dataGridView_L1440_CH_Begin2);
            this.dataGridView_L1440_CH_Begin2.Location = new System.Drawing.Point(532, 52);
            this.dataGridView_L1440_CH_Begin2.Size = new System.Drawing.Size(150, 260);
            this.dataGridView_L1440_CH_Begin2.Name = "dataGridView_L1440_CH_Begin2";
            this.dataGridView_L1440_CH_Begin2.AllowUserToAddRows = false;
            this.dataGridView_L1440_CH_Begin2.AllowUserToDeleteRows = false;
            this.dataGridView_L1440_CH_Begin2.RowHeadersVisible = false;
            this.dataGridView_L1440_CH_Begin2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_L1440_CH_Begin2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn12 });
            this.dataGridViewTextBoxColumn12.HeaderText = "CH begin (us)";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn12.Width = 100;
            // 
            // panel6
            // 
            this.groupBox10.Controls.Add(this.panel6);
            this.panel6.Location = new System.Drawing.Point(3, 17);
            this.panel6.Size = new System.Drawing.Size(922, 30);
            this.panel6.Name = "panel6";
            // 
            // comboBox_L1440WaveType2
            // 
            this.panel6.Controls.Add(this.comboBox_L1440WaveType2);
            this.comboBox_L1440WaveType2.Location = new System.Drawing.Point(84, 3);
            this.comboBox_L1440WaveType2.Size = new System.Drawing.Size(140, 23);
            this.comboBox_L1440WaveType2.Name = "comboBox_L1440WaveType2";
            this.comboBox_L1440WaveType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label24
            // 
            this.panel6.Controls.Add(this.label24);
            this.label24.Location = new System.Drawing.Point(8, 3);
            this.label24.Size = new System.Drawing.Size(70, 18);
            this.label24.Name = "label24";
            this.label24.Text = "Wave type";
            // 
            // groupBox_DownloadWF
            // 
            this.tabPage_L1440.Controls.Add(this.groupBox_DownloadWF);
            this.groupBox_DownloadWF.Location = new System.Drawing.Point(4, 4);
            this.groupBox_DownloadWF.Size = new System.Drawing.Size(300, 140);
            this.groupBox_DownloadWF.Name = "groupBox_DownloadWF";
            this.groupBox_DownloadWF.Text = "Download";
            this.groupBox_DownloadWF.TabStop = false;
            // 
            // button_L1440ReadWaveform
            // 
            this.groupBox_DownloadWF.Controls.Add(this.button_L1440ReadWaveform);
            this.button_L1440ReadWaveform.Location = new System.Drawing.Point(8, 108);
            this.button_L1440ReadWaveform.Size = new System.Drawing.Size(90, 23);
            this.button_L1440ReadWaveform.Name = "button_L1440ReadWaveform";
            this.button_L1440ReadWaveform.Text = "Read";
            this.button_L1440ReadWaveform.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_LabelVolt2
            // 
            this.groupBox_LabelVolt.Controls.Add(this.numericUpDown_LabelVolt2);
            this.numericUpDown_LabelVolt2.Location = new System.Drawing.Point(74, 48);
            this.numericUpDown_LabelVolt2.Size = new System.Drawing.Size(80, 23);
            this.numericUpDown_LabelVolt2.Name = "numericUpDown_LabelVolt2";
            this.numericUpDown_LabelVolt2.DecimalPlaces = 2;
            this.numericUpDown_LabelVolt2.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            // 
            // label22
            // 
            this.groupBox_LabelVolt.Controls.Add(this.label22);
            this.label22.Location = new System.Drawing.Point(8, 48);
            this.label22.Size = new System.Drawing.Size(60, 18);
            this.label22.Name = "label22";
            this.label22.Text = "Volt 2";
            // 
            // numericUpDown_LabelVolt1
            // 
            this.groupBox_LabelVolt.Controls.Add(this.numericUpDown_LabelVolt1);
            this.numericUpDown_LabelVolt1.Location = new System.Drawing.Point(74, 20);
            this.numericUpDown_LabelVolt1.Size = new System.Drawing.Size(80, 23);
            this.numericUpDown_LabelVolt1.Name = "numericUpDown_LabelVolt1";
            this.numericUpDown_LabelVolt1.DecimalPlaces = 2;
            this.numericUpDown_LabelVolt1.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            // 
            // button_LabelVoltGet
            // 
            this.groupBox_LabelVolt.Controls.Add(this.button_LabelVoltGet);
            this.button_LabelVoltGet.Location = new System.Drawing.Point(210, 20);
            this.button_LabelVoltGet.Size = new System.Drawing.Size(80, 23);
            this.button_LabelVoltGet.Name = "button_LabelVoltGet";
            this.button_LabelVoltGet.Text = "Get";
            this.button_LabelVoltGet.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.groupBox_LabelVolt.Controls.Add(this.label18);
            this.label18.Location = new System.Drawing.Point(8, 20);
            this.label18.Size = new System.Drawing.Size(60, 18);
            this.label18.Name = "label18";
            this.label18.Text = "Volt 1";
            // 
            // comboBox_HeadBoardIndex
            // 
            this.groupBox_DownloadWF.Controls.Add(this.comboBox_HeadBoardIndex);
            this.comboBox_HeadBoardIndex.Location = new System.Drawing.Point(94, 20);
            this.comboBox_HeadBoardIndex.Size = new System.Drawing.Size(90, 23);
            this.comboBox_HeadBoardIndex.Name = "comboBox_HeadBoardIndex";
            this.comboBox_HeadBoardIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_HeadBoardIndex.Items.AddRange(new object[] { "1", "2", "3", "4" });
            // 
            // label17
            // 
            this.groupBox_DownloadWF.Controls.Add(this.label17);
            this.label17.Location = new System.Drawing.Point(8, 20);
            this.label17.Size = new System.Drawing.Size(80, 18);
            this.label17.Name = "label17";
            this.label17.Text = "Head board";
            // 
            // comboBox_HeadSelected
            // 
            this.groupBox_DownloadWF.Controls.Add(this.comboBox_HeadSelected);
            this.comboBox_HeadSelected.Location = new System.Drawing.Point(94, 48);
            this.comboBox_HeadSelected.Size = new System.Drawing.Size(90, 23);
            this.comboBox_HeadSelected.Name = "comboBox_HeadSelected";
            this.comboBox_HeadSelected.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label25
            // 
            this.groupBox_DownloadWF.Controls.Add(this.label25);
            this.label25.Location = new System.Drawing.Point(8, 48);
            this.label25.Size = new System.Drawing.Size(80, 18);
            this.label25.Name = "label25";
            this.label25.Text = "Head";
            // 
            // button_Download
            // 
            this.groupBox_DownloadWF.Controls.Add(this.button_Download);
            this.button_Download.Location = new System.Drawing.Point(8, 78);
            this.button_Download.Size = new System.Drawing.Size(90, 23);
            this.button_Download.Name = "button_Download";
            this.button_Download.Text = "Download";
            this.button_Download.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_calibration2
            // 
            this.groupBox9.Controls.Add(this.numericUpDown_calibration2);
            this.numericUpDown_calibration2.Location = new System.Drawing.Point(696, 170);
            this.numericUpDown_calibration2.Size = new System.Drawing.Size(90, 23);
            this.numericUpDown_calibration2.Name = "numericUpDown_calibration2";
            this.numericUpDown_calibration2.DecimalPlaces = 2;
            this.numericUpDown_calibration2.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDown_calibration2.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            // 
            // label21
            // 
            this.groupBox9.Controls.Add(this.label21);
            this.label21.Location = new System.Drawing.Point(610, 170);
            this.label21.Size = new System.Drawing.Size(80, 18);
            this.label21.Name = "label21";
            this.label21.Text = "Calibration";
            // 
            // numericUpDown_calibration1
            // 
            this.groupBox7.Controls.Add(this.numericUpDown_calibration1);
            this.numericUpDown_calibration1.Location = new System.Drawing.Point(696, 170);
            this.numericUpDown_calibration1.Size = new System.Drawing.Size(90, 23);
            this.numericUpDown_calibration1.Name = "numericUpDown_calibration1";
            this.numericUpDown_calibration1.DecimalPlaces = 2;
            this.numericUpDown_calibration1.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDown_calibration1.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            // 
            // label20
            // 
            this.groupBox7.Controls.Add(this.label20);
            this.label20.Location = new System.Drawing.Point(610, 170);
            this.label20.Size = new System.Drawing.Size(80, 18);
            this.label20.Name = "label20";
            this.label20.Text = "Calibration";
            // 
            // label_MaxFrequency
            // 
            this.groupBox4.Controls.Add(this.label_MaxFrequency);
            this.label_MaxFrequency.Location = new System.Drawing.Point(84, 50);
            this.label_MaxFrequency.Size = new System.Drawing.Size(100, 18);
            this.label_MaxFrequency.Name = "label_MaxFrequency";
            this.label_MaxFrequency.Text = "";
            // 
            // label19
            // 
            this.groupBox4.Controls.Add(this.label19);
            this.label19.Location = new System.Drawing.Point(8, 50);
            this.label19.Size = new System.Drawing.Size(70, 18);
            this.label19.Name = "label19";
            this.label19.Text = "Max";
            // 
            // groupBox_IgnitionFrequency
            // 
            this.tabPage_L1440.Controls.Add(this.groupBox_IgnitionFrequency);
            this.groupBox_IgnitionFrequency.Location = new System.Drawing.Point(4, 302);
            this.groupBox_IgnitionFrequency.Size = new System.Drawing.Size(300, 110);
            this.groupBox_IgnitionFrequency.Name = "groupBox_IgnitionFrequency";
            this.groupBox_IgnitionFrequency.Text = "Ignition frequency";
            this.groupBox_IgnitionFrequency.TabStop = false;
            // 
            // label_MaxFrequencyL1440
            // 
            this.groupBox_IgnitionFrequency.Controls.Add(this.label_MaxFrequencyL1440);
            this.label_MaxFrequencyL1440.Location = new System.Drawing.Point(84, 50);
            this.label_MaxFrequencyL1440.Size = new System.Drawing.Size(100, 18);
            this.label_MaxFrequencyL1440.Name = "label_MaxFrequencyL1440";
            this.label_MaxFrequencyL1440.Text = "";
            // 
            // label27
            // 
            this.groupBox_IgnitionFrequency.Controls.Add(this.label27);
            this.label27.Location = new System.Drawing.Point(8, 20);
            this.label27.Size = new System.Drawing.Size(70, 18);
            this.label27.Name = "label27";
            this.label27.Text = "Frequency";
            // 
            // label28
            // 
            this.groupBox_IgnitionFrequency.Controls.Add(this.label28);
            this.label28.Location = new System.Drawing.Point(8, 50);
            this.label28.Size = new System.Drawing.Size(70, 18);
            this.label28.Name = "label28";
            this.label28.Text = "Max";
            // 
            // label29
            // 
            this.groupBox_IgnitionFrequency.Controls.Add(this.label29);
            this.label29.Location = new System.Drawing.Point(190, 50);
            this.label29.Size = new System.Drawing.Size(40, 18);
            this.label29.Name = "label29";
            this.label29.Text = "";
            // 
            // button_IFSSaveL1440
            // 
            this.groupBox_IgnitionFrequency.Controls.Add(this.button_IFSSaveL1440);
            this.button_IFSSaveL1440.Location = new System.Drawing.Point(8, 76);
            this.button_IFSSaveL1440.Size = new System.Drawing.Size(90, 23);
            this.button_IFSSaveL1440.Name = "button_IFSSaveL1440";
            this.button_IFSSaveL1440.Text = "Save";
            this.button_IFSSaveL1440.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_IFSL1440
            // 
            this.groupBox_IgnitionFrequency.Controls.Add(this.numericUpDown_IFSL1440);
            this.numericUpDown_IFSL1440.Location = new System.Drawing.Point(84, 20);
            this.numericUpDown_IFSL1440.Size = new System.Drawing.Size(100, 23);
            this.numericUpDown_IFSL1440.Name = "numericUpDown_IFSL1440";
            this.numericUpDown_IFSL1440.DecimalPlaces = 2;
            this.numericUpDown_IFSL1440.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            // 
            // checkBox_IFSEnableL1440
            // 
            this.groupBox_IgnitionFrequency.Controls.Add(this.checkBox_IFSEnableL1440);
            this.checkBox_IFSEnableL1440.Location = new System.Drawing.Point(190, 20);
            this.checkBox_IFSEnableL1440.Size = new System.Drawing.Size(80, 23);
            this.checkBox_IFSEnableL1440.Name = "checkBox_IFSEnableL1440";
            this.checkBox_IFSEnableL1440.Text = "Enable";
            // 
            // numericUpDown_LabelVolt4
            // 
            this.groupBox_LabelVolt.Controls.Add(this.numericUpDown_LabelVolt4);
            this.numericUpDown_LabelVolt4.Location = new System.Drawing.Point(74, 104);
            this.numericUpDown_LabelVolt4.Size = new System.Drawing.Size(80, 23);
            this.numericUpDown_LabelVolt4.Name = "numericUpDown_LabelVolt4";
            this.numericUpDown_LabelVolt4.DecimalPlaces = 2;
            this.numericUpDown_LabelVolt4.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            // 
            // label26
            // 
            this.groupBox_LabelVolt.Controls.Add(this.label26);
            this.label26.Location = new System.Drawing.Point(8, 104);
            this.label26.Size = new System.Drawing.Size(60, 18);
            this.label26.Name = "label26";
            this.label26.Text = "Volt 4";
            // 
            // numericUpDown_LabelVolt3
            // 
            this.groupBox_LabelVolt.Controls.Add(this.numericUpDown_LabelVolt3);
            this.numericUpDown_LabelVolt3.Location = new System.Drawing.Point(74, 76);
            this.numericUpDown_LabelVolt3.Size = new System.Drawing.Size(80, 23);
            this.numericUpDown_LabelVolt3.Name = "numericUpDown_LabelVolt3";
            this.numericUpDown_LabelVolt3.DecimalPlaces = 2;
            this.numericUpDown_LabelVolt3.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            // 
            // label30
            // 
            this.groupBox_LabelVolt.Controls.Add(this.label30);
            this.label30.Location = new System.Drawing.Point(8, 76);
            this.label30.Size = new System.Drawing.Size(60, 18);
            this.label30.Name = "label30";
            this.label30.Text = "Volt 3";
            // 
            // groupBox13
            // 
            this.tabPage3.Controls.Add(this.groupBox13);
            this.groupBox13.Location = new System.Drawing.Point(4, 4);
            this.groupBox13.Size = new System.Drawing.Size(928, 330);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Text = "Waveform";
            this.groupBox13.TabStop = false;
            // 
            // chart_L1440Waveform3
            // 
            this.groupBox13.Controls.Add(this.chart_L1440Waveform3);
            this.chart_L1440Waveform3.Location = new System.Drawing.Point(3, 17);
            this.chart_L1440Waveform3.Size = new System.Drawing.Size(600, 310);
            this.chart_L1440Waveform3.Name = "chart_L1440Waveform3";
            this.chart_L1440Waveform3.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea("ChartArea1"));
            // 
            // dataGridView_L1440Section3
            // 
            this.groupBox13.Controls.Add(this.dataGridView_L1440Section3);
            this.dataGridView_L1440Section3.Location = new System.Drawing.Point(610, 17);
            this.dataGridView_L1440Section3.Size = new System.Drawing.Size(310, 140);
            this.dataGridView_L1440Section3.Name = "dataGridView_L1440Section3";
            this.dataGridView_L1440Section3.AllowUserToAddRows = false;
            this.dataGridView_L1440Section3.AllowUserToDeleteRows = false;
            this.dataGridView_L1440Section3.RowHeadersVisible = false;
            this.dataGridView_L1440Section3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_L1440Section3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn1, this.dataGridViewCheckBoxColumn1, this.dataGridViewCheckBoxColumn2, this.dataGridViewCheckBoxColumn3, this.dataGridViewCheckBoxColumn4 });
            this.dataGridViewTextBoxColumn1.HeaderText = "Section";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 60;
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewCheckBoxColumn1.HeaderText = "1";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn1.Width = 60;
            this.dataGridViewCheckBoxColumn2.HeaderText = "2";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn2.Width = 60;
            this.dataGridViewCheckBoxColumn3.HeaderText = "3";
            this.dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
            this.dataGridViewCheckBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn3.Width = 60;
            this.dataGridViewCheckBoxColumn4.HeaderText = "4";
            this.dataGridViewCheckBoxColumn4.Name = "dataGridViewCheckBoxColumn4";
            this.dataGridViewCheckBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn4.Width = 60;
            // 
            // numericUpDown_calibration3
            // 
            this.groupBox13.Controls.Add(this.numericUpDown_calibration3);
            this.numericUpDown_calibration3.Location = new System.Drawing.Point(696, 170);
            this.numericUpDown_calibration3.Size = new System.Drawing.Size(90, 23);
            this.numericUpDown_calibration3.Name = "numericUpDown_calibration3";
            this.numericUpDown_calibration3.DecimalPlaces = 2;
            this.numericUpDown_calibration3.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDown_calibration3.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            // 
            // label31
            // 
            this.groupBox13.Controls.Add(this.label31);
            this.label31.Location = new System.Drawing.Point(610, 170);
            this.label31.Size = new System.Drawing.Size(80, 18);
            this.label31.Name = "label31";
            this.label31.Text = "Calibration";
            // 
            // groupBox15
            // 
            this.tabPage3.Controls.Add(this.groupBox15);
            this.groupBox15.Location = new System.Drawing.Point(4, 338);
            this.groupBox15.Size = new System.Drawing.Size(928, 355);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Text = "Data";
            this.groupBox15.TabStop = false;
            // 
            // dataGridView_L1440Lines3
            // 
            this.groupBox15.Controls.Add(this.dataGridView_L1440Lines3);
            this.dataGridView_L1440Lines3.Location = new System.Drawing.Point(6, 52);
            this.dataGridView_L1440Lines3.Size = new System.Drawing.Size(520, 260);
            this.dataGridView_L1440Lines3.Name = "dataGridView_L1440Lines3";
            this.dataGridView_L1440Lines3.AllowUserToAddRows = false;
            this.dataGridView_L1440Lines3.AllowUserToDeleteRows = false;
            this.dataGridView_L1440Lines3.RowHeadersVisible = false;
            this.dataGridView_L1440Lines3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_L1440Lines3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn4, this.dataGridViewTextBoxColumn13, this.dataGridViewTextBoxColumn14, this.Column3, this.Column7 });
            this.dataGridViewTextBoxColumn4.HeaderText = "Volt (V)";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn4.Width = 60;
            this.dataGridViewTextBoxColumn13.HeaderText = "Start (us)";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn13.Width = 60;
            this.dataGridViewTextBoxColumn14.HeaderText = "End (us)";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn14.Width = 60;
            this.Column3.HeaderText = "Coefficient";
            this.Column3.Name = "Column3";
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 60;
            this.Column7.HeaderText = "DrvVolt";
            this.Column7.Name = "Column7";
            this.Column7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column7.Width = 60;
            // 
            // dataGridView_L1440_CH_Begin3
            // 
            this.groupBox15.Controls.Add(this.dataGridView_L1440_CH_Begin3);
            this.dataGridView_L1440_CH_Begin3.Location = new System.Drawing.Point(532, 52);
            this.dataGridView_L1440_CH_Begin3.Size = new System.Drawing.Size(150, 260);
            this.dataGridView_L1440_CH_Begin3.Name = "dataGridView_L1440_CH_Begin3";
            this.dataGridView_L1440_CH_Begin3.AllowUserToAddRows = false;
            this.dataGridView_L1440_CH_Begin3.AllowUserToDeleteRows = false;
            this.dataGridView_L1440_CH_Begin3.RowHeadersVisible = false;
            this.dataGridView_L1440_CH_Begin3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_L1440_CH_Begin3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn15 });
            this.dataGridViewTextBoxColumn15.HeaderText = "CH begin (us)";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn15.Width = 100;
            // 
            // panel8
            // 
            this.groupBox15.Controls.Add(this.panel8);
            this.panel8.Location = new System.Drawing.Point(3, 17);
            this.panel8.Size = new System.Drawing.Size(922, 30);
            this.panel8.Name = "panel8";
            // 
            // comboBox_L1440WaveType3
            // 
            this.panel8.Controls.Add(this.comboBox_L1440WaveType3);
            this.comboBox_L1440WaveType3.Location = new System.Drawing.Point(84, 3);
            this.comboBox_L1440WaveType3.Size = new System.Drawing.Size(140, 23);
            this.comboBox_L1440WaveType3.Name = "comboBox_L1440WaveType3";
            this.comboBox_L1440WaveType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label32
            // 
            this.panel8.Controls.Add(this.label32);
            this.label32.Location = new System.Drawing.Point(8, 3);
            this.label32.Size = new System.Drawing.Size(70, 18);
            this.label32.Name = "label32";
            this.label32.Text = "Wave type";
            // 
            // groupBox16
            // 
            this.tabPage4.Controls.Add(this.groupBox16);
            this.groupBox16.Location = new System.Drawing.Point(4, 4);
            this.groupBox16.Size = new System.Drawing.Size(928, 330);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Text = "Waveform";
            this.groupBox16.TabStop = false;
            // 
            // chart_L1440Waveform4
            // 
            this.groupBox16.Controls.Add(this.chart_L1440Waveform4);
            this.chart_L1440Waveform4.Location = new System.Drawing.Point(3, 17);
            this.chart_L1440Waveform4.Size = new System.Drawing.Size(600, 310);
            this.chart_L1440Waveform4.Name = "chart_L1440Waveform4";
            this.chart_L1440Waveform4.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea("ChartArea1"));
            // 
            // dataGridView_L1440Section4
            // 
            this.groupBox16.Controls.Add(this.dataGridView_L1440Section4);
            this.dataGridView_L1440Section4.Location = new System.Drawing.Point(610, 17);
            this.dataGridView_L1440Section4.Size = new System.Drawing.Size(310, 140);
            this.dataGridView_L1440Section4.Name = "dataGridView_L1440Section4";
            this.dataGridView_L1440Section4.AllowUserToAddRows = false;
            this.dataGridView_L1440Section4.AllowUserToDeleteRows = false;
            this.dataGridView_L1440Section4.RowHeadersVisible = false;
            this.dataGridView_L1440Section4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_L1440Section4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn16, this.dataGridViewCheckBoxColumn9, this.dataGridViewCheckBoxColumn10, this.dataGridViewCheckBoxColumn11, this.dataGridViewCheckBoxColumn12 });
            this.dataGridViewTextBoxColumn16.HeaderText = "Section";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn16.Width = 60;
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            this.dataGridViewCheckBoxColumn9.HeaderText = "1";
            this.dataGridViewCheckBoxColumn9.Name = "dataGridViewCheckBoxColumn9";
            this.dataGridViewCheckBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn9.Width = 60;
            this.dataGridViewCheckBoxColumn10.HeaderText = "2";
            this.dataGridViewCheckBoxColumn10.Name = "dataGridViewCheckBoxColumn10";
            this.dataGridViewCheckBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn10.Width = 60;
            this.dataGridViewCheckBoxColumn11.HeaderText = "3";
            this.dataGridViewCheckBoxColumn11.Name = "dataGridViewCheckBoxColumn11";
            this.dataGridViewCheckBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn11.Width = 60;
            this.dataGridViewCheckBoxColumn12.HeaderText = "4";
            this.dataGridViewCheckBoxColumn12.Name = "dataGridViewCheckBoxColumn12";
            this.dataGridViewCheckBoxColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn12.Width = 60;
            // 
            // numericUpDown_calibration4
            // 
            this.groupBox16.Controls.Add(this.numericUpDown_calibration4);
            this.numericUpDown_calibration4.Location = new System.Drawing.Point(696, 170);
            this.numericUpDown_calibration4.Size = new System.Drawing.Size(90, 23);
            this.numericUpDown_calibration4.Name = "numericUpDown_calibration4";
            this.numericUpDown_calibration4.DecimalPlaces = 2;
            this.numericUpDown_calibration4.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDown_calibration4.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            // 
            // label33
            // 
            this.groupBox16.Controls.Add(this.label33);
            this.label33.Location = new System.Drawing.Point(610, 170);
            this.label33.Size = new System.Drawing.Size(80, 18);
            this.label33.Name = "label33";
            this.label33.Text = "Calibration";
            // 
            // groupBox18
            // 
            this.tabPage4.Controls.Add(this.groupBox18);
            this.groupBox18.Location = new System.Drawing.Point(4, 338);
            this.groupBox18.Size = new System.Drawing.Size(928, 355);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Text = "Data";
            this.groupBox18.TabStop = false;
            // 
            // dataGridView_L1440Lines4
            // 
            this.groupBox18.Controls.Add(this.dataGridView_L1440Lines4);
            this.dataGridView_L1440Lines4.Location = new System.Drawing.Point(6, 52);
            this.dataGridView_L1440Lines4.Size = new System.Drawing.Size(520, 260);
            this.dataGridView_L1440Lines4.Name = "dataGridView_L1440Lines4";
            this.dataGridView_L1440Lines4.AllowUserToAddRows = false;
            this.dataGridView_L1440Lines4.AllowUserToDeleteRows = false;
            this.dataGridView_L1440Lines4.RowHeadersVisible = false;
            this.dataGridView_L1440Lines4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_L1440Lines4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn17, this.dataGridViewTextBoxColumn18, this.dataGridViewTextBoxColumn19, this.Column4, this.Column8 });
            this.dataGridViewTextBoxColumn17.HeaderText = "Volt (V)";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn17.Width = 60;
            this.dataGridViewTextBoxColumn18.HeaderText = "Start (us)";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn18.Width = 60;
            this.dataGridViewTextBoxColumn19.HeaderText = "End (us)";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn19.Width = 60;
            this.Column4.HeaderText = "Coefficient";
            this.Column4.Name = "Column4";
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 60;
            this.Column8.HeaderText = "DrvVolt";
            this.Column8.Name = "Column8";
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column8.Width = 60;
            // 
            // dataGridView_L1440_CH_Begin4
            // 
            this.groupBox18.Controls.Add(this.dataGridView_L1440_CH_Begin4);
            this.dataGridView_L1440_CH_Begin4.Location = new System.Drawing.Point(532, 52);
            this.dataGridView_L1440_CH_Begin4.Size = new System.Drawing.Size(150, 260);
            this.dataGridView_L1440_CH_Begin4.Name = "dataGridView_L1440_CH_Begin4";
            this.dataGridView_L1440_CH_Begin4.AllowUserToAddRows = false;
            this.dataGridView_L1440_CH_Begin4.AllowUserToDeleteRows = false;
            this.dataGridView_L1440_CH_Begin4.RowHeadersVisible = false;
            this.dataGridView_L1440_CH_Begin4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_L1440_CH_Begin4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn20 });
            this.dataGridViewTextBoxColumn20.HeaderText = "CH begin (us)";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn20.Width = 100;
            // 
            // panel10
            // 
            this.groupBox18.Controls.Add(this.panel10);
            this.panel10.Location = new System.Drawing.Point(3, 17);
            this.panel10.Size = new System.Drawing.Size(922, 30);
            this.panel10.Name = "panel10";
            // 
            // comboBox_L1440WaveType4
            // 
            this.panel10.Controls.Add(this.comboBox_L1440WaveType4);
            this.comboBox_L1440WaveType4.Location = new System.Drawing.Point(84, 3);
            this.comboBox_L1440WaveType4.Size = new System.Drawing.Size(140, 23);
            this.comboBox_L1440WaveType4.Name = "comboBox_L1440WaveType4";
            this.comboBox_L1440WaveType4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label34
            // 
            this.panel10.Controls.Add(this.label34);
            this.label34.Location = new System.Drawing.Point(8, 3);
            this.label34.Size = new System.Drawing.Size(70, 18);
            this.label34.Name = "label34";
            this.label34.Text = "Wave type";
            // 
            // button_DotCheck
            // 
            this.groupBox_DotCheck.Controls.Add(this.button_DotCheck);
            this.button_DotCheck.Location = new System.Drawing.Point(8, 20);
            this.button_DotCheck.Size = new System.Drawing.Size(90, 23);
            this.button_DotCheck.Name = "button_DotCheck";
            this.button_DotCheck.Text = "Check";
            this.button_DotCheck.UseVisualStyleBackColor = true;
            // 
            // button_LabelVoltSet
            // 
            this.groupBox_LabelVolt.Controls.Add(this.button_LabelVoltSet);
            this.button_LabelVoltSet.Location = new System.Drawing.Point(210, 48);
            this.button_LabelVoltSet.Size = new System.Drawing.Size(80, 23);
            this.button_LabelVoltSet.Name = "button_LabelVoltSet";
            this.button_LabelVoltSet.Text = "Set";
            this.button_LabelVoltSet.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            this.groupBox_DotCheck.Controls.Add(this.label35);
            this.label35.Location = new System.Drawing.Point(110, 22);
            this.label35.Size = new System.Drawing.Size(40, 18);
            this.label35.Name = "label35";
            this.label35.Text = "DPI";
            // 
            // m_ComboBox_DPI
            // 
            this.groupBox_DotCheck.Controls.Add(this.m_ComboBox_DPI);
            this.m_ComboBox_DPI.Location = new System.Drawing.Point(150, 20);
            this.m_ComboBox_DPI.Size = new System.Drawing.Size(120, 23);
            this.m_ComboBox_DPI.Name = "m_ComboBox_DPI";
            this.m_ComboBox_DPI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // panel11
            // 
            this.groupBox_Operate.Controls.Add(this.panel11);
            this.panel11.Location = new System.Drawing.Point(200, 20);
            this.panel11.Size = new System.Drawing.Size(90, 50);
            this.panel11.Name = "panel11";
            // 
            // comboBox_HeadBoardIndex_DX5
            // 
            this.groupBox_Operate.Controls.Add(this.comboBox_HeadBoardIndex_DX5);
            this.comboBox_HeadBoardIndex_DX5.Location = new System.Drawing.Point(94, 20);
            this.comboBox_HeadBoardIndex_DX5.Size = new System.Drawing.Size(90, 23);
            this.comboBox_HeadBoardIndex_DX5.Name = "comboBox_HeadBoardIndex_DX5";
            this.comboBox_HeadBoardIndex_DX5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_HeadBoardIndex_DX5.Items.AddRange(new object[] { "1", "2", "3", "4" });
            // 
            // comboBox_HeadIndex_DX5
            // 
            this.groupBox_Operate.Controls.Add(this.comboBox_HeadIndex_DX5);
            this.comboBox_HeadIndex_DX5.Location = new System.Drawing.Point(94, 48);
            this.comboBox_HeadIndex_DX5.Size = new System.Drawing.Size(90, 23);
            this.comboBox_HeadIndex_DX5.Name = "comboBox_HeadIndex_DX5";
            this.comboBox_HeadIndex_DX5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label37
            // 
            this.groupBox_Operate.Controls.Add(this.label37);
            this.label37.Location = new System.Drawing.Point(8, 48);
            this.label37.Size = new System.Drawing.Size(80, 18);
            this.label37.Name = "label37";
            this.label37.Text = "Head";
            // 
            // label36
            // 
            this.groupBox_Operate.Controls.Add(this.label36);
            this.label36.Location = new System.Drawing.Point(8, 20);
            this.label36.Size = new System.Drawing.Size(80, 18);
            this.label36.Name = "label36";
            this.label36.Text = "Head board";
            // 
            // button_Download_DX5
            // 
            this.groupBox_Operate.Controls.Add(this.button_Download_DX5);
            this.button_Download_DX5.Location = new System.Drawing.Point(104, 78);
            this.button_Download_DX5.Size = new System.Drawing.Size(90, 23);
            this.button_Download_DX5.Name = "button_Download_DX5";
            this.button_Download_DX5.Text = "Download";
            this.button_Download_DX5.UseVisualStyleBackColor = true;
            // 
            // groupBox_ShockParam
            // 
            this.tabPage_DX5_XP600_5113_4720.Controls.Add(this.groupBox_ShockParam);
            this.groupBox_ShockParam.Location = new System.Drawing.Point(4, 118);
            this.groupBox_ShockParam.Size = new System.Drawing.Size(300, 140);
            this.groupBox_ShockParam.Name = "groupBox_ShockParam";
            this.groupBox_ShockParam.Text = "Shock";
            this.groupBox_ShockParam.TabStop = false;
            // 
            // button_GetShock
            // 
            this.groupBox_ShockParam.Controls.Add(this.button_GetShock);
            this.button_GetShock.Location = new System.Drawing.Point(104, 106);
            this.button_GetShock.Size = new System.Drawing.Size(90, 23);
            this.button_GetShock.Name = "button_GetShock";
            this.button_GetShock.Text = "Get";
            this.button_GetShock.UseVisualStyleBackColor = true;
            // 
            // button_SetShock
            // 
            this.groupBox_ShockParam.Controls.Add(this.button_SetShock);
            this.button_SetShock.Location = new System.Drawing.Point(8, 106);
            this.button_SetShock.Size = new System.Drawing.Size(90, 23);
            this.button_SetShock.Name = "button_SetShock";
            this.button_SetShock.Text = "Set";
            this.button_SetShock.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_ShockInterval
            // 
            this.groupBox_ShockParam.Controls.Add(this.numericUpDown_ShockInterval);
            this.numericUpDown_ShockInterval.Location = new System.Drawing.Point(84, 76);
            this.numericUpDown_ShockInterval.Size = new System.Drawing.Size(100, 23);
            this.numericUpDown_ShockInterval.Name = "numericUpDown_ShockInterval";
            this.numericUpDown_ShockInterval.DecimalPlaces = 2;
            this.numericUpDown_ShockInterval.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            // 
            // label42
            // 
            this.groupBox_ShockParam.Controls.Add(this.label42);
            this.label42.Location = new System.Drawing.Point(8, 76);
            this.label42.Size = new System.Drawing.Size(70, 18);
            this.label42.Name = "label42";
            this.label42.Text = "Interval";
            // 
            // label43
            // 
            this.groupBox_ShockParam.Controls.Add(this.label43);
            this.label43.Location = new System.Drawing.Point(190, 76);
            this.label43.Size = new System.Drawing.Size(40, 18);
            this.label43.Name = "label43";
            this.label43.Text = "ms";
            // 
            // numericUpDown_ShockTimes
            // 
            this.groupBox_ShockParam.Controls.Add(this.numericUpDown_ShockTimes);
            this.numericUpDown_ShockTimes.Location = new System.Drawing.Point(84, 48);
            this.numericUpDown_ShockTimes.Size = new System.Drawing.Size(100, 23);
            this.numericUpDown_ShockTimes.Name = "numericUpDown_ShockTimes";
            this.numericUpDown_ShockTimes.DecimalPlaces = 2;
            this.numericUpDown_ShockTimes.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            // 
            // label40
            // 
            this.groupBox_ShockParam.Controls.Add(this.label40);
            this.label40.Location = new System.Drawing.Point(8, 48);
            this.label40.Size = new System.Drawing.Size(70, 18);
            this.label40.Name = "label40";
            this.label40.Text = "Times";
            // 
            // label41
            // 
            this.groupBox_ShockParam.Controls.Add(this.label41);
            this.label41.Location = new System.Drawing.Point(190, 48);
            this.label41.Size = new System.Drawing.Size(40, 18);
            this.label41.Name = "label41";
            this.label41.Text = "";
            // 
            // numericUpDown_ShockPeriod
            // 
            this.groupBox_ShockParam.Controls.Add(this.numericUpDown_ShockPeriod);
            this.numericUpDown_ShockPeriod.Location = new System.Drawing.Point(84, 20);
            this.numericUpDown_ShockPeriod.Size = new System.Drawing.Size(100, 23);
            this.numericUpDown_ShockPeriod.Name = "numericUpDown_ShockPeriod";
            this.numericUpDown_ShockPeriod.DecimalPlaces = 2;
            this.numericUpDown_ShockPeriod.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            // 
            // label38
            // 
            this.groupBox_ShockParam.Controls.Add(this.label38);
            this.label38.Location = new System.Drawing.Point(8, 20);
            this.label38.Size = new System.Drawing.Size(70, 18);
            this.label38.Name = "label38";
            this.label38.Text = "Period";
            // 
            // label39
            // 
            this.groupBox_ShockParam.Controls.Add(this.label39);
            this.label39.Location = new System.Drawing.Point(190, 20);
            this.label39.Size = new System.Drawing.Size(40, 18);
            this.label39.Name = "label39";
            this.label39.Text = "us";
            // 
            // groupBox_DotCheck
            // 
            this.tabPage_L1440.Controls.Add(this.groupBox_DotCheck);
            this.groupBox_DotCheck.Location = new System.Drawing.Point(4, 416);
            this.groupBox_DotCheck.Size = new System.Drawing.Size(300, 52);
            this.groupBox_DotCheck.Name = "groupBox_DotCheck";
            this.groupBox_DotCheck.Text = "Dot check";
            this.groupBox_DotCheck.TabStop = false;
            // 
            // groupBox20
            // 
            this.tabPage_L1440.Controls.Add(this.groupBox20);
            this.groupBox20.Location = new System.Drawing.Point(4, 646);
            this.groupBox20.Size = new System.Drawing.Size(300, 20);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.TabStop = false;
            // 
            // listBox_TempList
            // 
            this.groupBox_TemperatureCurve.Controls.Add(this.listBox_TempList);
            this.listBox_TempList.Location = new System.Drawing.Point(8, 20);
            this.listBox_TempList.Size = new System.Drawing.Size(180, 140);
            this.listBox_TempList.Name = "listBox_TempList";
            // 
            // button_TempEdit
            // 
            this.groupBox_TemperatureCurve.Controls.Add(this.button_TempEdit);
            this.button_TempEdit.Location = new System.Drawing.Point(196, 20);
            this.button_TempEdit.Size = new System.Drawing.Size(90, 23);
            this.button_TempEdit.Name = "button_TempEdit";
            this.button_TempEdit.Text = "Edit";
            this.button_TempEdit.UseVisualStyleBackColor = true;
            // 
            // button_L1440DelSeg
            // 
            this.panel2.Controls.Add(this.button_L1440DelSeg);
            this.button_L1440DelSeg.Location = new System.Drawing.Point(96, 3);
            this.button_L1440DelSeg.Size = new System.Drawing.Size(90, 23);
            this.button_L1440DelSeg.Name = "button_L1440DelSeg";
            this.button_L1440DelSeg.Text = "Delete segment";
            this.button_L1440DelSeg.UseVisualStyleBackColor = true;
            // 
            // button_L1440AddSeg
            // 
            this.panel2.Controls.Add(this.button_L1440AddSeg);
            this.button_L1440AddSeg.Location = new System.Drawing.Point(0, 3);
            this.button_L1440AddSeg.Size = new System.Drawing.Size(90, 23);
            this.button_L1440AddSeg.Name = "button_L1440AddSeg";
            this.button_L1440AddSeg.Text = "Add segment";
            this.button_L1440AddSeg.UseVisualStyleBackColor = true;
            // 
            // button_L1440DelSeg2
            // 
            this.panel4.Controls.Add(this.button_L1440DelSeg2);
            this.button_L1440DelSeg2.Location = new System.Drawing.Point(96, 3);
            this.button_L1440DelSeg2.Size = new System.Drawing.Size(90, 23);
            this.button_L1440DelSeg2.Name = "button_L1440DelSeg2";
            this.button_L1440DelSeg2.Text = "Delete segment";
            this.button_L1440DelSeg2.UseVisualStyleBackColor = true;
            // 
            // button_L1440AddSeg2
            // 
            this.panel4.Controls.Add(this.button_L1440AddSeg2);
            this.button_L1440AddSeg2.Location = new System.Drawing.Point(0, 3);
            this.button_L1440AddSeg2.Size = new System.Drawing.Size(90, 23);
            this.button_L1440AddSeg2.Name = "button_L1440AddSeg2";
            this.button_L1440AddSeg2.Text = "Add segment";
            this.button_L1440AddSeg2.UseVisualStyleBackColor = true;
            // 
            // button_L1440DelSeg3
            // 
            this.panel7.Controls.Add(this.button_L1440DelSeg3);
            this.button_L1440DelSeg3.Location = new System.Drawing.Point(96, 3);
            this.button_L1440DelSeg3.Size = new System.Drawing.Size(90, 23);
            this.button_L1440DelSeg3.Name = "button_L1440DelSeg3";
            this.button_L1440DelSeg3.Text = "Delete segment";
            this.button_L1440DelSeg3.UseVisualStyleBackColor = true;
            // 
            // button_L1440AddSeg3
            // 
            this.panel7.Controls.Add(this.button_L1440AddSeg3);
            this.button_L1440AddSeg3.Location = new System.Drawing.Point(0, 3);
            this.button_L1440AddSeg3.Size = new System.Drawing.Size(90, 23);
            this.button_L1440AddSeg3.Name = "button_L1440AddSeg3";
            this.button_L1440AddSeg3.Text = "Add segment";
            this.button_L1440AddSeg3.UseVisualStyleBackColor = true;
            // 
            // button_L1440DelSeg4
            // 
            this.panel9.Controls.Add(this.button_L1440DelSeg4);
            this.button_L1440DelSeg4.Location = new System.Drawing.Point(96, 3);
            this.button_L1440DelSeg4.Size = new System.Drawing.Size(90, 23);
            this.button_L1440DelSeg4.Name = "button_L1440DelSeg4";
            this.button_L1440DelSeg4.Text = "Delete segment";
            this.button_L1440DelSeg4.UseVisualStyleBackColor = true;
            // 
            // button_L1440AddSeg4
            // 
            this.panel9.Controls.Add(this.button_L1440AddSeg4);
            this.button_L1440AddSeg4.Location = new System.Drawing.Point(0, 3);
            this.button_L1440AddSeg4.Size = new System.Drawing.Size(90, 23);
            this.button_L1440AddSeg4.Name = "button_L1440AddSeg4";
            this.button_L1440AddSeg4.Text = "Add segment";
            this.button_L1440AddSeg4.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.groupBox8.Controls.Add(this.panel2);
            this.panel2.Location = new System.Drawing.Point(6, 318);
            this.panel2.Size = new System.Drawing.Size(520, 30);
            this.panel2.Name = "panel2";
            // 
            // panel4
            // 
            this.groupBox10.Controls.Add(this.panel4);
            this.panel4.Location = new System.Drawing.Point(6, 318);
            this.panel4.Size = new System.Drawing.Size(520, 30);
            this.panel4.Name = "panel4";
            // 
            // panel7
            // 
            this.groupBox15.Controls.Add(this.panel7);
            this.panel7.Location = new System.Drawing.Point(6, 318);
            this.panel7.Size = new System.Drawing.Size(520, 30);
            this.panel7.Name = "panel7";
            // 
            // panel9
            // 
            this.groupBox18.Controls.Add(this.panel9);
            this.panel9.Location = new System.Drawing.Point(6, 318);
            this.panel9.Size = new System.Drawing.Size(520, 30);
            this.panel9.Name = "panel9";
            // 
            // button_L1440DelCHBegin
            // 
            this.panel12.Controls.Add(this.button_L1440DelCHBegin);
            this.button_L1440DelCHBegin.Location = new System.Drawing.Point(96, 3);
            this.button_L1440DelCHBegin.Size = new System.Drawing.Size(90, 23);
            this.button_L1440DelCHBegin.Name = "button_L1440DelCHBegin";
            this.button_L1440DelCHBegin.Text = "Delete CH begin";
            this.button_L1440DelCHBegin.UseVisualStyleBackColor = true;
            // 
            // button_L1440AddCHBegin
            // 
            this.panel12.Controls.Add(this.button_L1440AddCHBegin);
            this.button_L1440AddCHBegin.Location = new System.Drawing.Point(0, 3);
            this.button_L1440AddCHBegin.Size = new System.Drawing.Size(90, 23);
            this.button_L1440AddCHBegin.Name = "button_L1440AddCHBegin";
            this.button_L1440AddCHBegin.Text = "Add CH begin";
            this.button_L1440AddCHBegin.UseVisualStyleBackColor = true;
            // 
            // panel14
            // 
            this.groupBox8.Controls.Add(this.panel14);
            this.panel14.Location = new System.Drawing.Point(690, 84);
            this.panel14.Size = new System.Drawing.Size(10, 10);
            this.panel14.Name = "panel14";
            // 
            // panel15
            // 
            this.groupBox8.Controls.Add(this.panel15);
            this.panel15.Location = new System.Drawing.Point(690, 108);
            this.panel15.Size = new System.Drawing.Size(10, 10);
            this.panel15.Name = "panel15";
            // 
            // panel12
            // 
            this.groupBox8.Controls.Add(this.panel12);
            this.panel12.Location = new System.Drawing.Point(532, 318);
            this.panel12.Size = new System.Drawing.Size(390, 30);
            this.panel12.Name = "panel12";
            // 
            // panel13
            // 
            this.groupBox8.Controls.Add(this.panel13);
            this.panel13.Location = new System.Drawing.Point(690, 60);
            this.panel13.Size = new System.Drawing.Size(10, 10);
            this.panel13.Name = "panel13";
            // 
            // button_L1440DelCHBegin2
            // 
            this.panel16.Controls.Add(this.button_L1440DelCHBegin2);
            this.button_L1440DelCHBegin2.Location = new System.Drawing.Point(96, 3);
            this.button_L1440DelCHBegin2.Size = new System.Drawing.Size(90, 23);
            this.button_L1440DelCHBegin2.Name = "button_L1440DelCHBegin2";
            this.button_L1440DelCHBegin2.Text = "Delete CH begin";
            this.button_L1440DelCHBegin2.UseVisualStyleBackColor = true;
            // 
            // button_L1440AddCHBegin2
            // 
            this.panel16.Controls.Add(this.button_L1440AddCHBegin2);
            this.button_L1440AddCHBegin2.Location = new System.Drawing.Point(0, 3);
            this.button_L1440AddCHBegin2.Size = new System.Drawing.Size(90, 23);
            this.button_L1440AddCHBegin2.Name = "button_L1440AddCHBegin2";
            this.button_L1440AddCHBegin2.Text = "Add CH begin";
            this.button_L1440AddCHBegin2.UseVisualStyleBackColor = true;
            // 
            // panel18
            // 
            this.groupBox10.Controls.Add(this.panel18);
            this.panel18.Location = new System.Drawing.Point(690, 84);
            this.panel18.Size = new System.Drawing.Size(10, 10);
            this.panel18.Name = "panel18";
            // 
            // panel19
            // 
            this.groupBox10.Controls.Add(this.panel19);
            this.panel19.Location = new System.Drawing.Point(690, 108);
            this.panel19.Size = new System.Drawing.Size(10, 10);
            this.panel19.Name = "panel19";
            // 
            // panel16
            // 
            this.groupBox10.Controls.Add(this.panel16);
            this.panel16.Location = new System.Drawing.Point(532, 318);
            this.panel16.Size = new System.Drawing.Size(390, 30);
            this.panel16.Name = "panel16";
            // 
            // panel17
            // 
            this.groupBox10.Controls.Add(this.panel17);
            this.panel17.Location = new System.Drawing.Point(690, 60);
            this.panel17.Size = new System.Drawing.Size(10, 10);
            this.panel17.Name = "panel17";
            // 
            // button_L1440DelCHBegin3
            // 
            this.panel20.Controls.Add(this.button_L1440DelCHBegin3);
            this.button_L1440DelCHBegin3.Location = new System.Drawing.Point(96, 3);
            this.button_L1440DelCHBegin3.Size = new System.Drawing.Size(90, 23);
            this.button_L1440DelCHBegin3.Name = "button_L1440DelCHBegin3";
            this.button_L1440DelCHBegin3.Text = "Delete CH begin";
            this.button_L1440DelCHBegin3.UseVisualStyleBackColor = true;
            // 
            // button_L1440AddCHBegin3
            // 
            this.panel20.Controls.Add(this.button_L1440AddCHBegin3);
            this.button_L1440AddCHBegin3.Location = new System.Drawing.Point(0, 3);
            this.button_L1440AddCHBegin3.Size = new System.Drawing.Size(90, 23);
            this.button_L1440AddCHBegin3.Name = "button_L1440AddCHBegin3";
            this.button_L1440AddCHBegin3.Text = "Add CH begin";
            this.button_L1440AddCHBegin3.UseVisualStyleBackColor = true;
            // 
            // panel22
            // 
            this.groupBox15.Controls.Add(this.panel22);
            this.panel22.Location = new System.Drawing.Point(690, 84);
            this.panel22.Size = new System.Drawing.Size(10, 10);
            this.panel22.Name = "panel22";
            // 
            // panel23
            // 
            this.groupBox15.Controls.Add(this.panel23);
            this.panel23.Location = new System.Drawing.Point(690, 108);
            this.panel23.Size = new System.Drawing.Size(10, 10);
            this.panel23.Name = "panel23";
            // 
            // panel20
            // 
            this.groupBox15.Controls.Add(this.panel20);
            this.panel20.Location = new System.Drawing.Point(532, 318);
            this.panel20.Size = new System.Drawing.Size(390, 30);
            this.panel20.Name = "panel20";
            // 
            // panel21
            // 
            this.groupBox15.Controls.Add(this.panel21);
            this.panel21.Location = new System.Drawing.Point(690, 60);
            this.panel21.Size = new System.Drawing.Size(10, 10);
            this.panel21.Name = "panel21";
            // 
            // button_L1440DelCHBegin4
            // 
            this.groupBox18.Controls.Add(this.button_L1440DelCHBegin4);
            this.button_L1440DelCHBegin4.Location = new System.Drawing.Point(628, 318);
            this.button_L1440DelCHBegin4.Size = new System.Drawing.Size(90, 23);
            this.button_L1440DelCHBegin4.Name = "button_L1440DelCHBegin4";
            this.button_L1440DelCHBegin4.Text = "Delete CH begin";
            this.button_L1440DelCHBegin4.UseVisualStyleBackColor = true;
            // 
            // button_L1440AddCHBegin4
            // 
            this.groupBox18.Controls.Add(this.button_L1440AddCHBegin4);
            this.button_L1440AddCHBegin4.Location = new System.Drawing.Point(532, 318);
            this.button_L1440AddCHBegin4.Size = new System.Drawing.Size(90, 23);
            this.button_L1440AddCHBegin4.Name = "button_L1440AddCHBegin4";
            this.button_L1440AddCHBegin4.Text = "Add CH begin";
            this.button_L1440AddCHBegin4.UseVisualStyleBackColor = true;
            // 
            // groupBox_LabelVolt
            // 
            this.tabPage_L1440.Controls.Add(this.groupBox_LabelVolt);
            this.groupBox_LabelVolt.Location = new System.Drawing.Point(4, 148);
            this.groupBox_LabelVolt.Size = new System.Drawing.Size(300, 150);
            this.groupBox_LabelVolt.Name = "groupBox_LabelVolt";
            this.groupBox_LabelVolt.Text = "Label voltage";
            this.groupBox_LabelVolt.TabStop = false;
            // 
            // groupBox_TemperatureCurve
            // 
            this.tabPage_L1440.Controls.Add(this.groupBox_TemperatureCurve);
            this.groupBox_TemperatureCurve.Location = new System.Drawing.Point(4, 472);
            this.groupBox_TemperatureCurve.Size = new System.Drawing.Size(300, 170);
            this.groupBox_TemperatureCurve.Name = "groupBox_TemperatureCurve";
            this.groupBox_TemperatureCurve.Text = "Temperature curves";
            this.groupBox_TemperatureCurve.TabStop = false;
            // 
            // button_DownloadAll
            // 
            this.groupBox_DownloadWF.Controls.Add(this.button_DownloadAll);
            this.button_DownloadAll.Location = new System.Drawing.Point(104, 78);
            this.button_DownloadAll.Size = new System.Drawing.Size(90, 23);
            this.button_DownloadAll.Name = "button_DownloadAll";
            this.button_DownloadAll.Text = "Download all";
            this.button_DownloadAll.UseVisualStyleBackColor = true;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.toolStripMenuItem_DX5_XP600_5113.Click += new System.EventHandler(this.toolStripMenuItem_DX5_XP600_5113_Click);
            this.toolStripMenuItem_L1440.Click += new System.EventHandler(this.toolStripMenuItem_L1440_Click);
            this.toolStripMenuItem_S2840.Click += new System.EventHandler(this.toolStripMenuItem_S2840_Click);
            this.toolStripMenuItem_Import.Click += new System.EventHandler(this.toolStripMenuItem_Import_Click);
            this.toolStripMenuItem_Export.Click += new System.EventHandler(this.toolStripMenuItem_Export_Click);
            this.checkBox_OriginalData.CheckedChanged += new System.EventHandler(this.checkBox_OriginalData_CheckedChanged);
            this.btnIFSSave.Click += new System.EventHandler(this.btnIFSSave_Click);
            this.comboBox_EpsonCtrlCmd.SelectedIndexChanged += new System.EventHandler(this.comboBox_EpsonCtrlCmd_SelectedIndexChanged);
            this.comboBox_WaveType.SelectedIndexChanged += new System.EventHandler(this.comboBox_WaveType_SelectedIndexChanged);
            this.dataGridView_Section.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Section_CellContentClick);
            this.dataGridView_CH_Begin.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CH_Begin_CellValueChanged);
            this.dataGridView_Lines.SelectionChanged += new System.EventHandler(this.dataGridView_Lines_SelectionChanged);
            this.dataGridView_Lines.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_Lines_EditingControlShowing);
            this.button_ReadWaveform.Click += new System.EventHandler(this.button_ReadWaveform_Click);
            this.dataGridView_Lines.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Lines_CellValueChanged);
            this.chart_Waveform.GetToolTipText += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs>(this.chart_Waveform_GetToolTipText);
            this.numericUpDown_LAT_Begin_2.ValueChanged += new System.EventHandler(this.numericUpDown_LAT_Begin_2_ValueChanged);
            this.numericUpDown_SCK_Begin_1.ValueChanged += new System.EventHandler(this.numericUpDown_SCK_Begin_1_ValueChanged);
            this.numericUpDown_SCK_Begin_2.ValueChanged += new System.EventHandler(this.numericUpDown_SCK_Begin_2_ValueChanged);
            this.numericUpDown_WAVE_Begin.ValueChanged += new System.EventHandler(this.numericUpDown_WAVE_Begin_ValueChanged);
            this.numericUpDown_calibration1.ValueChanged += new System.EventHandler(this.numericUpDown_calibration1_ValueChanged);
            this.numericUpDown_calibration2.ValueChanged += new System.EventHandler(this.numericUpDown_calibration2_ValueChanged);
            this.numericUpDown_calibration3.ValueChanged += new System.EventHandler(this.numericUpDown_calibration3_ValueChanged);
            this.numericUpDown_calibration4.ValueChanged += new System.EventHandler(this.numericUpDown_calibration4_ValueChanged);
            this.dataGridView_L1440Section1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_L1440Section1_CellContentClick);
            this.dataGridView_L1440Section2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_L1440Section2_CellContentClick);
            this.dataGridView_L1440Section3.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_L1440Section3_CellContentClick);
            this.dataGridView_L1440Section4.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_L1440Section4_CellContentClick);
            this.dataGridView_L1440_CH_Begin1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_L1440_CH_Begin1_CellValueChanged);
            this.dataGridView_L1440_CH_Begin2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_L1440_CH_Begin2_CellValueChanged);
            this.dataGridView_L1440_CH_Begin3.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_L1440_CH_Begin3_CellValueChanged);
            this.dataGridView_L1440_CH_Begin4.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_L1440_CH_Begin4_CellValueChanged);
            this.dataGridView_L1440Lines1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_L1440Lines1_CellValueChanged);
            this.dataGridView_L1440Lines1.SelectionChanged += new System.EventHandler(this.dataGridView_L1440Lines1_SelectionChanged);
            this.dataGridView_L1440Lines2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_L1440Lines2_CellValueChanged);
            this.dataGridView_L1440Lines2.SelectionChanged += new System.EventHandler(this.dataGridView_L1440Lines2_SelectionChanged);
            this.dataGridView_L1440Lines3.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_L1440Lines3_CellValueChanged);
            this.dataGridView_L1440Lines3.SelectionChanged += new System.EventHandler(this.dataGridView_L1440Lines3_SelectionChanged);
            this.dataGridView_L1440Lines4.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_L1440Lines4_CellValueChanged);
            this.dataGridView_L1440Lines4.SelectionChanged += new System.EventHandler(this.dataGridView_L1440Lines4_SelectionChanged);
            this.comboBox_L1440WaveType1.SelectedIndexChanged += new System.EventHandler(this.comboBox_L1440WaveType1_SelectedIndexChanged);
            this.comboBox_L1440WaveType2.SelectedIndexChanged += new System.EventHandler(this.comboBox_L1440WaveType2_SelectedIndexChanged);
            this.comboBox_L1440WaveType3.SelectedIndexChanged += new System.EventHandler(this.comboBox_L1440WaveType3_SelectedIndexChanged);
            this.comboBox_L1440WaveType4.SelectedIndexChanged += new System.EventHandler(this.comboBox_L1440WaveType4_SelectedIndexChanged);
            this.button_LabelVoltGet.Click += new System.EventHandler(this.button_LabelVoltGet_Click);
            this.button_L1440ReadWaveform.Click += new System.EventHandler(this.button_L1440ReadWaveform_Click);
            this.button_Download.Click += new System.EventHandler(this.button_Download_Click);
            this.button_Download_DX5.Click += new System.EventHandler(this.button_Download_Click);
            this.button_IFSSaveL1440.Click += new System.EventHandler(this.button_IFSSaveL1440_Click);
            this.button_DotCheck.Click += new System.EventHandler(this.button_DotCheck_Click);
            this.button_LabelVoltSet.Click += new System.EventHandler(this.button_LabelVoltSet_Click);
            this.button_SetShock.Click += new System.EventHandler(this.button_SetShock_Click);
            this.button_GetShock.Click += new System.EventHandler(this.button_GetShock_Click);
            this.button_TempEdit.Click += new System.EventHandler(this.button_TempEdit_Click);
            this.listBox_TempList.SelectedIndexChanged += new System.EventHandler(this.listBox_TempList_SelectedIndexChanged);
            this.toolStripMenuItem_Dongle.Click += new System.EventHandler(this.toolStripMenuItem_Dongle_Click);
            this.button_L1440AddSeg.Click += new System.EventHandler(this.button_L1440AddSeg_Click);
            this.button_L1440DelSeg.Click += new System.EventHandler(this.button_L1440DelSeg_Click);
            this.button_L1440AddSeg2.Click += new System.EventHandler(this.button_L1440AddSeg2_Click);
            this.button_L1440DelSeg2.Click += new System.EventHandler(this.button_L1440DelSeg2_Click);
            this.button_L1440AddSeg3.Click += new System.EventHandler(this.button_L1440AddSeg3_Click);
            this.button_L1440DelSeg3.Click += new System.EventHandler(this.button_L1440DelSeg3_Click);
            this.button_L1440AddSeg4.Click += new System.EventHandler(this.button_L1440AddSeg4_Click);
            this.button_L1440DelSeg4.Click += new System.EventHandler(this.button_L1440DelSeg4_Click);
            this.button_L1440AddCHBegin.Click += new System.EventHandler(this.button_L1440AddCHBegin_Click);
            this.button_L1440DelCHBegin.Click += new System.EventHandler(this.button_L1440DelCHBegin_Click);
            this.button_L1440AddCHBegin2.Click += new System.EventHandler(this.button_L1440AddCHBegin2_Click);
            this.button_L1440DelCHBegin2.Click += new System.EventHandler(this.button_L1440DelCHBegin2_Click);
            this.button_L1440AddCHBegin3.Click += new System.EventHandler(this.button_L1440AddCHBegin3_Click);
            this.button_L1440DelCHBegin3.Click += new System.EventHandler(this.button_L1440DelCHBegin3_Click);
            this.button_L1440AddCHBegin4.Click += new System.EventHandler(this.button_L1440AddCHBegin4_Click);
            this.button_L1440DelCHBegin4.Click += new System.EventHandler(this.button_L1440DelCHBegin4_Click);
            this.button_DownloadAll.Click += new System.EventHandler(this.button_DownloadAll_Click);
            this.toolStripMenuItem_ClearWF.Click += new System.EventHandler(this.toolStripMenuItem_ClearWF_Click);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.tabControl_Main);
            this.Controls.Add(this.menuStrip_Main);
            this.Controls.Add(this.statusStrip1);
            this.MainMenuStrip = this.menuStrip_Main;
            this.Name = "Form1";
            this.Text = "WELBEVIO";
            ((System.ComponentModel.ISupportInitialize)(this.chart_Waveform)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Lines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_CH_Begin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Section)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TOTAL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WAVE_Begin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SCK_Begin_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SCK_Begin_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LAT_Begin_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIFS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_L1440Waveform1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440Section1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440Lines1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440_CH_Begin1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_L1440Waveform2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440Section2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440Lines2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440_CH_Begin2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LabelVolt2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LabelVolt1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_calibration2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_calibration1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IFSL1440)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LabelVolt4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LabelVolt3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_L1440Waveform3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440Section3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_calibration3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440Lines3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440_CH_Begin3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_L1440Waveform4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440Section4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_calibration4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440Lines4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_L1440_CH_Begin4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShockInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShockTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShockPeriod)).EndInit();
            this.groupBox_Operate.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel_EpsonCtrlCmd.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tabControl_Main.ResumeLayout(false);
            this.tabPage_DX5_XP600_5113_4720.ResumeLayout(false);
            this.tabPage_L1440.ResumeLayout(false);
            this.menuStrip_Main.ResumeLayout(false);
            this.tabControl_Waveform.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox_DownloadWF.ResumeLayout(false);
            this.groupBox_IgnitionFrequency.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.groupBox_ShockParam.ResumeLayout(false);
            this.groupBox_DotCheck.ResumeLayout(false);
            this.groupBox20.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.groupBox_LabelVolt.ResumeLayout(false);
            this.groupBox_TemperatureCurve.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
