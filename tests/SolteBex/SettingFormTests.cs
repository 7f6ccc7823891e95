using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SolteBex;
using SolteBex.Setting;
using Xunit;
using static Tests.SolteBex.SettingControlsTests;
using static Tests.Ui;

namespace Tests.SolteBex
{
    [Collection("SolteBex")]
    public class SettingFormTests : IDisposable
    {
        public void Dispose()
        {
            PrinterBoard.Load(null);
        }

        /// <summary>A RENLAVEL 16H on the shipped board, which has Z motion: the Z-origin page is filled and gathered.</summary>
        private static SPrinterProperty ZBoard()
        {
            // The product set here stays in place until a test resets it to "".
            GlobalSetting.Instance.Init(false, "00BF0500");
            LoadBoard();
            SPrinterProperty sp = new SPrinterProperty();
            CoreInterface.GetSPrinterProperty(ref sp);
            return sp;
        }

        /// <summary>The role setting in the test's own .config, read again by the next IsFactoryUser.</summary>
        private static void SetFactoryUser(string value)
        {
            // The test's own .config is rewritten, so each test that changes the setting puts it
            // back in finally.
            ExeConfigurationFileMap map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            config.AppSettings.Settings.Remove("FactoryUser");
            config.AppSettings.Settings.Add("FactoryUser", value);
            config.Save();
            ConfigurationManager.RefreshSection("appSettings");
            // Mono's RefreshSection keeps the loaded configuration; drop it so the file is read again.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // The null-conditional leaves runtimes without this field untouched.
            system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(system, null);
        }

        /// <summary>
        /// Opens Settings > Printer settings from the main window as the given product, with the
        /// given preferences; answer handles the dialog (closed if answer throws).
        /// </summary>
        private static void OpenSettings(string product, UIPreference up, Action<Form> answer)
        {
            // A failure inside the dialog is kept and the dialog closed, so PerformClick returns.
            // The failure is asserted once the window is disposed.
            Exception error = null;
            using (MainWindow main = new MainWindow())
            using (new Dialogs(f => { try { answer(f); } catch (Exception e) { error = e; f.Close(); } }))
            {
                main.Show();
                main.OnPreferenceChange(up);
                // The product is set after the window applies preferences and is reset in finally,
                // so a throwing click cannot leak it into later tests.
                GlobalSetting.Instance.Init(false, product);
                try
                {
                    main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "Settings").DropDownItems[0].PerformClick();
                }
                finally { GlobalSetting.Instance.Init(false, ""); }
            }
            Assert.Null(error);
        }

        private static float ZOriginOnBoard()
        {
            USB_RPT_MainUI_Param onBoard = new USB_RPT_MainUI_Param();
            EpsonLCD.GetMainUI_Param(ref onBoard);
            return onBoard.PrintZOrigin;
        }

        [Fact]
        public void ZOriginChangedOnItsPageReachesTheBoardThroughOk()
        {
            ZBoard();
            decimal shown = 0;
            OpenSettings("00BF0500", new UIPreference(), f =>
            {
                NumericUpDown z = Find<NumericUpDown>(f, "m_numericUpDownZOrigin");
                shown = z.Value;
                z.Value = 1.25m;
                Find<Button>(f, "m_ButtonOK").PerformClick();
            });
            // 0.5 is the Z origin the shipped board starts with.
            Assert.Equal(0.5m, shown);
            Assert.Equal(1.25f, ZOriginOnBoard());
        }

        [Fact]
        public void ZOriginIsLeftAloneByTheHeadToMediaPreference()
        {
            ZBoard();
            EpsonLCD.SetMainUI_Param(new USB_RPT_MainUI_Param { PrintZOrigin = 0.5f });
            // The head height (the same factory bytes) the gap is taken from: 4 - 0.25 would be 3.75.
            FactoryDataHelper.Instance.OriginXOffset = 4;
            try
            {
                OpenSettings("00BF0500", new UIPreference { head2Media = 0.25f }, f => Find<Button>(f, "m_ButtonOK").PerformClick());
            }
            finally { FactoryDataHelper.Instance.OriginXOffset = 0; }
            // The board still holds 0.5, not the 3.75 the head-to-media gap would give.
            Assert.Equal(0.5f, ZOriginOnBoard());
        }

        [Fact]
        public void ColorCalibrationPageFillsFromTheBoardAndHandsTheEditBackOnOk()
        {
            LoadBoard();
            SPrinterSetting ss = new SPrinterSetting();
            CoreInterface.GetPrinterSetting(ref ss);
            // Index 2 is shown in numUp2.
            ss.sBaseSetting.YCalibration[2] = 0.25f;
            CoreInterface.SetPrinterSetting(ref ss);
            decimal shown = 0;
            OpenSettings("", new UIPreference(), f =>
            {
                NumericUpDown y = Find<NumericUpDown>(f, "numUp2");
                shown = y.Value;
                y.Value = -1.5m;
                Find<Button>(f, "m_ButtonOK").PerformClick();
            });
            Assert.Equal(0.25m, shown);
            CoreInterface.GetPrinterSetting(ref ss);
            Assert.Equal(-1.5f, ss.sBaseSetting.YCalibration[2]);
        }

        [Fact]
        public void ServiceAndMoveToolTabsShowOnlyForAFactoryUser()
        {
            using (SettingForm f = new SettingForm())
            {
                TabControl tabs = Find<TabControl>(f, "m_TabControlSetting");
                Func<string, bool> has = name => tabs.TabPages.Cast<TabPage>().Any(p => p.Name == name);
                // An empty property with the role not yet set to factory user hides both tabs.
                f.OnPrinterPropertyChange(new SPrinterProperty());
                Assert.False(has("m_TabPageService") || has("m_tabPageMoveTool"));
                SetFactoryUser("true");
                try
                {
                    // A second property change keeps the move tool (it used to flip it off).
                    f.OnPrinterPropertyChange(new SPrinterProperty());
                    f.OnPrinterPropertyChange(new SPrinterProperty());
                    Assert.True(has("m_TabPageService") && has("m_tabPageMoveTool"));
                }
                finally { SetFactoryUser("false"); }
            }
        }

        [Fact]
        public void NegativeZOriginIsRefusedOnOk()
        {
            SPrinterProperty sp = ZBoard();
            SPrinterSetting ss = new SPrinterSetting();
            CoreInterface.GetPrinterSetting(ref ss);
            try
            {
                using (SettingForm f = new SettingForm())
                {
                    f.OnPrinterPropertyChange(sp);
                    f.OnPrinterSettingChange(ss, new EpsonExAllParam());
                    f.OnPreferenceChange(new UIPreference());
                    f.Show();
                    // The Z page is selected and pumped so its box is live before the value is
                    // typed.
                    Find<TabControl>(f, "m_TabControlSetting").SelectedTab = (TabPage)Find<Control>(f, "m_TabPageZOrigin");
                    Application.DoEvents();
                    Find<NumericUpDown>(f, "m_numericUpDownZOrigin").Value = -1;
                    WithDialogs(() => Find<Button>(f, "m_ButtonOK").PerformClick());
                    // A refused OK leaves the result at None and the form open.
                    Assert.Equal(DialogResult.None, f.DialogResult);
                    Assert.True(f.Visible);
                }
            }
            finally { GlobalSetting.Instance.Init(false, ""); }
        }
    
        // The pages below are driven directly, as SettingForm does.

        [Fact]
        public void CloseGroupNozzlePageGathersTheGroupsSwappedAndReadsThemBack()
        {
            SFWFactoryData fd = new SFWFactoryData { eColorOrder = new byte[16], m_nReserve = new byte[32], m_nGroupNum = 2 };
            CoreInterface.SetFWFactoryData(ref fd);
            SPrinterSetting ss = new SPrinterSetting();
            using (CloseGroupNozzle c = new CloseGroupNozzle())
            {
                c.OnPrinterSettingChange(ss);
                Assert.Equal(2, Find<ListBox>(c, "listGroup").Items.Count);
                Find<NumericUpDown>(c, "numUp").Value = 4;
                Find<NumericUpDown>(c, "numDown").Value = 5;
                c.OnGetPrinterSetting(ref ss);
                // Down is in the low 16 bits and up in the high: 5 + 4 * 65536 = 262149.
                Assert.Equal(5 + (4 << 16), ss.sBaseSetting.validnum[0]);
            }
            using (CloseGroupNozzle c = new CloseGroupNozzle())
            {
                // A new control fills only from ss, so this proves the packed value reads back.
                c.OnPrinterSettingChange(ss);
                Assert.Equal(4, Find<NumericUpDown>(c, "numUp").Value);
                Assert.Equal(5, Find<NumericUpDown>(c, "numDown").Value);
            }
        }

        [Fact]
        public void PrintingSprayPageWrittenReadsBackAfterTheReplyHeader()
        {
            using (PrintingSpraySetting c = new PrintingSpraySetting())
            {
                c.OnPrinterSettingChange();
                Find<CheckBox>(c, "cbxIsAutoSpray").Checked = true;
                Find<NumericUpDown>(c, "numFlashFreqInterval").Value = 16;
                Find<NumericUpDown>(c, "numPassTime").Value = 9;
                c.OnGetPrinterSetting();
            }
            // The new control reads from the board, not from the control that wrote.
            using (PrintingSpraySetting c = new PrintingSpraySetting())
            {
                c.OnPrinterSettingChange();
                Assert.True(Find<CheckBox>(c, "cbxIsAutoSpray").Checked);
                Assert.Equal(16, Find<NumericUpDown>(c, "numFlashFreqInterval").Value);
                Assert.Equal(9, Find<NumericUpDown>(c, "numPassTime").Value);
            }
        }
    }
}
