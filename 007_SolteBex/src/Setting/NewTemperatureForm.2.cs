/*
 * Reads print-head temperatures from the board, shows them in a scrolling Windows Forms window and
 * lets the user send new targets back. The constructor builds an empty one-column table and a
 * per-type table of channel and head counts scaled by the board count. Init must be called after
 * construction: it reads printer and factory data and the head board type, then calls
 * RefreshTemperature. The first successful refresh builds every group box in a fixed row order;
 * later refreshes find those tables by cell position and only rewrite their values. The set button
 * reads the target table back, sends it, and then sends the head ratios and sub-ink targets when
 * those groups exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace SolteBex.Setting
{
    public class NewTemperatureForm : Form
    {
        /// <summary>
        /// Absolute value of the factory group count, set in Init and passed to both temperature
        /// generators.
        /// </summary>
        private int m_GroupNum;
        private int m_ColorNum;
        /// <summary>
        /// Filled by GetUsedHeadNum in Init and passed to both generators along with the
        /// board-level head count.
        /// </summary>
        private int m_UsedHeadNum;
        /// <summary>
        /// True until the first successful refresh builds the controls; after that, refreshes only
        /// update values in place.
        /// </summary>
        private bool m_FirstTime;
        /// <summary>
        /// Channel and head counts keyed by head board type, already multiplied by m_HeadBoardNum;
        /// Init only proceeds for types found here.
        /// </summary>
        private Dictionary<HEAD_BOARD_TYPE, HeadBordInfo> m_HeadBoardInfos;
        /// <summary>
        /// Entry picked from m_HeadBoardInfos in Init; it sizes the current and target temperature
        /// generators.
        /// </summary>
        private HeadBordInfo m_CurrentHeadBoardInfo;
        private TableLayoutPanel m_TablePanel;
        /// <summary>
        /// Stays null unless the vendor product supports sub ink, and every sub-ink step checks for
        /// null first.
        /// </summary>
        private SubInkBox m_Box;
        private GroupBox m_SubInkBoxTargetTemperGroup;
        /// <summary>
        /// Sub-ink targets being edited: filled from m_Box on refresh, changed by
        /// Number_ValueChanged, and written back to m_Box by SetTemperature.
        /// </summary>
        private List<float> m_SubInkBoxTargetTemps;
        /// <summary>
        /// Board count from GetHeadBoardNum, at least 1 when the query throws; it scales every
        /// entry of m_HeadBoardInfos.
        /// </summary>
        private int m_HeadBoardNum;
        private Button m_btnRefresh;
        private Button m_btnSet;
        private GroupBox m_WaveformRatioGroup;
        /// <summary>
        /// Ratio controls indexed by channel number, so SetHeadParameter sends values in channel
        /// order; stays null until GetRatioBoxGroup reaches its allocation.
        /// </summary>
        private NumericUpDown[] numericUpDown_Ratios; 
        /// <summary>
        /// Widest layout width seen so far, 0 before the first build; the form width is only raised
        /// to it, never lowered.
        /// </summary>
        private int m_width;
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// init this form and create all controls
        /// </summary>
        public NewTemperatureForm()
        {
            // Runs first so the size and title set below override the values it assigns.
            this.InitializeComponent();
            this.MaximizeBox = false;
            this.Width = 782;

            // This height only holds until the first build, which sets Height to the summed group
            // heights.
            if (Misc.IsRemoveLCD)
                this.Height = 750;
            else
                this.Height = 450;

            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ResString.GetResString("RealTimeTitle2");
            m_FirstTime = true;
            m_TablePanel = new TableLayoutPanel();
            m_TablePanel.ColumnCount = 1;
            m_TablePanel.AutoScroll = true;
            m_TablePanel.VerticalScroll.Visible = true;
            m_TablePanel.HorizontalScroll.Visible = false;
            m_TablePanel.Dock = DockStyle.Fill;
            this.Controls.Add(m_TablePanel);
            // Starts empty so GetInkBoxTargetTempGroup has a list even before m_Box supplies one.
            m_SubInkBoxTargetTemps = new List<float>();
            // Placeholder buttons, so RefreshTemperature can enable and disable them before
            // GetOperatePanel replaces them on the first build.
            m_btnRefresh = new Button();
            m_btnSet = new Button();
            // Must run before InitHeadBoardInfos, because that method multiplies each entry by
            // m_HeadBoardNum.
            m_HeadBoardNum = GetHeadBoardNum();
            InitHeadBoardInfos(out m_HeadBoardInfos);
        }

        /// <summary>
        /// Get spinhead and supply tempreature data from fw and create all controls
        /// </summary>
        public void Init()
        {
            //parpare data
            LogWriter.WriteLog(new string[] { "NewTemperatureForm_Load" }, true);
            // Gets the printer's color count and head name; the head name only appears in the
            // unsupported-board message.
            SPrinterProperty a = new SPrinterProperty();
            CoreInterface.GetSPrinterProperty(ref a);
            SFWFactoryData fwData = new SFWFactoryData();
            CoreInterface.GetFWFactoryData(ref fwData);
            // Starts as SEIKO_URANUS and is passed by ref. That value is not a key in
            // m_HeadBoardInfos, so if it comes back unchanged, the else branch runs.
            HEAD_BOARD_TYPE pType = HEAD_BOARD_TYPE.SEIKO_URANUS;
            EpsonLCD.GetHeadBoardType(ref pType);
            if(Misc.SupportSubInk(GlobalSetting.Instance.VendorProduct))
                m_Box = new SubInkBox(fwData.m_nColorNum, fwData.m_nWhiteInkNum, fwData.m_nOverCoatInkNum);
            // Board types that IsSupport accepts but that are missing from this dictionary, such
            // as TZ3256_8Z400, also end up in the message-and-close branch.
            if (m_HeadBoardInfos.ContainsKey(pType))
            {
                m_CurrentHeadBoardInfo = m_HeadBoardInfos[pType];
                // Math.Abs turns a negative factory value into a count, so -2 becomes 2.
                m_GroupNum = Math.Abs(fwData.m_nGroupNum);
                m_ColorNum = a.nColorNum;
                EpsonLCD.GetUsedHeadNum(ref m_UsedHeadNum);
                LogWriter.WriteLog(new string[] { string.Format("m_GroupNum:{0}", m_GroupNum) }, true);
                LogWriter.WriteLog(new string[] { string.Format("m_ColorNum:{0}", m_ColorNum) }, true);
                LogWriter.WriteLog(new string[] { string.Format("m_UsedHeadNum:{0}", m_UsedHeadNum) }, true);
                RefreshTemperature();
            }
            else
            {
                // The form closes here without building any controls.
                MessageBox.Show(String.Format("Current Print Head is {0}, This tool only used for Ricoh 8H G4, Ricoh 3H G4 and Ricoh 3H G5", a.ePrinterHead));
                this.Close();
            }
        }

        /// <summary>
        /// load event handle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewTemperatureForm_Load(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// read TEMPERATURE from fw and update all controls to show TEMPERATURE
        /// </summary>
        private void RefreshTemperature()
        {
            // Both buttons stay disabled while firmware is read and controls are rebuilt, so a
            // second click cannot start a nested refresh or a set.
            if (m_btnRefresh != null)
            {
                m_btnRefresh.Enabled = false;
                m_btnSet.Enabled = false;
            }
            const uint cType = (uint)EDEVICE_REAL_TIME.TEMPERATURE;
            SRealTimeCurrentInfo data = new SRealTimeCurrentInfo();
            // A nonzero return means the read worked. On zero, nothing is built or updated, and
            // only the buttons are re-enabled below.
            if (CoreInterface.GetRealTimeInfo(ref data, cType) != 0)
            {
                LogWriter.WriteLog(new string[] { "Analysis data from cTemperatureCur" }, true);
                // The current table is sized by the read-back channel count and the target table
                // by the heating channel count, so the two tables can differ in shape.
                TemperatureUnitGenerator currentTemperature = new TemperatureUnitGenerator(
                    m_CurrentHeadBoardInfo.m_GetTempChannelNum,
                    m_CurrentHeadBoardInfo.m_HeadNum,
                    m_UsedHeadNum, m_GroupNum,
                    m_ColorNum);
                currentTemperature.Read(data.cTemperatureCur);
                LogWriter.WriteLog(new string[] { "Analysis data from cTemperatureSet" }, true);
                TemperatureUnitGenerator setTemperature = new TemperatureUnitGenerator(
                    m_CurrentHeadBoardInfo.m_HeatTempChannelNum,
                    m_CurrentHeadBoardInfo.m_HeadNum,
                    m_UsedHeadNum, m_GroupNum,
                    m_ColorNum);
                setTemperature.Read(data.cTemperatureSet);

                if (m_width == 0)
                {
                    // First sizing: 120 plus 76 per unit plus 15, so 8 units give 120 + 608 + 15 =
                    // 743.
                    this.Width = 120 + 76 * currentTemperature.Units.Count + 15;
                }
                else
                {
                    this.Width = m_width > this.Width ? m_width : this.Width;
                }

                    
                // Reloads the sub-ink targets from the box each refresh, replacing any edits not
                // yet applied.
                if(m_Box != null)
                    m_SubInkBoxTargetTemps = m_Box.TargetTemper;

                if (m_FirstTime)
                {
                    // Layout is suspended so that adding several groups causes one layout pass
                    // instead of one per group.
                    m_TablePanel.SuspendLayout();
                    m_TablePanel.Controls.Clear();
                    int width = 0;
                    int height = 0;
                    int currentHeight = 0;
                    // The current group goes in cell (0,0) and the target group in (0,1). Later
                    // refreshes and SetTemperature find them at exactly those cells.
                    m_TablePanel.Controls.Add(GetGroup(ResString.GetResString("CurrentTemperature"), 
                        currentTemperature, true,ref width,ref currentHeight), 0, 0);
                    // Keeps the largest width reported so far across all groups.
                    m_width = m_width > width ? m_width : width;
                    height += currentHeight;
                    m_TablePanel.Controls.Add(GetGroup(ResString.GetResString("TargetTemperature"), 
                        setTemperature, false, ref width, ref currentHeight), 0, 1);
                    m_width = m_width > width ? m_width : width;
                    height += currentHeight;
                    if (m_Box != null)
                    {
                        // The sub-ink and ratio groups are added without a position, so they take
                        // the next free cells after row 1.
                        m_TablePanel.Controls.Add(GetInkBoxActualTempGroup(ref width));
                        m_width = m_width > width ? m_width : width;
                        m_SubInkBoxTargetTemperGroup = GetInkBoxTargetTempGroup();
                        m_TablePanel.Controls.Add(m_SubInkBoxTargetTemperGroup);
                        // The two sub-ink groups are counted as a fixed 120 pixels, whatever their
                        // own heights are.
                        height += 120;
                    }
                    if (Misc.IsRemoveLCD)
                    {
                        m_WaveformRatioGroup = GetRatioBoxGroup(ref width, ref currentHeight);
                        m_width = m_width > width ? m_width : width;
                        m_TablePanel.Controls.Add(m_WaveformRatioGroup);
                        height += currentHeight;

                    }
                    // The buttons are pinned to row 5 so they stay below all optional groups.
                    m_TablePanel.Controls.Add(GetOperatePanel(), 0, 5);
                    height += 40;
                    this.Width = m_width > this.Width ? m_width : this.Width;
                    this.Height = height;
                    m_TablePanel.ResumeLayout();
                    m_FirstTime = false;
                }
                else
                {
                    // Relies on each group box holding its table as Controls[0], which is how
                    // GetGroup builds it.
                    TableLayoutPanel currentTable = (TableLayoutPanel)((GroupBox)m_TablePanel.GetControlFromPosition(0, 0)).Controls[0];
                    UpdateTableLayoutPanel(currentTable, currentTemperature);
                    TableLayoutPanel setTable = (TableLayoutPanel)((GroupBox)m_TablePanel.GetControlFromPosition(0, 1)).Controls[0];
                    UpdateTableLayoutPanel(setTable, setTemperature);
                    
                    // The ratio panel is updated only when GetRatioBoxGroup produced a non-empty
                    // group box.
                    if (Misc.IsRemoveLCD && m_WaveformRatioGroup != null && m_WaveformRatioGroup.Controls.Count > 0)
                    {
                        TableLayoutPanel headPanel = (TableLayoutPanel)m_WaveformRatioGroup.Controls[0];
                        UpdateHeadParameterPanel(headPanel);
                    }

                }
            }
            
            // Re-enabled on every path, including a failed read, so the user can retry.
            m_btnRefresh.Enabled = true;
            m_btnSet.Enabled = true;
        }

        /// <summary>
        /// read TEMPERATURE from controls and set to fw
        /// </summary>
        private void SetTemperature()
        {

            const uint cType = (uint)EDEVICE_REAL_TIME.TEMPERATURE;
            SRealTimeCurrentInfo data = new SRealTimeCurrentInfo();
            // All seven arrays get 64 zero-filled elements, so every array field passed by ref is
            // non-null. Only cTemperatureSet is filled from the form.
            data.cTemperatureCur2 = new float[64];
            data.cTemperatureSet = new float[64];
            data.cTemperatureCur = new float[64];
            data.cPulseWidth = new float[64];
            data.cVoltage = new float[64];
            data.cVoltageBase = new float[64];
            data.cVoltageCurrent = new float[64];
            //when use this tool, always use second 
            GroupBox selectTemperatureBox = (GroupBox)m_TablePanel.GetControlFromPosition(0, 1);
            // The target group built in row 1 holds its table as the first child control.
            TableLayoutPanel selectedTemperatureUnit = (TableLayoutPanel)(selectTemperatureBox.Controls[0]);
            // Values per unit, excluding the header row. With TemperaturePerColor 2 this is 2.
            int rowCount = selectedTemperatureUnit.RowCount - 1;
            //j:from the second,the first is label.
            for (int j = 1; j < selectedTemperatureUnit.ColumnCount; j++)
            {
                //i:from the second,the first is label.
                for (int i = 1; i < selectedTemperatureUnit.RowCount; i++)
                {
                    NumericUpDown numericUpDown = (NumericUpDown)(selectedTemperatureUnit.GetControlFromPosition(j, i));
                    // Column-major packing: each unit column fills a run of rowCount slots. With
                    // rowCount 2, unit column 3, row 2 gives 1 + 2 * 2 = 5. Cells are expected to
                    // hold NumericUpDown controls, as built by GetGroup.
                    data.cTemperatureSet[i - 1 + (j - 1) * rowCount] = Convert.ToSingle(numericUpDown.Value);
                }
            }
            // A nonzero return is reported as success, as with the read in RefreshTemperature.
            if (CoreInterface.SetRealTimeInfo(ref data, cType) != 0)
            {
                MessageBox.Show("SetRealTimeInfo successfully.");
            }
            else
            {
                MessageBox.Show("SetRealTimeInfo failed.");
            }
            // Head ratios are sent only when IsRemoveLCD is on, the only case in which the ratio
            // group is built.
            if (Misc.IsRemoveLCD)
            {
                if(SetHeadParameter() != 0)
                {
                    MessageBox.Show("Set head parameter successfully.");
                    
                }
                else
                {
                    MessageBox.Show("Set head parameter failed.");
                }
            }

            if (m_Box != null)
            {
                // Hands back the list that Number_ValueChanged has been editing.
                m_Box.TargetTemper = m_SubInkBoxTargetTemps;
            }

        }

        /// <summary>
        /// create group box
        /// </summary>
        /// <param name="Name">group name</param>
        /// <param name="UnitGenerator">use this ceneric data to get name and value</param>
        /// <param name="ReadOnly">if all controls in the group is readonly or not</param>
        /// <returns>possible compmite panel</returns>
        private GroupBox GetGroup(string Name, TemperatureUnitGenerator UnitGenerator, bool ReadOnly, ref int width, ref int Height)
        {
            // Builds a table with unit names across row 0, "Temperature(n)" labels down column 0,
            // and one NumericUpDown per value. width is reset and returned; Height is added to,
            // not reset, at 60 per row including the header, so 3 rows add 180. width counts 80
            // per column, including the 100-pixel label column, so 8 units give 9 * 80 = 720.
            GroupBox groupBox = new GroupBox();
            width = 0;
            TableLayoutPanel panel = new TableLayoutPanel();
            panel.RowCount = UnitGenerator.TemperaturePerColor + 1;
            for (int e = 0; e < panel.RowCount; e++)
            {
                Height += 60;
            }
            panel.ColumnCount = UnitGenerator.Units.Count + 1;
            for (int i = 0; i < panel.ColumnCount; i++)
            {
                if (i == 0)
                    panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
                else
                    panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80f));
                width += 80;
            }
            panel.Dock = DockStyle.Fill;
            //head row control
            for (int i = 0; i < UnitGenerator.Units.Count; i++)
            {
                TemperatureUnit unit = UnitGenerator.Units[i];
                Label label = new Label();
                label.Text = unit.Name;
                panel.Controls.Add(label, i + 1, 0);
            }
            //head column control
            for (int j = 0; j < UnitGenerator.TemperaturePerColor; j++)
            {
                Label label = new Label();
                label.Text = string.Format("{0}({1})", ResString.GetResString("Temperature"), j + 1);
                panel.Controls.Add(label, 0, j + 1);
            }
            //body
            for (int i = 0; i < UnitGenerator.Units.Count; i++)
            {
                TemperatureUnit unit = UnitGenerator.Units[i];
                for (int j = 0; j < unit.Temperatures.Count; j++)
                {
                    NumericUpDown numericUpDown = new NumericUpDown();
                    numericUpDown.Width = 60;
                    // Read-only groups disable their controls instead of hiding them, so the
                    // current values stay visible.
                    numericUpDown.Enabled = !ReadOnly;
                    // Only editable controls get a lower ceiling; read-only ones keep the
                    // NumericUpDown default range of 0 to 100.
                    if (!ReadOnly)
                    {
                        // Editable targets are capped at 75 on WeltaVex flat printers and at 55 on
                        // the others.
                        if (Misc.IsKinColor_Flat)
                        {
                            numericUpDown.Maximum = 75;
                        }
                        else
                        {
                            numericUpDown.Maximum = 55;
                        }
                    }
                    // The value is applied through UIPreference with the range set just above
                    // already in place.
                    UIPreference.SetValueAndClampWithMinMax(numericUpDown, unit.Temperatures[j]);
                    panel.Controls.Add(numericUpDown, i + 1, j + 1);
                }
            }
            groupBox.Text = Name;
            groupBox.Controls.Add(panel);
            // The table is the group's first and only child, which RefreshTemperature and
            // SetTemperature rely on when they look it up.
            groupBox.Dock = DockStyle.Fill;
            groupBox.Height = 100;
            return groupBox;
        }

        /// <summary>
        /// update TableLayoutPanel
        /// </summary>
        /// <param name="Table">table need update</param>
        /// <param name="UnitGenerator">generic data</param>
        private void UpdateTableLayoutPanel(TableLayoutPanel Table, TemperatureUnitGenerator UnitGenerator)
        {
            // Writes values into existing cells by position, offset by the header row and column.
            // It expects the table built by GetGroup for the same unit and value counts.
            for (int i = 0; i < UnitGenerator.Units.Count; i++)
            {
                TemperatureUnit unit = UnitGenerator.Units[i];
                for (int j = 0; j < unit.Temperatures.Count; j++)
                {
                    NumericUpDown numberUpDown = (NumericUpDown)Table.GetControlFromPosition(i + 1, j + 1);
                    UIPreference.SetValueAndClampWithMinMax(numberUpDown, unit.Temperatures[j]);
                }
            }
        }

        /// <summary>
        /// get operate panel which has two buttons
        /// </summary>
        /// <returns></returns>
        private Panel GetOperatePanel()
        {
            // Creates new buttons that replace the constructor placeholders in the fields, and the
            // click handlers are attached only to these.
            Panel Panel = new Panel();
            m_btnRefresh = new Button();
            m_btnRefresh.Text = ResString.GetResString("Update");
            // Doubles the default button width.
            m_btnRefresh.Width *= 2;
            m_btnRefresh.Click += new EventHandler(btnRefresh_Click);
            Panel.Controls.Add(m_btnRefresh);
            m_btnSet = new Button();
            m_btnSet.Text = ResString.GetResString("ApplyToBoard");
            // Puts the set button 10 pixels to the right of the refresh button; the panel is then
            // sized to just enclose both.
            m_btnSet.Left = m_btnRefresh.Right + 10;
            m_btnSet.Width *= 2;
            m_btnSet.Click += new EventHandler(btnSet_Click);
            Panel.Controls.Add(m_btnSet);
            Panel.Width = m_btnSet.Right;
            Panel.Height = m_btnSet.Bottom + 10;
            return Panel;
        }

        /// <summary>
        /// evetn handle when click set button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            SetTemperature();
        }
        /// <summary>
        /// evetn handle when click refresh button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshTemperature();
        }

        /// <summary>
        /// judge if the tools support current printer type
        /// </summary>
        /// <returns>is support or not</returns>
        public static bool IsSupport()
        {
            // A static check for callers that have no instance. It queries the board type the same
            // way Init does, and returns false if the type stays at its starting value.
            HEAD_BOARD_TYPE type = HEAD_BOARD_TYPE.SEIKO_URANUS;
            EpsonLCD.GetHeadBoardType(ref type);
            if (HEAD_BOARD_TYPE.TZ3256_8Z400 == type ||
                HEAD_BOARD_TYPE.TZ3256_8V180 == type ||
                HEAD_BOARD_TYPE.TZ3256_8YM280 == type ||
                HEAD_BOARD_TYPE.RICOH_GEN5_4_4FD == type ||
                HEAD_BOARD_TYPE.RICOH_GEN4_3 == type ||
                HEAD_BOARD_TYPE.RICOH_GEN4_4 == type ||
                HEAD_BOARD_TYPE.MERGE_DUAL_GEN4_2 == type ||
                HEAD_BOARD_TYPE.MERGE_1024_GEN12 == type ||
                HEAD_BOARD_TYPE.MERGE_1024_GEN4 == type ||
                HEAD_BOARD_TYPE.MERGE_DUAL_GEN4 == type ||
                HEAD_BOARD_TYPE.MERGE_DUAL_GEN5 == type ||
                HEAD_BOARD_TYPE.MERGE_1024_GEN5 == type ||
                HEAD_BOARD_TYPE.RICOH_GEN5_4_4I == type ||
                HEAD_BOARD_TYPE.RICOH_GEN5_8I == type ||
                HEAD_BOARD_TYPE.RICOH_GEN5_4I == type ||
                HEAD_BOARD_TYPE.RICOH_GEN5_4G2 == type||
                HEAD_BOARD_TYPE.RICOH_GEN5_2 == type ||
                HEAD_BOARD_TYPE.RICOH_GEN5_4G == type ||
                HEAD_BOARD_TYPE.RICOH_GEN4_2 == type ||
                HEAD_BOARD_TYPE.NB_URANUS_E == type )
                return true;
            return false;
        }

        /// <summary>
        /// init all ricoh head information.which is different according to head board type
        /// </summary>
        /// <param name="Infos"></param>
        private void InitHeadBoardInfos(out Dictionary<HEAD_BOARD_TYPE,HeadBordInfo> Infos)
        {
            // Values are given per board, and the loop at the end scales them by the board count.
            // With 2 boards, RICOH_GEN4_3 goes from 6 read channels and 3 heads to 12 and 6.
            Infos = new Dictionary<HEAD_BOARD_TYPE,HeadBordInfo>();
            HeadBordInfo ricohInfo = new HeadBordInfo();
            ricohInfo.m_GetTempChannelNum = 6;
            // m_HeadNum is the board-level head count passed to the generators, separate from the
            // used head count read in Init.
            ricohInfo.m_HeadNum = 3;
            ricohInfo.m_HeatTempChannelNum = 6;
            Infos.Add(HEAD_BOARD_TYPE.RICOH_GEN4_3, ricohInfo);
            HeadBordInfo ricohInfo8 = new HeadBordInfo();
            ricohInfo8.m_GetTempChannelNum = 16;
            ricohInfo8.m_HeadNum = 8;
            ricohInfo8.m_HeatTempChannelNum = 8;
            Infos.Add(HEAD_BOARD_TYPE.RICOH_GEN4_4, ricohInfo8);
            HeadBordInfo ricohInfo8_8 = new HeadBordInfo();
            ricohInfo8_8.m_GetTempChannelNum = 16;
            ricohInfo8_8.m_HeadNum = 8;
            ricohInfo8_8.m_HeatTempChannelNum = 16;
            Infos.Add(HEAD_BOARD_TYPE.RICOH_GEN5_4_4FD, ricohInfo8_8);
            HeadBordInfo ricohGen5_4gInfo = new HeadBordInfo();
            ricohGen5_4gInfo.m_GetTempChannelNum = 16;
            ricohGen5_4gInfo.m_HeadNum = 8;
            ricohGen5_4gInfo.m_HeatTempChannelNum = 16;
            Infos.Add(HEAD_BOARD_TYPE.RICOH_GEN5_4G, ricohGen5_4gInfo);
            HeadBordInfo ricohInfo3 = new HeadBordInfo();
            ricohInfo3.m_GetTempChannelNum = 3;
            ricohInfo3.m_HeadNum = 3;
            ricohInfo3.m_HeatTempChannelNum = 3;
            Infos.Add(HEAD_BOARD_TYPE.RICOH_GEN4_2, ricohInfo3);
            HeadBordInfo ricohInfo4 = new HeadBordInfo();
            ricohInfo4.m_GetTempChannelNum = 4;
            ricohInfo4.m_HeadNum = 4;
            ricohInfo4.m_HeatTempChannelNum = 4;
            Infos.Add(HEAD_BOARD_TYPE.RICOH_GEN5_2, ricohInfo4);
            HeadBordInfo ricohInfo4_4gii = new HeadBordInfo();
            ricohInfo4_4gii.m_GetTempChannelNum = 4;
            ricohInfo4_4gii.m_HeadNum = 4;
            ricohInfo4_4gii.m_HeatTempChannelNum = 4;
            // One info object is registered under two board types here, and again for ricohInfo2
            // below.
            Infos.Add(HEAD_BOARD_TYPE.RICOH_GEN5_4I, ricohInfo4_4gii);
            Infos.Add(HEAD_BOARD_TYPE.RICOH_GEN5_4G2, ricohInfo4_4gii);
            HeadBordInfo ricohInfo2 = new HeadBordInfo();
            ricohInfo2.m_GetTempChannelNum = 2;
            ricohInfo2.m_HeadNum = 2;
            ricohInfo2.m_HeatTempChannelNum = 2;
            Infos.Add(HEAD_BOARD_TYPE.RICOH_GEN5_4_4I, ricohInfo2);
            Infos.Add(HEAD_BOARD_TYPE.RICOH_GEN5_8I, ricohInfo2);
            // Relies on m_HeadBoardNum having been set by the constructor before this method runs.
            foreach (KeyValuePair<HEAD_BOARD_TYPE, HeadBordInfo> kvpair in Infos)
            {
                kvpair.Value.m_GetTempChannelNum *= m_HeadBoardNum;
                kvpair.Value.m_HeadNum *= m_HeadBoardNum;
                kvpair.Value.m_HeatTempChannelNum *= m_HeadBoardNum;
            }
        }

        /// <summary>
        /// get current ink temperature group which contain all color ink box temperature
        /// </summary>
        /// <returns></returns>
        private GroupBox GetInkBoxActualTempGroup(ref int width)
        {
            // Builds a read-only one-row table of actual sub-ink temperatures with names above.
            // width is reset and returned at 80 per column, so 4 inks give 5 * 80 = 400.
            width = 0;
            List<float> TargetTemper = m_Box.ActualTemper;
            GroupBox groupBox = new GroupBox();
            TableLayoutPanel panel = new TableLayoutPanel();
            panel.RowCount = 2;
            panel.ColumnCount = TargetTemper.Count + 1;
            int i;
            for (i = 0; i < panel.ColumnCount; i++)
            {
                if (i == 0)
                    panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
                else
                    panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70f));
                width += 80;
            }
            panel.Dock = DockStyle.Fill;

            Label label1 = new Label();
            label1.Text = ResString.GetResString("Temperature");
            panel.Controls.Add(label1, 0, 1);

            List<string> tempNames = m_Box.TemperNames;
            // Names and values are drawn for m_Box.ColorNum inks, while the column count comes
            // from the ActualTemper count, so the lists must hold at least ColorNum entries.
            for (i = 0; i < m_Box.ColorNum; i++)
            {
                Label label = new Label();
                label.Text = tempNames[i];
                panel.Controls.Add(label, i + 1, 0);
            }

            List<float> st = m_Box.ActualTemper;

            for (i = 0; i < m_Box.ColorNum; i++)
            {
                NumericUpDown numericUpDown = new NumericUpDown();
                numericUpDown.Width = 60;
                // One decimal place, because these are float readings rather than whole degrees.
                numericUpDown.DecimalPlaces = 1;
                numericUpDown.Enabled = false;
                UIPreference.SetValueAndClampWithMinMax(numericUpDown, st[i]);
                panel.Controls.Add(numericUpDown, i + 1, 1);
            }

            groupBox.Text = ResString.GetResString("CurrentSubInk");
            groupBox.Controls.Add(panel);
            groupBox.Dock = DockStyle.Fill;
            groupBox.Height = 90;
            return groupBox;
        }

        /// <summary>
        /// get head parameter group number
        /// </summary>
        /// <param name="channelCount">channel count</param>
        /// <returns></returns>
        private int GetHeadParameterGroupNum(int channelCount)
        {
            // Splits channels into rows of at most 16 by rounding up, with a minimum of 1: 16 or 0
            // channels give 1 group, 17 give 2, 35 give 3.
            int headParameterGroupNum = 1;
            if (channelCount > 16)
            {
                headParameterGroupNum = (channelCount % 16) > 0 ? (channelCount / 16 + 1) : channelCount / 16;
            }
            return headParameterGroupNum;
        }

        /// <summary>
        /// get ratio GroupBox 
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private GroupBox GetRatioBoxGroup(ref int width, ref int height)
        {
            // Builds two table rows per group of channels, names above and editable ratios below.
            // width gets 75 per column and height gets 75 per group, both reset first. Any
            // exception is caught and the group box is returned with whatever it has, possibly
            // empty.
            width = 0; 
            height = 0;
            GroupBox groupBox = new GroupBox();
            try
            {
                List<Model.ChannelInfo> channellist = new List<Model.ChannelInfo>();
                EpsonLCD.GetAllChannelsFromBoard(ref channellist);

                // With 0 channels this gives 1 group of 0 channels: one label column, an empty
                // ratio array and no controls.
                int groupNum = GetHeadParameterGroupNum(channellist.Count);

                int gindex = 0;
                // Rounded up: 20 channels in 2 groups gives 10 per group, 35 in 3 gives 12, and the
                // last group holds the remainder.
                int eachGroupChannelCount = (channellist.Count + groupNum - 1) / groupNum;
                int eachGroupRows = 2;

                int nameIndex = 0;
                int valueIndex = 0;
                int row = 0;
                TableLayoutPanel panel = new TableLayoutPanel();

                // Two rows per group. For 20 channels that is 4 rows and 11 columns, and width
                // becomes 11 * 75 = 825.
                panel.RowCount = groupNum * 2;
                panel.ColumnCount = eachGroupChannelCount + 1;

                numericUpDown_Ratios = new NumericUpDown[channellist.Count];

                Label label = new Label();
                Padding margin = new Padding(0, 10, 0, 0);

                #region add column
                for (int i = 0; i < panel.ColumnCount; i++)
                {
                    if (i == 0)
                        panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
                    else
                        panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70f));
                    panel.Dock = DockStyle.Fill;

                    width += 75;
                }
                #endregion

                // The do-while runs at least once, which matches the minimum of one group.
                do
                {
                    for (int c = 0; c < eachGroupChannelCount; c++)
                    {
                        valueIndex = c + 1;
                        // Channel index across groups. In the last group it can run past the list,
                        // and those cells are skipped by the check below.
                        nameIndex = c + gindex * eachGroupChannelCount;


                        Model.ChannelInfo cInfo = null;
                        if (nameIndex >= 0 && nameIndex < channellist.Count)
                        {
                            cInfo = channellist[nameIndex];

                            // Row labels are added only when a group's first channel exists, so
                            // each group row pair gets its own captions.
                            if (c == 0)
                            {
                                row = gindex * eachGroupRows;
                                #region first column
                                label = new Label();
                                label.Text = ResString.GetResString("TemperatureChannel");
                                panel.Controls.Add(label, 0, row);

                                row = ((gindex * eachGroupRows) + 1);
                                label = new Label();
                                label.Margin = margin;
                                label.Text = ResString.GetResString("ParamterRatio");
                                panel.Controls.Add(label, 0, row);
                                #endregion
                            }

                            #region name
                            row = gindex * eachGroupRows;
                            label = new Label();
                            label.Text = cInfo.Name;
                            label.Margin = margin;
                            panel.Controls.Add(label, valueIndex, row);
                            #endregion
                            #region value
                            row = ((gindex * eachGroupRows) + 1);
                            NumericUpDown numericUpDown = new NumericUpDown();
                            numericUpDown.Width = 60;
                            numericUpDown.DecimalPlaces = 1;
                            // Ratios range from -50 to 50 with one decimal place, which fits in
                            // the signed byte that SetHeadParameter sends.
                            numericUpDown.Minimum = -50;
                            numericUpDown.Maximum = 50;

                            // The board value is cast to sbyte, so a stored byte of 253 shows as
                            // -3.
                            sbyte value = (sbyte)cInfo.Value;
                            UIPreference.SetValueAndClampWithMinMax(numericUpDown, value);
                            // Attaches the ratio change handler to each control.
                            numericUpDown.ValueChanged+=new EventHandler(numericUpDown_ValueChanged);
                            //save index for channel
                            numericUpDown.Tag = nameIndex;
                            //save control
                            numericUpDown_Ratios[nameIndex] = numericUpDown;
                            panel.Controls.Add(numericUpDown,valueIndex, row);
                            #endregion
                        }
                    }

                    // Advances to the next row pair; with 35 channels the groups hold 12, 12 and
                    // 11.
                    gindex++;

                } while (gindex < groupNum);

                height = groupNum * 75;

                groupBox.Text = ResString.GetResString("HeadParamter");
                groupBox.Controls.Add(panel);
                groupBox.Dock = DockStyle.Fill;
                groupBox.Height = height;

            }
            catch (Exception)
            {
                
            }
            return groupBox;

        }

        /// <summary>
        /// update headparameter panel
        /// </summary>
        /// <param name="headParameterPanel">panel</param>
        private void UpdateHeadParameterPanel(TableLayoutPanel headParameterPanel)
        {
            // Re-reads the channels and finds each ratio cell by position, in the same layout
            // GetRatioBoxGroup uses. It relies on the channel count matching the one used when the
            // panel was built.
            List<Model.ChannelInfo> channellist = new List<Model.ChannelInfo>();
            EpsonLCD.GetAllChannelsFromBoard(ref channellist);

            int groupNum = GetHeadParameterGroupNum(channellist.Count);

            int row = 0;
            int gindex = 0;
            int nameIndex = 0;

            int eachGroupChannelCount = (channellist.Count + groupNum - 1) / groupNum;

            do
            {
                // Value rows are the odd rows: group 0 uses row 1 and group 1 uses row 3.
                row = gindex * 2 + 1;
                for (int c = 0; c < eachGroupChannelCount; c++)
                {
                    nameIndex = c + gindex * eachGroupChannelCount;
                    // Stops at the end of a shorter last group, where GetRatioBoxGroup created no
                    // controls.
                    if (nameIndex >= channellist.Count)
                        break;
                    NumericUpDown numberUpDown = (NumericUpDown)headParameterPanel.GetControlFromPosition(c + 1, row);

                    // Uses the same signed-byte reading as the build step, so both steps show the
                    // same number.
                    sbyte value = (sbyte)channellist[nameIndex].Value;
                    UIPreference.SetValueAndClampWithMinMax(numberUpDown, value);
                }
                gindex++;
            } while (gindex < groupNum);


        }

        /// <summary>
        /// get ink box target temperature group
        /// </summary>
        /// <returns></returns>
        private GroupBox GetInkBoxTargetTempGroup()
        {
            // Builds an editable row of sub-ink targets from m_SubInkBoxTargetTemps, with ink
            // names above and a temperature label in column 0.
            GroupBox groupBox = new GroupBox();
            TableLayoutPanel panel = new TableLayoutPanel();
            panel.RowCount = 2;
            panel.ColumnCount = m_SubInkBoxTargetTemps.Count + 1;
            for (int i = 0; i < panel.ColumnCount; i++)
            {
                if (i == 0)
                    panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
                else
                    panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70f));
            }
            panel.Dock = DockStyle.Fill;

            Label label1 = new Label();
            label1.Text = ResString.GetResString("Temperature");
            panel.Controls.Add(label1, 0, 1);

            List<string> tempNames = m_Box.TemperNames;
            for (int i = 0; i < m_Box.ColorNum; i++)
            {
                Label label = new Label();
                label.Text = tempNames[i];
                panel.Controls.Add(label, i + 1, 0);
            }

            for (int i = 0; i < m_Box.ColorNum; i++)
            {
                NumericUpDown numericUpDown = new NumericUpDown();
                numericUpDown.Width = 60;
                numericUpDown.DecimalPlaces = 1;
                // Hooked before the value is set. That first set fires Number_ValueChanged, which
                // does nothing because m_SubInkBoxTargetTemperGroup is assigned only after this
                // method returns.
                numericUpDown.ValueChanged += new EventHandler(Number_ValueChanged);
                // The target list must hold at least m_Box.ColorNum entries.
                UIPreference.SetValueAndClampWithMinMax(numericUpDown, m_SubInkBoxTargetTemps[i]);
                panel.Controls.Add(numericUpDown, i + 1, 1);
            }
            
            groupBox.Text = ResString.GetResString("TargetSubInk");
            groupBox.Controls.Add(panel);
            groupBox.Dock = DockStyle.Fill;
            groupBox.Height = 100;

            return groupBox;
        }

        /// <summary>
        /// event handle when any ink box target temperature is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Number_ValueChanged(object sender, EventArgs e)
        {
            // Also filters out the value-change events fired while the group is still being built.
            if (m_SubInkBoxTargetTemperGroup != null)
            {
                TableLayoutPanel panel = (TableLayoutPanel)m_SubInkBoxTargetTemperGroup.Controls[0];
                TableLayoutPanelCellPosition temp = panel.GetPositionFromControl((Control)sender);
                // Column 0 holds the label, so column n edits list index n - 1: a change in column
                // 3 updates index 2. The list reaches m_Box only when SetTemperature runs.
                m_SubInkBoxTargetTemps[temp.Column-1] = (float)((NumericUpDown)sender).Value;
            }


        }

        /// <summary>
        /// 获取板卡的个数
        /// </summary>
        /// <returns></returns>
        private int GetHeadBoardNum()
        {
            // 1 is returned when the board query throws, so InitHeadBoardInfos then keeps the
            // per-board values unchanged.
            int num = 1;

            try
            {
                num = EpsonLCD.GetHeadBoardNum();
            }
            catch (Exception)
            {
                num = 1;
            }


            return num;

        }

        /// <summary>
        /// head parameter change event handle
        /// </summary>
        /// <param name="sender">numerical up down control</param>
        /// <param name="e"></param>
        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
        }

        private void NewTemperatureForm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// set head parameter to fw
        /// </summary>
        private int SetHeadParameter()
        {
            // Returns 0 when the ratio group was never built or its build failed before allocating
            // the array. SetTemperature treats 0 as failure.
            if (numericUpDown_Ratios != null)
            {
                
                List<byte> setValues = new List<byte>(numericUpDown_Ratios.Length);
                for (int i = 0; i < numericUpDown_Ratios.Length; i++)
                {
                    // Casting decimal to int truncates toward zero, so -3.7 becomes -3 and 4.9
                    // becomes 4.
                    int value = (int)(numericUpDown_Ratios[i].Value);

                    if (value < 0)
                    {
                        // On a little-endian machine the first byte is the low-order byte, so -3
                        // is sent as 253 (0xFD), its two's complement. This is the value that the
                        // sbyte cast turns back into -3 when reading.
                        byte[] fw = BitConverter.GetBytes(value);
                        byte temp = fw[0];
                        setValues.Add(temp);
                    }
                    else
                    {
                        // A non-negative value from 0 to 50 fits in a byte directly, and the
                        // decimal-to-byte cast drops the fraction.
                        setValues.Add((byte)(numericUpDown_Ratios[i].Value));
                    }
                }

                // Sends one byte per channel, in channel order, as indexed when the ratio group
                // was built.
                return EpsonLCD.SetChannelParamValue(setValues.ToArray());


            }

            return 0;

        }

        protected override void Dispose(bool disposing)
        {
            // Follows the usual form pattern: the container is disposed only when called from
            // Dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only the base form properties and the Load handler, and the constructor overrides
        /// the size and title right after this call.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(284, 568);
            this.Name = "NewTemperatureForm";
            this.Text = "NewTemperatureForm";
            this.Load += new EventHandler(this.NewTemperatureForm_Load);
            this.ResumeLayout(false);
        }
    }
}
