/*
 * A settings panel that loads cleaning-station Z positions and per-head wiper positions from the
 * printer into numeric controls, lets the user edit them or move an axis to a typed value, and
 * writes them back. OnPrinterPropertyChange resets the combo boxes and OnPrinterSettingChange
 * fills the controls from EpsonLCD reads. While the user edits, the wiper handlers copy values
 * into the cached mCleanParameterEx for the selected head, and OnGetPrinterSetting copies the
 * controls into the cached structures and sends them. The isDirty flag is shared by all handlers
 * and mutes them while code fills controls.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using SolteBex.GradientControls;

namespace SolteBex.Setting
{
    public class StackAndMotorSetting : FENRORAUserControl
    {
        #region Private Fields

        /// <summary>
        /// True only while this class assigns control values itself; the ValueChanged and
        /// SelectedIndexChanged handlers return early while it is set, so those assignments are not
        /// copied into mCleanParameterEx and do not reload the wiper controls.
        /// </summary>
        private bool isDirty = false;
        /// <summary>
        /// Backing field for GrouperTitleStyle; null means no style has been applied.
        /// </summary>
        private Grouper V_TitleStyle = null;

        #endregion

        #region Constructors

        public StackAndMotorSetting()
        {
            InitializeComponent();
        }

        #endregion

        #region Events Handler

        /// <summary>
        /// Calls OnUnitChange before storing the unit, and leaves isDirty false, so user edits are
        /// mirrored into the cache afterwards.
        /// </summary>
        public void OnPreferenceChange(UIPreference up)
        {
            this.OnUnitChange(up.Unit);

            m_CurrentUnit = up.Unit;

            isDirty = false;
        }
        private void OnUnitChange(UILengthUnit newUnit)
        {


            isDirty = false;
        }
        public void OnPrinterPropertyChange(SPrinterProperty sp)
        {
            isDirty = true;
            // isDirty is true here, so selecting head 0 does not run the head-change handler and
            // the wiper controls keep their current values.
            this.listStationType.SelectedIndex = 0;
            this.comboBoxHead.SelectedIndex = 0;
            this.comboBoxSpeed.Items.Clear();
            // Replaces the designer items with the numbers 1 to 7, so a combo index i always means
            // speed i + 1.
            for (int i = 0; i < 7; i++)
            {
                this.comboBoxSpeed.Items.Add(i+1);
            }
            // Index 3 selects speed 4 as the default.
            this.comboBoxSpeed.SelectedIndex = 3;
            isDirty = false;
        }

        /// <summary>
        /// Fetches both parameter blocks from the printer and shows them. Any exception is
        /// swallowed, and the controls after the failing step keep their old values. A value
        /// outside a control's Minimum or Maximum (65535 for the scraper, 100000000 for the others)
        /// throws when assigned.
        /// </summary>
        public void OnPrinterSettingChange(SPrinterSetting ss)
        {
            try
            {
                mCleanParameterEx = EpsonLCD.ReadIxdaZaCleanParameterEx();
                EpsonLCD.GetWetParam(ref wetParam);
                // A stored speed of 1 to 7 maps to index speed - 1. For example, speed 4 gives
                // index 3. A value outside that range throws before any position is shown.
                this.comboBoxSpeed.SelectedIndex = ss.sMoveSetting.nZMoveSpeed - 1;
                // Set before the numeric controls are filled so their ValueChanged handlers do not
                // write the values straight back into the cache.
                isDirty = true;
                #region 保湿、擦拭、清洗、吹气

                this.numKeepWetPos.Value = wetParam.ZPos;

                this.numBlottionPos.Value = mCleanParameterEx.HeadBox_Z_SuckPos;

                this.numSprayPos.Value = mCleanParameterEx.HeadBox_Z_FlashPos;

                this.numScrapingPos.Value = mCleanParameterEx.HeadBox_Z_WipePos;
                int indexHead = this.comboBoxHead.SelectedIndex;
                // Only heads 0 to 3 have slots; a larger index falls back to head 0 for display.
                if (indexHead > 3)
                {
                    indexHead = 0;
                }
                this.numericUpDownScraperPos.Value = mCleanParameterEx.WiperPos_Y[indexHead];
                this.numericUpDownBeginPos.Value = mCleanParameterEx.Carriage_X_WipePos_Start[indexHead];
                this.numericUpDownEndPos.Value = mCleanParameterEx.Carriage_X_WipePos_End[indexHead];
                #endregion

                isDirty = false;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Re-reads wetParam so that every field except ZPos is sent back as the printer holds it.
        /// mCleanParameterEx is not re-read, so its fields not set below keep the values from the
        /// last OnPrinterSettingChange or from the edit handlers.
        /// </summary>
        public void OnGetPrinterSetting()
        {
            EpsonLCD.GetWetParam(ref wetParam);

            #region 保湿、擦拭、清洗、吹气

          
            wetParam.ZPos = (int)this.numKeepWetPos.Value;

            mCleanParameterEx.HeadBox_Z_SuckPos = (int)this.numBlottionPos.Value;

            mCleanParameterEx.HeadBox_Z_FlashPos = (ushort)this.numSprayPos.Value;

            mCleanParameterEx.HeadBox_Z_WipePos = (int)this.numScrapingPos.Value;
            int indexHead = this.comboBoxHead.SelectedIndex;
            // Only writes the selected head's slots. Other heads keep whatever the ValueChanged
            // handlers stored when they were selected.
            if (indexHead <= 3)
            {
                mCleanParameterEx.WiperPos_Y[indexHead] = (ushort)this.numericUpDownScraperPos.Value;
                mCleanParameterEx.Carriage_X_WipePos_Start[indexHead] = (int)this.numericUpDownBeginPos.Value;
                mCleanParameterEx.Carriage_X_WipePos_End[indexHead] = (int)this.numericUpDownEndPos.Value;
            }

            #endregion

            // Clean parameters are sent first, then the wet parameters.
            EpsonLCD.SetIxdaZaCleanParameterEx(mCleanParameterEx);
            EpsonLCD.SetWetParam(wetParam);

        }

        #endregion

        private void btnConfirmKeepWetPos_Click(object sender, EventArgs e)
        {
            // Moves straight to the typed value without storing it. All four station buttons pass
            // 4 as the second argument, and the speed is index + 1, so index 3 sends speed 4.
            CoreInterface.MoveToPosCmd((int)this.numKeepWetPos.Value, 4, this.comboBoxSpeed.SelectedIndex + 1);
        }

        private void btnConfirmBlottionPos_Click(object sender, EventArgs e)
        {
            CoreInterface.MoveToPosCmd((int)this.numBlottionPos.Value, 4, this.comboBoxSpeed.SelectedIndex + 1);
        }

        private void btnConfirmSprayPos_Click(object sender, EventArgs e)
        {
            CoreInterface.MoveToPosCmd((int)this.numSprayPos.Value, 4, this.comboBoxSpeed.SelectedIndex + 1);
        }

        private void btnConfirmScrapingPos_Click(object sender, EventArgs e)
        {
            CoreInterface.MoveToPosCmd((int)this.numScrapingPos.Value, 4, this.comboBoxSpeed.SelectedIndex + 1);
        }

        #region 保湿位置、清洗位置、吹气位置、擦拭位置

        private UILengthUnit m_CurrentUnit = UILengthUnit.mm;
        /// <summary>
        /// Cache of the printer's clean parameters, kept between loading and saving; its per-head
        /// arrays are addressed by comboBoxHead indexes 0 to 3.
        /// </summary>
        private IxdazaCleanParameterEx mCleanParameterEx = new IxdazaCleanParameterEx();
        private WetParam wetParam = new WetParam();

        #endregion

        private void buttonScraperPos_Click(object sender, EventArgs e)
        {
            // The three wiper buttons pass 1 as the second argument instead of the station
            // buttons' 4, and use the same speed mapping.
            CoreInterface.MoveToPosCmd((int)this.numericUpDownScraperPos.Value, 1, this.comboBoxSpeed.SelectedIndex + 1);
        }

        private void buttonBeginPos_Click(object sender, EventArgs e)
        {
            CoreInterface.MoveToPosCmd((int)this.numericUpDownBeginPos.Value, 1, this.comboBoxSpeed.SelectedIndex + 1);
        }

        private void buttonEndPos_Click(object sender, EventArgs e)
        {
            CoreInterface.MoveToPosCmd((int)this.numericUpDownEndPos.Value, 1, this.comboBoxSpeed.SelectedIndex + 1);
        }

        private void buttonHomePos_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the edit into the selected head's slot so that switching heads does not lose it.
        /// For example, set head 1 to 500, switch to head 2, then back: the head-change handler
        /// shows 500 again.
        /// </summary>
        private void numericUpDownScraperPos_ValueChanged(object sender, EventArgs e)
        {
            if (this.isDirty)
            {
                return;
            }
            int indexHead = this.comboBoxHead.SelectedIndex;
            if (indexHead > 3)
            {
                return;
            }
            // The ushort cast matches this control's Maximum of 65535.
            mCleanParameterEx.WiperPos_Y[indexHead] = (ushort)this.numericUpDownScraperPos.Value;
        }

        private void numericUpDownBeginPos_ValueChanged(object sender, EventArgs e)
        {
            if (this.isDirty)
            {
                return;
            }
            int indexHead = this.comboBoxHead.SelectedIndex;
            if (indexHead > 3)
            {
                return;
            }
            mCleanParameterEx.Carriage_X_WipePos_Start[indexHead] = (int)this.numericUpDownBeginPos.Value;
        }

        private void numericUpDownEndPos_ValueChanged(object sender, EventArgs e)
        {
            if (this.isDirty)
            {
                return;
            }
            int indexHead = this.comboBoxHead.SelectedIndex;
            if (indexHead > 3)
            {
                return;
            }
            mCleanParameterEx.Carriage_X_WipePos_End[indexHead] = (int)this.numericUpDownEndPos.Value;
        }

        #region Public Enums, Properties & Methods
        [Category("Appearance")]
        [Description("SampleGrouper")]
        public Grouper GrouperTitleStyle
        {
            get { return V_TitleStyle; }
            // Assigning null only clears the field and restyles nothing; a non-null style is
            // cloned into every Grouper below this control, then the control repaints.
            set
            {
                V_TitleStyle = value;
                if (V_TitleStyle == null) return;
                SetGrouperTitleStyle(V_TitleStyle, this);
                Refresh();
            }
        }

        /// <summary>
        /// Recurses depth-first through all nested Controls collections. Each Grouper clones
        /// V_TitleStyle, which equals style when called from the property setter.
        /// </summary>
        private void SetGrouperTitleStyle(Grouper style, Control parent)
        {
            foreach (Control ctl in parent.Controls)
            {
                if (ctl is Grouper)
                    (ctl as Grouper).CloneGrouperStyle(V_TitleStyle);
                if (ctl.Controls.Count > 0)
                    SetGrouperTitleStyle(style, ctl);
            }
        }

        #endregion

        /// <summary>
        /// Loads the newly selected head's three values into the controls. Because isDirty is
        /// false, each assignment fires ValueChanged, which writes the same value back into that
        /// head's slot.
        /// </summary>
        private void comboBoxHead_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.isDirty)
            {
                return;
            }
            int indexHead = this.comboBoxHead.SelectedIndex;
            if (indexHead <= 3)
            {
                this.numericUpDownScraperPos.Value = mCleanParameterEx.WiperPos_Y[indexHead];
                this.numericUpDownBeginPos.Value = mCleanParameterEx.Carriage_X_WipePos_Start[indexHead];
                this.numericUpDownEndPos.Value = mCleanParameterEx.Carriage_X_WipePos_End[indexHead];
            }
        }

        #region Component Designer generated code

        private IContainer components = null;
        private Label labelStationType;
        private NumericUpDown numKeepWetPos;
        private Label labelKeepWetPos;
        private NumericUpDown numBlottionPos;
        private Label labelBlottionPos;
        private NumericUpDown numSprayPos;
        private Label labelSprayPos;
        private NumericUpDown numScrapingPos;
        private Label labelScrapingPos;
        private ToolTip m_ToolTip;
        private FlowLayoutPanel flowLayoutPanel1;
        private Grouper grouperStationSet;
        private ComboBox listStationType;
        private Button btnConfirmKeepWetPos;
        private Button btnConfirmScrapingPos;
        private Button btnConfirmSprayPos;
        private Button btnConfirmBlottionPos;
        private Grouper grouperScraperSet;
        private Button buttonHomePos;
        private Button buttonEndPos;
        private Button buttonBeginPos;
        private Button buttonScraperPos;
        private ComboBox comboBoxHead;
        private Label labelScraperPos;
        private NumericUpDown numericUpDownScraperPos;
        private NumericUpDown numericUpDownEndPos;
        private Label labelBeginPos;
        private Label labelEndPos;
        private NumericUpDown numericUpDownBeginPos;
        private ComboBox comboBoxSpeed;
        private Label labelSpeed;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two Grouper panels inside a flow panel and wires the click and change
        /// handlers. comboBoxHead gets four items, which matches the head index limit of 3 used
        /// above. The scraper control's Maximum is 65535; every other position control allows up to
        /// 100000000.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StackAndMotorSetting));
            Style stationGradientColors = new Style();
            Style stationTitleGradientColors = new Style();
            Style scraperGradientColors = new Style();
            Style scraperTitleGradientColors = new Style();
            this.labelStationType = new System.Windows.Forms.Label();
            this.numKeepWetPos = new System.Windows.Forms.NumericUpDown();
            this.labelKeepWetPos = new System.Windows.Forms.Label();
            this.numBlottionPos = new System.Windows.Forms.NumericUpDown();
            this.labelBlottionPos = new System.Windows.Forms.Label();
            this.numSprayPos = new System.Windows.Forms.NumericUpDown();
            this.labelSprayPos = new System.Windows.Forms.Label();
            this.numScrapingPos = new System.Windows.Forms.NumericUpDown();
            this.labelScrapingPos = new System.Windows.Forms.Label();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.grouperStationSet = new SolteBex.GradientControls.Grouper();
            this.comboBoxSpeed = new System.Windows.Forms.ComboBox();
            this.labelSpeed = new System.Windows.Forms.Label();
            this.btnConfirmScrapingPos = new System.Windows.Forms.Button();
            this.btnConfirmSprayPos = new System.Windows.Forms.Button();
            this.btnConfirmBlottionPos = new System.Windows.Forms.Button();
            this.btnConfirmKeepWetPos = new System.Windows.Forms.Button();
            this.listStationType = new System.Windows.Forms.ComboBox();
            this.grouperScraperSet = new SolteBex.GradientControls.Grouper();
            this.buttonHomePos = new System.Windows.Forms.Button();
            this.buttonEndPos = new System.Windows.Forms.Button();
            this.buttonBeginPos = new System.Windows.Forms.Button();
            this.buttonScraperPos = new System.Windows.Forms.Button();
            this.comboBoxHead = new System.Windows.Forms.ComboBox();
            this.labelScraperPos = new System.Windows.Forms.Label();
            this.numericUpDownScraperPos = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownEndPos = new System.Windows.Forms.NumericUpDown();
            this.labelBeginPos = new System.Windows.Forms.Label();
            this.labelEndPos = new System.Windows.Forms.Label();
            this.numericUpDownBeginPos = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numKeepWetPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBlottionPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSprayPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScrapingPos)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.grouperStationSet.SuspendLayout();
            this.grouperScraperSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScraperPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBeginPos)).BeginInit();
            this.SuspendLayout();
            // 
            // labelStationType
            // 
            resources.ApplyResources(this.labelStationType, "labelStationType");
            this.labelStationType.BackColor = System.Drawing.Color.Transparent;
            this.labelStationType.Name = "labelStationType";
            // 
            // numKeepWetPos
            // 
            resources.ApplyResources(this.numKeepWetPos, "numKeepWetPos");
            this.numKeepWetPos.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.numKeepWetPos.Name = "numKeepWetPos";
            // 
            // labelKeepWetPos
            // 
            resources.ApplyResources(this.labelKeepWetPos, "labelKeepWetPos");
            this.labelKeepWetPos.BackColor = System.Drawing.Color.Transparent;
            this.labelKeepWetPos.Name = "labelKeepWetPos";
            // 
            // numBlottionPos
            // 
            resources.ApplyResources(this.numBlottionPos, "numBlottionPos");
            this.numBlottionPos.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.numBlottionPos.Name = "numBlottionPos";
            // 
            // labelBlottionPos
            // 
            resources.ApplyResources(this.labelBlottionPos, "labelBlottionPos");
            this.labelBlottionPos.BackColor = System.Drawing.Color.Transparent;
            this.labelBlottionPos.Name = "labelBlottionPos";
            // 
            // numSprayPos
            // 
            resources.ApplyResources(this.numSprayPos, "numSprayPos");
            this.numSprayPos.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.numSprayPos.Name = "numSprayPos";
            // 
            // labelSprayPos
            // 
            resources.ApplyResources(this.labelSprayPos, "labelSprayPos");
            this.labelSprayPos.BackColor = System.Drawing.Color.Transparent;
            this.labelSprayPos.Name = "labelSprayPos";
            // 
            // numScrapingPos
            // 
            resources.ApplyResources(this.numScrapingPos, "numScrapingPos");
            this.numScrapingPos.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.numScrapingPos.Name = "numScrapingPos";
            // 
            // labelScrapingPos
            // 
            resources.ApplyResources(this.labelScrapingPos, "labelScrapingPos");
            this.labelScrapingPos.BackColor = System.Drawing.Color.Transparent;
            this.labelScrapingPos.Name = "labelScrapingPos";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.grouperStationSet);
            this.flowLayoutPanel1.Controls.Add(this.grouperScraperSet);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // grouperStationSet
            // 
            this.grouperStationSet.BackgroundGradientMode = SolteBex.GradientControls.GroupBoxGradientMode.Vertical;
            this.grouperStationSet.BorderThickness = 1F;
            this.grouperStationSet.Controls.Add(this.comboBoxSpeed);
            this.grouperStationSet.Controls.Add(this.labelSpeed);
            this.grouperStationSet.Controls.Add(this.btnConfirmScrapingPos);
            this.grouperStationSet.Controls.Add(this.btnConfirmSprayPos);
            this.grouperStationSet.Controls.Add(this.btnConfirmBlottionPos);
            this.grouperStationSet.Controls.Add(this.btnConfirmKeepWetPos);
            this.grouperStationSet.Controls.Add(this.listStationType);
            this.grouperStationSet.Controls.Add(this.labelStationType);
            this.grouperStationSet.Controls.Add(this.numScrapingPos);
            this.grouperStationSet.Controls.Add(this.labelKeepWetPos);
            this.grouperStationSet.Controls.Add(this.labelScrapingPos);
            this.grouperStationSet.Controls.Add(this.numKeepWetPos);
            this.grouperStationSet.Controls.Add(this.numSprayPos);
            this.grouperStationSet.Controls.Add(this.labelBlottionPos);
            this.grouperStationSet.Controls.Add(this.labelSprayPos);
            this.grouperStationSet.Controls.Add(this.numBlottionPos);
            stationGradientColors.Color1 = System.Drawing.Color.LightBlue;
            stationGradientColors.Color2 = System.Drawing.Color.SteelBlue;
            this.grouperStationSet.GradientColors = stationGradientColors;
            this.grouperStationSet.GroupImage = null;
            resources.ApplyResources(this.grouperStationSet, "grouperStationSet");
            this.grouperStationSet.Name = "grouperStationSet";
            this.grouperStationSet.PaintGroupBox = false;
            this.grouperStationSet.RoundCorners = 10;
            this.grouperStationSet.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouperStationSet.ShadowControl = false;
            this.grouperStationSet.ShadowThickness = 3;
            this.grouperStationSet.TabStop = false;
            stationTitleGradientColors.Color1 = System.Drawing.Color.LightBlue;
            stationTitleGradientColors.Color2 = System.Drawing.Color.SteelBlue;
            this.grouperStationSet.TitleGradientColors = stationTitleGradientColors;
            this.grouperStationSet.TitleStyle = SolteBex.GradientControls.TitleStyles.Default;
            this.grouperStationSet.TitleTextColor = System.Drawing.SystemColors.ActiveCaption;
            // 
            // comboBoxSpeed
            // 
            this.comboBoxSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSpeed.FormattingEnabled = true;
            this.comboBoxSpeed.Items.AddRange(new object[] {
            resources.GetString("comboBoxSpeed.Items")});
            resources.ApplyResources(this.comboBoxSpeed, "comboBoxSpeed");
            this.comboBoxSpeed.Name = "comboBoxSpeed";
            // 
            // labelSpeed
            // 
            resources.ApplyResources(this.labelSpeed, "labelSpeed");
            this.labelSpeed.BackColor = System.Drawing.Color.Transparent;
            this.labelSpeed.Name = "labelSpeed";
            // 
            // btnConfirmScrapingPos
            // 
            resources.ApplyResources(this.btnConfirmScrapingPos, "btnConfirmScrapingPos");
            this.btnConfirmScrapingPos.Name = "btnConfirmScrapingPos";
            this.btnConfirmScrapingPos.UseVisualStyleBackColor = true;
            this.btnConfirmScrapingPos.Click += new System.EventHandler(this.btnConfirmScrapingPos_Click);
            // 
            // btnConfirmSprayPos
            // 
            resources.ApplyResources(this.btnConfirmSprayPos, "btnConfirmSprayPos");
            this.btnConfirmSprayPos.Name = "btnConfirmSprayPos";
            this.btnConfirmSprayPos.UseVisualStyleBackColor = true;
            this.btnConfirmSprayPos.Click += new System.EventHandler(this.btnConfirmSprayPos_Click);
            // 
            // btnConfirmBlottionPos
            // 
            resources.ApplyResources(this.btnConfirmBlottionPos, "btnConfirmBlottionPos");
            this.btnConfirmBlottionPos.Name = "btnConfirmBlottionPos";
            this.btnConfirmBlottionPos.UseVisualStyleBackColor = true;
            this.btnConfirmBlottionPos.Click += new System.EventHandler(this.btnConfirmBlottionPos_Click);
            // 
            // btnConfirmKeepWetPos
            // 
            resources.ApplyResources(this.btnConfirmKeepWetPos, "btnConfirmKeepWetPos");
            this.btnConfirmKeepWetPos.Name = "btnConfirmKeepWetPos";
            this.btnConfirmKeepWetPos.UseVisualStyleBackColor = true;
            this.btnConfirmKeepWetPos.Click += new System.EventHandler(this.btnConfirmKeepWetPos_Click);
            // 
            // listStationType
            // 
            this.listStationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listStationType.FormattingEnabled = true;
            this.listStationType.Items.AddRange(new object[] {
            resources.GetString("listStationType.Items")});
            resources.ApplyResources(this.listStationType, "listStationType");
            this.listStationType.Name = "listStationType";
            // 
            // grouperScraperSet
            // 
            this.grouperScraperSet.BackgroundGradientMode = SolteBex.GradientControls.GroupBoxGradientMode.Vertical;
            this.grouperScraperSet.BorderThickness = 1F;
            this.grouperScraperSet.Controls.Add(this.buttonHomePos);
            this.grouperScraperSet.Controls.Add(this.buttonEndPos);
            this.grouperScraperSet.Controls.Add(this.buttonBeginPos);
            this.grouperScraperSet.Controls.Add(this.buttonScraperPos);
            this.grouperScraperSet.Controls.Add(this.comboBoxHead);
            this.grouperScraperSet.Controls.Add(this.labelScraperPos);
            this.grouperScraperSet.Controls.Add(this.numericUpDownScraperPos);
            this.grouperScraperSet.Controls.Add(this.numericUpDownEndPos);
            this.grouperScraperSet.Controls.Add(this.labelBeginPos);
            this.grouperScraperSet.Controls.Add(this.labelEndPos);
            this.grouperScraperSet.Controls.Add(this.numericUpDownBeginPos);
            scraperGradientColors.Color1 = System.Drawing.Color.LightBlue;
            scraperGradientColors.Color2 = System.Drawing.Color.SteelBlue;
            this.grouperScraperSet.GradientColors = scraperGradientColors;
            this.grouperScraperSet.GroupImage = null;
            resources.ApplyResources(this.grouperScraperSet, "grouperScraperSet");
            this.grouperScraperSet.Name = "grouperScraperSet";
            this.grouperScraperSet.PaintGroupBox = false;
            this.grouperScraperSet.RoundCorners = 10;
            this.grouperScraperSet.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouperScraperSet.ShadowControl = false;
            this.grouperScraperSet.ShadowThickness = 3;
            this.grouperScraperSet.TabStop = false;
            scraperTitleGradientColors.Color1 = System.Drawing.Color.LightBlue;
            scraperTitleGradientColors.Color2 = System.Drawing.Color.SteelBlue;
            this.grouperScraperSet.TitleGradientColors = scraperTitleGradientColors;
            this.grouperScraperSet.TitleStyle = SolteBex.GradientControls.TitleStyles.Default;
            this.grouperScraperSet.TitleTextColor = System.Drawing.SystemColors.ActiveCaption;
            // 
            // buttonHomePos
            // 
            resources.ApplyResources(this.buttonHomePos, "buttonHomePos");
            this.buttonHomePos.Name = "buttonHomePos";
            this.buttonHomePos.UseVisualStyleBackColor = true;
            this.buttonHomePos.Click += new System.EventHandler(this.buttonHomePos_Click);
            // 
            // buttonEndPos
            // 
            resources.ApplyResources(this.buttonEndPos, "buttonEndPos");
            this.buttonEndPos.Name = "buttonEndPos";
            this.buttonEndPos.UseVisualStyleBackColor = true;
            this.buttonEndPos.Click += new System.EventHandler(this.buttonEndPos_Click);
            // 
            // buttonBeginPos
            // 
            resources.ApplyResources(this.buttonBeginPos, "buttonBeginPos");
            this.buttonBeginPos.Name = "buttonBeginPos";
            this.buttonBeginPos.UseVisualStyleBackColor = true;
            this.buttonBeginPos.Click += new System.EventHandler(this.buttonBeginPos_Click);
            // 
            // buttonScraperPos
            // 
            resources.ApplyResources(this.buttonScraperPos, "buttonScraperPos");
            this.buttonScraperPos.Name = "buttonScraperPos";
            this.buttonScraperPos.UseVisualStyleBackColor = true;
            this.buttonScraperPos.Click += new System.EventHandler(this.buttonScraperPos_Click);
            // 
            // comboBoxHead
            // 
            this.comboBoxHead.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("comboBoxHead.AutoCompleteCustomSource"),
            resources.GetString("comboBoxHead.AutoCompleteCustomSource1"),
            resources.GetString("comboBoxHead.AutoCompleteCustomSource2"),
            resources.GetString("comboBoxHead.AutoCompleteCustomSource3")});
            this.comboBoxHead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHead.FormattingEnabled = true;
            this.comboBoxHead.Items.AddRange(new object[] {
            resources.GetString("comboBoxHead.Items"),
            resources.GetString("comboBoxHead.Items1"),
            resources.GetString("comboBoxHead.Items2"),
            resources.GetString("comboBoxHead.Items3")});
            resources.ApplyResources(this.comboBoxHead, "comboBoxHead");
            this.comboBoxHead.Name = "comboBoxHead";
            this.comboBoxHead.SelectedIndexChanged += new System.EventHandler(this.comboBoxHead_SelectedIndexChanged);
            // 
            // labelScraperPos
            // 
            resources.ApplyResources(this.labelScraperPos, "labelScraperPos");
            this.labelScraperPos.BackColor = System.Drawing.Color.Transparent;
            this.labelScraperPos.Name = "labelScraperPos";
            // 
            // numericUpDownScraperPos
            // 
            resources.ApplyResources(this.numericUpDownScraperPos, "numericUpDownScraperPos");
            this.numericUpDownScraperPos.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownScraperPos.Name = "numericUpDownScraperPos";
            this.numericUpDownScraperPos.ValueChanged += new System.EventHandler(this.numericUpDownScraperPos_ValueChanged);
            // 
            // numericUpDownEndPos
            // 
            resources.ApplyResources(this.numericUpDownEndPos, "numericUpDownEndPos");
            this.numericUpDownEndPos.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.numericUpDownEndPos.Name = "numericUpDownEndPos";
            this.numericUpDownEndPos.ValueChanged += new System.EventHandler(this.numericUpDownEndPos_ValueChanged);
            // 
            // labelBeginPos
            // 
            resources.ApplyResources(this.labelBeginPos, "labelBeginPos");
            this.labelBeginPos.BackColor = System.Drawing.Color.Transparent;
            this.labelBeginPos.Name = "labelBeginPos";
            // 
            // labelEndPos
            // 
            resources.ApplyResources(this.labelEndPos, "labelEndPos");
            this.labelEndPos.BackColor = System.Drawing.Color.Transparent;
            this.labelEndPos.Name = "labelEndPos";
            // 
            // numericUpDownBeginPos
            // 
            resources.ApplyResources(this.numericUpDownBeginPos, "numericUpDownBeginPos");
            this.numericUpDownBeginPos.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.numericUpDownBeginPos.Name = "numericUpDownBeginPos";
            this.numericUpDownBeginPos.ValueChanged += new System.EventHandler(this.numericUpDownBeginPos_ValueChanged);
            // 
            // StackAndMotorSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "StackAndMotorSetting";
            ((System.ComponentModel.ISupportInitialize)(this.numKeepWetPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBlottionPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSprayPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScrapingPos)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.grouperStationSet.ResumeLayout(false);
            this.grouperStationSet.PerformLayout();
            this.grouperScraperSet.ResumeLayout(false);
            this.grouperScraperSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScraperPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBeginPos)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
