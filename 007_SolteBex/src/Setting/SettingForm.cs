/*
 * Hosts a modal, fixed-border dialog of printer setting panels, each on its own tab page, and
 * relays data between the caller and those panels. The caller pushes state in through
 * OnPrinterPropertyChange, OnPrinterSettingChange and OnPreferenceChange, and reads it back
 * through OnGetPrinterSetting into one AllParam. OnPrinterPropertyChange decides which pages stay.
 * It does this from the property bits, the Misc capability flags and factory-user status, so it
 * should run before OnPrinterSettingChange, which feeds the close-nozzle panel by page membership.
 * EPSONLCD_DEFINED chooses which base panel receives each call, and an optional customisation
 * object from ChildFormCustomFactory receives the same calls after most built-in panels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using SolteBex;
using SolteBex.Custom;
using SolteBex.GradientControls;
using EpsonControlLibrary;
namespace SolteBex.Setting
{
	/// <summary>
	/// Summary description for SettingForm.
	/// </summary>
	public class SettingForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Assigned at the end of the constructor from ChildFormCustomFactory and may be null;
        /// every use below is guarded, and it is handed the tab control, settings, preferences and
        /// OK-time validation.
        /// </summary>
        ChildFormCustomBase m_custom = null;
        #region private
		private System.Windows.Forms.TabControl m_TabControlSetting;
		private System.Windows.Forms.TabPage m_TabPagePrinterSetting;
		private System.Windows.Forms.TabPage m_TabPageCaliSetting;
        private System.Windows.Forms.TabPage m_TabPagePreference;
		/// <summary>
		/// 传统的K系机型参数设置
		/// </summary>
        private BaseSetting m_BaseSetting;
		private System.Windows.Forms.Button m_ButtonOK;
        /// <summary>
        /// 校准参数设置
        /// </summary>
        private CalibrationSettingRENLAVEL16H m_CalibrationSetting;
		private System.Windows.Forms.Button m_ButtonCancel;
		private SolteBex.Setting.PreferenceSetting m_PreferenceSetting;
		private System.Windows.Forms.TabPage m_TabPageService;
		private SolteBex.Setting.SeviceSetting m_SeviceSetting;
		/// <summary>
		/// element k系已经添加没包含的机型设置
		/// </summary>
		private EpsonBaseSetting2 m_epsonBaseSetting;
		private System.Windows.Forms.TabPage m_TabPageMoveSetting;
        private MoveSetting m_MoveSetting;
        private System.Windows.Forms.TabPage m_TabPageWriteColor;
        private SpotColorSetting spotColorSetting1;
        private System.Windows.Forms.Button btnCustomYPos;
        private System.Windows.Forms.TabPage m_TabPageZOrigin;
        private System.Windows.Forms.TabPage m_TabColorBarAndAutoSpitting;
        private ColorBarAndAutoSpitting colorBarAndAutoSpitting1;
        private System.Windows.Forms.TabPage m_tabPageStartPos;
        private StartPosition startPosition1;
        private System.Windows.Forms.TabPage m_tabPageInkPump;
        private InkPumpSetting inkPumpSetting1;
        private TabPage m_tabPageMeaurePaper;
        private MeasurePaperSettingUserControl m_measurePaperSetting;
        // 其他设置
        private TabPage m_tabPageMisc;
        private MiscSetting miscSetting1;
        // z轴移动透纸量设置
        private ZMovingSetting m_zMovingSetting = null;
        /// <summary>
        /// Built in the constructor rather than in InitializeComponent, so this page starts outside
        /// the tab control; OnPrinterPropertyChange appends it when Misc.SupportZMovingSet, and the
        /// OK handler saves its panel only while it is present.
        /// </summary>
        private TabPage m_zMovingSettingPage;

        /// <summary>
        /// Holds the three buttons whose handlers at the end of the class send device commands;
        /// OnPrinterPropertyChange shows this page only to factory users.
        /// </summary>
        private TabPage m_tabPageMoveTool;
        private Button button3;
        private Button button2;
        private Button button1;
        private TabPage m_tabPageCloseNozzle;
        private CustomCloseNozzle customCloseNozzle1;
        private TabPage m_tabPageCloseGroupNozzle;
        private CloseGroupNozzle closeGroupNozzle1;
        private TabPage m_tabPageAutoLocation;
        private AutoLocation autoLocation1;
        private TabPage m_TabPageColorCalibration;
        private ColorCalibration colorCalibration1;
        // 加入Job模式
        private TabPage m_tabPageJobMode;
        private JobConfigModes jobConfigModes1;
        private TabPage m_tabPageAutoSpray;
        private PrintingSpraySetting printingSpraySetting1;
        private ZOriginSetting zOriginSetting1;

        private TabPage m_tabPageAKBSetting;
        private AKBParaContro akbParaContro1;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        #endregion

        #region Constructor
        public SettingForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// ElementK
			if (!SolteBex.SPrinterProperty.EPSONLCD_DEFINED)
			{
				// Runs only when EPSONLCD_DEFINED is false, the same condition that guards every
				// data call to m_CalibrationSetting below.
				m_TabPageCaliSetting.Controls.Add(m_CalibrationSetting);
			}
			// ElementK

			// 初始界面进行设置
			m_TabPagePrinterSetting.SuspendLayout();
			m_TabControlSetting.SuspendLayout();
			this.SuspendLayout();
			m_BaseSetting.Dock = DockStyle.None;
			m_BaseSetting.Visible = false;
			m_epsonBaseSetting.Visible = true;
			m_epsonBaseSetting.Dock = DockStyle.Fill;
			m_TabControlSetting.ResumeLayout(false);
			m_TabPagePrinterSetting.ResumeLayout(false);
			this.ResumeLayout(false);
			// Don't need any more by now
            btnCustomYPos.Visible = false;

            // z轴移动透纸量设置功能
            m_zMovingSetting = new ZMovingSetting();
            // The z-moving panel fills its page the same way the designer-built panels fill
            // theirs.
            m_zMovingSetting.Dock = DockStyle.Fill;

            m_zMovingSettingPage = new TabPage();
            // The tab title comes from the string resources, as the designer pages get theirs from
            // the form's resource file.
            m_zMovingSettingPage.Text = ResString.GetResString("ZMovingSetText");
            m_zMovingSettingPage.Controls.Add(m_zMovingSetting);
            // 添加打印机个性化界面与功能
            m_custom = ChildFormCustomFactory.GetCustom();
        }
		#endregion

		#region UI相关设置

		/// <summary>
		/// Rounds the float auto-scale size with Convert.ToInt32, which rounds to nearest with ties
		/// to even: 6.5 by 13.4 becomes 6 by 13, stored as AutoScaleBaseSize.
		/// </summary>
		private void SetScale()
		{
			SizeF workingSize = new SizeF();

			// Obtain the working size for the current size of the form
			workingSize = GetAutoScaleSize(this.Font);

			Size workingSizeFormat = new Size();
			workingSizeFormat.Height = Convert.ToInt32(workingSize.Height);
			workingSizeFormat.Width = Convert.ToInt32(workingSize.Width);
			this.AutoScaleBaseSize = workingSizeFormat;
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed resources are released only on an explicit Dispose, not from a finalizer;
			// base.Dispose then disposes the controls still in this form's Controls tree.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

        #region InitializeComponent
        /// <summary>
        /// Designer code: creates the twenty designer pages and adds them to the tab control in
        /// display order. It then applies localized layout and text from the form's resources by
        /// control name, and wires the button clicks and FormClosing.
        /// </summary>
        private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingForm));
            this.m_TabControlSetting = new System.Windows.Forms.TabControl();
            this.m_TabPagePrinterSetting = new System.Windows.Forms.TabPage();
            this.m_BaseSetting = new SolteBex.Setting.BaseSetting();
            this.m_epsonBaseSetting = new SolteBex.Setting.EpsonBaseSetting2();
            this.m_TabPageMoveSetting = new System.Windows.Forms.TabPage();
            this.m_MoveSetting = new SolteBex.Setting.MoveSetting();
            this.m_TabPagePreference = new System.Windows.Forms.TabPage();
            this.btnCustomYPos = new System.Windows.Forms.Button();
            this.m_PreferenceSetting = new SolteBex.Setting.PreferenceSetting();
            this.m_TabPageCaliSetting = new System.Windows.Forms.TabPage();
            this.m_CalibrationSetting = new SolteBex.Setting.CalibrationSettingRENLAVEL16H();
            this.m_TabPageService = new System.Windows.Forms.TabPage();
            this.m_SeviceSetting = new SolteBex.Setting.SeviceSetting();
            this.m_TabPageWriteColor = new System.Windows.Forms.TabPage();
            this.spotColorSetting1 = new SolteBex.Setting.SpotColorSetting();
            this.m_TabPageZOrigin = new System.Windows.Forms.TabPage();
            this.zOriginSetting1 = new SolteBex.Setting.ZOriginSetting();
            this.m_TabColorBarAndAutoSpitting = new System.Windows.Forms.TabPage();
            this.colorBarAndAutoSpitting1 = new SolteBex.Setting.ColorBarAndAutoSpitting();
            this.m_tabPageStartPos = new System.Windows.Forms.TabPage();
            this.startPosition1 = new SolteBex.Setting.StartPosition();
            this.m_tabPageInkPump = new System.Windows.Forms.TabPage();
            this.inkPumpSetting1 = new SolteBex.Setting.InkPumpSetting();
            this.m_tabPageMeaurePaper = new System.Windows.Forms.TabPage();
            this.m_measurePaperSetting = new SolteBex.Setting.MeasurePaperSettingUserControl();
            this.m_tabPageMoveTool = new System.Windows.Forms.TabPage();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.m_tabPageCloseNozzle = new System.Windows.Forms.TabPage();
            this.customCloseNozzle1 = new SolteBex.Setting.CustomCloseNozzle();
            this.m_tabPageCloseGroupNozzle = new System.Windows.Forms.TabPage();
            this.closeGroupNozzle1 = new SolteBex.Setting.CloseGroupNozzle();
            this.m_tabPageAutoLocation = new System.Windows.Forms.TabPage();
            this.autoLocation1 = new SolteBex.Setting.AutoLocation();
            this.m_TabPageColorCalibration = new System.Windows.Forms.TabPage();
            this.colorCalibration1 = new SolteBex.Setting.ColorCalibration();
            this.m_tabPageJobMode = new System.Windows.Forms.TabPage();
            this.jobConfigModes1 = new SolteBex.Setting.JobConfigModes();
            this.m_tabPageAutoSpray = new System.Windows.Forms.TabPage();
            this.printingSpraySetting1 = new SolteBex.Setting.PrintingSpraySetting();
            this.m_tabPageMisc = new System.Windows.Forms.TabPage();
            this.miscSetting1 = new SolteBex.Setting.MiscSetting();
            this.m_ButtonOK = new System.Windows.Forms.Button();
            this.m_ButtonCancel = new System.Windows.Forms.Button();
            this.m_tabPageAKBSetting = new System.Windows.Forms.TabPage();
            this.akbParaContro1 = new SolteBex.Setting.AKBParaContro();
            this.m_TabControlSetting.SuspendLayout();
            this.m_TabPagePrinterSetting.SuspendLayout();
            this.m_TabPageMoveSetting.SuspendLayout();
            this.m_TabPagePreference.SuspendLayout();
            this.m_TabPageCaliSetting.SuspendLayout();
            this.m_TabPageService.SuspendLayout();
            this.m_TabPageWriteColor.SuspendLayout();
            this.m_TabPageZOrigin.SuspendLayout();
            this.m_TabColorBarAndAutoSpitting.SuspendLayout();
            this.m_tabPageStartPos.SuspendLayout();
            this.m_tabPageInkPump.SuspendLayout();
            this.m_tabPageMeaurePaper.SuspendLayout();
            this.m_tabPageMoveTool.SuspendLayout();
            this.m_tabPageCloseNozzle.SuspendLayout();
            this.m_tabPageCloseGroupNozzle.SuspendLayout();
            this.m_tabPageAutoLocation.SuspendLayout();
            this.m_TabPageColorCalibration.SuspendLayout();
            this.m_tabPageJobMode.SuspendLayout();
            this.m_tabPageAutoSpray.SuspendLayout();
            this.m_tabPageMisc.SuspendLayout();
            this.m_tabPageAKBSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TabControlSetting
            // 
            this.m_TabControlSetting.Controls.Add(this.m_TabPagePrinterSetting);
            this.m_TabControlSetting.Controls.Add(this.m_TabPageMoveSetting);
            this.m_TabControlSetting.Controls.Add(this.m_TabPagePreference);
            this.m_TabControlSetting.Controls.Add(this.m_TabPageCaliSetting);
            this.m_TabControlSetting.Controls.Add(this.m_TabPageService);
            this.m_TabControlSetting.Controls.Add(this.m_TabPageWriteColor);
            this.m_TabControlSetting.Controls.Add(this.m_TabPageZOrigin);
            this.m_TabControlSetting.Controls.Add(this.m_TabColorBarAndAutoSpitting);
            this.m_TabControlSetting.Controls.Add(this.m_tabPageStartPos);
            this.m_TabControlSetting.Controls.Add(this.m_tabPageInkPump);
            this.m_TabControlSetting.Controls.Add(this.m_tabPageMeaurePaper);
            this.m_TabControlSetting.Controls.Add(this.m_tabPageMoveTool);
            this.m_TabControlSetting.Controls.Add(this.m_tabPageCloseNozzle);
            this.m_TabControlSetting.Controls.Add(this.m_tabPageCloseGroupNozzle);
            this.m_TabControlSetting.Controls.Add(this.m_tabPageAutoLocation);
            this.m_TabControlSetting.Controls.Add(this.m_TabPageColorCalibration);
            this.m_TabControlSetting.Controls.Add(this.m_tabPageJobMode);
            this.m_TabControlSetting.Controls.Add(this.m_tabPageAutoSpray);
            this.m_TabControlSetting.Controls.Add(this.m_tabPageAKBSetting);
            this.m_TabControlSetting.Controls.Add(this.m_tabPageMisc);
            resources.ApplyResources(this.m_TabControlSetting, "m_TabControlSetting");
            this.m_TabControlSetting.Name = "m_TabControlSetting";
            this.m_TabControlSetting.SelectedIndex = 0;
            // 
            // m_TabPagePrinterSetting
            // 
            this.m_TabPagePrinterSetting.Controls.Add(this.m_BaseSetting);
            this.m_TabPagePrinterSetting.Controls.Add(this.m_epsonBaseSetting);
            resources.ApplyResources(this.m_TabPagePrinterSetting, "m_TabPagePrinterSetting");
            this.m_TabPagePrinterSetting.Name = "m_TabPagePrinterSetting";
            // 
            // m_BaseSetting
            // 
            resources.ApplyResources(this.m_BaseSetting, "m_BaseSetting");
            this.m_BaseSetting.GrouperTitleStyle = null;
            this.m_BaseSetting.IsDirty = false;
            this.m_BaseSetting.Name = "m_BaseSetting";
            // 
            // m_epsonBaseSetting
            // 
            resources.ApplyResources(this.m_epsonBaseSetting, "m_epsonBaseSetting");
            this.m_epsonBaseSetting.GrouperTitleStyle = null;
            this.m_epsonBaseSetting.IsDirty = false;
            this.m_epsonBaseSetting.Name = "m_epsonBaseSetting";
            // 
            // m_TabPageMoveSetting
            // 
            this.m_TabPageMoveSetting.Controls.Add(this.m_MoveSetting);
            resources.ApplyResources(this.m_TabPageMoveSetting, "m_TabPageMoveSetting");
            this.m_TabPageMoveSetting.Name = "m_TabPageMoveSetting";
            // 
            // m_MoveSetting
            // 
            resources.ApplyResources(this.m_MoveSetting, "m_MoveSetting");
            this.m_MoveSetting.GrouperTitleStyle = null;
            this.m_MoveSetting.IsDirty = false;
            this.m_MoveSetting.Name = "m_MoveSetting";
            // 
            // m_TabPagePreference
            // 
            this.m_TabPagePreference.Controls.Add(this.btnCustomYPos);
            this.m_TabPagePreference.Controls.Add(this.m_PreferenceSetting);
            resources.ApplyResources(this.m_TabPagePreference, "m_TabPagePreference");
            this.m_TabPagePreference.Name = "m_TabPagePreference";
            // 
            // btnCustomYPos
            // 
            resources.ApplyResources(this.btnCustomYPos, "btnCustomYPos");
            this.btnCustomYPos.Name = "btnCustomYPos";
            this.btnCustomYPos.UseVisualStyleBackColor = true;
            this.btnCustomYPos.Click += new System.EventHandler(this.btnCustomYPos_Click);
            // 
            // m_PreferenceSetting
            // 
            resources.ApplyResources(this.m_PreferenceSetting, "m_PreferenceSetting");
            this.m_PreferenceSetting.GrouperTitleStyle = null;
            this.m_PreferenceSetting.IsDirty = false;
            this.m_PreferenceSetting.Name = "m_PreferenceSetting";
            // 
            // m_TabPageCaliSetting
            // 
            this.m_TabPageCaliSetting.Controls.Add(this.m_CalibrationSetting);
            resources.ApplyResources(this.m_TabPageCaliSetting, "m_TabPageCaliSetting");
            this.m_TabPageCaliSetting.Name = "m_TabPageCaliSetting";
            // 
            // m_CalibrationSetting
            // 
            resources.ApplyResources(this.m_CalibrationSetting, "m_CalibrationSetting");
            this.m_CalibrationSetting.GrouperTitleStyle = null;
            this.m_CalibrationSetting.IsDirty = false;
            this.m_CalibrationSetting.Name = "m_CalibrationSetting";
            // 
            // m_TabPageService
            // 
            this.m_TabPageService.Controls.Add(this.m_SeviceSetting);
            resources.ApplyResources(this.m_TabPageService, "m_TabPageService");
            this.m_TabPageService.Name = "m_TabPageService";
            // 
            // m_SeviceSetting
            // 
            resources.ApplyResources(this.m_SeviceSetting, "m_SeviceSetting");
            this.m_SeviceSetting.GrouperTitleStyle = null;
            this.m_SeviceSetting.IsDirty = false;
            this.m_SeviceSetting.Name = "m_SeviceSetting";
            // 
            // m_TabPageWriteColor
            // 
            this.m_TabPageWriteColor.Controls.Add(this.spotColorSetting1);
            resources.ApplyResources(this.m_TabPageWriteColor, "m_TabPageWriteColor");
            this.m_TabPageWriteColor.Name = "m_TabPageWriteColor";
            // 
            // spotColorSetting1
            // 
            resources.ApplyResources(this.spotColorSetting1, "spotColorSetting1");
            this.spotColorSetting1.GrouperTitleStyle = null;
            this.spotColorSetting1.IsDirty = false;
            this.spotColorSetting1.Name = "spotColorSetting1";
            // 
            // m_TabPageZOrigin
            // 
            this.m_TabPageZOrigin.Controls.Add(this.zOriginSetting1);
            resources.ApplyResources(this.m_TabPageZOrigin, "m_TabPageZOrigin");
            this.m_TabPageZOrigin.Name = "m_TabPageZOrigin";
            this.m_TabPageZOrigin.UseVisualStyleBackColor = true;
            // 
            // zOriginSetting1
            // 
            resources.ApplyResources(this.zOriginSetting1, "zOriginSetting1");
            this.zOriginSetting1.Name = "zOriginSetting1";
            // 
            // m_TabColorBarAndAutoSpitting
            // 
            this.m_TabColorBarAndAutoSpitting.Controls.Add(this.colorBarAndAutoSpitting1);
            resources.ApplyResources(this.m_TabColorBarAndAutoSpitting, "m_TabColorBarAndAutoSpitting");
            this.m_TabColorBarAndAutoSpitting.Name = "m_TabColorBarAndAutoSpitting";
            this.m_TabColorBarAndAutoSpitting.UseVisualStyleBackColor = true;
            // 
            // colorBarAndAutoSpitting1
            // 
            resources.ApplyResources(this.colorBarAndAutoSpitting1, "colorBarAndAutoSpitting1");
            this.colorBarAndAutoSpitting1.Name = "colorBarAndAutoSpitting1";
            // 
            // m_tabPageStartPos
            // 
            this.m_tabPageStartPos.Controls.Add(this.startPosition1);
            resources.ApplyResources(this.m_tabPageStartPos, "m_tabPageStartPos");
            this.m_tabPageStartPos.Name = "m_tabPageStartPos";
            this.m_tabPageStartPos.UseVisualStyleBackColor = true;
            // 
            // startPosition1
            // 
            resources.ApplyResources(this.startPosition1, "startPosition1");
            this.startPosition1.Name = "startPosition1";
            // 
            // m_tabPageInkPump
            // 
            this.m_tabPageInkPump.Controls.Add(this.inkPumpSetting1);
            resources.ApplyResources(this.m_tabPageInkPump, "m_tabPageInkPump");
            this.m_tabPageInkPump.Name = "m_tabPageInkPump";
            this.m_tabPageInkPump.UseVisualStyleBackColor = true;
            // 
            // inkPumpSetting1
            // 
            resources.ApplyResources(this.inkPumpSetting1, "inkPumpSetting1");
            this.inkPumpSetting1.Name = "inkPumpSetting1";
            // 
            // m_tabPageMeaurePaper
            // 
            this.m_tabPageMeaurePaper.Controls.Add(this.m_measurePaperSetting);
            resources.ApplyResources(this.m_tabPageMeaurePaper, "m_tabPageMeaurePaper");
            this.m_tabPageMeaurePaper.Name = "m_tabPageMeaurePaper";
            this.m_tabPageMeaurePaper.UseVisualStyleBackColor = true;
            // 
            // m_measurePaperSetting
            // 
            resources.ApplyResources(this.m_measurePaperSetting, "m_measurePaperSetting");
            this.m_measurePaperSetting.Name = "m_measurePaperSetting";
            // 
            // m_tabPageMoveTool
            // 
            this.m_tabPageMoveTool.Controls.Add(this.button3);
            this.m_tabPageMoveTool.Controls.Add(this.button2);
            this.m_tabPageMoveTool.Controls.Add(this.button1);
            resources.ApplyResources(this.m_tabPageMoveTool, "m_tabPageMoveTool");
            this.m_tabPageMoveTool.Name = "m_tabPageMoveTool";
            this.m_tabPageMoveTool.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // m_tabPageCloseNozzle
            // 
            this.m_tabPageCloseNozzle.Controls.Add(this.customCloseNozzle1);
            resources.ApplyResources(this.m_tabPageCloseNozzle, "m_tabPageCloseNozzle");
            this.m_tabPageCloseNozzle.Name = "m_tabPageCloseNozzle";
            this.m_tabPageCloseNozzle.UseVisualStyleBackColor = true;
            // 
            // customCloseNozzle1
            // 
            this.customCloseNozzle1.GrouperTitleStyle = null;
            resources.ApplyResources(this.customCloseNozzle1, "customCloseNozzle1");
            this.customCloseNozzle1.Name = "customCloseNozzle1";
            // 
            // m_tabPageCloseGroupNozzle
            // 
            this.m_tabPageCloseGroupNozzle.Controls.Add(this.closeGroupNozzle1);
            resources.ApplyResources(this.m_tabPageCloseGroupNozzle, "m_tabPageCloseGroupNozzle");
            this.m_tabPageCloseGroupNozzle.Name = "m_tabPageCloseGroupNozzle";
            this.m_tabPageCloseGroupNozzle.UseVisualStyleBackColor = true;
            // 
            // closeGroupNozzle1
            // 
            resources.ApplyResources(this.closeGroupNozzle1, "closeGroupNozzle1");
            this.closeGroupNozzle1.Name = "closeGroupNozzle1";
            // 
            // m_tabPageAutoLocation
            // 
            this.m_tabPageAutoLocation.Controls.Add(this.autoLocation1);
            resources.ApplyResources(this.m_tabPageAutoLocation, "m_tabPageAutoLocation");
            this.m_tabPageAutoLocation.Name = "m_tabPageAutoLocation";
            this.m_tabPageAutoLocation.UseVisualStyleBackColor = true;
            // 
            // autoLocation1
            // 
            resources.ApplyResources(this.autoLocation1, "autoLocation1");
            this.autoLocation1.Name = "autoLocation1";
            // 
            // m_TabPageColorCalibration
            // 
            this.m_TabPageColorCalibration.Controls.Add(this.colorCalibration1);
            resources.ApplyResources(this.m_TabPageColorCalibration, "m_TabPageColorCalibration");
            this.m_TabPageColorCalibration.Name = "m_TabPageColorCalibration";
            this.m_TabPageColorCalibration.UseVisualStyleBackColor = true;
            // 
            // colorCalibration1
            // 
            resources.ApplyResources(this.colorCalibration1, "colorCalibration1");
            this.colorCalibration1.Name = "colorCalibration1";
            // 
            // m_tabPageJobMode
            // 
            this.m_tabPageJobMode.Controls.Add(this.jobConfigModes1);
            resources.ApplyResources(this.m_tabPageJobMode, "m_tabPageJobMode");
            this.m_tabPageJobMode.Name = "m_tabPageJobMode";
            this.m_tabPageJobMode.UseVisualStyleBackColor = true;
            // 
            // jobConfigModes1
            // 
            resources.ApplyResources(this.jobConfigModes1, "jobConfigModes1");
            this.jobConfigModes1.Name = "jobConfigModes1";
            // 
            // m_tabPageAutoSpray
            // 
            this.m_tabPageAutoSpray.Controls.Add(this.printingSpraySetting1);
            resources.ApplyResources(this.m_tabPageAutoSpray, "m_tabPageAutoSpray");
            this.m_tabPageAutoSpray.Name = "m_tabPageAutoSpray";
            this.m_tabPageAutoSpray.UseVisualStyleBackColor = true;
            // 
            // printingSpraySetting1
            // 
            resources.ApplyResources(this.printingSpraySetting1, "printingSpraySetting1");
            this.printingSpraySetting1.Name = "printingSpraySetting1";
            // 
            // m_tabPageMisc
            // 
            this.m_tabPageMisc.Controls.Add(this.miscSetting1);
            resources.ApplyResources(this.m_tabPageMisc, "m_tabPageMisc");
            this.m_tabPageMisc.Name = "m_tabPageMisc";
            this.m_tabPageMisc.UseVisualStyleBackColor = true;
            // 
            // miscSetting1
            // 
            resources.ApplyResources(this.miscSetting1, "miscSetting1");
            this.miscSetting1.Name = "miscSetting1";
            // 
            // m_ButtonOK
            // 
            resources.ApplyResources(this.m_ButtonOK, "m_ButtonOK");
            this.m_ButtonOK.Name = "m_ButtonOK";
            this.m_ButtonOK.Click += new System.EventHandler(this.m_ButtonOK_Click);
            // 
            // m_ButtonCancel
            // 
            this.m_ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_ButtonCancel, "m_ButtonCancel");
            this.m_ButtonCancel.Name = "m_ButtonCancel";
            // 
            // m_tabPageAKBSetting
            // 
            this.m_tabPageAKBSetting.Controls.Add(this.akbParaContro1);
            resources.ApplyResources(this.m_tabPageAKBSetting, "m_tabPageAKBSetting");
            this.m_tabPageAKBSetting.Name = "m_tabPageAKBSetting";
            this.m_tabPageAKBSetting.UseVisualStyleBackColor = true;
            // 
            // akbParaContro1
            // 
            this.akbParaContro1.GrouperTitleStyle = null;
            resources.ApplyResources(this.akbParaContro1, "akbParaContro1");
            this.akbParaContro1.Name = "akbParaContro1";
            // 
            // SettingForm
            // 
            this.CancelButton = this.m_ButtonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ButtonCancel);
            this.Controls.Add(this.m_ButtonOK);
            this.Controls.Add(this.m_TabControlSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingForm_FormClosing);
            this.m_TabControlSetting.ResumeLayout(false);
            this.m_TabPagePrinterSetting.ResumeLayout(false);
            this.m_TabPageMoveSetting.ResumeLayout(false);
            this.m_TabPagePreference.ResumeLayout(false);
            this.m_TabPageCaliSetting.ResumeLayout(false);
            this.m_TabPageService.ResumeLayout(false);
            this.m_TabPageWriteColor.ResumeLayout(false);
            this.m_TabPageZOrigin.ResumeLayout(false);
            this.m_TabColorBarAndAutoSpitting.ResumeLayout(false);
            this.m_tabPageStartPos.ResumeLayout(false);
            this.m_tabPageInkPump.ResumeLayout(false);
            this.m_tabPageMeaurePaper.ResumeLayout(false);
            this.m_tabPageMoveTool.ResumeLayout(false);
            this.m_tabPageCloseNozzle.ResumeLayout(false);
            this.m_tabPageCloseGroupNozzle.ResumeLayout(false);
            this.m_tabPageAutoLocation.ResumeLayout(false);
            this.m_TabPageColorCalibration.ResumeLayout(false);
            this.m_tabPageJobMode.ResumeLayout(false);
            this.m_tabPageAutoSpray.ResumeLayout(false);
            this.m_tabPageMisc.ResumeLayout(false);
            this.m_tabPageAKBSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion
		
		#region 外部数据更新到界面
		/// <summary>
		/// Pages are pruned with TabPages.Remove, which does nothing for a page already gone. Apart
		/// from the service, move-tool and z-moving pages, a page removed here is never re-added,
		/// so a later call with a flag turned on does not restore it.
		/// </summary>
		public void OnPrinterPropertyChange(SolteBex.SPrinterProperty sp)
		{
			// With EPSONLCD_DEFINED or Misc.IsRemoveLCD, both the calibration and move pages are
			// dropped; the Contains checks make repeated calls harmless.
			if (SolteBex.SPrinterProperty.EPSONLCD_DEFINED)
			{
				if (m_TabControlSetting.TabPages.Contains(m_TabPageCaliSetting))
				{
					m_TabControlSetting.TabPages.Remove(m_TabPageCaliSetting);
				}
				if (m_TabControlSetting.TabPages.Contains(m_TabPageMoveSetting))
				{
					m_TabControlSetting.TabPages.Remove(m_TabPageMoveSetting);
				}
			}
            else if (SolteBex.Misc.IsRemoveLCD)
            {
                if (m_TabControlSetting.TabPages.Contains(m_TabPageCaliSetting))
                {
                    m_TabControlSetting.TabPages.Remove(m_TabPageCaliSetting);
                }
                if (m_TabControlSetting.TabPages.Contains(m_TabPageMoveSetting))
                {
                    m_TabControlSetting.TabPages.Remove(m_TabPageMoveSetting);
                }
            }
			// Only one base panel receives property data, chosen by the same flag used in every
			// other relay method.
			if (SolteBex.SPrinterProperty.EPSONLCD_DEFINED)
			{
				m_epsonBaseSetting.OnPrinterPropertyChange(sp);
			}
			else
			{
				m_BaseSetting.OnPrinterPropertyChange(sp);
			}

			if (!SolteBex.SPrinterProperty.EPSONLCD_DEFINED)
			{
				m_CalibrationSetting.OnPrinterPropertyChange(sp,true);
			}
			m_SeviceSetting.OnPrinterPropertyChange(sp);
			m_MoveSetting.OnPrinterPropertyChange(sp);
			spotColorSetting1.OnPrinterPropertyChange(sp);
			m_PreferenceSetting.OnPrinterPropertyChange(sp);
            // Factory status is evaluated on each call, and the service and move-tool pages are
            // toggled both ways; a re-added page goes to the end of the tab order, because Add
            // appends.
            bool bFactoryMode = PubFunc.IsFactoryUser();
            if (!bFactoryMode)
            {
                //修理界面隐藏
                if (m_TabControlSetting.TabPages.Contains(m_TabPageService))
                {
                    m_TabControlSetting.TabPages.Remove(m_TabPageService);
                }
            }
            else
            {
                if (!(m_TabControlSetting.TabPages.Contains(m_TabPageService)))
                {
                    m_TabControlSetting.TabPages.Add(m_TabPageService);
                }
            }
            //工厂模式添加步进调试界面
            if (!bFactoryMode)
            {
                m_TabControlSetting.TabPages.Remove(m_tabPageMoveTool);
            }
            else
            {
                if (bFactoryMode)
                {
                    if (!(m_TabControlSetting.TabPages.Contains(m_tabPageMoveTool)))
                    {
                        m_TabControlSetting.TabPages.Add(m_tabPageMoveTool);
                    }
                }
            }
			//不支持白色墨水功能的时候移除套墨设置
            if ((!sp.bSupportWhiteInk) && (!sp.bSupportWhiteInkYoffset))
            {
                m_TabControlSetting.TabPages.Remove(m_TabPageWriteColor);
            }
            //没有Z运动，那么，没有透道量设置。
            if (Misc.IsDYSS)
            {
                if (!sp.bSupportZMotion)
                {
                    m_TabControlSetting.TabPages.Remove(m_TabPageZOrigin);
                }
            }
            else
            {
                // 都没有Z轴
                m_TabControlSetting.TabPages.Remove(m_TabPageZOrigin);
            }

            if (!Misc.SupportStartPositionCorrect)
            {
                m_TabControlSetting.TabPages.Remove(m_tabPageStartPos);
            }

            if (!Misc.IsSupportAutoFlash())
            {
                m_TabControlSetting.TabPages.Remove(m_TabColorBarAndAutoSpitting);
            }
            else
            {
                colorBarAndAutoSpitting1.OnPrinterPropertyChange(sp);
            }
            // The ink pump page stays if any one of the three pump capabilities is present.
            if (!Misc.SupportInkPump(GlobalSetting.Instance.VendorProduct)
                && !Misc.SupportWhiteInkLoop
                && !Misc.IsIntervalPump 
                )
            {
                m_TabControlSetting.TabPages.Remove(m_tabPageInkPump);
            }

            if (!Misc.IsSupportMeasurePaper())
            {
                m_TabControlSetting.TabPages.Remove(m_tabPageMeaurePaper);
            }

            if (!Misc.SupportMiscPage)
            {
                m_TabControlSetting.TabPages.Remove(m_tabPageMisc);
            }
            // DX6mTFP heads keep this page even without SupportCustomCloseNozzle, and ZennoVik
            // always loses it. Because this rule depends on the head, OnPrinterSettingChange feeds
            // the panel by page membership rather than by a flag.
            if (
                (!Misc.SupportCustomCloseNozzle && (!SolteBex.SPrinterProperty.IsEpson_DX6mTFP(sp.ePrinterHead)))
                || Misc.IsZennoVik
                ) 
            {
                m_TabControlSetting.TabPages.Remove(m_tabPageCloseNozzle);
            }

            if (!Misc.SupportCloseGroupNozzle || Misc.IsZennoVik)
            {
                m_TabControlSetting.TabPages.Remove(m_tabPageCloseGroupNozzle);
            }
            if (!Misc.IsSupportAutoLocation)
            {
                m_TabControlSetting.TabPages.Remove(m_tabPageAutoLocation);
            }
            if (!Misc.IsSupportYColorCalibration || Misc.IsZennoVik)
            {
                m_TabControlSetting.TabPages.Remove(m_TabPageColorCalibration);
            }
            // The Contains check stops repeated property changes from appending the same page
            // twice.
            if (Misc.SupportZMovingSet && !m_TabControlSetting.TabPages.Contains(m_zMovingSettingPage) )
            {
                m_TabControlSetting.TabPages.Add(m_zMovingSettingPage);
            }
            if (!Misc.SupportPrintingSpray)
            {
                m_TabControlSetting.TabPages.Remove(m_tabPageAutoSpray);
            }
            // On ZennoVik the job mode page is hidden only for non-factory users.
            if (!Misc.IsSupportPrintMode || 
                (Misc.IsSupportPrintMode && Misc.IsZennoVik && 
                !PubFunc.IsFactoryUser())
                )
            {
                m_TabControlSetting.TabPages.Remove(m_tabPageJobMode);
            }
            if (!Misc.IsAKB)
            {
                m_TabControlSetting.TabPages.Remove(m_tabPageAKBSetting);
            }
            // Removals can leave the selection on a later page or shift indexes, so the first
            // remaining page is selected explicitly.
            m_TabControlSetting.SelectedIndex = 0;// 无论如何，保证能选中的是第一个页
            // 打印机个性化设置
            if (m_custom != null)
            {
                // The customisation gets the tab control itself, after all built-in rules, so it
                // can add or remove pages of its own.
                m_custom.OnPrinterPropertyChange(m_TabControlSetting, sp);
            }
		}

        /// <summary>
        /// Pushes current settings into the panels. Most panels are gated by the same Misc flags
        /// that decided whether their pages were kept, so a panel on a removed page is usually not
        /// fed.
        /// </summary>
        public void OnPrinterSettingChange(SolteBex.SPrinterSetting ss, SolteBex.EpsonExAllParam epsonAllparam)
		{
			if (SolteBex.SPrinterProperty.EPSONLCD_DEFINED)
			{
				m_epsonBaseSetting.OnPrinterSettingChange(ss, epsonAllparam);
			}
			else
			{
				m_BaseSetting.OnPrinterSettingChange(ss);
			}

			if (!SolteBex.SPrinterProperty.EPSONLCD_DEFINED)
			{
				m_CalibrationSetting.OnPrinterSettingChange(ss,true);
			}
			// The service panel also receives the calibration config from epsonAllparam, whichever
			// base panel is in use.
			m_SeviceSetting.OnPrinterSettingChange(ss, epsonAllparam.sCaliConfig);
			m_MoveSetting.OnPrinterSettingChange(ss);
			spotColorSetting1.OnPrinterSettingChange(ss);
            if (Misc.IsDYSS)
            {
                zOriginSetting1.OnPrinterSettingChange(epsonAllparam.sUSB_RPT_MainUI_Param);
            }
            if (Misc.SupportStartPositionCorrect)
            {
                startPosition1.OnPrinterSettingChange(ss);
            }
            if (Misc.IsSupportAutoFlash())
            {
                colorBarAndAutoSpitting1.OnPrinterSettingChange(ss);
            }
            // 打印机个性化窗体交互数据
            if (m_custom != null)
            {
                m_custom.OnPrinterSettingChange(ss, epsonAllparam);
            }

            // Fed by page membership, so the head-dependent rule in OnPrinterPropertyChange must
            // already have run for this to match the visible page.
            if (m_TabControlSetting.TabPages.Contains(m_tabPageCloseNozzle))
            {
                customCloseNozzle1.OnPrinterSettingChange(ss);
            }
            if (Misc.SupportCloseGroupNozzle)
            {
                closeGroupNozzle1.OnPrinterSettingChange(ss);
            }
            if (Misc.IsSupportAutoLocation)
            {
                autoLocation1.OnPrinterSettingChange(ss);
            }
            if (Misc.IsSupportYColorCalibration)
            {
                colorCalibration1.OnPrinterSettingChange(ss);
            }
            if (Misc.SupportPrintingSpray)
            {
                // The spray and AKB panels take no arguments here and in OnGetPrinterSetting.
                printingSpraySetting1.OnPrinterSettingChange();
            }
            if (Misc.IsSupportPrintMode)
            {
                jobConfigModes1.OnPrinterSettingChange(ss);
            }
            if (Misc.IsAKB)
            {
                akbParaContro1.OnPrinterSettingChange();
            }
		}

		/// <summary>
		/// Pushes UI preferences into the base panel selected by EPSONLCD_DEFINED and into the
		/// flag-gated panels, then into the customisation last.
		/// </summary>
		public void OnPreferenceChange(SolteBex.UIPreference up)
		{
			if (SolteBex.SPrinterProperty.EPSONLCD_DEFINED)
			{
				m_epsonBaseSetting.OnPreferenceChange(up);
			}
			else
			{
                m_BaseSetting.OnPreferenceChange(up);
			}

			if (!SolteBex.SPrinterProperty.EPSONLCD_DEFINED)
			{
                m_CalibrationSetting.OnPreferenceChange(up);
			}
            m_PreferenceSetting.OnPreferenceChange(up);
            m_MoveSetting.OnPreferenceChange(up);
            spotColorSetting1.OnPreferenceChange(up);
            if (Misc.IsDYSS)
            {
                zOriginSetting1.OnPreferenceChange(up);
            }
            if (Misc.SupportStartPositionCorrect)
            {
                startPosition1.OnPreferenceChange(up);
            }
            if (Misc.IsSupportMeasurePaper())
            {
                m_measurePaperSetting.OnPreferenceChange(up);
            }
            if (Misc.IsSupportAutoFlash())
            {
                colorBarAndAutoSpitting1.OnPreferenceChange(up);
            }
            if (Misc.IsSupportAutoLocation)
            {
                autoLocation1.OnPreferenceChange(up);
            }
            // 打印机个性化界面
            if (m_custom != null)
            {
                m_custom.OnPreferenceChange(up);
            }
		}
		#endregion

		#region 界面数据更新到外部
		/// <summary>
		/// Collects panel values into allParam by ref, in order, so a later writer overwrites any
		/// field an earlier one set. The ink pump, measure-paper, misc and z-moving panels are not
		/// read here; the OK handler saves them directly.
		/// </summary>
		public void OnGetPrinterSetting(ref SolteBex.AllParam allParam, ref bool bChangeProperty)
		{
            
            if (SolteBex.SPrinterProperty.EPSONLCD_DEFINED)
            {
                m_epsonBaseSetting.OnGetPrinterSetting(ref allParam.PrinterSetting, ref allParam.EpsonAllParam);
                // The Epson base panel also writes preferences here, and m_PreferenceSetting below
                // runs after it, so any field both write ends with the preference panel's value.
                m_epsonBaseSetting.OnGetPreference(ref allParam.Preference);
            }
            else
            {
                m_BaseSetting.OnGetPrinterSetting(ref allParam.PrinterSetting);
            }

            if (!SolteBex.SPrinterProperty.EPSONLCD_DEFINED)
            {
                m_CalibrationSetting.OnGetPrinterSetting(ref allParam.PrinterSetting);
            }
			
			m_PreferenceSetting.OnGetPreference(ref allParam.Preference);
			// The service panel may rewrite PrinterProperty and set bChangeProperty; the white-ink
			// test below reads the property after that rewrite.
			m_SeviceSetting.OnGetProperty(ref allParam.PrinterProperty, ref bChangeProperty);
			m_MoveSetting.OnGetPrinterSetting(ref allParam.PrinterSetting);
			if ((allParam.PrinterProperty.bSupportWhiteInk) || (allParam.PrinterProperty.bSupportWhiteInkYoffset)) 
			{
				spotColorSetting1.OnGetPrinterSetting(ref allParam.PrinterSetting);
			}
			if (SolteBex.SPrinterProperty.EPSONLCD_DEFINED)
			{
				// The calibration config is written into allParam and also sent to EpsonLCD
				// immediately, so calling this method has device-side effects.
				m_SeviceSetting.OnGetServiceSetting(ref allParam.EpsonAllParam.sCaliConfig);
				SolteBex.EpsonLCD.SetCaliConfig(allParam.EpsonAllParam.sCaliConfig);
			}
			// A fresh service setting is filled from the panel and pushed to CoreInterface on
			// every call, independent of allParam.
			SolteBex.SSeviceSetting ssSeviceSetting = new SolteBex.SSeviceSetting();
			m_SeviceSetting.OnGetServiceSetting(ref ssSeviceSetting);
			SolteBex.CoreInterface.SetSeviceSetting(ref ssSeviceSetting);
            if (Misc.IsDYSS)
            {
                // On these machines the z origin panel contributes both to the main UI report
                // parameters and to the preferences.
                zOriginSetting1.OnGetPrinterSetting(ref allParam.EpsonAllParam.sUSB_RPT_MainUI_Param);
                zOriginSetting1.OnGetPreference(ref allParam.Preference);
            }

            if (Misc.IsSupportAutoFlash())
            {
                colorBarAndAutoSpitting1.OnGetPrinterSetting(ref allParam.PrinterSetting);
            }

            // 打印机个性化
            if (m_custom != null)
            {
                // Runs after the base, preference, service, move, spot color, z origin and color
                // bar writers, so it can override their values; the panels handled below run after
                // it.
                m_custom.OnGetPrinterSetting(ref allParam, ref bChangeProperty);
            }
            if (Misc.SupportCloseGroupNozzle)
            {
                closeGroupNozzle1.OnGetPrinterSetting(ref allParam.PrinterSetting);
            }
            if (Misc.IsSupportAutoLocation)
            {
                autoLocation1.OnGetPrinterSetting(ref allParam.PrinterSetting);
            }
            if (Misc.IsSupportYColorCalibration)
            {
                colorCalibration1.OnGetPrinterSetting(ref allParam.PrinterSetting);
            }
            if (Misc.IsSupportPrintMode)
            {
                jobConfigModes1.OnGetPrinterSetting(ref allParam.PrinterSetting);
            }
            if (Misc.SupportPrintingSpray)
            {
                printingSpraySetting1.OnGetPrinterSetting();
            }
            if (Misc.IsAKB)
            {
                akbParaContro1.OnGetPrinterSetting();
            }
        }

        public void OnRealTimeChange()// 实时显示
        {
        }

        /// <summary>
        /// Status goes to the active base panel and the move panel only.
        /// </summary>
        public void SetPrinterStatusChanged(SolteBex.JetStatusEnum status)
		{
			if (SolteBex.SPrinterProperty.EPSONLCD_DEFINED)
			{
				m_epsonBaseSetting.SetPrinterStatusChanged(status);
			}
			else
			{
				m_BaseSetting.SetPrinterStatusChanged(status);
			}
			m_MoveSetting.SetPrinterStatusChanged(status);
		}
		#endregion
		
		#region 窗口回调
		protected override void WndProc(ref Message m)
		{
			base.WndProc (ref m);
		}
		#endregion

		#region 主题功能

		/// <summary>
		/// Four panels take the style through their GrouperTitleStyle property and the spot color
		/// panel through its own method; the other panels keep the null style set by the designer.
		/// </summary>
		public void SetGroupBoxStyle(SolteBex.GradientControls.Grouper ts)
		{
			m_BaseSetting.GrouperTitleStyle = ts;
			m_CalibrationSetting.GrouperTitleStyle = ts;
			m_epsonBaseSetting.GrouperTitleStyle = ts;
			m_MoveSetting.GrouperTitleStyle = ts;
            spotColorSetting1.SetGroupBoxStyle(ts);
		}

        /// <summary>
        /// Opens the custom position editor modally and ignores its result; the button is hidden in
        /// the constructor, so this runs only if it is made visible again.
        /// </summary>
        private void btnCustomYPos_Click(object sender, EventArgs e)
        {
            EditCustomPosition dlg = new EditCustomPosition();
            dlg.ShowDialog();
        }

        /// <summary>
        /// The OK button has no DialogResult of its own, unlike Cancel, so the dialog closes only
        /// when this handler leaves DialogResult at OK. Saves run before validation, so a failed
        /// check keeps the dialog open with those saves already made.
        /// </summary>
        private void m_ButtonOK_Click(object sender, EventArgs e)
        {
            // 墨匣
            if (m_TabControlSetting.TabPages.Contains(m_tabPageInkPump))
            {
                // The ink pump panel is saved only while its page is shown.
                inkPumpSetting1.Save();
            }
            // The measure-paper panel is saved by capability flag, not by page membership.
            if (Misc.IsSupportMeasurePaper())
            {
                m_measurePaperSetting.Save();
            }
            // zOriginSetting1 is created in InitializeComponent, so this check always runs. Its
            // result sets DialogResult, and None keeps the dialog open. When the custom validation
            // below is present, it can keep the dialog open too, but not close it after this check
            // failed.
            if (zOriginSetting1 != null)
            {
                if (zOriginSetting1.Check())
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.None;
                }
            }
            // The misc and z-moving panels are saved only while their pages are present.
            if (m_TabControlSetting.TabPages.Contains(m_tabPageMisc))
            {
                miscSetting1.Save();
            }

            // z轴移动透纸量设置功能
            if (m_TabControlSetting.TabPages.Contains(m_zMovingSettingPage))
            {
               m_zMovingSetting.Save();
            }
            // 打印机个性化界面
            if (m_custom != null)
            {
                // Starts false, so the dialog stays open unless Validate reports success.
                bool isok = false;
                m_custom.Validate(ref isok);
                if (isok && DialogResult != DialogResult.None)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.None;// 避免当前窗口被强制关闭。
                }
            }
        }

        /// <summary>
        /// Device notifications are forwarded on a machine-type flag, and no other panel is told of
        /// them.
        /// </summary>
        public void OnNotify(Ep6Cmd cmd)
        {
            // Only RENLAVEL machines forward notifications, and only to the z origin panel.
            if (SolteBex.Misc.IsDYSS)
            {
                zOriginSetting1.OnNotify(cmd);
            }
        }
        #endregion

        /// <summary>
        /// Runs on every close, Cancel included. If Accept throws, its message is shown and the
        /// close is cancelled, leaving the form open.
        /// </summary>
        private void SettingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (Misc.SupportStartPositionCorrect)
                {
                    startPosition1.Accept();
                }
            }
            catch (Exception be)
            {
                MessageBox.Show(be.Message);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The three move-tool buttons send the same command and differ only in the last argument,
        /// 1, 2 or 3. The one-byte buffer's length is passed by ref and is not read after the call.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            byte[] buf = new byte[1];
            uint len = (uint)buf.Length;
            SolteBex.CoreInterface.SetEpsonEP0Cmd(0x7f, buf, ref len, 0x4d, 1);
        }

        /// <summary>
        /// Same command as button1, with 2 as the last argument.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            byte[] buf = new byte[1];
            uint len = (uint)buf.Length;
            SolteBex.CoreInterface.SetEpsonEP0Cmd(0x7f, buf, ref len, 0x4d, 2);
        }

        /// <summary>
        /// Same command as button1, with 3 as the last argument.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            byte[] buf = new byte[1];
            uint len = (uint)buf.Length;
            SolteBex.CoreInterface.SetEpsonEP0Cmd(0x7f, buf, ref len, 0x4d, 3);
        }
    }
}
