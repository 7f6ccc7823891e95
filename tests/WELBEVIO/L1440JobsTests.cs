using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SolteBex;
using WELBEVIO;
using Xunit;
using static Tests.Ui;

namespace Tests.WELBEVIO
{
    /// <summary>The L1440 and S2840 (old and new layout) jobs.</summary>
    public partial class WaveformJobsTests
    {
        /// <summary>
        /// A waveform file: a name and an author, padded up to the section at HdSize 48; per wave
        /// three main segments (0-5 us flat, 5-8 us at DrvVolt 5, 8-15 us flat); in group 6 the
        /// channel-start signals 3 and 4 and the supply signal 6 (base 2 us), one print command per
        /// wave; the new layout with no temperature curve.
        /// </summary>
        private static string WaveformFile(bool s2840, bool newLayout)
        {
            var stream = new MemoryStream();
            var w = new BinaryWriter(stream);
            int waves = s2840 ? 4 : 2;
            // The size of the part before the section; the section begins at byte 48.
            w.Write(48u);
            foreach (ushort[] info in new[] { new ushort[] { 1, 6, 22 }, new ushort[] { 2, 7, 28 }, new ushort[3] })
                Array.ForEach(info, w.Write);
            // Bytes up to here are 4 + 18 + 13; the 13-byte pad below brings the total to 48.
            w.Write(Encoding.ASCII.GetBytes("wave1\0author\0"));
            w.Write(new byte[13]);
            // Placeholder for the section size, filled in once the file length is known.
            w.Write(0u);
            w.Write((byte)waves);
            // The 3 at index 6 matches the three group-6 signals written after the waves.
            w.Write(new byte[] { 0, 0, 0, 0, 0, 0, 3 });
            w.Write((ushort)waves);
            for (int i = 0; i < 4; i++)
                w.Write(20f);
            // The new layout's extra 6 bytes start at 48 + 4 + 1 + 7 + 2 + 16 = 78, where the
            // curve table address goes.
            if (newLayout)
                w.Write(new byte[6]);
            for (int m = 0; m < waves; m++)
            {
                // The S2840 per-wave header is 13 bytes, the L1440 one 7; index 6 gives the three
                // segments.
                var segNum = new byte[s2840 ? 13 : 7];
                segNum[6] = 3;
                w.Write(segNum);
                for (int i = 0; i < 16; i++)
                    w.Write(0.5f + 0.05f * i);
                w.Write(1f);
                // Times are in hundredths of a microsecond: 500 is shown as 5.00 us, 1500 as
                // 15.00.
                foreach (int[] seg in new[] { new[] { 0, 500, 0 }, new[] { 500, 800, 5 }, new[] { 800, 1500, 0 } })
                {
                    w.Write((ushort)seg[0]);
                    w.Write((ushort)seg[1]);
                    w.Write((byte)seg[2]);
                    w.Write(new byte[3]);
                }
            }
            foreach (uint[] sig in new[] { new uint[] { 3, 500, 600 }, new uint[] { 4, 700, 800 }, new uint[] { 6, 200, 3000 } })
            {
                w.Write((byte)sig[0]);
                w.Write((byte)2);
                w.Write((ushort)0);
                w.Write(sig[1]);
                w.Write(1u);
                w.Write(sig[2]);
                w.Write(0u);
            }
            for (int m = 0; m < waves; m++)
                w.Write(0x00120012u);
            byte[] bytes = stream.ToArray();
            // Section size and, in the new layout, the curve table address: from the section start.
            BitConverter.GetBytes((uint)(bytes.Length - 48)).CopyTo(bytes, 48);
            // The curve table address points at the file's end, so the table is empty: no
            // temperature curve.
            if (newLayout)
                BitConverter.GetBytes((uint)(bytes.Length - 48)).CopyTo(bytes, 78);
            return WaveFile(0, bytes);
        }

        private Form1 Open(ApplicationType type, string file)
        {
            var form1 = new Form1 { ApplicationType = type };
            _forms.Add(form1);
            form1.Show();
            // A head board is chosen before the import so the file loads for that board.
            Get<ComboBox>(form1, "comboBox_HeadBoardIndex").SelectedIndex = Board;
            if (file != null)
                Call(form1, "ImportFile_L1440", file);
            return form1;
        }

        private static List<string> Rows(Form1 form1, string grid, int column = 0)
        {
            return Get<DataGridView>(form1, grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToList();
        }

        /// <summary>Exports through the save dialog, answered with a new file name.</summary>
        private string Export(Form1 form1)
        {
            string file = Path.Combine(NewFolder(), "saved.wave");
            // The save dialog is answered with the new file name; the export writes there.
            _dialog = f => TypeFileName(f, file);
            Call(form1, "ExportFile_L1440", (byte)0);
            return file;
        }

        [Theory]
        [InlineData(ApplicationType.Yan1_L1440, false, false)]
        [InlineData(ApplicationType.Yan1_L1440_V2, false, true)]
        [InlineData(ApplicationType.Yan1_S2840, true, false)]
        [InlineData(ApplicationType.Yan1_S2840_V2, true, true)]
        public void SavedWaveformFileLoadsAsTheSameWaveform(ApplicationType type, bool s2840, bool newLayout)
        {
            string file = WaveformFile(s2840, newLayout);
            string saved = Export(Open(type, file));

            Form1 again = Open(type, saved);
            // The exported file is identical to the one imported, so nothing is lost on a load and
            // save.
            Assert.Equal(File.ReadAllText(file), File.ReadAllText(saved));
            // Column 2 holds each segment's end time.
            Assert.Equal(new[] { "5.00", "8.00", "15.00" }, Rows(again, "dataGridView_L1440Lines2", 2));
            Assert.Equal(new[] { "5.00" }, Rows(again, "dataGridView_L1440_CH_Begin2"));
        }

        [Fact]
        public void SegmentAndChannelStartAddedThenDeleted()
        {
            Form1 form1 = Open(ApplicationType.Yan1_S2840_V2, WaveformFile(true, true));
            var lines = Get<DataGridView>(form1, "dataGridView_L1440Lines1");
            _dialog = f =>
            {
                Get<NumericUpDown>(f, "numericUpDown_StartT").Value = 15;
                Get<NumericUpDown>(f, "numericUpDown_EndT").Value = 18;
                Call(f, "button_Ok_Click", null, EventArgs.Empty);
            };
            Click(form1, "button_L1440AddSeg_Click");
            // The new 15-18 us segment is added after the other three; column 1 shows start times.
            Assert.Equal(new[] { "0.00", "5.00", "8.00", "15.00" }, Rows(form1, "dataGridView_L1440Lines1", 1));

            // The file saved with the new segment loads with it.
            Form1 again = Open(ApplicationType.Yan1_S2840_V2, Export(form1));
            // The exported file, loaded again, keeps the new segment's 18 us end.
            Assert.Equal(new[] { "5.00", "8.00", "15.00", "18.00" }, Rows(again, "dataGridView_L1440Lines1", 2));

            // Row 1 is the 5-8 us segment; deleting it removes its start from the list.
            lines.CurrentCell = lines.Rows[1].Cells[0];
            Click(form1, "button_L1440DelSeg_Click");
            Assert.Equal(new[] { "0.00", "8.00", "15.00" }, Rows(form1, "dataGridView_L1440Lines1", 1));

            _dialog = f =>
            {
                Get<NumericUpDown>(f, "numericUpDown_Level1Time").Value = 1;
                Get<NumericUpDown>(f, "numericUpDown_Level0Time").Value = 2;
                Call(f, "button_Ok_Click", null, EventArgs.Empty);
            };
            Click(form1, "button_L1440AddCHBegin_Click");
            Assert.Equal(new[] { "1.00", "3.00" }, Rows(form1, "dataGridView_L1440_CH_Begin1"));

            var starts = Get<DataGridView>(form1, "dataGridView_L1440_CH_Begin1");
            starts.CurrentCell = starts.Rows[1].Cells[0];
            Click(form1, "button_L1440DelCHBegin_Click");
            Assert.Equal(new[] { "1.00" }, Rows(form1, "dataGridView_L1440_CH_Begin1"));

            // A start typed in moves the channel's pulse, measured from the supply signal.
            starts.Rows[0].Cells[0].Value = "2.50";
            // The typed start is kept exactly as entered.
            Assert.Equal(new[] { "2.50" }, Rows(form1, "dataGridView_L1440_CH_Begin1"));
        }

        [Fact]
        public void TemperatureCurveAddedIsSavedWithTheFile()
        {
            Form1 form1 = Open(ApplicationType.Yan1_L1440_V2, WaveformFile(false, true));
            _dialog = f =>
            {
                Get<NumericUpDown>(f, "numericUpDown_TemperS").Value = 20;
                Get<NumericUpDown>(f, "numericUpDown_TemperE").Value = 30;
                Call(f, "button_Add_Click", null, EventArgs.Empty);
                f.Close();
            };
            Click(form1, "button_TempEdit_Click");

            Form1 again = Open(ApplicationType.Yan1_L1440_V2, Export(form1));
            // The base waveform comes first, then the added 20-30 ℃ curve.
            Assert.Equal(new object[] { "基础波形", "20℃--30℃" }, Get<ListBox>(again, "listBox_TempList").Items.Cast<object>());
            // The curve is selected, and its segments are the ones the base waveform had.
            Get<ListBox>(again, "listBox_TempList").SelectedIndex = 1;
            Assert.Equal(new[] { "5.00", "8.00", "15.00" }, Rows(again, "dataGridView_L1440Lines1", 2));
        }

        [Fact]
        public void TypedLevelAndChannelStartAreStored()
        {
            Form1 form1 = Open(ApplicationType.Yan2_L1440, WaveformFile(false, false));
            // Row 1 is the 5-8 us segment, column 4 its level, set from 5 to 7.
            TypeIn(form1, "dataGridView_L1440Lines1", 1, 4, "7");
            TypeIn(form1, "dataGridView_L1440_CH_Begin1", 0, 0, "4.50");

            Form1 again = Open(ApplicationType.Yan2_L1440, Export(form1));
            Assert.Equal(new[] { "0", "7", "0" }, Rows(again, "dataGridView_L1440Lines1", 4));
            Assert.Equal(new[] { "4.50" }, Rows(again, "dataGridView_L1440_CH_Begin1"));
        }

        /// <summary>Types text into a cell and presses Enter, as a user does.</summary>
        private static void TypeIn(Form1 form1, string grid, int row, int column, string text)
        {
            var g = Get<DataGridView>(form1, grid);
            g.CurrentCell = g.Rows[row].Cells[column];
            g.BeginEdit(true);
            g.EditingControl.Text = text;
            Call(g, "ProcessDialogKey", Keys.Enter);
        }

        [Fact]
        public void LabelVoltageSetThenGet()
        {
            Form1 form1 = Open(ApplicationType.Yan2_L1440, WaveformFile(false, false));
            var volt1 = Get<NumericUpDown>(form1, "numericUpDown_LabelVolt1");
            var volt2 = Get<NumericUpDown>(form1, "numericUpDown_LabelVolt2");
            volt1.Value = 21.5m;
            volt2.Value = 22.25m;

            Click(form1, "button_LabelVoltSet_Click");
            PumpUntil(() => _messages.Contains("设置Lable成功！"));
            // The label voltages reach the board's memory for this board.
            Assert.Equal(new byte[] { 0xC5, 0x78, 0, 2 }, Read(0x80, Board, 0, 4));

            // The board answers the get with what was set.
            volt1.Value = volt2.Value = 0;
            // The boxes are zeroed first, so only the board's answer can set them again.
            Click(form1, "button_LabelVoltGet_Click");
            PumpUntil(() => _messages.Contains("读取Lable成功！"));
            Assert.Equal(21.5m, volt1.Value);
            Assert.Equal(22.25m, volt2.Value);
        }

        [Fact]
        public void WaveDownloadedToAHeadReadsBackFromIt()
        {
            // Four heads per board, so head index 1 exists.
            PrinterBoard.SetBlock("HeadNumPerHeadBoard", new byte[] { 4 });
            Form1 form1 = Open(ApplicationType.Yan2_L1440, WaveformFile(false, false));
            Get<ComboBox>(form1, "comboBox_HeadSelected").SelectedIndex = 1;
            Click(form1, "button_Download_Click");
            PumpUntil(() => _messages.Contains("下载波形成功！"));

            // Opened with no file, so the waveform shown can only come from the head.
            Form1 again = Open(ApplicationType.Yan2_L1440, null);
            Get<ComboBox>(again, "comboBox_HeadSelected").SelectedIndex = 1;
            Click(again, "button_L1440ReadWaveform_Click");
            PumpUntil(() => Get<DataGridView>(again, "dataGridView_L1440Lines2").Rows.Count > 0);
            Assert.Equal(new[] { "5.00", "8.00", "15.00" }, Rows(again, "dataGridView_L1440Lines2", 2));
        }

        [Fact]
        public void DownloadOneHeadThenAllHeads()
        {
            Form1 form1 = Open(ApplicationType.Yan1_S2840, WaveformFile(true, false));
            Get<ComboBox>(form1, "comboBox_HeadSelected").SelectedIndex = 1;

            // The board reports each download's result, which the S2840 waits for.
            Click(form1, "button_Download_Click");
            PumpUntil(() => _messages.Contains("下载波形成功！"));
            Click(form1, "button_DownloadAll_Click");
            // Board index 2 is named in the message as board 3.
            PumpUntil(() => _messages.Contains("下载波形到头板3上的所有喷头成功！"));
        }

        [Fact]
        public void FireFrequencyLimitSavedToTheBoard()
        {
            Form1 form1 = Open(ApplicationType.Yan1_L1440, null);
            Get<CheckBox>(form1, "checkBox_IFSEnableL1440").Checked = true;
            // 30000 is 0x7530, sent little-endian as 0x30, 0x75, 0, 0.
            Get<NumericUpDown>(form1, "numericUpDown_IFSL1440").Value = 30000;
            Click(form1, "button_IFSSaveL1440_Click");
            Assert.Equal(new[] { "Wave_IFSave Successful!" }, _messages);
            // Length, pipe command 0x7C, enable flag, the limit as an int.
            Assert.Equal(new byte[] { 7, 0x7C, 1, 0x30, 0x75, 0, 0 }, PrinterBoard.GetBlock("Pipe124"));
        }

        [Fact]
        public void DotCheckSendsTheChosenDpiToTheBoard()
        {
            Form1 form1 = Open(ApplicationType.Yan1_L1440, null);
            // Entry index 2 is sent 1-based, as 3.
            Get<ComboBox>(form1, "m_ComboBox_DPI").SelectedIndex = 2;
            Click(form1, "button_DotCheck_Click");
            // EP0 0x7F index 3: command 0x15, VSD 1, dot check 3, the DPI entry (1-based), kept
            // by the board as its last print command.
            Assert.Equal(new byte[] { 0x15, 1, 3, 3, 0, 0, 0, 1, 0 }, Read(0x7F, 0x15, 0, 9));
            // A dot check shows no message box.
            Assert.Empty(_messages);
        }
    }
}
