/*
 * Shows the print-head board's current and target temperatures in a dialog, lets the user edit the
 * targets and writes them back to the printer. It also handles sub ink box temperatures and, when
 * Misc.IsRemoveLCD is set, per-channel head parameters. The constructor reads the board type and
 * board count and builds a table of channel counts scaled by the board count. Init must be called
 * next: it reads the printer and factory data, picks the table entry and runs the first refresh.
 * RefreshTemperature builds the groups once into m_TablePanel, then on later calls only rewrites
 * cell values found by grid position. SetTemperature reads those same cells back, so the build,
 * update and apply steps all depend on one fixed layout.
 */
using SolteBex.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SolteBex.Setting
{
    /// <summary>
    /// m_TablePanel holds the current-temperature group at cell (0,0) and the target group at cell
    /// (0,1); refresh and apply find them by these positions, so the order in which groups are
    /// added must not change.
    /// </summary>
    public class NewTemperatureForm : Form
    {
        private IContainer components = null;

        #region interface
        /// <summary>
        /// Stays true until the first successful refresh on a board other than SQ_WTC8 builds the
        /// groups; after that a refresh only updates values in place.
        /// </summary>
        private bool m_FirstTime = true;
        /// <summary>
        /// Together with m_ColorNum and m_UsedHeadNum, set in Init and passed to each
        /// TemperatureUnitGenerator to shape the temperature grids.
        /// </summary>
        private int m_GroupNum = 0;
        private int m_ColorNum = 0;
        private int m_UsedHeadNum = 0;
        private TableLayoutPanel m_TablePanel = new TableLayoutPanel();
        /// <summary>
        /// Filled from m_Box.TargetTemper on refresh, changed entry by entry by
        /// Number_ValueChanged, and assigned back to m_Box.TargetTemper in SetTemperature.
        /// </summary>
        private List<float> m_SubInkBoxTargetTemps = new List<float>();
        private Dictionary<HEAD_BOARD_TYPE, HeadBordInfo> m_HeadBoardInfos;
        private HeadBordInfo m_CurrentHeadBoardInfo = null;
        /// <summary>
        /// Must be set before InitHeadBoardInfos runs, because every channel and head count in that
        /// table is multiplied by it.
        /// </summary>
        private int m_HeadBoardNum = 1;
        /// <summary>
        /// Overwritten in the constructor by the board type read from the device; it is the key
        /// used to look up m_HeadBoardInfos.
        /// </summary>
        private HEAD_BOARD_TYPE headType = HEAD_BOARD_TYPE.HEAD_BOARD_4H_G4;
        private SubInkBox m_Box = null;
        private GroupBox m_SubInkBoxTargetTemperGroup = null;
        /// <summary>
        /// Zero until the first build; from then on it holds the widest group width seen and sizes
        /// the form on later refreshes.
        /// </summary>
        private int m_width = 0;
        /// <summary>
        /// Both buttons stay null until GetOperatePanel runs, which is why RefreshTemperature
        /// checks for null before disabling or enabling them.
        /// </summary>
        private Button m_btnRefresh = null;
        private Button m_btnSet = null;

        /// <summary>
        /// 白油和OC油的混色比
        /// </summary>
        GroupBox m_WaveformRatioGroup = null;
        /// <summary>
        /// Holds one field per board channel, in the same order as channels, so index i in
        /// SetHeadParameter refers to channels[i]; it stays null when the ratio group was never
        /// built.
        /// </summary>
        NumericUpDown[] numericUpDown_Ratios;
        /// <summary>
        /// Filled by GetAllChannelsFromBoard; UpdateHeadParameterPanel replaces it with a new list,
        /// and SetHeadParameter writes edited values into its entries.
        /// </summary>
        private List<SolteBex.Model.ChannelInfo> channels = new List<SolteBex.Model.ChannelInfo>();

        public NewTemperatureForm()
        {
            InitializeComponent();
            // Picks the channel value format used everywhere channels are read or written: Valtage
            // when true, a signed byte in Value when false.
            isNewInterFace = SolteBex.EpsonLCD.IsNewChannelValue();
            MaximizeBox = false;
            Width = 782;
            // Leaves extra height for the head parameter group, which is only added under the same
            // flag.
            if (Misc.IsRemoveLCD)
                Height = 750;
            else
                Height = 450;
            StartPosition = FormStartPosition.CenterScreen;
            Text = ResString.GetResString("RealTimeTitle2");
            m_TablePanel.RowCount = 3;
            m_TablePanel.ColumnCount = 1;
            m_TablePanel.Dock = DockStyle.Fill;
            Controls.Add(m_TablePanel);
            // The board type and board count are read before InitHeadBoardInfos so the table is
            // scaled for the actual number of boards.
            SolteBex.EpsonLCD.GetHeadBoardType(ref headType);
            m_HeadBoardNum = GetHeadBoardNum();
            InitHeadBoardInfos(out m_HeadBoardInfos);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(791, 568);
            this.Name = "NewTemperatureForm";
            this.Text = "NewTemperatureForm";
            this.Load += new System.EventHandler(this.NewTemperatureForm_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Called after construction to load device data and fill the form; for a board type with
        /// no entry in m_HeadBoardInfos it shows a message and closes the form instead.
        /// </summary>
        public void Init()
        {
            LogWriter.WriteLog(new string[] { "NewTemperatureForm_Load" }, true);
            SPrinterProperty printerProperty = new SPrinterProperty();
            SolteBex.CoreInterface.GetSPrinterProperty(ref printerProperty);
            SolteBex.SFWFactoryData factoryData = new SFWFactoryData();
            SolteBex.CoreInterface.GetFWFactoryData(ref factoryData);
            // The sub ink box exists only for products that support it; every sub ink box path
            // later checks m_Box for null.
            if (Misc.SupportSubInk(GlobalSetting.Instance.VendorProduct))
            {
                //添加副墨盒控件
                m_Box = new SubInkBox(factoryData.m_nColorNum, factoryData.m_nWhiteInkNum, factoryData.m_nOverCoatInkNum);
            }
            if (m_HeadBoardInfos.ContainsKey(headType))
            {
                m_CurrentHeadBoardInfo = m_HeadBoardInfos[headType];
                // The factory group count is used by magnitude, so a stored -2 gives 2 groups.
                m_GroupNum = Math.Abs(factoryData.m_nGroupNum);
                m_ColorNum = printerProperty.nColorNum;
                SolteBex.EpsonLCD.GetUsedHeadNum(ref m_UsedHeadNum);
                LogWriter.WriteLog(new string[] { string.Format("m_GroupNum:{0}", m_GroupNum) }, true);
                LogWriter.WriteLog(new string[] { string.Format("m_ColorNum:{0}", m_ColorNum) }, true);
                LogWriter.WriteLog(new string[] { string.Format("m_UsedHeadNum:{0}", m_UsedHeadNum) }, true);
                RefreshTemperature();
            }
            else
            {
                MessageBox.Show(string.Format("Current Print Head is {0}, This tool only used for Ricoh 8H G4, Ricoh 3H G4 and Ricoh 3H G5", printerProperty.ePrinterHead));
                Close();
                return;
            }

        }

        /// <summary>
        /// Left empty; the device work happens in Init rather than on Load.
        /// </summary>
        private void NewTemperatureForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads temperatures from the board and shows them, building the layout on the first call
        /// and only refreshing values afterwards.
        /// </summary>
        private void RefreshTemperature()
        {
            // Disabling the buttons during the refresh also makes Number_ValueChanged ignore the
            // value changes caused by filling the target fields.
            if (m_btnRefresh != null)
            {
                m_btnRefresh.Enabled = false;
                m_btnSet.Enabled = false;
            }

            // An SQ_WTC8 board shows only the sub ink box groups. When m_Box exists, the panel is
            // cleared and rebuilt on every refresh; the button panel is added each time.
            if (headType == HEAD_BOARD_TYPE.HEAD_BOARD_SQ_WTC8)
            {
                ////只添加副墨盒温度
                if (null != m_Box)
                {
                    m_SubInkBoxTargetTemps = m_Box.TargetTemper;
                    int width = 0;
                    m_TablePanel.Controls.Clear();
                    m_TablePanel.Controls.Add(GetInkBoxActualTempGroup(ref width));
                    m_SubInkBoxTargetTemperGroup = GetInkBoxTargetTempGroup();
                    m_TablePanel.Controls.Add(m_SubInkBoxTargetTemperGroup);
                }

                //操作按钮
                m_TablePanel.Controls.Add(GetOperatePanel(), 0, 5);
            }
            else
            {
                //所有的温度设定值
                UInt32 temperTypes = 96;
                //所有的温度当前值
                SRealTimeCurrentInfo currentinfo = new SRealTimeCurrentInfo();
                // A nonzero return is treated as success. On zero the form is left unchanged and
                // the buttons are re-enabled.
                if (CoreInterface.GetRealTimeInfo(ref currentinfo, temperTypes) != 0)
                {
                    //分析cTemperatureCur成模型数据
                    LogWriter.WriteLog(new string[] { "Analysis data from cTemperatureCur" }, true);
                    // The current grid is shaped by the temperature-reading channel count and the
                    // target grid by the heating channel count; on 8H_G3 these are 16 and 8 per
                    // board, so the two grids can differ in size.
                    TemperatureUnitGenerator currentUnitGenerator = new TemperatureUnitGenerator(m_CurrentHeadBoardInfo.m_GetTempChannelNum, m_CurrentHeadBoardInfo.m_HeadNum, m_UsedHeadNum, m_GroupNum, m_ColorNum);
                    currentUnitGenerator.Read(currentinfo.cTemperatureCur);
                    //分析cTemperatureSet成模型数据
                    LogWriter.WriteLog(new string[] { "Analysis data from cTemperatureSet" }, true);
                    TemperatureUnitGenerator setUnitGenerator = new TemperatureUnitGenerator(m_CurrentHeadBoardInfo.m_HeatTempChannelNum, m_CurrentHeadBoardInfo.m_HeadNum, m_UsedHeadNum, m_GroupNum, m_ColorNum);
                    setUnitGenerator.Read(currentinfo.cTemperatureSet);
                    //没有数值设定宽度，则按公式算出宽度
                    if (m_width == 0)
                        Width = 120 + 75 * (currentUnitGenerator.Units.Count) + 15;
                    else
                        Width = m_width;
                    if (null != m_Box)
                    {
                        //添加副墨盒温度
                        m_SubInkBoxTargetTemps = m_Box.TargetTemper;
                    }
                    // Later refreshes write into the existing cells, which works only while the
                    // unit and temperature counts match those of the first build.
                    if (m_FirstTime)
                    {
                        m_TablePanel.SuspendLayout();
                        m_TablePanel.Controls.Clear();
                        int panelWidth = 0;
                        int height = 0;
                        int tempHeight = 0;
                        //温度设定值
                        m_TablePanel.Controls.Add(GetGroup(ResString.GetResString("CurrentTemperature"), currentUnitGenerator, true, ref panelWidth, ref tempHeight), 0, 0);
                        // Keeps the widest group so the form fits every group.
                        m_width = m_width > panelWidth ? m_width : panelWidth;
                        height = height + tempHeight;
                        m_TablePanel.Controls.Add(GetGroup(ResString.GetResString("TargetTemperature"), setUnitGenerator, false, ref panelWidth, ref tempHeight), 0, 1);
                        m_width = m_width > panelWidth ? m_width : panelWidth;
                        height = height + tempHeight;
                        if (null != m_Box)
                        {
                            //添加副墨盒温度
                            m_TablePanel.Controls.Add(GetInkBoxActualTempGroup(ref panelWidth));
                            m_width = m_width > panelWidth ? m_width : panelWidth;
                            m_SubInkBoxTargetTemperGroup = GetInkBoxTargetTempGroup();
                            m_TablePanel.Controls.Add(m_SubInkBoxTargetTemperGroup);
                            // Each sub ink box group pair adds a fixed 120 to the form height.
                            height = height + 120;
                        }
                        if (Misc.IsRemoveLCD)
                        {
                            //添加油墨混色比
                            m_WaveformRatioGroup = GetRatioBoxGroup(ref panelWidth);
                            m_width = m_width > panelWidth ? m_width : panelWidth;
                            m_TablePanel.Controls.Add(m_WaveformRatioGroup);
                            height = height + 60;
                        }
                        //操作按钮
                        m_TablePanel.Controls.Add(GetOperatePanel(), 0, 5);
                        height = height + 60;
                        // The form is sized to the widest group and the summed height computed
                        // above.
                        Width = m_width;
                        Height = height;
                        m_TablePanel.ResumeLayout();
                        m_FirstTime = false;
                    }
                    else
                    {
                        // Each group's first child control is its inner TableLayoutPanel, as built
                        // by GetGroup; the casts depend on that.
                        TableLayoutPanel currentPanel = (TableLayoutPanel)m_TablePanel.GetControlFromPosition(0, 0).Controls[0];
                        UpdateTableLayoutPanel(currentPanel, currentUnitGenerator);
                        TableLayoutPanel setPanel = (TableLayoutPanel)m_TablePanel.GetControlFromPosition(0, 1).Controls[0];
                        UpdateTableLayoutPanel(setPanel, setUnitGenerator);
                        //添加油墨混色比
                        if (Misc.IsRemoveLCD)
                        {
                            // The head parameter group is the one built the first time. Its inner panel must
                            // have one value cell per channel in row 1.
                            TableLayoutPanel headParameterPanel = (TableLayoutPanel)m_WaveformRatioGroup.Controls[0];
                            UpdateHeadParameterPanel(headParameterPanel);
                        }
                    }
                }
            }
            // Re-enabled even when the read failed, so the user can retry.
            if (m_btnRefresh != null)
            {
                m_btnRefresh.Enabled = true;
                m_btnSet.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the edited target temperatures to the board and, when Misc.IsRemoveLCD is set,
        /// the head parameters; the sub ink box targets are then passed to m_Box.
        /// </summary>
        private void SetTemperature()
        {
            // SQ_WTC8 boards skip the board temperature write and only update the sub ink box.
            if (headType != HEAD_BOARD_TYPE.HEAD_BOARD_SQ_WTC8)
            {
                //所有目标温度
                UInt32 temperTypes = 96;
                SRealTimeCurrentInfo currentinfo = new SRealTimeCurrentInfo();
                // Every array field gets 32 entries; only cTemperatureSet is filled, and the
                // others stay zero.
                currentinfo.cTemperatureCur2 = new float[32];
                currentinfo.cTemperatureSet = new float[32];
                currentinfo.cTemperatureCur = new float[32];
                currentinfo.cPulseWidth = new float[32];//脉冲宽度
                currentinfo.cVoltage = new float[32];//驱动电压
                currentinfo.cVoltageBase = new float[32];//公共电压
                currentinfo.cVoltageCurrent = new float[32];//出错当前电压
                // The target group is the one at row 1, added there on the first build.
                GroupBox gpupSet = (GroupBox)m_TablePanel.GetControlFromPosition(0, 1);
                TableLayoutPanel tpanelSet = (TableLayoutPanel)gpupSet.Controls[0];
                // Number of temperature rows per unit, not counting the header row.
                int tpanelRow = tpanelSet.RowCount - 1;
                for (int i = 1; i < tpanelSet.ColumnCount; i++)
                {
                    for (int j = 1; j < tpanelSet.RowCount; j++)
                    {
                        NumericUpDown numericTemp = (NumericUpDown)tpanelSet.GetControlFromPosition(i, j);
                        // Values are stored column by column, so one unit's temperatures are
                        // contiguous: with 2 rows per unit, cell (2,1) goes to index 0 + 1 * 2 =
                        // 2.
                        currentinfo.cTemperatureSet[j - 1 + (i - 1) * tpanelRow] = Convert.ToSingle(numericTemp.Value);
                    }
                }
                // A nonzero return is treated as success, as in RefreshTemperature.
                if (CoreInterface.SetRealTimeInfo(ref currentinfo, temperTypes) != 0)
                {
                    MessageBox.Show("SetRealTimeInfo successfully.");
                }
                else
                {
                    MessageBox.Show("SetRealTimeInfo failed.");
                }

                // Head parameters are sent only under the same flag that builds the ratio group.
                if (Misc.IsRemoveLCD)
                {
                    if (SetHeadParameter() != 0)
                    {
                        MessageBox.Show("Set head parameter successfully.");
                    }
                    else
                    {
                        MessageBox.Show("Set head parameter failed.");
                    }
                }
            }
            // Hands the edited sub ink box targets to m_Box for every board type, including
            // SQ_WTC8.
            if (null != m_Box)
            {
                //添加副墨盒温度
                m_Box.TargetTemper = m_SubInkBoxTargetTemps;
            }
        }

        /// <summary>
        /// Builds a grid with unit names in row 0, temperature labels in column 0 and one
        /// NumericUpDown per temperature at (unit + 1, index + 1). Width is reset and set to 100
        /// per column, so 4 units give 500. Height is not reset and grows by 60 per row, header row
        /// included.
        /// </summary>
        private GroupBox GetGroup(string Name, TemperatureUnitGenerator UnitGenerator, bool ReadOnly, ref int width, ref int Height)
        {
            GroupBox group = new GroupBox();
            width = 0;
            TableLayoutPanel tableLayoutPanel = new TableLayoutPanel();
            tableLayoutPanel.RowCount = UnitGenerator.TemperaturePerColor + 1;
            for (int i = 0; i < tableLayoutPanel.RowCount; i++)
            {
                Height = Height + 60;
            }
            tableLayoutPanel.ColumnCount = UnitGenerator.Units.Count + 1;
            for (int i = 0; i < tableLayoutPanel.ColumnCount; i++)
            {
                if (i == 0)
                {
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
                }
                else
                {
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 78));
                }
                width = width + 100;
            }
            tableLayoutPanel.Dock = DockStyle.Fill;
            //添加头部标题,组号-颜色
            for (int i = 0; i < UnitGenerator.Units.Count; i++)
            {
                TemperatureUnit unit = UnitGenerator.Units[i];
                Label label = new Label();
                label.Text = unit.Name;
                tableLayoutPanel.Controls.Add(label, i + 1, 0);
            }

            //添加第一列标题,温度
            for (int i = 0; i < UnitGenerator.TemperaturePerColor; i++)
            {
                Label label = new Label();
                label.Text = string.Format("{0}({1})", ResString.GetResString("Temperature"), i + 1);
                tableLayoutPanel.Controls.Add(label, 0, i + 1);
            }

            for (int i = 0; i < UnitGenerator.Units.Count; i++)
            {
                TemperatureUnit unit = UnitGenerator.Units[i];
                for (int j = 0; j < unit.Temperatures.Count; j++)
                {
                    NumericUpDown numericNumber = new NumericUpDown();
                    numericNumber.Width = 60;
                    // The current-temperature group is read-only; only target fields can be
                    // edited.
                    numericNumber.Enabled = !ReadOnly;
                    if (!ReadOnly)
                    {
                        // The upper limit for target fields depends on the product: 75, 70 or 55.
                        // Read-only fields keep the NumericUpDown default maximum.
                        if (Misc.IsKinColor_Flat)
                        {
                            numericNumber.Maximum = 75;
                        }
                        else if (Misc.IsDYSS_SingleHeadBoard(SolteBex.GlobalSetting.Instance.VendorProduct))
                            numericNumber.Maximum = 70;
                        else
                            numericNumber.Maximum = 55;
                    }
                    UIPreference.SetValueAndClampWithMinMax(numericNumber, unit.Temperatures[j]);
                    tableLayoutPanel.Controls.Add(numericNumber, i + 1, j + 1);
                }
            }
            group.Text = Name;
            group.Controls.Add(tableLayoutPanel);
            group.Dock = DockStyle.Fill;
            group.Height = 100;
            return group;
        }

        /// <summary>
        /// Writes new values into the cells GetGroup created, using the same (unit + 1, index + 1)
        /// positions; it creates no controls, so the counts must match those of the build.
        /// </summary>
        private void UpdateTableLayoutPanel(TableLayoutPanel Table, TemperatureUnitGenerator UnitGenerator)
        {
            for (int i = 0; i < UnitGenerator.Units.Count; i++)
            {
                TemperatureUnit unit = UnitGenerator.Units[i];
                for (int j = 0; j < unit.Temperatures.Count; j++)
                {
                    NumericUpDown numericNumber = (NumericUpDown)Table.GetControlFromPosition(i + 1, j + 1);
                    UIPreference.SetValueAndClampWithMinMax(numericNumber, unit.Temperatures[j]);
                }
            }
        }

        /// <summary>
        /// Creates new Refresh and Apply buttons, replacing the fields, and sizes the panel to hold
        /// them. The Apply button sits 10 pixels right of Refresh and is twice its default width.
        /// </summary>
        private Panel GetOperatePanel()
        {
            Panel pane = new Panel();
            m_btnRefresh = new Button();
            m_btnRefresh.Text = ResString.GetResString("Update");
            m_btnRefresh.Click += new EventHandler(btnRefresh_Click);
            pane.Controls.Add(m_btnRefresh);

            m_btnSet = new Button();
            m_btnSet.Text = ResString.GetResString("ApplyToBoard");
            m_btnSet.Left = m_btnRefresh.Right + 10;
            m_btnSet.Width = m_btnSet.Width * 2;
            m_btnSet.Click += new EventHandler(btnSet_Click);
            pane.Controls.Add(m_btnSet);

            pane.Width = m_btnSet.Right;
            pane.Height = m_btnSet.Bottom + 30;
            return pane;
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            SetTemperature();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshTemperature();
        }
        /// <summary>
        /// Reads the board type itself and accepts the same eleven types that InitHeadBoardInfos
        /// uses as keys, so a board accepted here also has an entry for Init.
        /// </summary>
        public static bool IsSupport()
        {
            var headtype = HEAD_BOARD_TYPE.HEAD_BOARD_NONE;
            SolteBex.EpsonLCD.GetHeadBoardType(ref headtype);
            if (HEAD_BOARD_TYPE.HEAD_BOARD_8H_G3 == headtype ||
                HEAD_BOARD_TYPE.HEAD_BOARD_3H_G4 == headtype ||
                HEAD_BOARD_TYPE.HEAD_BOARD_8H_G4 == headtype ||
                HEAD_BOARD_TYPE.HEAD_BOARD_SQ_WTC8 == headtype ||
                HEAD_BOARD_TYPE.HEAD_BOARD_3H_G5 == headtype ||
                HEAD_BOARD_TYPE.HEAD_BOARD_4H_G4 == headtype ||
                HEAD_BOARD_TYPE.HEAD_BOARD_4H22_IDS == headtype ||
                HEAD_BOARD_TYPE.HEAD_BOARD_4H_G5 == headtype ||
                HEAD_BOARD_TYPE.HEAD_BOARD_4H20 == headtype ||
                HEAD_BOARD_TYPE.HEAD_BOARD_4H21 == headtype ||
                HEAD_BOARD_TYPE.HEAD_BOARD_4H15 == headtype
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds new entries on each call and scales them by m_HeadBoardNum: with 2 boards, 3H_G4
        /// becomes 6 heads and 12 channels for both reading and heating.
        /// </summary>
        private void InitHeadBoardInfos(out Dictionary<HEAD_BOARD_TYPE, HeadBordInfo> Infos)
        {
            Infos = new Dictionary<HEAD_BOARD_TYPE, HeadBordInfo>()
            {
                {HEAD_BOARD_TYPE.HEAD_BOARD_8H_G3,new HeadBordInfo{ m_HeadNum = 8, m_GetTempChannelNum = 16, m_HeatTempChannelNum = 8 }},
                {HEAD_BOARD_TYPE.HEAD_BOARD_3H_G4,new HeadBordInfo{ m_HeadNum = 3, m_GetTempChannelNum = 6, m_HeatTempChannelNum = 6 }},
                {HEAD_BOARD_TYPE.HEAD_BOARD_8H_G4,new HeadBordInfo{ m_HeadNum = 8, m_GetTempChannelNum = 16, m_HeatTempChannelNum = 16 }},
                {HEAD_BOARD_TYPE.HEAD_BOARD_SQ_WTC8,new HeadBordInfo{ m_HeadNum = 8, m_GetTempChannelNum = 16, m_HeatTempChannelNum = 16 }},
                {HEAD_BOARD_TYPE.HEAD_BOARD_3H_G5,new HeadBordInfo{ m_HeadNum = 3, m_GetTempChannelNum = 3, m_HeatTempChannelNum = 3 }},
                {HEAD_BOARD_TYPE.HEAD_BOARD_4H_G4,new HeadBordInfo{ m_HeadNum = 4, m_GetTempChannelNum = 4, m_HeatTempChannelNum = 4 }},
                {HEAD_BOARD_TYPE.HEAD_BOARD_4H15,new HeadBordInfo{ m_HeadNum = 5, m_GetTempChannelNum = 5, m_HeatTempChannelNum = 5 }},
                {HEAD_BOARD_TYPE.HEAD_BOARD_4H20,new HeadBordInfo{ m_HeadNum = 4, m_GetTempChannelNum = 4, m_HeatTempChannelNum = 4 }},
                {HEAD_BOARD_TYPE.HEAD_BOARD_4H21,new HeadBordInfo{ m_HeadNum = 4, m_GetTempChannelNum = 4, m_HeatTempChannelNum = 4 }},
                {HEAD_BOARD_TYPE.HEAD_BOARD_4H22_IDS,new HeadBordInfo{ m_HeadNum = 2, m_GetTempChannelNum = 2, m_HeatTempChannelNum = 2 }},
                {HEAD_BOARD_TYPE.HEAD_BOARD_4H_G5,new HeadBordInfo{ m_HeadNum = 2, m_GetTempChannelNum = 2, m_HeatTempChannelNum = 2 }},
            };

            #region 调整为实际化参数,（多头板参数调整)
            foreach (var self in Infos)
            {
                self.Value.m_GetTempChannelNum *= m_HeadBoardNum;
                self.Value.m_HeadNum *= m_HeadBoardNum;
                self.Value.m_HeatTempChannelNum *= m_HeadBoardNum;
            }
            #endregion
        }

        #endregion

        /// <summary>
        /// Builds a read-only row of the sub ink box's actual temperatures, with names in row 0 and
        /// one-decimal values in row 1. Width adds 80 per column, including the label column.
        /// </summary>
        private GroupBox GetInkBoxActualTempGroup(ref int  width)
        {
            width = 0;
            List<float> ActualTemper = m_Box.ActualTemper;
            GroupBox group = new GroupBox();
            TableLayoutPanel tableLayoutPanel = new TableLayoutPanel();
            tableLayoutPanel.RowCount = 2;
            tableLayoutPanel.ColumnCount = ActualTemper.Count + 1;
            for (int i = 0; i < tableLayoutPanel.ColumnCount; i++)
            {
                if (i == 0)
                {
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
                }
                else
                {
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 78));
                }
                width = width + 80;
            }
            tableLayoutPanel.Dock = DockStyle.Fill;
            //添加名称
            Label label = new Label();
            label.Text = ResString.GetResString("Temperature");
            tableLayoutPanel.Controls.Add(label, 0, 1);
            List<string> temperNames = m_Box.TemperNames;
            // The column count comes from ActualTemper.Count, but labels and fields are created
            // for m_Box.ColorNum entries.
            for (int i = 0; i < m_Box.ColorNum; i++)
            {
                label = new Label();
                label.Text = temperNames[i];
                tableLayoutPanel.Controls.Add(label, i + 1, 0);
            }
            List<float> actualTemper = m_Box.ActualTemper;
            for (int i = 0; i < m_Box.ColorNum; i++)
            {
                NumericUpDown numericNumber = new NumericUpDown();
                numericNumber.Width = 60;
                numericNumber.DecimalPlaces = 1;
                numericNumber.Enabled = false;
                UIPreference.SetValueAndClampWithMinMax(numericNumber, actualTemper[i]);
                tableLayoutPanel.Controls.Add(numericNumber, i + 1, 1);
            }
            group.Text = ResString.GetResString("CurrentSubInk");
            group.Controls.Add(tableLayoutPanel);
            group.Dock = DockStyle.Fill;
            group.Height = 100;
            return group;
        }
        /// <summary>
        /// Reads all channels from the board and builds one editable field per channel, storing the
        /// fields in numericUpDown_Ratios. Any exception is dropped; the inner table is attached
        /// only at the end, so in that case the group is returned empty.
        /// </summary>
        private GroupBox GetRatioBoxGroup(ref int width)
        {
            width = 0;
            GroupBox group = new GroupBox();
            try
            {
                SolteBex.EpsonLCD.GetAllChannelsFromBoard(isNewInterFace, ref channels);
                TableLayoutPanel tableLayoutPanel = new TableLayoutPanel();
                tableLayoutPanel.RowCount = 2;
                // One column per channel plus the label column; width grows by 80 per column.
                tableLayoutPanel.ColumnCount = (Int32)(channels.Count) + 1;
                for (int i = 0; i < tableLayoutPanel.ColumnCount; i++)
                {
                    if (i == 0)
                    {
                        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
                    }
                    else
                    {
                        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70));
                    }
                    tableLayoutPanel.Dock = DockStyle.Fill;
                    width = width + 80;
                }
                //添加名称
                Label label = new Label();
                label.Text = ResString.GetResString("ParamterRatio");
                tableLayoutPanel.Controls.Add(label, 0, 1);
                label = new Label();
                label.Text = ResString.GetResString("TemperatureChannel");
                tableLayoutPanel.Controls.Add(label, 0, 0);
                numericUpDown_Ratios = new NumericUpDown[channels.Count];
                for (int i = 0; i < channels.Count; i++)
                {
                    label = new Label();
                    label.Text = channels[i].Name;
                    tableLayoutPanel.Controls.Add(label, i + 1, 0);
                    NumericUpDown numericNumber = new NumericUpDown();
                    numericNumber.Width = 60;
                    numericNumber.DecimalPlaces = 1;
                    numericNumber.Minimum = -50;
                    numericNumber.Maximum = 50;
                    // The new channel format shows Valtage. The old one reads the stored byte as
                    // signed, so 254 shows as -2. This keeps the value
                    // within the -50 to 50 range of the field.
                    if (isNewInterFace)
                    {
                        float value = (float)channels[i].Valtage;
                        UIPreference.SetValueAndClampWithMinMax(numericNumber, value);
                    }
                    else
                    {
                        Int32 value = (SByte)channels[i].Value;
                        UIPreference.SetValueAndClampWithMinMax(numericNumber, value);
                    }
                    numericNumber.ValueChanged += numericUpDown_ValueChanged;
                    // The Tag holds the channel index, and numericUpDown_Ratios[i] keeps the same
                    // order as channels.
                    numericNumber.Tag = i;
                    numericUpDown_Ratios[i] = numericNumber;
                    tableLayoutPanel.Controls.Add(numericNumber, i + 1, 1);
                }
                group.Text = ResString.GetResString("HeadParamter");
                group.Controls.Add(tableLayoutPanel);
                group.Dock = DockStyle.Fill;
                group.Height = 100;
            }
            catch (Exception)
            {
            }
            return group;
        }
        /// <summary>
        /// Reads the channels from the board again and rewrites row 1 of the panel GetRatioBoxGroup
        /// built, so the channel count must not exceed the number of columns built then.
        /// </summary>
        private void UpdateHeadParameterPanel(TableLayoutPanel headParameterPanel)
        {
            // Replaces the list, so SetHeadParameter later writes into these newly read channel
            // objects.
            channels = new List<ChannelInfo>();
            SolteBex.EpsonLCD.GetAllChannelsFromBoard(isNewInterFace, ref channels);
            for (int i = 0; i < channels.Count; i++)
            {
                NumericUpDown numericNumber = (NumericUpDown)headParameterPanel.GetControlFromPosition(i + 1, 1);
                if (isNewInterFace)
                {
                    float value = (float)channels[i].Valtage;
                    UIPreference.SetValueAndClampWithMinMax(numericNumber, value);
                }
                else
                {
                    Int32 value = (SByte)channels[i].Value;
                    UIPreference.SetValueAndClampWithMinMax(numericNumber, value);
                }
            }
        }
        /// <summary>
        /// Builds the editable sub ink box target row from m_SubInkBoxTargetTemps, with names in
        /// row 0 and values in row 1.
        /// </summary>
        private GroupBox GetInkBoxTargetTempGroup()
        {
            GroupBox group = new GroupBox();
            TableLayoutPanel tableLayoutPanel = new TableLayoutPanel();
            tableLayoutPanel.RowCount = 2;
            tableLayoutPanel.ColumnCount = m_SubInkBoxTargetTemps.Count + 1;
            for (int i = 0; i < tableLayoutPanel.ColumnCount; i++)
            {
                if (i == 0)
                {
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
                }
                else
                {
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 78));
                }
            }
            tableLayoutPanel.Dock = DockStyle.Fill;
            //添加名称
            Label label = new Label();
            label.Text = ResString.GetResString("Temperature");
            tableLayoutPanel.Controls.Add(label, 0, 1);
            List<string> temperNames = m_Box.TemperNames;
            for (int i = 0; i < m_Box.ColorNum; i++)
            {
                label = new Label();
                label.Text = temperNames[i];
                tableLayoutPanel.Controls.Add(label, i + 1, 0);
            }
            for (int i = 0; i < m_Box.ColorNum; i++)
            {
                NumericUpDown numericNumber = new NumericUpDown();
                numericNumber.Width = 60;
                numericNumber.DecimalPlaces = 1;
                // The handler is attached before the initial value is set. The fill runs while the
                // Refresh button is null or disabled, so the handler's guard keeps it from writing
                // back.
                numericNumber.ValueChanged += Number_ValueChanged;
                UIPreference.SetValueAndClampWithMinMax(numericNumber, m_SubInkBoxTargetTemps[i]);
                tableLayoutPanel.Controls.Add(numericNumber, i + 1, 1);
            }
            group.Text = ResString.GetResString("TargetSubInk");
            group.Controls.Add(tableLayoutPanel);
            group.Dock = DockStyle.Fill;
            group.Height = 100;
            return group;
        }

        bool isNewInterFace;
        /// <summary>
        /// Copies an edited sub ink box target into m_SubInkBoxTargetTemps, using the cell's column
        /// minus one as the index: column 3 updates entry 2.
        /// </summary>
        private void Number_ValueChanged(object sender, EventArgs e)
        {
            // Acts only once the target group and the buttons exist and no refresh is running.
            if (null != m_SubInkBoxTargetTemperGroup && null != m_btnRefresh && m_btnRefresh.Enabled)
            {
                TableLayoutPanel table = (TableLayoutPanel)m_SubInkBoxTargetTemperGroup.Controls[0];
                TableLayoutPanelCellPosition tablePosition = table.GetPositionFromControl((Control)sender);
                m_SubInkBoxTargetTemps[tablePosition.Column - 1] = (float)((NumericUpDown)sender).Value;
            }
        }

        /// <summary>
        /// Returns the board count reported by the device, or 1 if the call throws.
        /// </summary>
        private int GetHeadBoardNum()
        {
            int nHeadBoardNum = 1;
            try
            {
                nHeadBoardNum = SolteBex.EpsonLCD.GetHeadBoardNum();
            }
            catch (Exception)
            {
                nHeadBoardNum = 1;
            }

            return nHeadBoardNum;
        }

        /// <summary>
        /// Attached to every head parameter field; edits are read only when Apply runs
        /// SetHeadParameter.
        /// </summary>
        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {

        }

        private void NewTemperatureForm_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Turns each head parameter field into one byte per channel and sends them together. The
        /// decimal value is cut toward zero when cast, so 2.7 gives 2 and -2.7 gives -2. With no
        /// fields it returns 0, which SetTemperature reports as failure.
        /// </summary>
        private Int32 SetHeadParameter()
        {
            if (null != numericUpDown_Ratios)
            {
                List<byte> bValues = new List<byte>(numericUpDown_Ratios.Length);
                for (Int32 i = 0; i < numericUpDown_Ratios.Length; i++)
                {
                    Int32 value = (Int32)numericUpDown_Ratios[i].Value;
                    if (isNewInterFace)
                    {
                        // In the new format the value goes into Valtage, and the byte sent is read
                        // back from the channel's Value.
                        channels[i].Valtage = value;
                        bValues.Add(channels[i].Value);
                    }
                    else
                    {
                        if (value < 0)
                        {
                            // On little-endian machines the first byte is the low byte, so -2
                            // (0xFFFFFFFE) gives 254. This undoes the signed-byte read in
                            // GetRatioBoxGroup.
                            byte convertFromNegative = BitConverter.GetBytes(value)[0];
                            bValues.Add(convertFromNegative);
                        }
                        else
                        {
                            // Non-negative values within the field's range of 0 to 50 fit in a
                            // byte.
                            bValues.Add((byte)numericUpDown_Ratios[i].Value);
                        }
                    }
                }
                return SolteBex.EpsonLCD.SetChannelParamValue(bValues.ToArray());
            }
            return 0;
        }
    }
}
