using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WELBEVIO
{
    /// <summary>
    /// Adds and removes the temperature curves of a New-layout L1440 or S2840 file. A new curve
    /// starts as a copy of the base waveform: per wave its label-volt calibration, volt
    /// coefficients, main segments and the wave's channel-start signal (SigId 3 for waves 0 and 2,
    /// 4 for waves 1 and 3, as the loader reads them).
    /// </summary>
    public class TempAddForm : Form
    {
        public AppType AppType { get; set; }
        public WaveformFileEpsonL1440New WaveformFileEpsonL1440New { get; set; }
        public WaveformFileEpsonS2840New WaveformFileEpsonS2840New { get; set; }
        public bool IsChanged { get; set; }

        private readonly ListBox listBox_Curves;
        private readonly NumericUpDown numericUpDown_TemperS;
        private readonly NumericUpDown numericUpDown_TemperE;

        public TempAddForm()
        {
            Text = "温度曲线";
            ClientSize = new Size(260, 250);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            listBox_Curves = new ListBox { Location = new Point(12, 12), Size = new Size(236, 134) };
            Controls.Add(listBox_Curves);
            Controls.Add(new Label { Text = "℃ --", Location = new Point(100, 159), AutoSize = true });
            numericUpDown_TemperS = new NumericUpDown { Minimum = -50, Maximum = 150, Location = new Point(12, 155), Size = new Size(80, 21) };
            numericUpDown_TemperE = new NumericUpDown { Minimum = -50, Maximum = 150, Location = new Point(140, 155), Size = new Size(80, 21) };
            Controls.Add(numericUpDown_TemperS);
            Controls.Add(numericUpDown_TemperE);
            var button_Add = new Button { Text = "Add", Location = new Point(12, 185) };
            var button_Remove = new Button { Text = "Remove", Location = new Point(97, 185) };
            var button_Close = new Button { Text = "Close", Location = new Point(173, 215), DialogResult = DialogResult.Cancel };
            button_Add.Click += button_Add_Click;
            button_Remove.Click += button_Remove_Click;
            Controls.AddRange(new Control[] { button_Add, button_Remove, button_Close });
            CancelButton = button_Close;
            Load += (s, e) => ShowCurves();
        }

        /// <summary>
        /// Any AppType other than L1440 reads the S2840 file, so that file must be set whenever
        /// AppType is not L1440.
        /// </summary>
        private List<WfChgdCurve> Curves
        {
            get
            {
                return AppType == AppType.L1440
                    ? WaveformFileEpsonL1440New.SectionData.WfChgdCurveList
                    : WaveformFileEpsonS2840New.SectionData.WfChgdCurveList;
            }
        }

        private void ShowCurves()
        {
            listBox_Curves.Items.Clear();
            foreach (var curve in Curves)
            {
                listBox_Curves.Items.Add(curve.WfChgdCurveHead.TemperS + "℃--" + curve.WfChgdCurveHead.TemperE + "℃");
            }
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            // Equal bounds are refused as well, so every curve spans at least one degree.
            if (numericUpDown_TemperE.Value <= numericUpDown_TemperS.Value)
            {
                MessageBox.Show("TemperE > TemperS！");
                return;
            }
            // Both controls hold whole degrees from -50 to 150, so the casts to short cannot
            // overflow.
            var curve = new WfChgdCurve
            {
                WfChgdCurveHead = new WfChgdCurveHead { TemperS = (short)numericUpDown_TemperS.Value, TemperE = (short)numericUpDown_TemperE.Value },
                ChgdData = new List<WfChgdData>()
            };
            switch (AppType)
            {
                case AppType.L1440:
                    {
                        var data = WaveformFileEpsonL1440New.SectionData;
                        for (int m = 0; m < data.WfJetDataHead.waveNum; m++)
                        {
                            // Group 6 of CtrlSigsList (Printhead_Primary_Section_Timing) supplies
                            // the channel-start signal for every wave, in wave order.
                            curve.ChgdData.Add(NewCurveData(data.WfJetDataHead.LabelVoltCalib[m], data.WfDatas[m].WaveHead.CoeffVolt, data.WfDatas[m].WaveSegs, data.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing], m));
                        }
                        data.WfChgdCurveList.Add(curve);
                        // The counter and the section size must change together with the list so
                        // that the header agrees with the data written. The size grows by exactly
                        // the bytes this curve takes.
                        data.WfJetDataHead.wfCurveNum++;
                        WaveformFileEpsonL1440New.SectionHead.Size += (uint)CurveSize(curve);
                        break;
                    }
                case AppType.S2840:
                    {
                        var data = WaveformFileEpsonS2840New.SectionData;
                        for (int m = 0; m < data.WfJetDataHead.waveNum; m++)
                        {
                            curve.ChgdData.Add(NewCurveData(data.WfJetDataHead.LabelVoltCalib[m], data.WfDatas[m].WaveHead.CoeffVolt, data.WfDatas[m].WaveSegs, data.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing], m));
                        }
                        data.WfChgdCurveList.Add(curve);
                        data.WfJetDataHead.wfCurveNum++;
                        WaveformFileEpsonS2840New.SectionHead.Size += (uint)CurveSize(curve);
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException();
            }
            IsChanged = true;
            ShowCurves();
        }

        private void button_Remove_Click(object sender, EventArgs e)
        {
            int index = listBox_Curves.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected.
            if (index < 0)
            {
                return;
            }
            // The curve is read before it is removed so its size can be subtracted. ShowCurves
            // rebuilds the list box from Curves, so list box indexes match list indexes.
            var curve = Curves[index];
            Curves.RemoveAt(index);
            switch (AppType)
            {
                case AppType.L1440:
                    WaveformFileEpsonL1440New.SectionData.WfJetDataHead.wfCurveNum--;
                    WaveformFileEpsonL1440New.SectionHead.Size -= (uint)CurveSize(curve);
                    break;
                case AppType.S2840:
                    WaveformFileEpsonS2840New.SectionData.WfJetDataHead.wfCurveNum--;
                    WaveformFileEpsonS2840New.SectionHead.Size -= (uint)CurveSize(curve);
                    break;
            }
            IsChanged = true;
            ShowCurves();
        }

        private static WfChgdData NewCurveData(float labelVoltCalib, float[] coeffVolt, List<WaveSeg> waveSegs, List<CtrlSig> signals, int wave)
        {
            // Waves 0 and 2 take the first signal with SigId 3, waves 1 and 3 the first with SigId
            // 4. Wave 4 onward, or a wave with no matching SigId (FindIndex gives -1), gets an
            // empty head and no timings.
            int signal = wave < 4 ? signals.FindIndex(x => x.CtlSigHead.SigId == (wave % 2 == 0 ? 3 : 4)) : -1;
            // The coefficients are cloned and the segment and timing lists are new lists of struct
            // entries, so editing the curve leaves the base wave's values unchanged.
            return new WfChgdData
            {
                WfChgdDataHead = new WfChgdDataHead { voltCalib = labelVoltCalib, voltCoeff = (float[])coeffVolt.Clone() },
                WaveSegs = new List<WaveSeg>(waveSegs),
                SigHead = signal >= 0 ? signals[signal].CtlSigHead : new CtrlSigHead { Rsvd = new byte[2] },
                SigTime = signal >= 0 ? new List<SigTiming>(signals[signal].SigTimings) : new List<SigTiming>()
            };
        }

        /// <summary>
        /// Byte size of a curve with Pack 1 layouts: 4 for the curve head, then per wave 68 for the
        /// data head, 8 per segment, 4 for the signal head and 8 per timing. Example: 4 waves, each
        /// with 10 segments and 3 timings, gives 4 + 4 × (68 + 80 + 4 + 24) = 708.
        /// </summary>
        private static int CurveSize(WfChgdCurve curve)
        {
            return Marshal.SizeOf(typeof(WfChgdCurveHead)) + curve.ChgdData.Sum(d =>
                Marshal.SizeOf(typeof(WfChgdDataHead)) + d.WaveSegs.Count * Marshal.SizeOf(typeof(WaveSeg)) +
                Marshal.SizeOf(typeof(CtrlSigHead)) + d.SigTime.Count * Marshal.SizeOf(typeof(SigTiming)));
        }
    }
}
