using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CyUSB;
using SolteBex;
using WELBEVIO;
using Xunit;
using static Tests.Ui;

namespace Tests.WELBEVIO
{
    /// <summary>
    /// The waveform editor's jobs, on Form1 built behind the licence check with the board type a
    /// MainForm button gives (DX5 family) or as constructed for it (L1440, S2840). The test plays
    /// the driver where a real one would post a kernel message, and answers every dialog from a
    /// timer on the UI thread.
    /// </summary>
    [Collection("SolteBex")]
    public partial class WaveformJobsTests : IDisposable
    {
        /// <summary>
        /// Head board index, used both for the combo box and as the board's memory address.
        /// </summary>
        private const ushort Board = 2;
        private readonly List<Form> _forms = new List<Form>();
        private readonly List<string> _messages = new List<string>();
        /// <summary>Answers the next modal dialog that is neither a message box nor the head-board choice.</summary>
        private Action<Form> _dialog;
        private readonly Dialogs _dialogs;

        public WaveformJobsTests()
        {
            // Any message box is answered Yes (OK boxes just close), its text kept.
            _dialogs = new Dialogs(f =>
            {
                if (IsMessageBox(f))
                {
                    // The message box's text is taken from its private field.
                    _messages.Add(Get<string>(f, "msgbox_text"));
                    f.DialogResult = DialogResult.Yes;
                }
                else if (f is L1440HeadBoardSelect)
                    f.DialogResult = DialogResult.Yes;
                else if (_dialog != null)
                {
                    Action<Form> answer = _dialog;
                    // Cleared before the call, so each answer is used for one dialog only and a
                    // later dialog needs a new one.
                    _dialog = null;
                    answer(f);
                }
            });
        }

        public void Dispose()
        {
            _dialogs.Dispose();
            foreach (Form f in _forms)
                f.Dispose();
        }

        /// <summary>The board type the MainForm button gives, then Form1 for it, shown.</summary>
        private Form1 Open(string button)
        {
            var mainForm = new MainForm();
            _forms.Add(mainForm);
            mainForm.Show();
            Click(mainForm, button);
            // The button must have given a board type before Form1 can be built for it.
            Assert.True(mainForm.ExtractSuccess);
            var form1 = new Form1 { ApplicationType = mainForm.ApplicationType };
            _forms.Add(form1);
            form1.Show();
            Get<ComboBox>(form1, "comboBox_HeadBoardIndex_DX5").SelectedIndex = Board;
            return form1;
        }

        private static byte[] Bytes<T>(T record)
        {
            var buf = new byte[Marshal.SizeOf(typeof(T))];
            IntPtr p = Marshal.AllocHGlobal(buf.Length);
            // Going through unmanaged memory gives the struct's marshalled layout, the byte order
            // the board reads.
            Marshal.StructureToPtr(record, p, false);
            Marshal.Copy(p, buf, 0, buf.Length);
            Marshal.FreeHGlobal(p);
            return buf;
        }

        /// <summary>
        /// The board's waveform data: one VSD11 wave of three segments, its control signal and one
        /// total time, each table at its TabStart.
        /// </summary>
        private static byte[] BoardWave()
        {
            // The first table starts right after the header.
            int head = Marshal.SizeOf(typeof(WaveSaveInfo));
            var info = new WaveSaveInfo
            {
                TabStart = new uint[7], WaveFlag = new byte[11], WaveLen = new ushort[11],
                ResNum = 1, ResStart = 10000, ResGap = 1
            };
            info.WaveFlag[(int)WaveType.VSD11] = 1;
            info.WaveLen[(int)WaveType.VSD11] = 3;
            info.TabStart[0] = (uint)head;
            // TabStart[4] comes after three 4-byte segments: head + 12. Slots left at zero have no
            // table.
            info.TabStart[4] = info.TabStart[0] + 3 * 4;
            info.TabStart[5] = info.TabStart[4] + (uint)Marshal.SizeOf(typeof(EpsonCtrlSignal));
            var data = new List<byte>(Bytes(info));
            // Step counts 24, 60 and 36 are shown as 24/12 = 2.00, 5.00 and 3.00.
            foreach (var seg in new[] { new WaveSegment { Voltage = 300, StepCount = 24 }, new WaveSegment { Voltage = 500, StepCount = 60 }, new WaveSegment { Voltage = 100, StepCount = 36 } })
                data.AddRange(Bytes(seg));
            data.AddRange(Bytes(new EpsonCtrlSignal { CH_Begin_1 = 96, LAT_Begin_2 = 48, WaveBeginTime = 96, WaveTotalTime = 500 }));
            // The single total time matches the signal's WaveTotalTime of 500.
            data.AddRange(BitConverter.GetBytes((ushort)500));
            return data.ToArray();
        }

        private static string WaveFile(byte vid, byte[] data)
        {
            string file = Path.Combine(NewFolder(), "w.wave");
            // The wave file is base64 of a one-byte vid followed by the board data.
            File.WriteAllText(file, Convert.ToBase64String(new[] { vid }.Concat(data).ToArray()));
            return file;
        }

        private static string Describe(WaveData w)
        {
            return string.Join(";", w.Waveforms.Select(f => f.Type + ":" + string.Join(",", f.WaveSegments.Select(s => s.Voltage + "/" + s.StepCount))))
                + "|" + string.Join(";", w.EpsonCtrlSignals.Select(s => s.CH_Begin_1 + "," + s.LAT_Begin_2 + "," + s.WaveBeginTime + "," + s.WaveTotalTime))
                + "|" + string.Join(";", w.TotalTimes.Select(t => string.Join(",", t)));
        }

        [Fact]
        public void ExportedWaveFileImportsAsTheSameWaveform()
        {
            Form1 form1 = Open("button_Yan2_DX5_Click");
            Call(form1, "ImportFile_DX5_XP600_5113", WaveFile(7, BoardWave()));
            Get<TextBox>(form1, "textBox_WFName").Text = "wave1";

            string exported = Path.Combine(NewFolder(), "w.wave");
            Call(form1, "SaveWaveformFile_DX5_XP600_5113", exported, (byte)7);

            Form1 again = Open("button_Yan2_DX5_Click");
            Call(again, "ImportFile_DX5_XP600_5113", exported);
            // The vid passed to the save ends up as the file's first decoded byte.
            Assert.Equal(7, Convert.FromBase64String(File.ReadAllText(exported))[0]);
            // Compares wave types, segments, control signals and total times as text.
            Assert.Equal(Describe(Get<WaveData>(form1, "_waveData")), Describe(Get<WaveData>(again, "_waveData")));
            Assert.True(Get<bool>(again, "_isWelbevioFile"));
            Assert.StartsWith("wave1", Get<JetConditionFile>(again, "_jetConditionFile").HeadInfo.JcFileInfos[0].Contents);
            Assert.Equal(new[] { "2.00", "5.00", "3.00" }, Steps(again));
        }

        /// <summary>The lines grid's step column (StepCount / 12 in display mode).</summary>
        private static IEnumerable<string> Steps(Form1 form1)
        {
            return Get<DataGridView>(form1, "dataGridView_Lines").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString());
        }

        [Fact]
        public void DownloadedWaveformReadsBackFromTheHead()
        {
            // Eight heads per board, so head index 3 exists.
            PrinterBoard.SetBlock("HeadNumPerHeadBoard", new byte[] { 8 });
            Form1 form1 = Open("button_Yan2_4720_Click");
            Call(form1, "ImportFile_DX5_XP600_5113", WaveFile(0, BoardWave()));
            Get<ComboBox>(form1, "comboBox_HeadIndex_DX5").SelectedIndex = 3;
            Click(form1, "button_Download_Click");
            PumpUntil(() => _messages.Contains("下载波形成功！"));

            // A new form for a different board type, so the waveform can only come from the head.
            Form1 again = Open("button_Yan2_5113_Click");
            Get<ComboBox>(again, "comboBox_HeadIndex_DX5").SelectedIndex = 3;
            Click(again, "button_ReadWaveform_Click");
            var waveTypes = Get<ComboBox>(again, "comboBox_WaveType");
            PumpUntil(() => waveTypes.Items.Count > 0);
            Assert.Equal("VSD11", waveTypes.Items[0].ToString());
            Assert.Equal(new[] { "2.00", "5.00", "3.00" }, Steps(again));
        }

        [Fact]
        public void ShockSettingsSetThenGet()
        {
            Form1 form1 = Open("button_Yan2_DX5_Click");
            var period = Get<NumericUpDown>(form1, "numericUpDown_ShockPeriod");
            var times = Get<NumericUpDown>(form1, "numericUpDown_ShockTimes");
            var interval = Get<NumericUpDown>(form1, "numericUpDown_ShockInterval");
            period.Value = 1500;
            times.Value = 3;
            interval.Value = 20;

            Click(form1, "button_SetShock_Click");
            // A 3-byte command header, then period, count and interval as uints at offsets 3, 7
            // and 11.
            byte[] set = Read(0x80, Board, 0, 15);
            Assert.Equal(new byte[] { 0xC5, 0xDD, 0 }, set.Take(3));
            Assert.Equal(1500u, BitConverter.ToUInt32(set, 3));
            Assert.Equal(3u, BitConverter.ToUInt32(set, 7));
            Assert.Equal(20u, BitConverter.ToUInt32(set, 11));

            // The board answers the get with what was set.
            period.Value = times.Value = interval.Value = 0;
            Click(form1, "button_GetShock_Click");
            // Waiting on the period means the board's reply has arrived and filled the other two
            // boxes as well.
            PumpUntil(() => period.Value == 1500);
            Assert.Equal(3, times.Value);
            Assert.Equal(20, interval.Value);
        }

        [Fact]
        public void EraseFlashSendsTheEraseCommandToTheChosenBoard()
        {
            Form1 form1 = Open("button_Yan2_DX5_Click");
            // The two bytes are zeroed first, so the check sees only what the erase writes.
            BoardMemory.Write(0x80, Board, 0, new byte[2], 2);

            Call(form1, "toolStripMenuItem_ClearWF_Click", null, EventArgs.Empty);

            Assert.Equal(new byte[] { 0xC5, 0xE4 }, Read(0x80, Board, 0, 2));
        }
    }
}
