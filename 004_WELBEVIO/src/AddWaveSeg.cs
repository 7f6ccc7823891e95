using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WELBEVIO
{
    /// <summary>
    /// Adds one main segment to wave WfDatasIndex of the file matching ApplicationType: the
    /// reverse of the delete in Form1 (SegNum[6] + 1, section size + 8, New layouts also move the
    /// curve table by 8). The segment goes in StartT order.
    /// </summary>
    public class AddWaveSeg : Form
    {
        public ApplicationType ApplicationType { get; set; }
        public int WfDatasIndex { get; set; }
        public WaveformFileEpsonL1440 WaveformFileEpsonL1440 { get; set; }
        public WaveformFileEpsonL1440New WaveformFileEpsonL1440New { get; set; }
        public WaveformFileEpsonS2840 WaveformFileEpsonS2840 { get; set; }
        public WaveformFileEpsonS2840New WaveformFileEpsonS2840New { get; set; }
        public bool IsChanged { get; set; }

        private readonly NumericUpDown numericUpDown_StartT;
        private readonly NumericUpDown numericUpDown_EndT;
        private readonly NumericUpDown numericUpDown_DrvVolt;
        private readonly NumericUpDown numericUpDown_Coeffindex;
        private readonly NumericUpDown numericUpDown_Datadt;
        private readonly NumericUpDown numericUpDown_Datanum;

        public AddWaveSeg()
        {
            Text = "添加波形段";
            ClientSize = new Size(240, 220);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            numericUpDown_StartT = AddField("StartT（us）", 0, 655.35m, 2);
            numericUpDown_EndT = AddField("EndT（us）", 1, 655.35m, 2);
            numericUpDown_DrvVolt = AddField("DrvVolt", 2, 15, 0);
            numericUpDown_Coeffindex = AddField("Coeffindex", 3, 255, 0);
            numericUpDown_Datadt = AddField("Datadt", 4, 255, 0);
            numericUpDown_Datanum = AddField("Datanum", 5, 255, 0);
            var button_Ok = new Button { Text = "OK", Location = new Point(70, 185) };
            button_Ok.Click += button_Ok_Click;
            var button_Cancel = new Button { Text = "Cancel", Location = new Point(155, 185), DialogResult = DialogResult.Cancel };
            Controls.Add(button_Ok);
            Controls.Add(button_Cancel);
            CancelButton = button_Cancel;
        }

        /// <summary>
        /// Each row is 28 px below the previous one, and the label sits 4 px lower than its field.
        /// </summary>
        private NumericUpDown AddField(string text, int row, decimal max, int decimals)
        {
            Controls.Add(new Label { Text = text, Location = new Point(12, 14 + row * 28), AutoSize = true });
            var field = new NumericUpDown { Maximum = max, DecimalPlaces = decimals, Location = new Point(110, 10 + row * 28), Size = new Size(110, 21) };
            Controls.Add(field);
            return field;
        }

        private void button_Ok_Click(object sender, EventArgs e)
        {
            // EndT equal to StartT is rejected as well, and the dialog stays open so the values
            // can be corrected.
            if (numericUpDown_EndT.Value <= numericUpDown_StartT.Value)
            {
                MessageBox.Show("EndT > StartT！");
                return;
            }
            // Times are stored as ushort hundredths of a microsecond, so the 655.35 µs field
            // maximum maps to 65535, the ushort limit. For example, 12.34 µs becomes 1234.
            var waveSeg = new WaveSeg
            {
                StartT = (ushort)Math.Round(numericUpDown_StartT.Value * 100),
                EndT = (ushort)Math.Round(numericUpDown_EndT.Value * 100),
                DrvVolt = (byte)numericUpDown_DrvVolt.Value,
                Coeffindex = (byte)numericUpDown_Coeffindex.Value,
                Datadt = (byte)numericUpDown_Datadt.Value,
                Datanum = (byte)numericUpDown_Datanum.Value
            };
            // The file property that matches ApplicationType must be set, and WfDatasIndex must be
            // inside its WfDatas. Within each branch the list, SegNum[6] and the section size
            // change together, so they stay consistent.
            switch (ApplicationType)
            {
                case ApplicationType.Yan1_L1440:
                case ApplicationType.Yan2_L1440:
                    Insert(WaveformFileEpsonL1440.SectionData.WfDatas[WfDatasIndex].WaveSegs, waveSeg);
                    WaveformFileEpsonL1440.SectionData.WfDatas[WfDatasIndex].WaveHead.SegNum[6]++;
                    WaveformFileEpsonL1440.SectionHead.Size += 8;
                    break;
                case ApplicationType.Yan1_L1440_V2:
                case ApplicationType.Yan2_L1440_V2:
                    Insert(WaveformFileEpsonL1440New.SectionData.WfDatas[WfDatasIndex].WaveSegs, waveSeg);
                    WaveformFileEpsonL1440New.SectionData.WfDatas[WfDatasIndex].WaveHead.SegNum[6]++;
                    WaveformFileEpsonL1440New.SectionHead.Size += 8;
                    WaveformFileEpsonL1440New.SectionData.WfJetDataHead.WfCurveTableAddrS += 8;
                    break;
                case ApplicationType.Yan1_S2840:
                case ApplicationType.Yan1_S1600:
                    Insert(WaveformFileEpsonS2840.SectionData.WfDatas[WfDatasIndex].WaveSegs, waveSeg);
                    WaveformFileEpsonS2840.SectionData.WfDatas[WfDatasIndex].WaveHead.SegNum[6]++;
                    WaveformFileEpsonS2840.SectionHead.Size += 8;
                    break;
                case ApplicationType.Yan1_S2840_V2:
                case ApplicationType.Yan1_S1600_V2:
                    Insert(WaveformFileEpsonS2840New.SectionData.WfDatas[WfDatasIndex].WaveSegs, waveSeg);
                    WaveformFileEpsonS2840New.SectionData.WfDatas[WfDatasIndex].WaveHead.SegNum[6]++;
                    WaveformFileEpsonS2840New.SectionHead.Size += 8;
                    WaveformFileEpsonS2840New.SectionData.WfJetDataHead.WfCurveTableAddrS += 8;
                    break;
                default:
                    // This throws before anything is inserted, so the file is unchanged and
                    // IsChanged stays false.
                    throw new ArgumentOutOfRangeException();
            }
            // IsChanged is set only after a successful insert. Cancel and the EndT check leave it
            // false.
            IsChanged = true;
            Close();
        }

        private static void Insert(List<WaveSeg> waveSegs, WaveSeg waveSeg)
        {
            // The strict > comparison places the new segment after any existing segments with the
            // same StartT. An empty list, or a StartT later than every segment, makes FindIndex
            // return -1, so the segment is appended.
            int index = waveSegs.FindIndex(s => s.StartT > waveSeg.StartT);
            waveSegs.Insert(index < 0 ? waveSegs.Count : index, waveSeg);
        }
    }
}
