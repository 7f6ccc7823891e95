using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FactoryWrite;
using FactoryWriter;
using SolteBex;
using SolteBex.Setting;
using Xunit;
using static Tests.Ui;

namespace Tests.FactoryWrite
{
    [Collection("SolteBex")]
    public class WaveEditorTests : IDisposable
    {
        private readonly PrinterWrite _main;
        private readonly BoardLog _host = new BoardLog();

        /// <summary>The board set up, then the main window shown, as each test starts.</summary>
        public WaveEditorTests()
        {
            SetUpBoard();
            _main = new PrinterWrite();
            _main.Show();
        }

        public void Dispose()
        {
            _main.Dispose();
            _host.Dispose();
        }

        /// <summary>
        /// Two channels K and C, names "VnWm" for 4 VSDs of 3 waves, channel K on wave 2 in VSD1,
        /// and that wave of 20 V whose first phase runs 30 cycles (2.5 µs) from 100 % down to 50 %
        /// (digital 0xFFF is the standard voltage), with NM0 set on the first tab.
        /// </summary>
        private static void SetUpBoard()
        {
            EpsonLCD.SetChannelParamValue(new byte[2]);
            PrinterBoard.SetBlock("ChannelName1", Encoding.Default.GetBytes("K"));
            PrinterBoard.SetBlock("ChannelName2", Encoding.Default.GetBytes("C"));
            StringBuilder names = new StringBuilder();
            for (int v = 1; v <= 4; v++)
                for (int w = 1; w <= 3; w++)
                    names.Append("V" + v + "W" + w + "\0\0\0\0");
            EpsonLCD.WriteWaveNameData(Encoding.Default.GetBytes(names.ToString()));
            EpsonLCD.WriteWaveMappingData(new byte[] { 0x01, 0x00, 0x00, 0x00 });
            byte[] wave = new byte[29 + 3 * 9 + 6 * 64];
            wave[0] = 1;
            wave[1] = 2;
            BitConverter.GetBytes(20f).CopyTo(wave, 4);
            wave[29] = 1;
            BitConverter.GetBytes((ushort)30).CopyTo(wave, 56);
            BitConverter.GetBytes((ushort)0xFFF).CopyTo(wave, 58);
            BitConverter.GetBytes((ushort)2048).CopyTo(wave, 60);
            EpsonLCD.WriteWaveData(wave);
        }

        /// <summary>The editor in a plain form, as the main window's menu opens it, read from the board.</summary>
        private UserControl8 OpenEditor()
        {
            UserControl8 editor = new UserControl8();
            _host.Controls.Add(editor);
            _host.Show();
            editor.Init();
            PumpUntil(() => editor.IsReady);
            return editor;
        }

        /// <summary>Row r of tab t: 1 time, 2 percentage, 3 voltage.</summary>
        private static TextBox Cell(UserControl8 editor, int tab, int row, int column)
        {
            return (TextBox)Get<TabControl>(editor, "m_TabControl_Wave").TabPages[tab].Controls[4 + 4 * row + column];
        }

        [Fact]
        public void ReadFromTheBoardFillsTheEditor()
        {
            UserControl8 editor = OpenEditor();
            ComboBox channel = Get<ComboBox>(editor, "m_ComboBox_Channel");
            Assert.Equal(2, channel.Items.Count);
            Assert.Equal("C", channel.Items[1]);
            ComboBox wave = Get<ComboBox>(editor, "m_ComboBox_Wave");
            Assert.Equal(3, wave.Items.Count);
            Assert.Equal("V1W2", wave.Text.TrimEnd('\0'));
            Assert.Equal("20.0", Get<TextBox>(editor, "m_TextBox_Voltage").Text);
            Assert.Equal("2.5", Cell(editor, 0, 0, 1).Text);
            Assert.Equal("50.0", Cell(editor, 0, 0, 2).Text);
            Assert.Equal("10.0", Cell(editor, 0, 0, 3).Text);
            Assert.True(Get<CheckBox>(editor, "m_CheckBox_NM0").Checked);
            Assert.False(Get<CheckBox>(editor, "m_CheckBox_NM1").Checked);
        }

        [Fact]
        public void EditedWaveWrittenToTheBoardReadsBackWithItsVoltageChangeAndWriteFlag()
        {
            UserControl8 editor = OpenEditor();
            Get<TextBox>(editor, "m_TextBox_Voltage").Text = "24.0";
            Cell(editor, 0, 0, 1).Text = "1.5";
            Cell(editor, 0, 0, 2).Text = "75";
            Get<CheckBox>(editor, "m_CheckBox_NM1").Checked = true;
            Get<CheckBox>(editor, "m_CheckBox_WriteWave").Checked = true;
            editor.m_Button_Generate_Click(null, null);
            editor.IsUpdateFinish = false;
            editor.m_Button_Update_Click(null, null);
            PumpUntil(() => editor.IsUpdateFinish);
            Assert.Equal(1, PrinterBoard.GetBlock("WaveData0102")[2]);
            // The last amplitude sent: the voltage change of phase 1 from 10 V (as read) to 18 V.
            byte[] change = PrinterBoard.GetBlock("Amplitude");
            Assert.Equal(18f, BitConverter.ToSingle(change, 2));
            Assert.Equal(10f, BitConverter.ToSingle(change, 6));

            Cell(editor, 0, 0, 1).Text = "4";
            editor.IsReady = false;
            Click(editor, "m_Button_VSD_Click");
            PumpUntil(() => editor.IsReady);
            Assert.Equal("24.0", Get<TextBox>(editor, "m_TextBox_Voltage").Text);
            Assert.Equal("1.5", Cell(editor, 0, 0, 1).Text);
            Assert.Equal("75.0", Cell(editor, 0, 0, 2).Text);
            Assert.True(Get<CheckBox>(editor, "m_CheckBox_NM1").Checked);
        }

        [Fact]
        public void EditorWindowImportsThePickedWaveAndSavesIntoItsFolder()
        {
            string dir = NewFolder();
            string file = Path.Combine(dir, CommonInfoName("newWaveAnalogFileName"));
            File.WriteAllLines(file, new[] { "SN,1,2", "StartV,18,9", "EndV,9,18", "Cycle,24,6" });
            File.WriteAllLines(Path.Combine(dir, CommonInfoName("newNMFileName")), new[] { "NM0,01", "NM1,01", "NM2,01", "NM3,01", "Cycle,0" });
            string imported = null;
            // The file dialog takes the path, the editor window imports, edits, saves and closes.
            using (new Dialogs(f =>
            {
                UserControl8 editor = f.Controls.OfType<UserControl8>().FirstOrDefault();
                if (editor == null && TypeFileName(f, file))
                    return;
                if (editor != null)
                {
                    PumpUntil(() => editor.IsReady);
                    Get<Button>(editor, "m_Button_Import").PerformClick();
                    imported = Get<TextBox>(editor, "m_TextBox_Voltage").Text;
                    Get<TextBox>(editor, "m_TextBox_Voltage").Text = "22.0";
                    Get<Button>(editor, "m_Button_Save").PerformClick();
                }
                f.Close();
            }))
                ((ToolStripMenuItem)_main.MainMenuStrip.Items[0]).DropDownItems[10].PerformClick();
            Assert.Equal("18.0", imported);
            Assert.StartsWith("StartV,22,11,", File.ReadAllLines(file)[1]);
            Assert.True(File.Exists(Path.Combine(dir, CommonInfoName("newWaveFileName"))));
        }

        /// <summary>The editor's host form, noting each new value Probe reads on the board as a message arrives.</summary>
        private sealed class BoardLog : Form
        {
            public readonly List<float> Sent = new List<float>();
            public Func<float?> Probe;

            protected override void WndProc(ref Message m)
            {
                base.WndProc(ref m);
                float? value = Probe?.Invoke();
                if (value != null && (Sent.Count == 0 || Sent[Sent.Count - 1] != value))
                    Sent.Add(value.Value);
            }
        }

        /// <summary>Runs a sweep of three steps of 0.5; each steps on the board's TempState 3, then 1.</summary>
        private static void Sweep(UserControl8 editor)
        {
            Get<NumericUpDown>(editor, "numCount").Value = 3;
            Get<NumericUpDown>(editor, "numValue").Value = 0.5m;
            Button auto = Get<Button>(editor, "btnAuto");
            auto.PerformClick();
            PumpUntil(() => auto.Enabled);
        }

        [Fact]
        public void VoltageSweepSendsEachStepsVoltage()
        {
            PrinterBoard.SetBlock("Amplitude", new byte[0]);
            UserControl8 editor = OpenEditor();
            // The new end voltage of phase 1 in each voltage change sent.
            _host.Probe = () => { byte[] change = PrinterBoard.GetBlock("Amplitude"); return change.Length > 5 ? BitConverter.ToSingle(change, 2) : (float?)null; };
            Get<RadioButton>(editor, "rBtnVoltage").Checked = true;
            Sweep(editor);
            // 19.5, 20 and 20.5 V around the wave's 20 V; phase 1 ends at 50 %.
            Assert.Equal(new[] { 9.75f, 10f, 10.25f }, _host.Sent);
            // Each step prints with its label (print command 0x15, sweep print 2); the last one's
            // standard voltage is 20.5.
            byte[] print = Read(0x7F, 0x15, 0, 64);
            Assert.Equal(2, print[2]);
            Assert.StartsWith("(V)20.5 ", Encoding.ASCII.GetString(print, 10, print[9]));
        }

        [Fact]
        public void TimeSweepWritesEachStepsWaveToTheBoard()
        {
            UserControl8 editor = OpenEditor();
            // Phase 1's cycles in the wave on the board (12 a µs).
            _host.Probe = () => BitConverter.ToUInt16(PrinterBoard.GetBlock("WaveData0102"), 56);
            Get<ComboBox>(editor, "cbxWave").SelectedIndex = 0;
            Sweep(editor);
            // 2, 2.5 and 3 µs around phase 1's 2.5 µs.
            Assert.Equal(new[] { 24f, 30f, 36f }, _host.Sent);
        }

        [Fact]
        public void FireFrequencyLimitSavedToTheBoard()
        {
            UserControl8 editor = OpenEditor();
            Get<CheckBox>(editor, "cbxIFSEnable").Checked = true;
            Get<NumericUpDown>(editor, "numIFS").Value = 30000;
            Assert.Equal(new[] { "Fire frequency limit saved." }, FactoryWriteTests.Texts(() => Click(editor, "btnIFSSave_Click")));
            // Length, pipe command 0x7C, enable flag, the limit as an int.
            Assert.Equal(new byte[] { 7, 0x7C, 1, 0x30, 0x75, 0, 0 }, PrinterBoard.GetBlock("Pipe124"));
        }

        [Fact]
        public void DotCheckSendsItsPrintCommandAndLeavesCleanMode0AsTheCleanPageReadsIt()
        {
            LoadBoard();
            try
            {
                UserControl8 editor = OpenEditor();
                Click(editor, "m_Button_DotCheck_Click");
                // EP0 0x7F index 3: command 0x15, VSD 1, dot check 3, the DPI entry (1-based),
                // kept by the board as its last print command.
                Assert.Equal(new byte[] { 0x15, 1, 3, 2, 0, 0, 0, 1, 0 }, Read(0x7F, 0x15, 0, 9));
                // The shipped board's mode 0: head mask 0x0F, suck ink 30.
                IxdazaCleanParameter mode0 = FactoryWriteTests.ReadCleanMode("ixdazaCleanControl1");
                Assert.Equal(0x0F, mode0.HeadMask);
                Assert.Equal(30, mode0.SuckInkTime);
            }
            finally
            {
                PrinterBoard.Load(null);
            }
        }

        private static string CommonInfoName(string field)
        {
            return (string)typeof(UserControl8).Assembly.GetType("FactoryWrite.CommonInfo").GetField(field).GetValue(null);
        }

        [Fact]
        public void GenerateReadiesTheWaveForUpdateAndRefusesOneTooLongForTheBoard()
        {
            UserControl8 editor = OpenEditor();
            Button update = Get<Button>(editor, "m_Button_Update");
            // 3000 µs is 36000 cycles, past the 15 bits the board keeps.
            Cell(editor, 0, 0, 1).Text = "3000";
            Assert.Single(WithDialogs(() => editor.m_Button_Generate_Click(null, null)));
            Assert.False(update.Enabled);
            Cell(editor, 0, 0, 1).Text = "2";
            editor.m_Button_Generate_Click(null, null);
            Assert.True(update.Enabled);
        }

        [Fact]
        public void WaveUpdateImportsTheChosenFileAndWritesItToVsd4BesideTheOtherWaves()
        {
            string dir = NewFolder();
            string file = Path.Combine(dir, CommonInfoName("newWaveAnalogFileName"));
            File.WriteAllLines(file, new[] { "SN,1,2", "StartV,18,9", "EndV,9,18", "Cycle,24,6" });
            File.WriteAllLines(Path.Combine(dir, CommonInfoName("newNMFileName")), new[] { "NM0,01", "NM1,01", "NM2,01", "NM3,01", "Cycle,0" });
            using (WaveUpdate form = new WaveUpdate())
            {
                form.Show();
                Button update = Get<Button>(form, "btnUpdate");
                PumpUntil(() => update.Enabled);
                Get<ComboBox>(form, "listWave").SelectedIndex = 2;
                List<Type> dialogs = WithDialogs(() =>
                {
                    update.PerformClick();
                    PumpUntil(() => update.Enabled);
                }, file);
                Assert.Equal(2, dialogs.Count);
                byte[] wave = PrinterBoard.GetBlock("WaveData0403");
                Assert.Equal(new byte[] { 4, 3 }, new[] { wave[0], wave[1] });
                Assert.Equal(18f, BitConverter.ToSingle(wave, 4));
                Assert.Equal(24, BitConverter.ToUInt16(wave, 56));
                Assert.Equal(2048, BitConverter.ToUInt16(wave, 60));
                Assert.Equal(6, BitConverter.ToUInt16(wave, 62));
            }
            // VSD1's wave 2 is kept beside it.
            Assert.Equal("20.0", Get<TextBox>(OpenEditor(), "m_TextBox_Voltage").Text);
        }
    }
}
