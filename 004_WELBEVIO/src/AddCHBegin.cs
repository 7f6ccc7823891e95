/*
 * A dialog that adds one high/low timing pair, called CHBegin in its title, to a control signal of
 * one waveform in a loaded Epson waveform file. The caller sets ApplicationType, WfDatasIndex and
 * the waveform-file property matching that type, then shows the form. Load fixes the signal id
 * from the waveform index and lists that waveform's zero drive-voltage segments as the allowed
 * time ranges. On OK the entered high time must fall inside one of those segments; both times are
 * then shifted by the first timing of the Sig_48_UV_Voltage signal, inserted into the existing
 * signal entry or a new one, and the section size counters are grown to match. IsChanged tells the
 * caller whether the file was modified.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace WELBEVIO
{
    public partial class AddCHBegin : Form
    {
        #region Init

        /// <summary>
        /// Control-signal id the pair is written under, chosen in Load from WfDatasIndex (3 or 4);
        /// it stays 0 for any other index, and OK then stops at the empty type selection.
        /// </summary>
        private byte sigId;
        /// <summary>
        /// Set true only after a pair has been inserted, and false on Cancel or when the V2 warning
        /// is declined. Validation failures and exceptions leave it untouched and keep the form
        /// open, so the caller should read it once the form has closed.
        /// </summary>
        public bool IsChanged { get; set; }
        /// <summary>
        /// Selects which of the four waveform-file properties Load and OK read. A value outside the
        /// listed cases makes both handlers throw ArgumentOutOfRangeException, which each handler
        /// catches and shows in a message box.
        /// </summary>
        private ApplicationType applicationType;
        public ApplicationType ApplicationType
        {
            get { return applicationType; }
            set { applicationType = value; }
        }
        /// <summary>
        /// Index into SectionData.WfDatas of the waveform whose zero-voltage segments bound the
        /// input; Load also derives sigId from it, so it must be set before the form is shown.
        /// </summary>
        private int wfDatasIndex;
        public int WfDatasIndex {
            get
            {
                return wfDatasIndex;
            }
            set
            {
                wfDatasIndex = value;
            }
        }
        /// <summary>
        /// Read only when ApplicationType is Yan1_L1440 or Yan2_L1440; the other file properties
        /// can stay unset then.
        /// </summary>
        private WaveformFileEpsonL1440 waveformFileEpsonL1440;
        public WaveformFileEpsonL1440 WaveformFileEpsonL1440
        {
            get { return waveformFileEpsonL1440; }
            set { waveformFileEpsonL1440 = value; }
        }
        /// <summary>
        /// Read only for Yan1_L1440_V2 and Yan2_L1440_V2.
        /// </summary>
        private WaveformFileEpsonL1440New waveformFileEpsonL1440New;
        public WaveformFileEpsonL1440New WaveformFileEpsonL1440New
        {
            get { return waveformFileEpsonL1440New; }
            set { waveformFileEpsonL1440New = value; }
        }
        /// <summary>
        /// Read only for Yan1_S2840 and Yan1_S1600.
        /// </summary>
        private WaveformFileEpsonS2840 waveformFileEpsonS2840;
        public WaveformFileEpsonS2840 WaveformFileEpsonS2840
        {
            get { return waveformFileEpsonS2840; }
            set { waveformFileEpsonS2840 = value; }
        }

        /// <summary>
        /// Read only for Yan1_S2840_V2 and Yan1_S1600_V2.
        /// </summary>
        private WaveformFileEpsonS2840New waveformFileEpsonS2840New;
        public WaveformFileEpsonS2840New WaveformFileEpsonS2840New
        {
            get { return waveformFileEpsonS2840New; }
            set { waveformFileEpsonS2840New = value; }
        }
        #endregion
        /// <summary>
        /// Only builds the controls; no waveform data is touched until Load, so the properties can
        /// be assigned any time before the form is shown.
        /// </summary>
        public AddCHBegin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closing here never changes the waveform file, so the caller sees IsChanged false.
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            IsChanged = false;
            Close();
        }

        /// <summary>
        /// Each case group below runs the same steps on a different file type: range check, shift,
        /// duplicate check, then insert and size update. The V2 groups first ask for confirmation
        /// and also move WfCurveTableAddrS. Every rejected input returns before Close, so the user
        /// can correct the value and press OK again.
        /// </summary>
        private void button_Ok_Click(object sender, EventArgs e)
        {
            try
            {
                // The combo is disabled, so its selection comes only from Load; it is -1 when
                // sigId stayed 0.
                if (comboBox_EpCtrlSigType.SelectedIndex < 0)
                {
                    MessageBox.Show("请选择类型！");
                    return;
                }
                switch (applicationType)
                {
                    case ApplicationType.Yan1_S2840:
                    case ApplicationType.Yan1_S1600:
                        {
                            //加CHBegin前一定要确保有能能量平台，没有平台会影响机器运行状况
                            uint movetime = waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage).SigTimings[0].Time;
                            // Times are stored in hundredths of a microsecond: 12.34 us becomes
                            // 1234.
                            SigTiming sigTiming1 = new SigTiming { Level = 1, Time = (uint)Math.Round(numericUpDown_Level1Time.Value * 100) };
                            // The low timing is fed from the read-only box that the ValueChanged
                            // handler keeps 0.5 us above the high one, so 12.34 gives 1284.
                            SigTiming sigTiming0 = new SigTiming { Level = 0, Time = (uint)Math.Round(numericUpDown_Level0Time.Value * 100) };
                            // The same zero drive-voltage segments that Load lists for the user.
                            var wfDatasWithDrvVolt0 = waveformFileEpsonS2840.SectionData.WfDatas[WfDatasIndex].WaveSegs.FindAll(o => o.DrvVolt == 0);
                            // The test uses the unshifted time and requires, for some segment,
                            // time > StartT + 0.1 us and time < EndT + 0.1 us. With StartT 1000
                            // and EndT 2000, 12.34 us passes (12.34 > 10.1 and < 20.1) while 10.05
                            // us fails.
                            if (wfDatasWithDrvVolt0.Exists(o => (sigTiming1.Time / 100f > o.StartT / 100f + 0.1f) && (sigTiming1.Time / 100f < o.EndT / 100f + 0.1f)))
                            {
                                // movetime is the Time of the first timing in the
                                // Sig_48_UV_Voltage entry; a missing entry or empty timing list
                                // makes that lookup throw before anything is changed. With
                                // movetime 500 the pair becomes 1734 and 1784.
                                sigTiming1.Time += movetime;
                                sigTiming0.Time += movetime;
                                // Decides whether to extend an existing entry with this sigId or
                                // append a new one.
                                var haveSigId = false;
                                //判断是否已存在该CtrlSig，不存在则创建;
                                for (var i = 0; i < waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Count; i++)
                                {
                                    var ctrlSigTmp = waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing][i];
                                    if (ctrlSigTmp.CtlSigHead.SigId != sigId)
                                        continue;
                                    haveSigId = true;
                                    break;
                                }
                                if (haveSigId)
                                {
                                    // Only the level-1 (high) timings of that entry are compared
                                    // against the new high time.
                                    var tmp = waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).SigTimings.FindAll(o => o.Level == 1);
                                    // The window is 100 ticks (1 us) either side, inclusive:
                                    // against a new 1734, an existing 1834 is rejected and 1835 is
                                    // accepted.
                                    var findIndex = tmp.FindIndex(o => o.Time <= sigTiming1.Time + 100 && o.Time >= sigTiming1.Time - 100);
                                    // The duplicate check runs before any Add, so a rejection
                                    // leaves the file unchanged.
                                    if (findIndex >= 0)
                                    {
                                        MessageBox.Show("添加失败：与已经存在的CHBegin时间相差小于1us！");
                                        return;
                                    }
                                    waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).SigTimings.Add(sigTiming1);
                                    waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).SigTimings.Add(sigTiming0);
                                    // Keeps the entry's timings in ascending time order once the
                                    // two new ones are appended at the end.
                                    waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).SigTimings.Sort((a, b) => a.Time.CompareTo(b.Time));
                                    // The section size grows by exactly the marshaled bytes of the
                                    // two added timings.
                                    waveformFileEpsonS2840.SectionHead.Size += (uint)Marshal.SizeOf(typeof(SigTiming)) * 2;
                                    // Keeps the header's segment count equal to the number of
                                    // timings after the two additions.
                                    for (var i = 0; i < waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Count; i++)
                                    {
                                        var ctrlSigTmp = waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing][i];
                                        if (ctrlSigTmp.CtlSigHead.SigId != sigId)
                                            continue;
                                        // The updated entry is stored back at the same index so
                                        // the list holds the new count.
                                        ctrlSigTmp.CtlSigHead.CtlSigSegNum = (byte)(ctrlSigTmp.CtlSigHead.CtlSigSegNum + 2);
                                        waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing][i] = ctrlSigTmp;
                                    }
                                }
                                else
                                {
                                    // A fresh entry holding just the pair, so its segment count
                                    // starts at 2 and its two reserved bytes are zero.
                                    var ctrlSig = new CtrlSig
                                    {
                                        CtlSigHead = new CtrlSigHead
                                        {
                                            CtlSigSegNum = 2,
                                            SigId = sigId,
                                            Rsvd = new byte[2]
                                        },
                                        SigTimings = new List<SigTiming> { sigTiming1, sigTiming0 }
                                    };

                                    // The head's per-type signal count goes up by one to match the
                                    // appended entry.
                                    waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Add(ctrlSig);
                                    waveformFileEpsonS2840.SectionData.WfJetDataHead.CtrlSigNum[(int)CtrlSigType.Printhead_Primary_Section_Timing]++;
                                    // A new entry adds its header plus both timings, so the
                                    // section grows by one CtrlSigHead size plus two SigTiming
                                    // sizes.
                                    uint appendSize = 0;
                                    appendSize += (uint)Marshal.SizeOf(typeof(CtrlSigHead));
                                    appendSize += (uint)(Marshal.SizeOf(typeof(SigTiming)) * ctrlSig.SigTimings.Count);
                                    waveformFileEpsonS2840.SectionHead.Size += appendSize;

                                }
                                // Falls through to Close below.
                                IsChanged = true;

                            }
                            else
                            {
                                // Shows the rejected time in microseconds before the shift;
                                // returning keeps the dialog open.
                                MessageBox.Show(String.Format("添加失败：填写的CHBegin的值{0}us超出所有平台电压（Coeffindex=0）所在时间轴范围（Begin+0.1us~End-0.1us）。", (float)sigTiming1.Time / 100));
                                return;
                            }
                        }
                        break;
                    case ApplicationType.Yan1_S2840_V2:
                    case ApplicationType.Yan1_S1600_V2:
                        // Declining the warning sets IsChanged false and still reaches Close, so
                        // the form shuts with no edit.
                        if (MessageBox.Show("编辑基础波形的CHBegin会删除所有温度曲线波形的CHBegin数据，是否继续？", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {

                            //加CHBegin前一定要确保有能能量平台，没有平台会影响机器运行状况
                            uint movetime = waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage).SigTimings[0].Time;
                            
                            // Same conversion and range check as the S2840 branch, applied to the
                            // V2 S2840 file.
                            SigTiming sigTiming1 = new SigTiming { Level = 1, Time = (uint)Math.Round(numericUpDown_Level1Time.Value * 100) };
                            SigTiming sigTiming0 = new SigTiming { Level = 0, Time = (uint)Math.Round(numericUpDown_Level0Time.Value * 100) };
                            var wfDatasWithDrvVolt0 = waveformFileEpsonS2840New.SectionData.WfDatas[WfDatasIndex].WaveSegs.FindAll(o => o.DrvVolt == 0);
                            if (wfDatasWithDrvVolt0.Exists(o => (sigTiming1.Time / 100f > o.StartT / 100f + 0.1f) && (sigTiming1.Time / 100f < o.EndT / 100f + 0.1)))
                            {
                                sigTiming1.Time += movetime;
                                sigTiming0.Time += movetime;
                                var haveSigId = false;
                                //判断是否已存在该CtrlSig，不存在则创建;
                                for (var i = 0; i < waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Count; i++)
                                {
                                    var ctrlSigTmp = waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing][i];
                                    if (ctrlSigTmp.CtlSigHead.SigId != sigId)
                                        continue;
                                    haveSigId = true;
                                    break;
                                }
                                if (haveSigId)
                                {
                                    // Same 1 us duplicate window on level-1 timings as the S2840
                                    // branch.
                                    var tmp = waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).SigTimings.FindAll(o => o.Level == 1);
                                    var findIndex = tmp.FindIndex(o => o.Time <= sigTiming1.Time + 100 && o.Time >= sigTiming1.Time - 100);
                                    if (findIndex >= 0)
                                    {
                                        MessageBox.Show("添加失败：与已经存在的CHBegin时间相差小于1us！");
                                        return;
                                    }
                                    waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).SigTimings.Add(sigTiming1);
                                    waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).SigTimings.Add(sigTiming0);
                                    waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).SigTimings.Sort((a, b) => a.Time.CompareTo(b.Time));
                                    // Section size grows by the two added timings as in the S2840
                                    // branch.
                                    waveformFileEpsonS2840New.SectionHead.Size += (uint)Marshal.SizeOf(typeof(SigTiming)) * 2;
                                    // WfCurveTableAddrS is advanced by the same byte count the
                                    // section grew, keeping it in step with the inserted data.
                                    waveformFileEpsonS2840New.SectionData.WfJetDataHead.WfCurveTableAddrS += (uint)Marshal.SizeOf(typeof(SigTiming)) * 2;
                                    for (var i = 0; i < waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Count; i++)
                                    {
                                        var ctrlSigTmp = waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing][i];
                                        if (ctrlSigTmp.CtlSigHead.SigId != sigId)
                                            continue;
                                        ctrlSigTmp.CtlSigHead.CtlSigSegNum = (byte)(ctrlSigTmp.CtlSigHead.CtlSigSegNum + 2);
                                        waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing][i] = ctrlSigTmp;
                                    }
                                }
                                else
                                {
                                    var ctrlSig = new CtrlSig
                                    {
                                        CtlSigHead = new CtrlSigHead
                                        {
                                            CtlSigSegNum = 2,
                                            SigId = sigId,
                                            Rsvd = new byte[2]
                                        },
                                        SigTimings = new List<SigTiming> { sigTiming1, sigTiming0 }
                                    };

                                    // New entry appended and the per-type signal count raised, as
                                    // in the S2840 branch.
                                    waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Add(ctrlSig);
                                    waveformFileEpsonS2840New.SectionData.WfJetDataHead.CtrlSigNum[(int)CtrlSigType.Printhead_Primary_Section_Timing]++;
                                    uint appendSize = 0;
                                    appendSize += (uint)Marshal.SizeOf(typeof(CtrlSigHead));
                                    appendSize += (uint)(Marshal.SizeOf(typeof(SigTiming)) * ctrlSig.SigTimings.Count);
                                    waveformFileEpsonS2840New.SectionHead.Size += appendSize;
                                    // Both the section size and WfCurveTableAddrS grow by the full
                                    // new-entry size.
                                    waveformFileEpsonS2840New.SectionData.WfJetDataHead.WfCurveTableAddrS += appendSize;


                                }
                                IsChanged = true;
                            }
                            else
                            {
                                MessageBox.Show(String.Format("添加失败：填写的CHBegin的值{0}us超出所有平台电压（Coeffindex=0）所在时间轴范围（Begin+0.1us~End-0.1us）。", (float)sigTiming1.Time / 100));
                                return;
                            }
                        }
                        else
                        {
                            // Marks the dialog as closing without a change.
                            IsChanged = false;
                        }

                        break;
                    // Mirrors the S2840 branch step for step on the L1440 file, without the
                    // WfCurveTableAddrS update.
                    case ApplicationType.Yan1_L1440:
                    case ApplicationType.Yan2_L1440:
                        {
                            //加CHBegin前一定要确保有能能量平台，没有平台会影响机器运行状况
                            uint movetime = waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage).SigTimings[0].Time;
                            SigTiming sigTiming1 = new SigTiming { Level = 1, Time = (uint)Math.Round(numericUpDown_Level1Time.Value * 100) };
                            SigTiming sigTiming0 = new SigTiming { Level = 0, Time = (uint)Math.Round(numericUpDown_Level0Time.Value * 100) };
                            var wfDatasWithDrvVolt0 = waveformFileEpsonL1440.SectionData.WfDatas[WfDatasIndex].WaveSegs.FindAll(o => o.DrvVolt == 0);
                            if (wfDatasWithDrvVolt0.Exists(o => (sigTiming1.Time / 100f > o.StartT / 100f + 0.1f) && (sigTiming1.Time / 100f < o.EndT / 100f + 0.1)))
                            {
                                sigTiming1.Time += movetime;
                                sigTiming0.Time += movetime;
                                var haveSigId = false;
                                //判断是否已存在该CtrlSig，不存在则创建;
                                for (var i = 0; i < waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Count; i++)
                                {
                                    var ctrlSigTmp = waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing][i];
                                    if (ctrlSigTmp.CtlSigHead.SigId != sigId)
                                        continue;
                                    haveSigId = true;
                                    break;
                                }
                                if (haveSigId)
                                {
                                    var tmp = waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).SigTimings.FindAll(o => o.Level == 1);
                                    // Same inclusive 100-tick window; its message omits the unit
                                    // but the limit is also 1 us.
                                    var findIndex = tmp.FindIndex(o => o.Time <= sigTiming1.Time + 100 && o.Time >= sigTiming1.Time - 100);
                                    if (findIndex >= 0)
                                    {
                                        MessageBox.Show("添加失败：与已经存在的CHBegin时间相差小于1！");
                                        return;
                                    }
                                    waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).SigTimings.Add(sigTiming1);
                                    waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).SigTimings.Add(sigTiming0);
                                    waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).SigTimings.Sort((a, b) => a.Time.CompareTo(b.Time));
                                    waveformFileEpsonL1440.SectionHead.Size += (uint)Marshal.SizeOf(typeof(SigTiming)) * 2;
                                    for (var i = 0; i < waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Count; i++)
                                    {
                                        var ctrlSigTmp = waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing][i];
                                        if (ctrlSigTmp.CtlSigHead.SigId != sigId)
                                            continue;
                                        ctrlSigTmp.CtlSigHead.CtlSigSegNum = (byte)(ctrlSigTmp.CtlSigHead.CtlSigSegNum + 2);
                                        waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing][i] = ctrlSigTmp;
                                    }
                                }
                                else
                                {
                                    var ctrlSig = new CtrlSig
                                    {
                                        CtlSigHead = new CtrlSigHead
                                        {
                                            CtlSigSegNum = 2,
                                            SigId = sigId,
                                            Rsvd = new byte[2]
                                        },
                                        SigTimings = new List<SigTiming> { sigTiming1, sigTiming0 }
                                    };

                                    // New entry appended and the head's per-type signal count
                                    // raised by one.
                                    waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Add(ctrlSig);
                                    waveformFileEpsonL1440.SectionData.WfJetDataHead.CtrlSigNum[(int)CtrlSigType.Printhead_Primary_Section_Timing]++;
                                    uint appendSize = 0;
                                    appendSize += (uint)Marshal.SizeOf(typeof(CtrlSigHead));
                                    appendSize += (uint)(Marshal.SizeOf(typeof(SigTiming)) * ctrlSig.SigTimings.Count);
                                    waveformFileEpsonL1440.SectionHead.Size += appendSize;

                                }
                                IsChanged = true;

                            }
                            else
                            {
                                MessageBox.Show(String.Format("添加失败：填写的CHBegin的值{0}us超出所有平台电压（Coeffindex=0）所在时间轴范围（Begin+0.1us~End-0.1us）。", (float)sigTiming1.Time / 100));
                                return;
                            }
                        }
                        break;
                    // Mirrors the S2840 V2 branch on the L1440 V2 file, including the confirmation
                    // and the WfCurveTableAddrS update.
                    case ApplicationType.Yan1_L1440_V2:
                    case ApplicationType.Yan2_L1440_V2:
                        if (MessageBox.Show("编辑基础波形的CHBegin会删除所有温度曲线波形的CHBegin数据，是否继续？", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {

                            //加CHBegin前一定要确保有能能量平台，没有平台会影响机器运行状况
                            uint movetime = waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage).SigTimings[0].Time;
                            SigTiming sigTiming1 = new SigTiming { Level = 1, Time = (uint)Math.Round(numericUpDown_Level1Time.Value * 100) };
                            SigTiming sigTiming0 = new SigTiming { Level = 0, Time = (uint)Math.Round(numericUpDown_Level0Time.Value * 100) };
                            var wfDatasWithDrvVolt0 = waveformFileEpsonL1440New.SectionData.WfDatas[WfDatasIndex].WaveSegs.FindAll(o => o.DrvVolt == 0);
                            if (wfDatasWithDrvVolt0.Exists(o => (sigTiming1.Time / 100f > o.StartT / 100f + 0.1f) && (sigTiming1.Time / 100f < o.EndT / 100f + 0.1)))
                            {
                                sigTiming1.Time += movetime;
                                sigTiming0.Time += movetime;
                                var haveSigId = false;
                                //判断是否已存在该CtrlSig，不存在则创建;
                                for (var i = 0; i < waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Count; i++)
                                {
                                    var ctrlSigTmp = waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing][i];
                                    if (ctrlSigTmp.CtlSigHead.SigId != sigId)
                                        continue;
                                    haveSigId = true;
                                    break;
                                }
                                if (haveSigId)
                                {
                                    var tmp = waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).SigTimings.FindAll(o => o.Level == 1);
                                    // Same inclusive 100-tick duplicate window as the other
                                    // branches.
                                    var findIndex = tmp.FindIndex(o => o.Time <= sigTiming1.Time + 100 && o.Time >= sigTiming1.Time - 100);
                                    if (findIndex >= 0)
                                    {
                                        MessageBox.Show("添加失败：与已经存在的CHBegin时间相差小于1！");
                                        return;
                                    }
                                    waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).SigTimings.Add(sigTiming1);
                                    waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).SigTimings.Add(sigTiming0);
                                    waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).SigTimings.Sort((a, b) => a.Time.CompareTo(b.Time));
                                    waveformFileEpsonL1440New.SectionHead.Size += (uint)Marshal.SizeOf(typeof(SigTiming)) * 2;
                                    // Address moved by the two timings' bytes, matching the
                                    // section growth above.
                                    waveformFileEpsonL1440New.SectionData.WfJetDataHead.WfCurveTableAddrS += (uint)Marshal.SizeOf(typeof(SigTiming)) * 2;
                                    for (var i = 0; i < waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Count; i++)
                                    {
                                        var ctrlSigTmp = waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing][i];
                                        if (ctrlSigTmp.CtlSigHead.SigId != sigId)
                                            continue;
                                        ctrlSigTmp.CtlSigHead.CtlSigSegNum = (byte)(ctrlSigTmp.CtlSigHead.CtlSigSegNum + 2);
                                        waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing][i] = ctrlSigTmp;
                                    }
                                }
                                else
                                {
                                    var ctrlSig = new CtrlSig
                                    {
                                        CtlSigHead = new CtrlSigHead
                                        {
                                            CtlSigSegNum = 2,
                                            SigId = sigId,
                                            Rsvd = new byte[2]
                                        },
                                        SigTimings = new List<SigTiming> { sigTiming1, sigTiming0 }
                                    };

                                    waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Add(ctrlSig);
                                    waveformFileEpsonL1440New.SectionData.WfJetDataHead.CtrlSigNum[(int)CtrlSigType.Printhead_Primary_Section_Timing]++;
                                    uint appendSize = 0;
                                    appendSize += (uint)Marshal.SizeOf(typeof(CtrlSigHead));
                                    appendSize += (uint)(Marshal.SizeOf(typeof(SigTiming)) * ctrlSig.SigTimings.Count);
                                    waveformFileEpsonL1440New.SectionHead.Size += appendSize;
                                    // Section size and WfCurveTableAddrS both grow by the new
                                    // entry's size.
                                    waveformFileEpsonL1440New.SectionData.WfJetDataHead.WfCurveTableAddrS += appendSize;


                                }

                                IsChanged = true;

                            }
                            else
                            {
                                MessageBox.Show(String.Format("添加失败：填写的CHBegin的值{0}us超出所有平台电压（Coeffindex=0）所在时间轴范围（Begin+0.1us~End-0.1us）。", (float)sigTiming1.Time / 100));
                                return;
                            }

                        }
                        else
                        {
                            IsChanged = false;
                        }
                        break;
                    default:
                        // Caught below, so an unknown type only shows a message and leaves the
                        // form open.
                        throw new ArgumentOutOfRangeException();
                }

                // Reached after a successful insert or a declined V2 warning; every validation
                // failure has already returned.
                Close();
            }
            catch (Exception ex)
            {
                // Any exception is shown and the form stays open; steps already applied before the
                // throw are not rolled back.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads the data chosen by ApplicationType and WfDatasIndex, so those and the matching
        /// file property must already be set.
        /// </summary>
        private void AddCHBegin_Load(object sender, EventArgs e)
        {
            try
            {
                //初始化sigId
                comboBox_EpCtrlSigType.Items.Clear();
                // Names are added in the order Enum.GetValues returns the values, and the combo
                // index set below relies on that position.
                foreach (int value in Enum.GetValues(typeof(EpCtrlSigType)))
                {
                    var name = Enum.GetName(typeof(EpCtrlSigType), value);
                    if (name != null)
                    {
                        comboBox_EpCtrlSigType.Items.Add(name);
                    }
                }
                // Indices 0 and 2 map to signal 3, and 1 and 3 to signal 4; any other index leaves
                // sigId at 0.
                switch (WfDatasIndex)
                {
                    case 0:
                        sigId = 0x03;
                        break;
                    case 1:
                        sigId = 0x04;
                        break;
                    case 2:
                        sigId = 0x03;
                        break;
                    case 3:
                        sigId = 0x04;
                        break;
                }
                // Position is sigId − 1, so sigId 3 selects index 2; sigId 0 gives −1, meaning no
                // selection, which OK rejects.
                comboBox_EpCtrlSigType.SelectedIndex = sigId - 1;

                // Lists the zero drive-voltage segments as the ranges the OK check accepts.
                listBox_TimeRangeList.Items.Clear();
                switch (applicationType)
                {
                    case ApplicationType.Yan1_S2840:
                    case ApplicationType.Yan1_S1600:
                        {
                            var wfDatasWithDrvVolt0 = waveformFileEpsonS2840.SectionData.WfDatas[WfDatasIndex].WaveSegs.FindAll(o => o.DrvVolt == 0);
                            foreach (var item in wfDatasWithDrvVolt0)
                            {
                                // Converts ticks to microseconds with invariant culture so the
                                // decimal point is always '.': StartT 1000 and EndT 2050 show as
                                // "10us--20.5us".
                                var strItem = (item.StartT / 100f).ToString(CultureInfo.InvariantCulture) + "us--" + (item.EndT / 100f).ToString(CultureInfo.InvariantCulture) + "us";
                                listBox_TimeRangeList.Items.Add(strItem);
                            }
                        }
                        break;
                    case ApplicationType.Yan1_S2840_V2:
                    case ApplicationType.Yan1_S1600_V2:
                        {
                            var wfDatasWithDrvVolt0 = waveformFileEpsonS2840New.SectionData.WfDatas[WfDatasIndex].WaveSegs.FindAll(o => o.DrvVolt == 0);
                            foreach (var item in wfDatasWithDrvVolt0)
                            {
                                var strItem = (item.StartT / 100f).ToString(CultureInfo.InvariantCulture) + "us--" + (item.EndT / 100f).ToString(CultureInfo.InvariantCulture) + "us";
                                listBox_TimeRangeList.Items.Add(strItem);
                            }
                        }
                        break;
                    case ApplicationType.Yan1_L1440:
                    case ApplicationType.Yan2_L1440:
                        {
                            var wfDatasWithDrvVolt0 = waveformFileEpsonL1440.SectionData.WfDatas[WfDatasIndex].WaveSegs.FindAll(o => o.DrvVolt == 0);
                            foreach (var item in wfDatasWithDrvVolt0)
                            {
                                var strItem = (item.StartT / 100f).ToString(CultureInfo.InvariantCulture) + "us--" + (item.EndT / 100f).ToString(CultureInfo.InvariantCulture) + "us";
                                listBox_TimeRangeList.Items.Add(strItem);
                            }
                        }
                        break;
                    case ApplicationType.Yan1_L1440_V2:
                    case ApplicationType.Yan2_L1440_V2:
                        {
                            var wfDatasWithDrvVolt0 = waveformFileEpsonL1440New.SectionData.WfDatas[WfDatasIndex].WaveSegs.FindAll(o => o.DrvVolt == 0);
                            foreach (var item in wfDatasWithDrvVolt0)
                            {
                                var strItem = (item.StartT / 100f).ToString(CultureInfo.InvariantCulture) + "us--" + (item.EndT / 100f).ToString(CultureInfo.InvariantCulture) + "us";
                                listBox_TimeRangeList.Items.Add(strItem);
                            }
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void numericUpDown_Level1Time_ValueChanged(object sender, EventArgs e)
        {
            // Ties the low time to 0.5 us after the high time: 12.34 sets the read-only low box to
            // 12.84.
            numericUpDown_Level0Time.Value = numericUpDown_Level1Time.Value + (decimal)0.5;
        }
    }
}
