/*
 * Applies edits from two channel-start tables to the loaded waveform data, then redraws that
 * group's table and chart. Each cell holds a time in microseconds, counted from the first timing
 * of the supply control signal. The code turns it into 0.01 µs units and moves one start/end
 * timing pair, keeping the gap between them. The target is picked by the application type, by
 * WfStructVersion, and (for the new format) by the listBox_TempList selection: the base waveform
 * or one changed curve. A value is used only if it passes a test against the waveform's flat
 * segments. Group 2 works on L1440 or S2840 files; group 3 works only on S2840 files.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using PrinterStubC;

namespace WELBEVIO
{
    public partial class Form1 : Form
    {
        #region 数据表格的所有事件处理

        /// <summary>
        /// Handles an edit in the CH_Begin2 table. Each table row edits one start/end pair of the
        /// channel-start signal (SigId 4), measured from the supply control signal, and the pulse
        /// width is kept. After any branch, even a rejected
        /// one, the table and chart for group 2 are refreshed.
        /// </summary>
        private void dataGridView_L1440_CH_Begin2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // While _clearUIValueDone is false, the handler returns before touching any waveform
            // data and before the refresh at the end, so cell changes made in that state leave
            // both the model and the chart as they are.
            if (!_clearUIValueDone)
            {
                return;
            }
            // The numeric check runs only for the two application types that edit data.
            // AppType.NULL and DX5_XP600_5113 skip it, reach their empty cases below, and still
            // get the refresh at the end.
            if ((appType == AppType.L1440 || appType == AppType.S2840)
                && !CHBeginIsNumber(dataGridView_L1440_CH_Begin2, e, 2))
            {
                return;
            }

            // Any application type not listed here throws before the refresh runs, so the table
            // and chart are not redrawn for it.
            switch (appType)
            {
                case AppType.L1440:
                    #region 分别存储L1440 epson膜、arch膜B2波形中B1、B2高压信号的起始于结束时间的差值，需要做差值计算不然信号错位

                    // WfStructVersion picks the file object: _waveformFileEpsonL1440 for Old,
                    // _waveformFileEpsonL1440New for New. A value outside both throws below.
                    switch (WfStructVersion)
                    {
                        case WfStructVersionEnum.Old:
                            #region 黑色高压信号波形修改字符串

                            {
                                // The cell text is kept as a string and parsed again in the test
                                // and in the time calculation. float.Parse reads it with the
                                // current culture's number format.
                                string value = dataGridView_L1440_CH_Begin2[e.ColumnIndex, e.RowIndex].Value.ToString();
                                List<WaveSeg> blackWavefs =
                                    _waveformFileEpsonL1440.SectionData.WfDatas[1].WaveSegs;
                                // Only segments of waveform index 1 are searched; other waveforms
                                // in WfDatas play no part in accepting a group-2 value.
                                List<WaveSeg> wsy0 = blackWavefs.FindAll(u => u.Coeffindex == 0);
                                // A value is accepted if at least one flat segment (Coeffindex 0)
                                // has a duration of at least 0.1 and no more than the value.
                                // Duration is Datadt * (Datanum - 1) / 10; for example, Datadt 5
                                // and Datanum 21 give 5 * 20 / 10 = 10.0. If there are no flat
                                // segments, every value is rejected. Text that is not a number
                                // was turned away above.
                                if (wsy0.Exists(w =>
                                    w.Datadt * (w.Datanum - 1) / 10.0 <= float.Parse(value) &&
                                    w.Datadt * (w.Datanum - 1) / 10.0 >= 0.1))
                                {
                                    // Index 0 of the supply signal timings is the reference that
                                    // table values are measured from.
                                    uint srcXh =
                                        _waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(IsSupplyCtrlSig).SigTimings[
                                            0].Time;

                                    // Row r of the table maps to SigTimings[2r] (start) and
                                    // SigTimings[2r + 1] (end) of the first control signal whose
                                    // SigId is 4. For example, row 1 edits entries 2 and 3.
                                    SigTiming b2H =
                                        _waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4)
                                            .SigTimings[
                                                e.RowIndex * 2];
                                    SigTiming b2E =
                                        _waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4).SigTimings[
                                            e.RowIndex * 2 + 1];
                                    // The pulse width in 0.01 µs units. Because the subtraction is
                                    // unsigned, the pair is expected to be ordered with the end
                                    // not before the start. For example, start 1100 and end 1400
                                    // give 300.
                                    uint offset = b2E.Time - b2H.Time;

                                    // Worked example: value "2.5" and srcXh 1000 give 2.5 * 100 +
                                    // 1000 = 1250. The cast drops anything finer than 0.01 µs, so
                                    // "2.567" gives 256.7 + 1000, stored as 1256. An accepted
                                    // value is at least 0.1, so the start lands about 10 units or
                                    // more after srcXh.
                                    b2H.Time = (uint) (float.Parse(value)*100.0f + srcXh); // us转换成0.01us
                                    // Continuing the example, the end becomes 1250 + 300 = 1550,
                                    // so the pulse moves but its width stays 300.
                                    b2E.Time = b2H.Time + offset; // us转换成0.01us

                                    // Both locals are stored back by index, so the list entries
                                    // hold the new times whether SigTiming is a class or a struct.
                                    _waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4).SigTimings[
                                        e.RowIndex*2] = b2H;
                                    _waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4).SigTimings[
                                        e.RowIndex*2 + 1] = b2E;
                                }
                                else
                                {
                                    // On rejection no timing is changed. The message quotes the
                                    // entered value, and execution still goes on to the refresh at
                                    // the end of the handler.
                                    MessageBox.Show($@"修改失败：填写的CHBegin的值{value}us超出所有平台电压（Coeffindex=0）所在时间轴范围（Begin+0.1us~End-0.1us）。");
                                }
                            }

                            #endregion

                            break;
                        // In the new format, the template list selection decides what is edited:
                        // index 0 is the base waveform in WfDatas, any higher index n is changed
                        // curve n - 1, and no selection (-1) changes nothing but still refreshes.
                        case WfStructVersionEnum.New:
                            #region 黑色高压信号波形修改字符串

                            // Read once here so that the test and the list lookup below use the
                            // same selection.
                            int selIdx = listBox_TempList.SelectedIndex;
                            if (selIdx >= 0)
                            {
                                // Selection 0 edits the base data of the new-format file the same
                                // way the old-format branch edits the old file.
                                if (selIdx == 0)
                                {
                                    string value = dataGridView_L1440_CH_Begin2[e.ColumnIndex, e.RowIndex].Value.ToString();
                                    List<WaveSeg> blackWavefs =
                                        _waveformFileEpsonL1440New.SectionData.WfDatas[1].WaveSegs;
                                    List<WaveSeg> wsy0 = blackWavefs.FindAll(u => u.Coeffindex == 0);
                                    // Same flat-segment test as in the old-format branch, applied
                                    // to waveform index 1 of the new-format file.
                                    if (wsy0.Exists(w =>
                                        w.Datadt*(w.Datanum - 1)/10.0 <= float.Parse(value) &&
                                        w.Datadt*(w.Datanum - 1)/10.0 >= 0.1))
                                    {
                                        // The reference time comes from the supply signal of the
                                        // new-format file.
                                        uint srcXh =
                                            _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(IsSupplyCtrlSig)
                                                .SigTimings[0].Time;

                                        // Same row-to-index mapping as above: row r edits the
                                        // SigId 4 entries 2r and 2r + 1.
                                        SigTiming b2H =
                                            _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4)
                                                .SigTimings[
                                                    e.RowIndex*2];
                                        SigTiming b2E =
                                            _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4)
                                                .SigTimings[
                                                    e.RowIndex*2 + 1];
                                        uint offset = b2E.Time - b2H.Time;

                                        // Same conversion to 0.01 µs units on top of the supply
                                        // reference as in the old-format branch.
                                        b2H.Time = (uint) (float.Parse(value)*100.0f + srcXh); // us转换成0.01us
                                        b2E.Time = b2H.Time + offset; // us转换成0.01us

                                        _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4)
                                            .SigTimings[
                                                e.RowIndex*2] = b2H;
                                        _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4)
                                            .SigTimings[
                                                e.RowIndex*2 + 1] = b2E;
                                    }
                                    else
                                    {
                                        MessageBox.Show($@"修改失败：填写的CHBegin的值{value}us超出所有平台电压（Coeffindex=0）所在时间轴范围（Begin+0.1us~End-0.1us）。");
                                    }
                                }
                                else
                                {
                                    #region 修改变化波对应数据

                                    // Changed curves are offset by one from the list selection,
                                    // because entry 0 of the list is the base waveform. For
                                    // example, selection 2 edits WfChgdCurveList[1].
                                    WfChgdCurve chgdWf =
                                        _waveformFileEpsonL1440New.SectionData.WfChgdCurveList[selIdx - 1];
                                    string value = dataGridView_L1440_CH_Begin2[e.ColumnIndex, e.RowIndex].Value.ToString();
                                    // The test uses this curve's own waveform index 1 segments,
                                    // not the base WfDatas. A value can therefore pass for one
                                    // curve and fail for another.
                                    List<WaveSeg> blackWavefs =
                                        chgdWf.ChgdData[1].WaveSegs;
                                    List<WaveSeg> wsy0 = blackWavefs.FindAll(u => u.Coeffindex == 0);
                                    if (wsy0.Exists(w =>
                                        w.Datadt*(w.Datanum - 1)/10.0 <= float.Parse(value) &&
                                        w.Datadt*(w.Datanum - 1)/10.0 >= 0.1))
                                    {
                                        // The reference is still the base file's supply signal and
                                        // not anything stored in the curve, so all curves are
                                        // measured from the same origin.
                                        uint srcXh =
                                            _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(IsSupplyCtrlSig)
                                                .SigTimings[0].Time;

                                        // The pair is taken from the curve's ChgdData[1].SigTime
                                        // list using the same 2r / 2r + 1 mapping, and no SigId
                                        // lookup is involved.
                                        SigTiming b2H =
                                            chgdWf.ChgdData[1].SigTime[
                                                e.RowIndex*2];
                                        SigTiming b2E =
                                            chgdWf.ChgdData[1].SigTime[
                                                e.RowIndex*2 + 1];
                                        // The width is taken from the curve's own pair, so it can
                                        // differ from the base waveform's pulse width.
                                        uint offset = b2E.Time - b2H.Time;

                                        b2H.Time = (uint) (float.Parse(value)*100.0f + srcXh); // us转换成0.01us
                                        b2E.Time = b2H.Time + offset; // us转换成0.01us

                                        chgdWf.ChgdData[1].SigTime[
                                            e.RowIndex*2] = b2H;
                                        chgdWf.ChgdData[1].SigTime[
                                            e.RowIndex*2 + 1] = b2E;

                                        // The edited curve is stored back at the same list
                                        // position, so the list holds the new timings whether
                                        // WfChgdCurve is a class or a struct.
                                        _waveformFileEpsonL1440New.SectionData.WfChgdCurveList[selIdx - 1] = chgdWf;
                                    }
                                    else
                                    {
                                        MessageBox.Show($@"修改失败：填写的CHBegin的值{value}us超出所有平台电压（Coeffindex=0）所在时间轴范围（Begin+0.1us~End-0.1us）。");
                                    }

                                    #endregion
                                }
                            }

                            #endregion

                            break;
                        default:
                            // An unknown WfStructVersion throws here, and the refresh at the end
                            // of the handler does not run.
                            throw new ArgumentOutOfRangeException();// 超出范围则触发异常
                    }
                    break;
                #endregion

                // The S2840 case repeats the L1440 logic on the _waveformFileEpsonS2840 objects,
                // still with waveform index 1 and the SigId 4 signal.
                case AppType.S2840:
                    #region 分别存储L1440 epson膜、arch膜B2波形中B1、B2高压信号的起始于结束时间的差值，需要做差值计算不然信号错位

                    switch (WfStructVersion)
                    {
                        case WfStructVersionEnum.Old:
                            #region 黑色高压信号波形修改字符串

                            {
                                string value = dataGridView_L1440_CH_Begin2[e.ColumnIndex, e.RowIndex].Value.ToString();
                                // Acceptance uses the flat segments of waveform index 1 in the
                                // old-format S2840 file.
                                List<WaveSeg> blackWavefs =
                                    _waveformFileEpsonS2840.SectionData.WfDatas[1].WaveSegs;
                                List<WaveSeg> wsy0 = blackWavefs.FindAll(u => u.Coeffindex == 0);
                                if (wsy0.Exists(w =>
                                    w.Datadt * (w.Datanum - 1) / 10.0 <= float.Parse(value) &&
                                    w.Datadt * (w.Datanum - 1) / 10.0 >= 0.1))
                                {
                                    uint srcXh =
                                        _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(IsSupplyCtrlSig).SigTimings[
                                            0].Time;

                                    // Row r again maps to SigTimings[2r] and [2r + 1] of the SigId
                                    // 4 signal.
                                    SigTiming b2H =
                                        _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4)
                                            .SigTimings[
                                                e.RowIndex * 2];
                                    SigTiming b2E =
                                        _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4).SigTimings[
                                            e.RowIndex * 2 + 1];
                                    // The width is kept in 0.01 µs units. The same unsigned
                                    // subtraction requires the end to be at or after the start.
                                    uint offset = b2E.Time - b2H.Time;

                                    // Same conversion as in the L1440 branch: microseconds times
                                    // 100, plus the supply reference, truncated to a whole unit.
                                    b2H.Time = (uint)(float.Parse(value) * 100.0f + srcXh); // us转换成0.01us
                                    b2E.Time = b2H.Time + offset; // us转换成0.01us

                                    // Both entries are written back so that the file object holds
                                    // the moved pair.
                                    _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4).SigTimings[
                                        e.RowIndex * 2] = b2H;
                                    _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4).SigTimings[
                                        e.RowIndex * 2 + 1] = b2E;
                                }
                                else
                                {
                                    MessageBox.Show($@"修改失败：填写的CHBegin的值{value}us超出所有平台电压（Coeffindex=0）所在时间轴范围（Begin+0.1us~End-0.1us）。");
                                }
                            }

                            #endregion

                            break;
                        case WfStructVersionEnum.New:
                            #region 黑色高压信号波形修改字符串

                            // Same selection rule as in the L1440 new-format case: 0 is the base
                            // data, n is changed curve n - 1, and -1 edits nothing.
                            int selIdx = listBox_TempList.SelectedIndex;
                            if (selIdx >= 0)
                            {
                                if (selIdx == 0)
                                {
                                    string value = dataGridView_L1440_CH_Begin2[e.ColumnIndex, e.RowIndex].Value.ToString();
                                    List<WaveSeg> blackWavefs =
                                        _waveformFileEpsonS2840New.SectionData.WfDatas[1].WaveSegs;
                                    List<WaveSeg> wsy0 = blackWavefs.FindAll(u => u.Coeffindex == 0);
                                    if (wsy0.Exists(w =>
                                        w.Datadt * (w.Datanum - 1) / 10.0 <= float.Parse(value) &&
                                        w.Datadt * (w.Datanum - 1) / 10.0 >= 0.1))
                                    {
                                        // The reference comes from the supply signal of the
                                        // new-format S2840 file.
                                        uint srcXh =
                                            _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(IsSupplyCtrlSig)
                                                .SigTimings[0].Time;

                                        SigTiming b2H =
                                            _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4)
                                                .SigTimings[
                                                    e.RowIndex * 2];
                                        SigTiming b2E =
                                            _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4)
                                                .SigTimings[
                                                    e.RowIndex * 2 + 1];
                                        uint offset = b2E.Time - b2H.Time;

                                        b2H.Time = (uint)(float.Parse(value) * 100.0f + srcXh); // us转换成0.01us
                                        b2E.Time = b2H.Time + offset; // us转换成0.01us

                                        _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4)
                                            .SigTimings[
                                                e.RowIndex * 2] = b2H;
                                        _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4)
                                            .SigTimings[
                                                e.RowIndex * 2 + 1] = b2E;
                                    }
                                    else
                                    {
                                        MessageBox.Show($@"修改失败：填写的CHBegin的值{value}us超出所有平台电压（Coeffindex=0）所在时间轴范围（Begin+0.1us~End-0.1us）。");
                                    }
                                }
                                else
                                {
                                    #region 修改变化波对应数据

                                    // The selection is shifted by one to index the changed-curve
                                    // list, as in the L1440 branch.
                                    WfChgdCurve chgdWf =
                                        _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[selIdx - 1];
                                    string value = dataGridView_L1440_CH_Begin2[e.ColumnIndex, e.RowIndex].Value.ToString();
                                    // The curve's own waveform index 1 segments decide acceptance.
                                    List<WaveSeg> blackWavefs =
                                        chgdWf.ChgdData[1].WaveSegs;
                                    List<WaveSeg> wsy0 = blackWavefs.FindAll(u => u.Coeffindex == 0);
                                    if (wsy0.Exists(w =>
                                        w.Datadt * (w.Datanum - 1) / 10.0 <= float.Parse(value) &&
                                        w.Datadt * (w.Datanum - 1) / 10.0 >= 0.1))
                                    {
                                        // The base file's supply signal is the reference for every
                                        // curve.
                                        uint srcXh =
                                            _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(IsSupplyCtrlSig)
                                                .SigTimings[0].Time;

                                        SigTiming b2H =
                                            chgdWf.ChgdData[1].SigTime[
                                                e.RowIndex * 2];
                                        SigTiming b2E =
                                            chgdWf.ChgdData[1].SigTime[
                                                e.RowIndex * 2 + 1];
                                        uint offset = b2E.Time - b2H.Time;

                                        b2H.Time = (uint)(float.Parse(value) * 100.0f + srcXh); // us转换成0.01us
                                        b2E.Time = b2H.Time + offset; // us转换成0.01us

                                        chgdWf.ChgdData[1].SigTime[
                                            e.RowIndex * 2] = b2H;
                                        chgdWf.ChgdData[1].SigTime[
                                            e.RowIndex * 2 + 1] = b2E;
                                        // For S2840 the same pair is also written into
                                        // ChgdData[3], so entries 1 and 3 of this curve hold
                                        // identical times for this row. The L1440 changed-curve
                                        // branch writes only entry 1.
                                        chgdWf.ChgdData[3].SigTime[
                                            e.RowIndex * 2] = b2H;
                                        chgdWf.ChgdData[3].SigTime[
                                            e.RowIndex * 2 + 1] = b2E;

                                        // The curve is stored back at its list position so the
                                        // edited ChgdData entries are kept.
                                        _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[selIdx - 1] = chgdWf;
                                    }
                                    else
                                    {
                                        MessageBox.Show($@"修改失败：填写的CHBegin的值{value}us超出所有平台电压（Coeffindex=0）所在时间轴范围（Begin+0.1us~End-0.1us）。");
                                    }

                                    #endregion
                                }
                            }

                            #endregion
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();// 超出范围则触发异常
                    }
                    break;
                #endregion

                // These two application types change nothing here, but the handler still continues
                // to the refresh.
                case AppType.NULL:
                    break;
                case AppType.DX5_XP600_5113:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();// 超出范围则触发异常
            }

            // Refreshes group 2 from the model after every path that does not return early or
            // throw, including rejected values and an empty template selection.
            DataGridViewDataChangeL1440(2);
            ReDrawChartL1440(2);
        }

        /// <summary>
        /// Group 3 always works on the S2840 file objects, whatever appType is set to. It edits the
        /// SigId 3 signal and waveform index 2, then refreshes group 3.
        /// </summary>
        private void dataGridView_L1440_CH_Begin3_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!_clearUIValueDone)
            {
                return;
            }
            // Unlike the group-2 handler, the numeric check here runs for every application type,
            // passing group 3.
            if (!CHBeginIsNumber(dataGridView_L1440_CH_Begin3, e, 3))
            {
                return;
            }
            // Only the structure version is switched on here; no application-type dispatch takes
            // place.
            switch (WfStructVersion)
            {
                case WfStructVersionEnum.Old:
                    #region 黑色高压信号波形修改字符串

                    {
                        // The text is parsed again with float.Parse wherever it is used, as in the
                        // group-2 handler.
                        string value = dataGridView_L1440_CH_Begin3[e.ColumnIndex, e.RowIndex].Value.ToString();
                        // Acceptance for group 3 uses the flat segments of waveform index 2, using
                        // the same duration test of at least 0.1 and at most the entered value.
                        List<WaveSeg> blackWavefs =
                            _waveformFileEpsonS2840.SectionData.WfDatas[2].WaveSegs;
                        List<WaveSeg> wsy0 = blackWavefs.FindAll(u => u.Coeffindex == 0);
                        if (wsy0.Exists(w =>
                            w.Datadt*(w.Datanum - 1)/10.0 <= float.Parse(value) &&
                            w.Datadt*(w.Datanum - 1)/10.0 >= 0.1))
                        {
                            // The reference is the first timing of the old-format S2840 supply
                            // signal.
                            uint srcXh =
                                _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(IsSupplyCtrlSig).SigTimings[0]
                                    .Time;

                            // Row r edits SigTimings[2r] and [2r + 1] of the first signal with
                            // SigId 3. For example, row 0 edits entries 0 and 1.
                            SigTiming b2H =
                                _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3).SigTimings[
                                    e.RowIndex*2];
                            SigTiming b2E =
                                _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3).SigTimings[
                                    e.RowIndex*2 + 1];
                            // The pair's width, kept so the pulse keeps its length after the move.
                            // It needs the end to be at or after the start.
                            uint offset = b2E.Time - b2H.Time;

                            // Worked example: value "1.2" and srcXh 500 give 120 + 500 = 620. With
                            // a width of 80, the end then becomes 700.
                            b2H.Time = (uint) (float.Parse(value)*100.0f + srcXh); // us转换成0.01us
                            b2E.Time = b2H.Time + offset; // us转换成0.01us

                            // Both entries are stored back by index so that the list holds the new
                            // times.
                            _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3).SigTimings[
                                e.RowIndex*2] =
                                b2H;
                            _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3).SigTimings[
                                e.RowIndex*2 +
                                1] = b2E;
                        }
                        else
                        {
                            // A rejected value leaves all timings as they were, and the group-3
                            // refresh below still runs.
                            MessageBox.Show($@"修改失败：填写的CHBegin的值{value}us超出所有平台电压（Coeffindex=0）所在时间轴范围（Begin+0.1us~End-0.1us）。");
                        }
                    }

                    #endregion

                    break;
                case WfStructVersionEnum.New:
                    #region 黑色高压信号波形修改字符串

                    // Selection 0 edits the base data, n edits changed curve n - 1, and -1 edits
                    // nothing before the refresh.
                    int selIdx = listBox_TempList.SelectedIndex;
                    if (selIdx >= 0)
                    {
                        if (selIdx == 0)
                        {
                            string value = dataGridView_L1440_CH_Begin3[e.ColumnIndex, e.RowIndex].Value.ToString();
                            // The base data test uses waveform index 2 of the new-format S2840
                            // file.
                            List<WaveSeg> blackWavefs =
                                _waveformFileEpsonS2840New.SectionData.WfDatas[2].WaveSegs;
                            List<WaveSeg> wsy0 = blackWavefs.FindAll(u => u.Coeffindex == 0);
                            if (wsy0.Exists(w =>
                                w.Datadt*(w.Datanum - 1)/10.0 <= float.Parse(value) &&
                                w.Datadt*(w.Datanum - 1)/10.0 >= 0.1))
                            {
                                // The reference is the first timing of the new-format file's
                                // supply signal.
                                uint srcXh =
                                    _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(IsSupplyCtrlSig)
                                        .SigTimings[0].Time;

                                SigTiming b2H =
                                    _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3)
                                        .SigTimings[
                                            e.RowIndex*2];
                                SigTiming b2E =
                                    _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3)
                                        .SigTimings[
                                            e.RowIndex*2 + 1];
                                // The width is preserved in the same way as in the old-format
                                // branch.
                                uint offset = b2E.Time - b2H.Time;

                                b2H.Time = (uint)(float.Parse(value) * 100.0f + srcXh); // us转换成0.01us
                                b2E.Time = b2H.Time + offset; // us转换成0.01us

                                _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3)
                                    .SigTimings[
                                        e.RowIndex*2] = b2H;
                                _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3)
                                    .SigTimings[
                                        e.RowIndex*2 + 1] = b2E;
                            }
                            else
                            {
                                MessageBox.Show($@"修改失败：填写的CHBegin的值{value}us超出所有平台电压（Coeffindex=0）所在时间轴范围（Begin+0.1us~End-0.1us）。");
                            }
                        }
                        else
                        {
                            #region 修改变化波对应数据

                            // The selection is shifted by one because entry 0 of the template list
                            // is the base waveform.
                            WfChgdCurve chgdWf =
                                _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[selIdx - 1];
                            string value = dataGridView_L1440_CH_Begin3[e.ColumnIndex, e.RowIndex].Value.ToString();
                            // The curve's own waveform index 2 segments decide whether the value
                            // is accepted.
                            List<WaveSeg> blackWavefs =
                                chgdWf.ChgdData[2].WaveSegs;
                            List<WaveSeg> wsy0 = blackWavefs.FindAll(u => u.Coeffindex == 0);
                            if (wsy0.Exists(w =>
                                w.Datadt*(w.Datanum - 1)/10.0 <= float.Parse(value) &&
                                w.Datadt*(w.Datanum - 1)/10.0 >= 0.1))
                            {
                                // The reference is the base file's supply signal, shared by all
                                // curves.
                                uint srcXh =
                                    _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(IsSupplyCtrlSig)
                                        .SigTimings[0].Time;

                                // The pair is read from ChgdData[2].SigTime, using the same 2r /
                                // 2r + 1 row mapping.
                                SigTiming b2H =
                                    chgdWf.ChgdData[2].SigTime[
                                        e.RowIndex*2];
                                SigTiming b2E =
                                    chgdWf.ChgdData[2].SigTime[
                                        e.RowIndex*2 + 1];
                                uint offset = b2E.Time - b2H.Time;

                                b2H.Time = (uint)(float.Parse(value) * 100.0f + srcXh); // us转换成0.01us
                                b2E.Time = b2H.Time + offset; // us转换成0.01us

                                // The moved pair is also written into ChgdData[0], so entries 0
                                // and 2 of this curve hold identical times for this row, though
                                // only entry 2 was read and tested.
                                chgdWf.ChgdData[0].SigTime[
                                    e.RowIndex*2] = b2H;
                                chgdWf.ChgdData[0].SigTime[
                                    e.RowIndex*2 + 1] = b2E;
                                chgdWf.ChgdData[2].SigTime[
                                    e.RowIndex * 2] = b2H;
                                chgdWf.ChgdData[2].SigTime[
                                    e.RowIndex * 2 + 1] = b2E;

                                // Storing the curve back at its list position keeps the ChgdData
                                // edits in the file object.
                                _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[selIdx - 1] = chgdWf;
                            }
                            else
                            {
                                MessageBox.Show($@"修改失败：填写的CHBegin的值{value}us超出所有平台电压（Coeffindex=0）所在时间轴范围（Begin+0.1us~End-0.1us）。");
                            }

                            #endregion
                        }
                    }

                    #endregion
                    break;
                default:
                    // An unknown structure version throws, and the group-3 refresh is skipped.
                    throw new ArgumentOutOfRangeException();// 超出范围则触发异常
            }

            // Refreshes group 3 from the model after every path that does not return early or
            // throw, including rejected values and an empty selection.
            DataGridViewDataChangeL1440(3);
            ReDrawChartL1440(3);
        }

        #endregion
    }
}
