/*
 * Applies an edit to the CH Begin column of the group-1 timing table to the waveform data loaded
 * for the current app type, then redraws that table and chart. The handler first checks that the
 * cell holds a number. It then accepts the value only if it falls strictly inside a flat waveform
 * segment, one with Coeffindex 0 and DrvVolt 0. The value is converted to 0.01 us ticks and added
 * to the supply signal's first timing. The row's begin/end timing pair is moved to that time while
 * its width is kept. For the new structure, the selection in listBox_TempList decides whether the
 * base section or one changed curve is edited.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Imaging;
namespace WELBEVIO
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// True when the edited CH Begin cell holds a number. Otherwise the user is told, the
        /// table and chart of that group are drawn again from the waveform, and false is returned.
        /// </summary>
        private bool CHBeginIsNumber(DataGridView grid, DataGridViewCellEventArgs e, int group)
        {
            // An emptied cell has a null Value, which fails the check below and is reported rather
            // than parsed.
            object cellValue = grid[e.ColumnIndex, e.RowIndex].Value;
            decimal parsedValue;
            // Both this check and the later Convert.ToDecimal and Single.Parse calls parse with
            // the current culture. Text accepted here will therefore also convert in the range
            // checks that follow.
            if (cellValue != null && decimal.TryParse(cellValue.ToString(), out parsedValue))
            {
                return true;
            }
            MessageBox.Show($"修改失败：填写的CHBegin的值{cellValue}不是有效数字。");
            // Rebuilding the table from the waveform data puts the stored value back in place of
            // the rejected text. The caller then returns, so the redraw at the end of the handler
            // is not run a second time.
            DataGridViewDataChangeL1440(group);
            ReDrawChartL1440(group);
            return false;
        }

        /// <summary>
        /// Runs after each committed edit of a cell in the group-1 CH Begin table. The branch taken
        /// depends on appType and WfStructVersion. Every path that does not return early or throw
        /// ends in the same group-1 redraw.
        /// </summary>
        private void dataGridView_L1440_CH_Begin1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // While _clearUIValueDone is false the handler does nothing at all, not even the
            // redraw at the end. Cell changes made in that state are left as they are.
            if (_clearUIValueDone == true)
            {
                // Only L1440 and S2840 edit waveform data, so only their values are checked. NULL
                // and DX5_XP600_5113 skip both the check and the editing and go straight to the
                // redraw.
                if ((appType == AppType.L1440 || appType == AppType.S2840)
                    && !CHBeginIsNumber(dataGridView_L1440_CH_Begin1, e, 1))
                {
                    return;
                }
                switch(appType)
                {
                    case AppType.L1440:
                        switch (WfStructVersion)
                        {
                            case WfStructVersionEnum.Old:
                                {
                                    // The text is read again from the cell. It already passed the
                                    // number check above, so the later conversions of RangeValue
                                    // will not throw on format.
                                    string RangeValue =
                                        dataGridView_L1440_CH_Begin1[e.ColumnIndex, e.RowIndex].Value.ToString();
                                    //谐振脉冲范围判断

                                    List<WaveSeg> Range = _waveformFileEpsonL1440.SectionData.WfDatas[0].WaveSegs.FindAll(s =>
                                        s.Coeffindex == 0 && s.DrvVolt == 0);

                                    // Both bounds are exclusive and the segment times are divided
                                    // by 100, as they are in 0.01 us units. For example, StartT
                                    // 1000 and EndT 3000 accept values above 10 us and below 30
                                    // us. Any one matching segment is enough. If no segment has
                                    // Coeffindex 0 and DrvVolt 0, every value is rejected.
                                    // Text that is not a number was turned away above.
                                    if (Range.Exists(s => Convert.ToDecimal(RangeValue) > ((decimal)s.StartT / 100)
                                        && (Convert.ToDecimal(RangeValue) < ((decimal)s.EndT / 100))))
                                    {
                                        // The base offset is the first timing of the control
                                        // supply signal, and that entry must exist. The pair
                                        // edited is the channel-start signal's (SigId 3), whose
                                        // level-1 timings the table shows.
                                        uint CH_Begin =
                                            _waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(IsSupplyCtrlSig).
                                                SigTimings[0].Time;

                                        // Table row r owns timings 2r and 2r+1 of the SigId 3
                                        // signal. For example, row 2 edits indices 4 and 5. The
                                        // signal must hold at least 2r+2 timings, or the indexing
                                        // throws.
                                        SigTiming ctrlsigbegin =
                                            _waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3).
                                                SigTimings[e.RowIndex*2];

                                        SigTiming ctrlsigend =
                                            _waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3).
                                                SigTimings[e.RowIndex*2 + 1];

                                        // The width is measured before the begin time changes. For
                                        // example, begin 1450 and end 1650 give a width of 200.
                                        uint TimeLength = ctrlsigend.Time - ctrlsigbegin.Time;

                                        // The entered microseconds become 0.01 us ticks on top of
                                        // the supply offset. For example, an entry of 12.5 with an
                                        // offset of 200 gives 12.5*100+200 = 1450. The product is
                                        // computed as a float, and the cast to uint drops any
                                        // fraction.
                                        ctrlsigbegin.Time = (uint)(Single.Parse(RangeValue) * 100 + CH_Begin);

                                        // The end moves by the same amount as the begin.
                                        // Continuing the example, a new begin of 2000 with width
                                        // 200 gives an end of 2200.
                                        ctrlsigend.Time = ctrlsigbegin.Time + TimeLength;

                                        // The changed begin and end are written back at the same
                                        // two positions they were read from, 2r and 2r+1. The
                                        // SigId 3 signal is looked up again for each write.
                                        _waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3).
                                            SigTimings[e.RowIndex*2] = ctrlsigbegin;

                                        _waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3).
                                            SigTimings[e.RowIndex*2 + 1] = ctrlsigend;
                                    }
                                    else
                                    {
                                        // On rejection no timing changes. The redraw at the end of
                                        // the handler then restores the cell from the unchanged
                                        // data.
                                        MessageBox.Show($"修改失败：填写的CHBegin的值{RangeValue}us超出所有平台电压（Coeffindex=0）所在时间轴范围（Begin+0.1us~End-0.1us）。");
                                    }
                                }
                                break;
                            case WfStructVersionEnum.New:
                                // A selected index of 0 means the base section. A selected index k
                                // above 0 means entry k-1 of WfChgdCurveList.
                                int tlevelNum = listBox_TempList.SelectedIndex;
                                // With no selection the index is -1. This break leaves only the
                                // inner switch, so control still reaches the redraw at the end
                                // without any edit.
                                if (tlevelNum < 0)
                                {
                                    break;
                                }
                                // The base section is edited through its CtrlSigsList, in the same
                                // way as in the old-structure branch, but on the new-structure
                                // file object.
                                if (tlevelNum == 0)
                                {
                                    string RangeValue =
                                        dataGridView_L1440_CH_Begin1[e.ColumnIndex, e.RowIndex].Value.ToString();
                                    //谐振脉冲范围判断

                                    List<WaveSeg> Range =
                                        _waveformFileEpsonL1440New.SectionData.WfDatas[0].WaveSegs.FindAll(s =>
                                            s.Coeffindex == 0 && s.DrvVolt == 0);

                                    // This is the same exclusive-bounds test as the old structure,
                                    // in 0.01 us units. Only the segments of WfDatas[0] are
                                    // searched.
                                    if (Range.Exists(s => Convert.ToDecimal(RangeValue) > ((decimal)s.StartT / 100)
                                        && (Convert.ToDecimal(RangeValue) < ((decimal)s.EndT / 100))))
                                    {
                                        uint CH_Begin =
                                            _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(IsSupplyCtrlSig)
                                                .
                                                SigTimings[0].Time;

                                        SigTiming ctrlsigbegin =
                                            _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3)
                                                .
                                                SigTimings[e.RowIndex*2];

                                        SigTiming ctrlsigend =
                                            _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3)
                                                .
                                                SigTimings[e.RowIndex*2 + 1];

                                        uint TimeLength = ctrlsigend.Time - ctrlsigbegin.Time;

                                        ctrlsigbegin.Time = (uint)(Single.Parse(RangeValue) * 100 + CH_Begin);

                                        ctrlsigend.Time = ctrlsigbegin.Time + TimeLength;

                                        _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3).
                                            SigTimings[e.RowIndex*2] = ctrlsigbegin;

                                        _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3).
                                            SigTimings[e.RowIndex*2 + 1] = ctrlsigend;
                                    }
                                    else
                                    {
                                        MessageBox.Show($"修改失败：填写的CHBegin的值{RangeValue}us超出所有平台电压（Coeffindex=0）所在时间轴范围（Begin+0.1us~End-0.1us）。");
                                    }
                                }
                                else
                                {
                                    // For example, a selection of 2 edits WfChgdCurveList[1]. The
                                    // list must hold at least tlevelNum entries.
                                    WfChgdCurve wf = _waveformFileEpsonL1440New.SectionData.WfChgdCurveList[tlevelNum - 1];
                                    string RangeValue =
                                        dataGridView_L1440_CH_Begin1[e.ColumnIndex, e.RowIndex].Value.ToString();
                                    //谐振脉冲范围判断
                                    List<WaveSeg> Range = wf.ChgdData[0].WaveSegs.FindAll(s =>
                                        s.Coeffindex == 0 && s.DrvVolt == 0);

                                    // The valid range comes from the flat segments of this curve's
                                    // ChgdData[0], not from the base section's waveform.
                                    if (Range.Exists(s => Convert.ToDecimal(RangeValue) > ((decimal)s.StartT / 100)
                                        && (Convert.ToDecimal(RangeValue) < ((decimal)s.EndT / 100))))
                                    {
                                        // The offset still comes from the base section's control
                                        // supply signal, not from the changed curve.
                                        uint CH_Begin =
                                            _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(IsSupplyCtrlSig)
                                                .
                                                SigTimings[0].Time;
                                        // The edited pair comes from the curve's own SigTime list
                                        // of ChgdData[0], with the same row-to-index rule, not
                                        // from the SigId 3 signal.
                                        SigTiming ctrlsigbegin = wf.ChgdData[0].SigTime[e.RowIndex * 2];

                                        SigTiming ctrlsigend = wf.ChgdData[0].SigTime[e.RowIndex * 2 + 1];
                                        uint TimeLength = ctrlsigend.Time - ctrlsigbegin.Time;

                                        ctrlsigbegin.Time = (uint)(Single.Parse(RangeValue) * 100 + CH_Begin);

                                        ctrlsigend.Time = ctrlsigbegin.Time + TimeLength;

                                        wf.ChgdData[0].SigTime[e.RowIndex * 2] = ctrlsigbegin;

                                        wf.ChgdData[0].SigTime[e.RowIndex * 2 + 1] = ctrlsigend;
                                        // The changed wf is stored back into its slot in
                                        // WfChgdCurveList after its SigTime entries are updated.
                                        _waveformFileEpsonL1440New.SectionData.WfChgdCurveList[tlevelNum - 1] = wf;
                                    }
                                    else
                                    {
                                        MessageBox.Show($"修改失败：填写的CHBegin的值{RangeValue}us超出所有平台电压（Coeffindex=0）所在时间轴范围（Begin+0.1us~End-0.1us）。");
                                    }
                                }
                                break;
                            default:
                                // A WfStructVersion other than Old or New is not handled and
                                // throws here, before any redraw.
                                throw new ArgumentOutOfRangeException();
                        }

                        break;
                    // S2840 follows the same steps as L1440 on its own file objects. The one
                    // exception is the changed-curve branch, which writes the pair to two places.
                    case AppType.S2840:
                        switch (WfStructVersion)
                        {
                            case WfStructVersionEnum.Old:
                                {
                                    string RangeValue =
                                        dataGridView_L1440_CH_Begin1[e.ColumnIndex, e.RowIndex].Value.ToString();
                                    //谐振脉冲范围判断

                                    List<WaveSeg> Range = _waveformFileEpsonS2840.SectionData.WfDatas[0].WaveSegs.FindAll(s =>
                                        s.Coeffindex == 0 && s.DrvVolt == 0);

                                    // The range test is the same as in the L1440 branch: strict
                                    // bounds, times divided by 100, and any one flat segment of
                                    // WfDatas[0] is enough.
                                    if (Range.Exists(s => Convert.ToDecimal(RangeValue) > ((decimal)s.StartT / 100)
                                        && (Convert.ToDecimal(RangeValue) < ((decimal)s.EndT / 100))))
                                    {
                                        // The base offset comes from the supply signal, the pair
                                        // from the channel-start signal.
                                        uint CH_Begin =
                                            _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(IsSupplyCtrlSig).
                                                SigTimings[0].Time;

                                        SigTiming ctrlsigbegin =
                                            _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3).
                                                SigTimings[e.RowIndex * 2];

                                        SigTiming ctrlsigend =
                                            _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3).
                                                SigTimings[e.RowIndex * 2 + 1];

                                        uint TimeLength = ctrlsigend.Time - ctrlsigbegin.Time;

                                        ctrlsigbegin.Time = (uint)(Single.Parse(RangeValue) * 100 + CH_Begin);

                                        ctrlsigend.Time = ctrlsigbegin.Time + TimeLength;

                                        _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3).
                                            SigTimings[e.RowIndex * 2] = ctrlsigbegin;

                                        _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3).
                                            SigTimings[e.RowIndex * 2 + 1] = ctrlsigend;
                                    }
                                    else
                                    {
                                        MessageBox.Show($"修改失败：填写的CHBegin的值{RangeValue}us超出所有平台电压（Coeffindex=0）所在时间轴范围（Begin+0.1us~End-0.1us）。");
                                    }
                                }
                                break;
                            case WfStructVersionEnum.New:
                                {
                                    // Here too the selection chooses the base section (0) or
                                    // changed curve tlevelNum-1. No selection (-1) breaks out and
                                    // only redraws.
                                    int tlevelNum = listBox_TempList.SelectedIndex;
                                    if (tlevelNum < 0)
                                    {
                                        break;
                                    }
                                    if (tlevelNum == 0)
                                    {
                                        string RangeValue =
                                            dataGridView_L1440_CH_Begin1[e.ColumnIndex, e.RowIndex].Value.ToString();
                                        //谐振脉冲范围判断

                                        List<WaveSeg> Range =
                                            _waveformFileEpsonS2840New.SectionData.WfDatas[0].WaveSegs.FindAll(s =>
                                                s.Coeffindex == 0 && s.DrvVolt == 0);

                                        if (Range.Exists(s => Convert.ToDecimal(RangeValue) > ((decimal)s.StartT / 100)
                                            && (Convert.ToDecimal(RangeValue) < ((decimal)s.EndT / 100))))
                                        {
                                            // The base offset is the first timing of the signal
                                            // that IsSupplyCtrlSig matches. That signal must exist
                                            // and hold at least one timing.
                                            uint CH_Begin =
                                                _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(s =>
                                                    IsSupplyCtrlSig(s)).
                                                    SigTimings[0].Time;

                                            SigTiming ctrlsigbegin =
                                                _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3).
                                                    SigTimings[e.RowIndex * 2];

                                            SigTiming ctrlsigend =
                                                _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3).
                                                    SigTimings[e.RowIndex * 2 + 1];

                                            uint TimeLength = ctrlsigend.Time - ctrlsigbegin.Time;

                                            ctrlsigbegin.Time = (uint)(Single.Parse(RangeValue) * 100 + CH_Begin);

                                            ctrlsigend.Time = ctrlsigbegin.Time + TimeLength;

                                            _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3).
                                                SigTimings[e.RowIndex * 2] = ctrlsigbegin;

                                            _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 3).
                                                SigTimings[e.RowIndex * 2 + 1] = ctrlsigend;
                                        }
                                        else
                                        {

                                            MessageBox.Show($"修改失败：填写的CHBegin的值{RangeValue}us超出所有平台电压（Coeffindex=0）所在时间轴范围（Begin+0.1us~End-0.1us）。");
                                        }
                                    }
                                    else
                                    {
                                        // For example, a selection of 1 edits WfChgdCurveList[0].
                                        WfChgdCurve wf = _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[tlevelNum - 1];
                                        string RangeValue =
                                            dataGridView_L1440_CH_Begin1[e.ColumnIndex, e.RowIndex].Value.ToString();
                                        //谐振脉冲范围判断
                                        List<WaveSeg> Range = wf.ChgdData[0].WaveSegs.FindAll(s =>
                                            s.Coeffindex == 0 && s.DrvVolt == 0);

                                        // Only the flat segments of ChgdData[0] are searched, even
                                        // though the pair is also written to ChgdData[2] below.
                                        if (Range.Exists(s => Convert.ToDecimal(RangeValue) > ((decimal)s.StartT / 100)
                                            && (Convert.ToDecimal(RangeValue) < ((decimal)s.EndT / 100))))
                                        {
                                            uint CH_Begin =
                                                _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(s =>
                                                    IsSupplyCtrlSig(s)).
                                                    SigTimings[0].Time;
                                            // The begin/end pair is read from ChgdData[0]. The
                                            // same values then go to both data entries, so both
                                            // end up with identical times for this row.
                                            SigTiming ctrlsigbegin = wf.ChgdData[0].SigTime[e.RowIndex * 2];

                                            SigTiming ctrlsigend = wf.ChgdData[0].SigTime[e.RowIndex * 2 + 1];
                                            uint TimeLength = ctrlsigend.Time - ctrlsigbegin.Time;

                                            ctrlsigbegin.Time = (uint)(Single.Parse(RangeValue) * 100 + CH_Begin);

                                            ctrlsigend.Time = ctrlsigbegin.Time + TimeLength;

                                            wf.ChgdData[0].SigTime[e.RowIndex * 2] = ctrlsigbegin;

                                            wf.ChgdData[0].SigTime[e.RowIndex * 2 + 1] = ctrlsigend;

                                            // The same moved pair is copied into ChgdData[2] at
                                            // indices 2r and 2r+1. This needs at least three
                                            // ChgdData entries, each with at least 2r+2 SigTime
                                            // entries.
                                            wf.ChgdData[2].SigTime[e.RowIndex * 2] = ctrlsigbegin;

                                            wf.ChgdData[2].SigTime[e.RowIndex * 2 + 1] = ctrlsigend;

                                            // The curve is stored back in its slot after both
                                            // ChgdData entries have been updated.
                                            _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[tlevelNum - 1] = wf;
                                        }
                                        else
                                        {
                                            MessageBox.Show($"修改失败：填写的CHBegin的值{RangeValue}us超出所有平台电压（Coeffindex=0）所在时间轴范围（Begin+0.1us~End-0.1us）。");
                                        }
                                    }
                                }
                                break;
                            default:
                                // A WfStructVersion other than Old or New throws here, so no
                                // redraw follows.
                                throw new ArgumentOutOfRangeException();
                        }

                        break;
                    // No CH Begin data is edited for these app types; the cell is simply redrawn
                    // from the stored data at the end.
                    case AppType.NULL:
                        break;
                    case AppType.DX5_XP600_5113:
                        break;
                    default:
                        // Any app type not listed throws, and no redraw follows.
                        throw new ArgumentOutOfRangeException();
                }
                // The table and chart are refreshed after every accepted edit, rejected range or
                // skipped branch. A rejected value is therefore replaced by the stored one, and an
                // accepted one is shown as stored after tick rounding.
                DataGridViewDataChangeL1440(1);
                ReDrawChartL1440(1);
            }
        }
    }
}
