using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CyUSB;
using SolteBex;
using SolteBex.Setting;
using SolteBex.Setting2;
using Xunit;
using static Tests.Ui;

namespace Tests.SolteBex
{
    /// <summary>The 011 setting controls, opened from the main window's Tools menu on the board stand-in.</summary>
    [Collection("SolteBex")]
    public class SettingControlsTests : IDisposable
    {
        private readonly MainWindow m_Main = new MainWindow();

        public SettingControlsTests()
        {
            m_Main.Show();
        }

        public void Dispose()
        {
            m_Main.Dispose();
        }

        /// <summary>
        /// Matches the top menu and its drop-down item by exact text. First throws if either is
        /// missing. DoEvents lets the click open its host form, and the newest ControlHostForm is
        /// taken to be the last one in OpenForms. The cast throws if the hosted control is of
        /// another type.
        /// </summary>
        internal static T Open<T>(MainWindow main, string menu, string item) where T : Control
        {
            ToolStripMenuItem top = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == menu);
            top.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == item).PerformClick();
            Application.DoEvents();
            return (T)Application.OpenForms.OfType<ControlHostForm>().Last().HostedControl;
        }

        /// <summary>
        /// Searches every descendant because searchAllChildren is true. If no control has the name,
        /// indexing [0] throws, which fails the test. If several share the name, the first match is
        /// used.
        /// </summary>
        internal static T Find<T>(Control c, string name) where T : Control
        {
            return (T)c.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Searches from the parent because the Apply button belongs to the host form, not to the
        /// setting control.
        /// </summary>
        private static void Apply(Control c)
        {
            Find<Button>(c.Parent, "Apply").PerformClick();
        }

        [Fact]
        public void StackAndMotorShowsTheCleaningStationAndWritesItBack()
        {
            // The arrays hold eight entries for the control to index. HeadBox_Z_SuckPos is not
            // edited on the form and is checked again after Apply, so the write keeps fields the
            // form does not show.
            IxdazaCleanParameterEx p = new IxdazaCleanParameterEx { WiperPos_Y = new ushort[8], Carriage_X_WipePos_Start = new int[8], Carriage_X_WipePos_End = new int[8], HeadBox_Z_SuckPos = 300 };
            p.WiperPos_Y[0] = 12;
            EpsonLCD.SetIxdaZaCleanParameterEx(p);
            EpsonLCD.SetWetParam(new WetParam { ZPos = 50 });
            // Opened only after both parameter sets are stored, so its first read finds 50 and 12.
            StackAndMotorSetting c = Open<StackAndMotorSetting>(m_Main, "Tools", "Stack and motor");
            Assert.Equal(50, Find<NumericUpDown>(c, "numKeepWetPos").Value);
            Assert.Equal(12, Find<NumericUpDown>(c, "numericUpDownScraperPos").Value);
            Find<NumericUpDown>(c, "numKeepWetPos").Value = 60;
            Find<NumericUpDown>(c, "numericUpDownScraperPos").Value = 15;
            Apply(c);
            WetParam wet = new WetParam();
            EpsonLCD.GetWetParam(ref wet);
            Assert.Equal(60, wet.ZPos);
            p = EpsonLCD.ReadIxdaZaCleanParameterEx();
            Assert.Equal(15, p.WiperPos_Y[0]);
            Assert.Equal(300, p.HeadBox_Z_SuckPos);
        }

        [Fact]
        public void DoubleYAxleSavedInInchesReadsBackInMillimetresAndRefusesOutOfRange()
        {
            DoubleYAxle c = Open<DoubleYAxle>(m_Main, "Tools", "Double Y axis");
            Find<NumericUpDown>(c, "numYBMFBL").Value = 500;
            Find<NumericUpDown>(c, "numRCZ").Value = 12.7m;
            Apply(c);
            // Both boxes are changed to 1 before Read, so the asserts afterwards can only pass if
            // Read refills them from the board.
            Find<NumericUpDown>(c, "numYBMFBL").Value = 1;
            Find<NumericUpDown>(c, "numRCZ").Value = 1;
            Assert.Empty(WithDialogs(() => c.Read()));
            Assert.Equal(500, Find<NumericUpDown>(c, "numYBMFBL").Value);
            // Rounded to two places because the millimetre value passes through an inch conversion
            // (12.7 mm = 0.5 in) and may not come back exactly.
            Assert.Equal(12.7m, Math.Round(Find<NumericUpDown>(c, "numRCZ").Value, 2));
            // 2 in = 50.8 mm is over the box's 25.4: refused, the boxes keep their values.
            byte[] data = new byte[8];
            // The eight bytes hold a uint 9 at offset 0 and a float 2 at offset 4, the
            // little-endian layout BitConverter produces.
            BitConverter.GetBytes(9u).CopyTo(data, 0);
            BitConverter.GetBytes(2f).CopyTo(data, 4);
            BoardMemory.Write(122, 1, 0, data, data.Length);
            WithDialogs(() => c.Read());
            Assert.Equal(500, Find<NumericUpDown>(c, "numYBMFBL").Value);
        }

        [Fact]
        public void MarginWhiteXSavedShowsAgainWhenItOpens()
        {
            MarginWhiteXLocation c = Open<MarginWhiteXLocation>(m_Main, "Tools", "Margin white X");
            Find<NumericUpDown>(c, "m_XPosition").Value = 7.5m;
            Apply(c);
            c = Open<MarginWhiteXLocation>(m_Main, "Tools", "Margin white X");
            Assert.Equal(7.5m, Find<NumericUpDown>(c, "m_XPosition").Value);
        }

        [Fact]
        public void HeadParameterRatioShowsEachChannelOnceAndAppliedValuesShowAgain()
        {
            EpsonLCD.SetChannelParamValue(new byte[] { 5, 7, 9 });
            for (int i = 1; i <= 3; i++)
                PrinterBoard.SetBlock("ChannelName" + i, System.Text.Encoding.Default.GetBytes("CH" + i));
            HeadParameterRatio c = Open<HeadParameterRatio>(m_Main, "Tools", "Head parameter ratio");
            Control group = Find<Control>(c, "grouperChanel");
            // Only visible inputs are counted, so inputs left hidden for absent channels do not
            // appear. Three values in board order show that each channel appears exactly once.
            NumericUpDown[] inputs = group.Controls.OfType<NumericUpDown>().Where(n => n.Visible).ToArray();
            Assert.Equal(new decimal[] { 5, 7, 9 }, inputs.Select(n => n.Value));
            Assert.Contains(group.Controls.OfType<Label>(), l => l.Text == "CH2");
            inputs[1].Value = 11;
            Apply(c);
            // Reopened so the value comes from storage rather than from the box that was just
            // typed into.
            c = Open<HeadParameterRatio>(m_Main, "Tools", "Head parameter ratio");
            inputs = Find<Control>(c, "grouperChanel").Controls.OfType<NumericUpDown>().Where(n => n.Visible).ToArray();
            Assert.Equal(new decimal[] { 5, 11, 9 }, inputs.Select(n => n.Value));
        }

        [Fact]
        public void CloseNozzleFileKeepsWholeLinesOnceAndSendsThemToTheBoard()
        {
            string file = Path.Combine(Application.StartupPath, "CustomCloseNozzle_Manual.txt");
            // The file holds a duplicate line, "3,-1" twice, plus "4,7". After saving, a single
            // "3,-1" remains.
            File.WriteAllText(file, "3,-1\n3,-1\n4,7\n");
            CustomCloseNozzle2 c = Open<CustomCloseNozzle2>(m_Main, "Tools", "Close nozzles by line");
            c.SaveFile();
            Assert.Equal(new[] { "3,-1" }, File.ReadAllLines(file));
            byte[] list = PrinterBoard.GetBlock("NozzleList");
            // Eight bytes are two Int32 values, 3 then -1, which match the one line kept in the
            // file.
            Assert.Equal(8, list.Length);
            Assert.Equal(3, BitConverter.ToInt32(list, 0));
            Assert.Equal(-1, BitConverter.ToInt32(list, 4));
        }

        [Fact]
        public void CloseNozzlesByLineShowsTheBoardsLinesPerHeadAndClosesTheLineTicked()
        {
            LoadBoard();
            try
            {
                // The manual file is deleted so the control builds its ticks from the board alone.
                File.Delete(Path.Combine(Application.StartupPath, "CustomCloseNozzle_Manual.txt"));
                CustomCloseNozzle2 c = Open<CustomCloseNozzle2>(m_Main, "Tools", "Close nozzles by line");
                // Four heads of two nozzle lines: head 2 has data channels 2 and 3.
                List<List<CheckBox>> heads = Get<List<List<CheckBox>>>(c, "cbxList");
                Assert.Equal(4, heads.Count);
                Assert.Equal(new object[] { 2, 3, null }, heads[1].Take(3).Select(b => b.Tag));
                // heads[1][1] carries Tag 3, and the NozzleList then begins with 3.
                heads[1][1].Checked = true;
                Apply(c);
                byte[] list = PrinterBoard.GetBlock("NozzleList");
                Assert.Equal(8, list.Length);
                Assert.Equal(3, BitConverter.ToInt32(list, 0));
            }
            finally
            {
                PrinterBoard.Load(null);
            }
        }

        [Fact]
        public void FeatherInkAdjustShowsTheBoardsLayoutColoursAndAppliesTheirValues()
        {
            LoadBoard();
            try
            {
                FeatherInkAdjustControl c = Open<FeatherInkAdjustControl>(m_Main, "Tools", "Feather ink adjust");
                // Six colours, so White sits at index 4.
                Assert.Equal(new[] { "K", "C", "M", "Y", "W", "V" }, Get<string[]>(c, "colorArray"));
                // White's first value.
                Get<NumericUpDown[]>(c, "numberList")[4 * 3].Value = 0.5m;
                Apply(c);
                SPrinterSetting ss = new SPrinterSetting();
                CoreInterface.GetPrinterSetting(ref ss);
                // 4 × 3 = 12: the numberList index equals the FeatherInkAdjust index, so the
                // inputs map one to one onto the setting array.
                Assert.Equal(0.5f, ss.sExtensionSetting.FeatherInkAdjust[12]);
            }
            finally
            {
                PrinterBoard.Load(null);
            }
        }

        [Fact]
        public void HollowApplyWritesTheOneBitPatternAndThenHandsItsShapeOut()
        {
            HollowSetting c = Open<HollowSetting>(m_Main, "Tools", "Hollow pattern");
            // a zero canvas builds nothing
            c.SetHollowDataSetting(new HollowDataSetting());
            // The old file is deleted first, so a missing file proves that Apply on the zero
            // canvas wrote nothing.
            File.Delete("hollowPattern.bmp");
            Find<Button>(c, "btnPreview").PerformClick();
            Find<Button>(c, "btnApply").PerformClick();
            Assert.False(File.Exists("hollowPattern.bmp"));
            c.SetHollowDataSetting(new HollowDataSetting { CanvasWidth = 2.54f, CanvasHeight = 2.54f, Shape = PatternShape.Rect, Side1 = 1.27f, Side2 = 1.27f, bCenter = true });
            HollowDataSetting kept = new HollowDataSetting { Side1 = 9f };
            // Before this Apply, GetHollowDataSetting leaves the caller's Side1 at 9. The shape is
            // handed out only after an Apply.
            c.GetHollowDataSetting(ref kept);
            Assert.Equal(9f, kept.Side1);
            Find<Button>(c, "btnApply").PerformClick();
            using (Bitmap bm = new Bitmap("hollowPattern.bmp"))
            {
                Assert.Equal(PixelFormat.Format1bppIndexed, bm.PixelFormat);
                Assert.Equal(384, bm.Width);
                // A corner pixel and an inner pixel differ, so the centred rectangle was actually
                // drawn into the one-bit image.
                Assert.NotEqual(bm.GetPixel(2, 2).ToArgb(), bm.GetPixel(180, 300).ToArgb());
            }
            c.GetHollowDataSetting(ref kept);
            Assert.Equal(1.27f, kept.Side1, 2);
        }

        [Fact]
        public void UvSegmentsAppliedAreShownAgainOnTheNextOpen()
        {
            UvParamControl c = Open<UvParamControl>(m_Main, "Tools", "UV segments");
            Find<CheckBox>(c, "checkBox_Enable").Checked = true;
            Find<CheckBox>(c, "checkBox2Leftprinton").Checked = true;
            Apply(c);
            // The host form is closed, so the next Open gets a new control that must read the
            // stored values.
            c.FindForm().Close();
            c = Open<UvParamControl>(m_Main, "Tools", "UV segments");
            Assert.True(Find<CheckBox>(c, "checkBox_Enable").Checked);
            Assert.True(Find<CheckBox>(c, "checkBox2Leftprinton").Checked);
            // The unticked box stays false, so only the boxes that were set were stored.
            Assert.False(Find<CheckBox>(c, "checkBox1Leftprinton").Checked);
        }

        [Fact]
        public void FireDelaysFillFromTheSettingsAndGoToTheBoardInOneCommand()
        {
            AllParam all = m_Main.GetAllParam();
            // GetAllParam's object is edited before Open, which is how the test feeds the control
            // its starting values.
            all.ExtendedSettings.ForwardFireDelayList = new int[16];
            all.ExtendedSettings.BackwardFireDelayList = new int[16];
            all.ExtendedSettings.ForwardFireDelayList[7] = 8;
            FireDelaySetting c = Open<FireDelaySetting>(m_Main, "Tools", "Fire delay");
            Find<NumericUpDown>(c, "numericUpDownBackward1").Value = 3;
            Apply(c);
            // The 18 bytes are 2 header bytes, 8 forward delays at bytes 2–9 and 8 backward delays
            // at bytes 10–17. That puts forward index 7 at byte 2 + 7 = 9 and the first backward
            // delay at byte 10.
            byte[] sent = Read(0x80, 0, 0, 18);
            Assert.Equal(new byte[] { 0xC5, 0x6D }, sent.Take(2));
            Assert.Equal(8, sent[2 + 7]);
            Assert.Equal(3, sent[10]);
            // Apply also writes the value back into the shared settings object.
            Assert.Equal(3, all.ExtendedSettings.BackwardFireDelayList[0]);
        }

        [Fact]
        public void MotionToolGetsAndSetsBackABoardCurveAboveTheShortRangeAndTheRatio()
        {
            // The board's X curve "8:HighSpeed_1": Acctype 0, then the start frequency 50000.
            BoardMemory.Write(126, 9, 0x108, BitConverter.GetBytes(50000L << 32), 8);
            MotionTool c = Open<MotionTool>(m_Main, "Tools", "Motion tool");
            // Index 0 picks the X axis, and index 8 picks the curve named in the comment above.
            Find<ComboBox>(c, "comboBoxXorY1").SelectedIndex = 0;
            Find<ComboBox>(c, "comboBoxX1").SelectedIndex = 8;
            Find<Button>(c, "buttonGetCurveInfo").PerformClick();
            Assert.Equal(50000, Find<NumericUpDown>(c, "numericUpDownstartFreq").Value);
            Find<NumericUpDown>(c, "numericUpDownEndFreq").Value = 40000;
            Find<Button>(c, "buttonSetCurveInfo").PerformClick();
            byte[] curve = Read(126, 9, 0x108, 40);
            // In the 40 bytes read back, the start frequency sits at offset 4 and the end
            // frequency at offset 8.
            Assert.Equal(50000u, BitConverter.ToUInt32(curve, 4));
            Assert.Equal(40000u, BitConverter.ToUInt32(curve, 8));
            Find<NumericUpDown>(c, "numericUpDowntransmisstionratio").Value = 1.25m;
            Find<Button>(c, "btnSetTranRatio").PerformClick();
            Assert.Equal(1.25f, BitConverter.ToSingle(Read(126, 6, 0, 4), 0));
        }

        [Fact]
        public void ManualTakeMediaChoiceReadsBackOnTheBoardStatusTheMainWindowRoutes()
        {
            ManualTakeMediaControl c = Open<ManualTakeMediaControl>(m_Main, "Tools", "Manual take media");
            // The CCW buttons send the choice on a click: {1, rear, front}.
            Find<RadioButton>(c, "cbkfrontInverterToCCW").PerformClick();
            // Setting Checked does not raise a click, so only the front choice is sent.
            Find<RadioButton>(c, "cbkrearInverterToCCW").Checked = true;
            // DoEvents lets the main window route the status message to the control, which then
            // reads the choice back and ticks the front button again.
            PrinterBoard.PostKernelMessage(CoreMsgEnum.MSG_STATUSCHANGE, 0);
            Application.DoEvents();
            Assert.True(Find<RadioButton>(c, "cbkfrontInverterToCCW").Checked);
            c.OnPrinterStatusChanged(JetStatusEnum.disabled);
            Assert.False(c.Enabled);
        }
    }
}
