using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using EpsonControlLibrary;
using FactoryWrite;
using FactoryWriter;
using SolteBex;
using SolteBex.Setting;
using Xunit;
using static Tests.Ui;

namespace Tests.FactoryWrite
{
    [Collection("SolteBex")]
    public class FactoryWriteTests
    {
        /// <summary>Runs act, closing each message box it shows; returns their texts.</summary>
        internal static List<string> Texts(Action act)
        {
            List<string> texts = new List<string>();
            // Each message box is closed after its text is read, so act runs through without
            // anyone clicking.
            using (new Dialogs(f => { texts.Add(Get<string>(f, "msgbox_text")); f.Close(); }))
                act();
            return texts;
        }

        [Fact]
        public void FireFrequencySetInWaveUpdateIsStillThereAfterARestart()
        {
            string board = LoadBoard();
            try
            {
                using (WaveUpdate update = new WaveUpdate())
                {
                    update.Show();
                    Get<ComboBox>(update, "listFF").SelectedItem = 2000;
                    Assert.Equal(new[] { "Operation succeeded." }, Texts(() => Click(update, "btnFFset_Click")));
                }
                // Loading the board again stands for a restart. The new form has to show 2000 from
                // the board, not from the closed form.
                PrinterBoard.Load(board);
                using (WaveUpdate update = new WaveUpdate())
                {
                    update.Show();
                    Assert.Equal("2000", Get<ComboBox>(update, "listFF").Text);
                }
            }
            finally
            {
                // Load(null) in finally, so later tests in the shared collection don't start on
                // this board.
                PrinterBoard.Load(null);
            }
        }

        [Fact]
        public void SprayingReadShowsTheBoardAndWriteLandsTheEdits()
        {
            EpsonLCD.SetSprayingSetting(new SprayingInfo { IsOpenBefore = true, IntensityBefore = 3, TimeBefore = 25, TimeHand = 40, ASF = 500 });
            using (EpsonCleanForm2 form = new EpsonCleanForm2())
            {
                form.Show();
                Assert.True(Get<CheckBox>(form, "cbxIsOpenBefore").Checked);
                // Times are shown in tenths: TimeBefore 25 shows as 2.5 and TimeHand 40 as 4.
                Assert.Equal(2.5m, Get<NumericUpDown>(form, "numST").Value);
                Assert.Equal(4m, Get<NumericUpDown>(form, "numMST").Value);
                Get<NumericUpDown>(form, "numMST").Value = 1.5m;
                Click(form, "m_buttonWrite_Click");
            }
            SprayingInfo info = new SprayingInfo();
            EpsonLCD.GetSprayingSetting(ref info);
            // The 1.5 typed in comes back as 15. Fields the form doesn't show, like
            // IntensityBefore 3 and ASF 500, keep their board values.
            Assert.Equal(15, info.TimeHand);
            Assert.Equal(3, info.IntensityBefore);
            Assert.Equal(500, info.ASF);
        }

        /// <summary>A clean mode (the page's control of that name) as a new clean-mode page reads it from the board.</summary>
        internal static IxdazaCleanParameter ReadCleanMode(string control)
        {
            // A fresh page with Read makes the values come from the board, not from the page that
            // wrote them.
            using (EpsonCleanForm4 form = new EpsonCleanForm4())
            {
                form.Show();
                Click(form, "m_btnRead_Click");
                return Get<IxdazaCleanControl>(form, control).GetCleanParameter();
            }
        }

        [Fact]
        public void CleanModesWrittenReadBackAndKeepTheBoardsHeadMask()
        {
            // Mode 2 (Weak) of the shipped board: suck ink 10, head mask 0x0F of its four heads,
            // which the form never sets.
            LoadBoard();
            try
            {
                using (EpsonCleanForm4 form = new EpsonCleanForm4())
                {
                    form.Show();
                    Click(form, "m_btnRead_Click");
                    Get<NumericUpDown>(Get<IxdazaCleanControl>(form, "ixdazaCleanControl3"), "m_numInputAirTime").Value = 12;
                    // The write has to carry over the board's head mask, because the form never
                    // sets it.
                    Click(form, "m_btnWrite_Click");
                }
                IxdazaCleanParameter read = ReadCleanMode("ixdazaCleanControl3");
                Assert.Equal(12, read.InputAirTime);
                Assert.Equal(10, read.SuckInkTime);
                Assert.Equal(0x0F, read.HeadMask);
            }
            finally
            {
                PrinterBoard.Load(null);
            }
        }

        [Fact]
        public void CleanModesExportedToXmlImportBack()
        {
            string file = Path.Combine(NewFolder(), "clean.xml");
            using (EpsonCleanForm4 form = new EpsonCleanForm4())
            {
                form.Show();
                Get<NumericUpDown>(Get<IxdazaCleanControl>(form, "ixdazaCleanControl1"), "m_numSuckInkTime").Value = 11;
                Get<NumericUpDown>(Get<IxdazaCleanControl>(form, "ixdazaCleanControl4"), "m_numHeadBox_Z_SuckPos").Value = 44;
                WithDialogs(() => Click(form, "m_btnExport_Click"), file);
            }
            // One IxdazaCleanParameter element for each of the four clean-mode controls.
            Assert.Equal(4, new System.Xml.XmlDocument { InnerXml = File.ReadAllText(file) }.DocumentElement.SelectNodes("IxdazaCleanParameter").Count);
            using (EpsonCleanForm4 form = new EpsonCleanForm4())
            {
                form.Show();
                WithDialogs(() => Click(form, "m_btnImport_Click"), file);
                Assert.Equal(11, Get<IxdazaCleanControl>(form, "ixdazaCleanControl1").GetCleanParameter().SuckInkTime);
                Assert.Equal(44, Get<IxdazaCleanControl>(form, "ixdazaCleanControl4").GetCleanParameter().HeadBox_Z_SuckPos);
            }
        }

        [Fact]
        public void OriginOffsetSetInMillimetresShowsAgainWhenTheFormOpens()
        {
            using (OriginOffsetForm form = new OriginOffsetForm())
            {
                WithDialogs(() => form.Show());
                Get<NumericUpDown>(form, "m_NumericUpDown_X").Value = 25.4m;
                Get<NumericUpDown>(form, "m_NumericUpDown_Z").Value = 2.54m;
                Click(form, "m_Button_Set_Click");
            }
            // Address 5, tag 0xAA, offsets in 1e-5 inch: 100000 is 25.4 mm.
            OriginOffset written = (OriginOffset)PubFunc.BytesToStruct(Read(0x7F, 28, 5, 13), typeof(OriginOffset));
            Assert.Equal(0xAA, written.tage);
            // Worked example: 25.4 mm is one inch, which is 100000 in 1e-5 inch units. The Z of
            // 2.54 mm is 10000.
            Assert.Equal(100000, written.XOriginOffset);
            using (OriginOffsetForm form = new OriginOffsetForm())
            {
                // The block now carries the 0xAA tag, so opening the form shows no dialog.
                Assert.Empty(WithDialogs(() => form.Show()));
                Assert.Equal(25.4m, Get<NumericUpDown>(form, "m_NumericUpDown_X").Value);
                Assert.Equal(2.54m, Get<NumericUpDown>(form, "m_NumericUpDown_Z").Value);
            }
        }

        [Fact]
        public void OriginOffsetWithoutItsTagIsRefusedAndShownAsZero()
        {
            // The shipped board's EEPROM holds no block that the form wrote (no 0xAA tag).
            LoadBoard();
            try
            {
                using (OriginOffsetForm form = new OriginOffsetForm())
                {
                    // The one dialog is the refusal, after which X shows 0.
                    Assert.Single(WithDialogs(() => form.Show()));
                    Assert.Equal(0m, Get<NumericUpDown>(form, "m_NumericUpDown_X").Value);
                }
            }
            finally
            {
                PrinterBoard.Load(null);
            }
        }

        [Fact]
        public void XYDistanceReadSkipsOutOfRangeAndSetShowsAgainWhenTheFormOpens()
        {
            // Written as the form writes it (X, Y at bytes 0, 4), with an X below the box's minimum
            // 0, which the form can't write and doesn't take.
            byte[] xy = new byte[8];
            BitConverter.GetBytes(-5).CopyTo(xy, 0);
            BitConverter.GetBytes(-7000).CopyTo(xy, 4);
            uint len = 8;
            CoreInterface.SetEpsonEP0Cmd(127, xy, ref len, 87, 0);
            using (XYDistanceSetForm form = new XYDistanceSetForm())
            {
                form.Show();
                // An X of -5 is below the box's minimum, so it is skipped and shows 0, while Y
                // -7000 is taken.
                Assert.Equal(0m, Get<NumericUpDown>(form, "m_NumericUpDown_X").Value);
                Assert.Equal(-7000m, Get<NumericUpDown>(form, "m_NumericUpDown_Y").Value);
                // Set writes X and Y together, so the Y of -7000 has to survive.
                Get<NumericUpDown>(form, "m_NumericUpDown_X").Value = 1000;
                Click(form, "m_Button_Set_Click");
            }
            using (XYDistanceSetForm form = new XYDistanceSetForm())
            {
                form.Show();
                Assert.Equal(1000m, Get<NumericUpDown>(form, "m_NumericUpDown_X").Value);
                Assert.Equal(-7000m, Get<NumericUpDown>(form, "m_NumericUpDown_Y").Value);
            }
        }

        [Fact]
        public void LogoReadSelectsTheBoardsLogoAndSaveWritesTheChoice()
        {
            PM_ConfigData config = new PM_ConfigData { bitFlag = 1, logo = new char[24] };
            "jiguang".CopyTo(0, config.logo, 0, 7);
            PrinterBoard.Set(config);
            using (LogoSetting form = new LogoSetting())
            {
                form.Show();
                ComboBox list = Get<ComboBox>(form, "cmbLogoList");
                // The board's lower-case name is shown in upper case, and bitFlag 1 checks the
                // watermark box.
                Assert.Equal("JIGUANG", list.Text);
                Assert.True(Get<CheckBox>(form, "checkBoxWaterMark").Checked);
                list.SelectedIndex = 1;
                Get<CheckBox>(form, "checkBoxWaterMark").Checked = false;
                WithDialogs(() => Click(form, "btnSave_Click"));
            }
            PrinterBoard.Get(ref config);
            // The logo is a fixed 24-char array padded with zeros, hence the trim. Unchecking the
            // watermark writes bitFlag 0.
            Assert.Equal("XULI", new string(config.logo).TrimEnd('\0'));
            Assert.Equal(0, config.bitFlag);
        }

        [Fact]
        public void UVLampTimesShowTheBoardAndResetClearsOnlyTheLeftLamp()
        {
            // With the head on the left the left lamp is the back one.
            bool headLeft = FactoryDataHelper.Instance.IsHeadLeft;
            PrinterBoard.SetBlock(headLeft ? "UVBackUsedTime" : "UVFrontUsedTime", BitConverter.GetBytes(3723));
            PrinterBoard.SetBlock(headLeft ? "UVFrontUsedTime" : "UVBackUsedTime", BitConverter.GetBytes(7200));
            using (ResetForm form = new ResetForm())
            {
                form.Show();
                // 3723 s is 1h:2m:3s and 7200 s is 2h:0m:0s. Resetting the left lamp must leave
                // the right one untouched.
                Assert.Equal("1h:2m:3s", Get<Label>(form, "m_leftLightTime").Text);
                WithDialogs(() => Click(form, "m_buttonResetLeftLightTime_Click"));
                Assert.Equal("0h:0m:0s", Get<Label>(form, "m_leftLightTime").Text);
                Assert.Equal("2h:0m:0s", Get<Label>(form, "m_rightLightTime").Text);
            }
        }

        [Fact]
        public void UVSettingShowsTheBoardAndOkWritesTheEdits()
        {
            EPR_UVSetting setting = new EPR_UVSetting { Power = new byte[13], UV_Light_Length = 2.5f };
            setting.Power[0] = 0x05;
            EpsonLCD.SetEPR_UVSetting(setting);
            using (UVSettingForm form = new UVSettingForm())
            {
                form.Show();
                UVSetting shown = (UVSetting)Get<PropertyGrid>(form, "propertyGrid1").SelectedObject;
                Assert.Equal("1%;3%", shown.AvailablePowers);
                shown.Head_Region_length = 7f;
                Click(form, "m_buttonOK_Click");
            }
            EpsonLCD.GetEPR_UVSetting(ref setting);
            Assert.Equal(7f, setting.Head_Region_length);
            // UV_Light_Length is not edited here, so OK must write it back unchanged.
            Assert.Equal(2.5f, setting.UV_Light_Length);
        }

        [Fact]
        public void WorkPositionShowsFactoryDataInTheUnitAndOkStoresInches()
        {
            FactoryDataHelper.Instance.WorkPosWidth = 2f;
            AllParam allParam = new AllParam();
            allParam.Preference.Unit = UILengthUnit.mm;
            using (WorkPosSettingForm form = new WorkPosSettingForm(allParam))
            {
                form.Show();
                NumericUpDown width = Get<NumericUpDown>(form, "m_numericUpDownWorkPosWidth");
                // 2 inches shown in mm is 50.8. The 25.4 mm entered is stored as 1 inch.
                Assert.Equal(50.8m, width.Value);
                width.Value = 25.4m;
                Click(form, "m_btnOK_Click");
            }
            SFWFactoryData onBoard = new SFWFactoryData();
            CoreInterface.GetFWFactoryData(ref onBoard);
            // The work position width sits as a float at bytes 8 to 11 of m_nReserve.
            Assert.Equal(1f, BitConverter.ToSingle(onBoard.m_nReserve, 8), 4);
        }

        [Fact]
        public void MiscShowsZOriginMaxInTheUnitAndOkStoresInches()
        {
            PrinterSettingHelper.ZOriginMax = 0.5f;
            AllParam allParam = new AllParam();
            allParam.Preference.Unit = UILengthUnit.mm;
            using (MiscSettingForm form = new MiscSettingForm(allParam))
            {
                form.Show();
                NumericUpDown max = Get<NumericUpDown>(form, "m_numericUpDownZOriginMax");
                // 0.5 inch is 12.7 mm. The 25.4 mm entered comes back as 1 inch.
                Assert.Equal(12.7m, max.Value);
                max.Value = 25.4m;
                Click(form, "m_btnOK_Click");
            }
            Assert.Equal(1f, PrinterSettingHelper.ZOriginMax, 4);
        }
    }
}
