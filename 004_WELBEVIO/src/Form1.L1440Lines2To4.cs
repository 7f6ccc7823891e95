/*
 * Routes user edits in waveform line grids 2 to 4, and changes in the four wave-type combo boxes,
 * into the in-memory Epson waveform file objects, then refreshes the matching grid and chart. A
 * cell edit first picks the file object from the struct version (and, for grid 2 only, from
 * appType). It then picks the main data when temp list index 0 is selected, or a changed curve for
 * index 1 and up. Grid n always works on data block index n - 1. Time columns move the edited
 * segment and every later segment by one shared offset, column 3 sets a voltage coefficient, and
 * column 4 is handed to dataGridViewColumnsValueChanged. Nothing runs unless _clearUIValueDone is
 * true, and each data refresh calls DataGridViewDataChangeL1440 before ReDrawChartL1440 with the
 * same 1-based line number.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Win32;
using System.Net.NetworkInformation;

namespace WELBEVIO
{
    public partial class Form1 : Form
    {
        #region ButtonInterlock

        #endregion

        #region UserInterface

        /// <summary>
        /// Applies one cell edit of grid 2 to data block index 1 of the current waveform file. Only
        /// AppType.L1440 and AppType.S2840 change data; NULL and DX5_XP600_5113 leave data, grid
        /// and chart as they are, and any other app type throws ArgumentOutOfRangeException.
        /// e.RowIndex is used directly as the segment index, so grid rows must stay in the same
        /// order as WaveSegs.
        /// </summary>
        private void dataGridView_L1440Lines2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // While _clearUIValueDone is false the edit is dropped completely: no value is parsed,
            // nothing is written and nothing is redrawn.
            if (_clearUIValueDone)
            {
                switch (appType)
                {
                    // These two app types leave the switch with no data change and skip the
                    // refresh calls that the L1440 and S2840 branches make.
                    case AppType.NULL:
                        break;
                    case AppType.DX5_XP600_5113:
                        break;
                    case AppType.L1440:
                        // Old edits _waveformFileEpsonL1440 directly; New edits
                        // _waveformFileEpsonL1440New and also depends on which temp list entry is
                        // selected.
                        switch (WfStructVersion)
                        {
                            case WfStructVersionEnum.Old:
                                {
                                    // The segment for the edited row is changed in this local and
                                    // stored back at the same index after the later segments have
                                    // been shifted.
                                    WaveSeg waveSegVar = _waveformFileEpsonL1440.SectionData.WfDatas[1].WaveSegs[e.RowIndex];
                                    // A null cell reads as "0", so clearing a time cell moves that
                                    // time to 0 and clearing the coefficient cell sets it to 0.
                                    // Text that float.Parse cannot read, in the current culture,
                                    // throws out of the handler before anything is written.
                                    string cellValue = dataGridView_L1440Lines2[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_L1440Lines2[e.ColumnIndex, e.RowIndex].Value.ToString();

                                    // Amount by which every following segment is moved. It stays 0
                                    // for columns 3 and 4, where no shift loop runs.
                                    ushort offset = 0;
                                    // Column 0 and any column past 4 match no case, so the data is
                                    // left as it was while the grid and chart are still refreshed
                                    // below.
                                    switch (e.ColumnIndex)
                                    {
                                        // Columns 1 and 2 hold start and end times in hundredths.
                                        // Both fall through to one shift loop once offset is
                                        // known.
                                        case 1:
                                        case 2:
                                            switch (e.ColumnIndex)
                                            {
                                                // Editing the start moves the whole segment. offset
                                                // is the new start minus the old start, and EndT
                                                // gets the same offset, so the duration is kept.
                                                // Example: StartT 150, EndT 300 and a cell of 1.24
                                                // give 124 - 150 = -26, which the ushort cast turns
                                                // into 65510 in the default unchecked context.
                                                // Adding that to 300 wraps to 274.
                                                case 1:
                                                    // The value is rounded to the nearest hundredth, so a
                                                    // cell of 1.239 becomes 124. A float product that lands
                                                    // just under a whole number keeps its intended value.
                                                    offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.StartT);
                                                    // StartT is computed again from the cell rather than
                                                    // from offset. Both give the same rounded hundredths
                                                    // value.
                                                    waveSegVar.StartT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                                    // The sum is an int before the cast, so a result
                                                    // below 0 or above 65535 wraps modulo 65536 rather
                                                    // than stopping at the limit.
                                                    waveSegVar.EndT = (ushort)(waveSegVar.EndT + offset);
                                                    break;
                                                // Editing the end changes only EndT, and offset is
                                                // the change in EndT. Example: EndT 300 and a cell
                                                // of 3.10 give offset 10, which pushes every later
                                                // segment 10 hundredths later.
                                                case 2:
                                                    offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.EndT);
                                                    waveSegVar.EndT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                                    break;
                                            }
                                            // Adds offset to both times of each segment after the
                                            // edited row, so the gaps between later segments stay
                                            // the same. A negative offset arrives as a wrapped
                                            // ushort and still subtracts after the cast: offset
                                            // 65510 turns StartT 400 into 374. Segments before the
                                            // edited row are never touched.
                                            for (int i = e.RowIndex + 1; i < _waveformFileEpsonL1440.SectionData.WfDatas[1].WaveSegs.Count; i++)
                                            {
                                                WaveSeg waveSegTempVar = _waveformFileEpsonL1440.SectionData.WfDatas[1].WaveSegs[i];
                                                waveSegTempVar.StartT = (ushort)(waveSegTempVar.StartT + offset);
                                                waveSegTempVar.EndT = (ushort)(waveSegTempVar.EndT + offset);
                                                // Each shifted segment is written back into the list
                                                // at its own index.
                                                _waveformFileEpsonL1440.SectionData.WfDatas[1].WaveSegs[i] = waveSegTempVar;
                                            }
                                            // The edited segment is stored after the loop. The
                                            // loop starts at RowIndex + 1, so it never writes to
                                            // this slot.
                                            _waveformFileEpsonL1440.SectionData.WfDatas[1].WaveSegs[e.RowIndex] = waveSegVar;
                                            break;
                                        // Sets the coefficient in the block's WaveHead.CoeffVolt
                                        // slot chosen by this segment's DrvVolt. Every segment of
                                        // the block with the same DrvVolt reads that same slot,
                                        // and no segment times change.
                                        case 3:
                                            _waveformFileEpsonL1440.SectionData.WfDatas[1].WaveHead.CoeffVolt[waveSegVar.DrvVolt] = float.Parse(cellValue);
                                            break;
                                        // Passes the segment and the raw cell text to
                                        // dataGridViewColumnsValueChanged, and stores the segment
                                        // it returns in this row.
                                        case 4:
                                            _waveformFileEpsonL1440.SectionData.WfDatas[1].WaveSegs[e.RowIndex] =
                                                dataGridViewColumnsValueChanged(waveSegVar, cellValue);
                                            break;
                                    }
                                }
                                break;
                            case WfStructVersionEnum.New:
                                {
                                    int number = listBox_TempList.SelectedIndex;
                                    if (number >= 0)
                                    {
                                        if (number == 0)
                                        {
                                            // With index 0 selected, the edit works like the Old
                                            // branch but against block 1 of the New-version L1440
                                            // file.
                                            WaveSeg waveSegVar = _waveformFileEpsonL1440New.SectionData.WfDatas[1].WaveSegs[e.RowIndex];
                                            string cellValue = dataGridView_L1440Lines2[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_L1440Lines2[e.ColumnIndex, e.RowIndex].Value.ToString();

                                            ushort offset = 0;
                                            switch (e.ColumnIndex)
                                            {
                                                case 1:
                                                case 2:
                                                    switch (e.ColumnIndex)
                                                    {
                                                        case 1:
                                                            // The start edit again keeps the duration: a start
                                                            // moved from 200 to 250 gives offset 50, so EndT
                                                            // also grows by 50.
                                                            offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.StartT);
                                                            waveSegVar.StartT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                                            waveSegVar.EndT = (ushort)(waveSegVar.EndT + offset);
                                                            break;
                                                        case 2:
                                                            offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.EndT);
                                                            waveSegVar.EndT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                                            break;
                                                    }
                                                    // Later segments of the New-version main data are
                                                    // shifted by the same offset, using the same
                                                    // wrapping ushort arithmetic.
                                                    for (int i = e.RowIndex + 1; i < _waveformFileEpsonL1440New.SectionData.WfDatas[1].WaveSegs.Count; i++)
                                                    {
                                                        WaveSeg waveSegTempVar = _waveformFileEpsonL1440New.SectionData.WfDatas[1].WaveSegs[i];
                                                        waveSegTempVar.StartT = (ushort)(waveSegTempVar.StartT + offset);
                                                        waveSegTempVar.EndT = (ushort)(waveSegTempVar.EndT + offset);
                                                        _waveformFileEpsonL1440New.SectionData.WfDatas[1].WaveSegs[i] = waveSegTempVar;
                                                    }
                                                    _waveformFileEpsonL1440New.SectionData.WfDatas[1].WaveSegs[e.RowIndex] = waveSegVar;
                                                    break;
                                                case 3:
                                                    // The New-version main data keeps its coefficients
                                                    // in WaveHead.CoeffVolt, just like the Old file.
                                                    _waveformFileEpsonL1440New.SectionData.WfDatas[1].WaveHead.CoeffVolt[waveSegVar.DrvVolt] = float.Parse(cellValue);
                                                    break;
                                                case 4:
                                                    _waveformFileEpsonL1440New.SectionData.WfDatas[1].WaveSegs[e.RowIndex] =
                                                        dataGridViewColumnsValueChanged(waveSegVar, cellValue);
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            // A changed curve is read from the list, edited, and
                                            // assigned back to WfChgdCurveList[number - 1] in the
                                            // time and coefficient cases. Example: SelectedIndex 3
                                            // edits curve list entry 2.
                                            WfChgdCurve chgCurveVar =
                                                _waveformFileEpsonL1440New.SectionData.WfChgdCurveList[number - 1];
                                            // ChgdData[1] is the changed curve's block for grid 2,
                                            // in the same way WfDatas[1] is for the main data.
                                            WaveSeg waveSegVar = chgCurveVar.ChgdData[1].WaveSegs[e.RowIndex];
                                            string cellValue = dataGridView_L1440Lines2[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_L1440Lines2[e.ColumnIndex, e.RowIndex].Value.ToString();

                                            ushort offset = 0;
                                            switch (e.ColumnIndex)
                                            {
                                                case 1:
                                                case 2:
                                                    switch (e.ColumnIndex)
                                                    {
                                                        case 1:
                                                            // Moving the start of a changed-curve segment from
                                                            // 80 to 60 gives offset (ushort)(-20) = 65516, so
                                                            // its EndT and every later time drop by 20.
                                                            offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.StartT);
                                                            waveSegVar.StartT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                                            waveSegVar.EndT = (ushort)(waveSegVar.EndT + offset);
                                                            break;
                                                        case 2:
                                                            offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.EndT);
                                                            waveSegVar.EndT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                                            break;
                                                    }
                                                    // Only segments of this changed curve's block 1 are
                                                    // shifted. The main data and other curves are not
                                                    // touched.
                                                    for (int i = e.RowIndex + 1; i < chgCurveVar.ChgdData[1].WaveSegs.Count; i++)
                                                    {
                                                        WaveSeg waveSegTempVar = chgCurveVar.ChgdData[1].WaveSegs[i];
                                                        waveSegTempVar.StartT = (ushort)(waveSegTempVar.StartT + offset);
                                                        waveSegTempVar.EndT = (ushort)(waveSegTempVar.EndT + offset);
                                                        chgCurveVar.ChgdData[1].WaveSegs[i] = waveSegTempVar;
                                                    }
                                                    chgCurveVar.ChgdData[1].WaveSegs[e.RowIndex] = waveSegVar;
                                                    // The edited curve is stored back into its list slot
                                                    // after both its shifted segments and the edited
                                                    // segment are in place.
                                                    _waveformFileEpsonL1440New.SectionData.WfChgdCurveList[number - 1] = chgCurveVar;
                                                    break;
                                                case 3:
                                                    // Changed curves keep their coefficients in
                                                    // WfChgdDataHead.voltCoeff, indexed by the segment's
                                                    // DrvVolt, not in WaveHead.CoeffVolt. The curve is
                                                    // then stored back into its list slot.
                                                    chgCurveVar.ChgdData[1].WfChgdDataHead.voltCoeff[waveSegVar.DrvVolt] = float.Parse(cellValue);
                                                    _waveformFileEpsonL1440New.SectionData.WfChgdCurveList[number - 1] = chgCurveVar;
                                                    break;
                                                case 4:
                                                    // The segment returned by
                                                    // dataGridViewColumnsValueChanged goes into the
                                                    // curve's ChgdData[1] at this row.
                                                    chgCurveVar.ChgdData[1].WaveSegs[e.RowIndex] =
                                                            dataGridViewColumnsValueChanged(waveSegVar, cellValue);
                                                    break;
                                            }
                                        }
                                    }
                                }
                                break;
                            // A struct version other than Old or New throws
                            // ArgumentOutOfRangeException before any refresh is made.
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        // Runs after every L1440 edit, whatever column changed or whether a temp
                        // list entry was selected. It uses line number 2, while the data used
                        // index 1.
                        DataGridViewDataChangeL1440(2);
                        ReDrawChartL1440(2);
                        break;
                    // S2840 follows the same steps as L1440 but against _waveformFileEpsonS2840
                    // and _waveformFileEpsonS2840New, with block index 1 and the same line-2
                    // refresh.
                    case AppType.S2840:
                        switch (WfStructVersion)
                        {
                            case WfStructVersionEnum.Old:
                                {
                                    // The edited row's segment from block 1 of the Old-version
                                    // S2840 file.
                                    WaveSeg waveSegVar = _waveformFileEpsonS2840.SectionData.WfDatas[1].WaveSegs[e.RowIndex];
                                    // A null cell reads as "0" here too, so an emptied time moves
                                    // the segment to time 0.
                                    string cellValue = dataGridView_L1440Lines2[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_L1440Lines2[e.ColumnIndex, e.RowIndex].Value.ToString();

                                    ushort offset = 0;
                                    switch (e.ColumnIndex)
                                    {
                                        case 1:
                                        case 2:
                                            switch (e.ColumnIndex)
                                            {
                                                case 1:
                                                    // The start moves and EndT moves with it. Example:
                                                    // StartT 10 set to 0.30 gives offset 20 and EndT 20
                                                    // later.
                                                    offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.StartT);
                                                    waveSegVar.StartT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                                    waveSegVar.EndT = (ushort)(waveSegVar.EndT + offset);
                                                    break;
                                                case 2:
                                                    offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.EndT);
                                                    waveSegVar.EndT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                                    break;
                                            }
                                            // Each segment after the edited row in the S2840 block
                                            // 1 shifts by offset. The edited row itself is stored
                                            // after the loop.
                                            for (int i = e.RowIndex + 1; i < _waveformFileEpsonS2840.SectionData.WfDatas[1].WaveSegs.Count; i++)
                                            {
                                                WaveSeg waveSegTempVar = _waveformFileEpsonS2840.SectionData.WfDatas[1].WaveSegs[i];
                                                waveSegTempVar.StartT = (ushort)(waveSegTempVar.StartT + offset);
                                                waveSegTempVar.EndT = (ushort)(waveSegTempVar.EndT + offset);
                                                _waveformFileEpsonS2840.SectionData.WfDatas[1].WaveSegs[i] = waveSegTempVar;
                                            }
                                            _waveformFileEpsonS2840.SectionData.WfDatas[1].WaveSegs[e.RowIndex] = waveSegVar;
                                            break;
                                        case 3:
                                            // The S2840 Old coefficient also lives in
                                            // WaveHead.CoeffVolt, at the edited segment's DrvVolt
                                            // slot.
                                            _waveformFileEpsonS2840.SectionData.WfDatas[1].WaveHead.CoeffVolt[waveSegVar.DrvVolt] = float.Parse(cellValue);
                                            break;
                                        case 4:
                                            _waveformFileEpsonS2840.SectionData.WfDatas[1].WaveSegs[e.RowIndex] =
                                                dataGridViewColumnsValueChanged(waveSegVar, cellValue);
                                            break;
                                    }
                                }
                                break;
                            case WfStructVersionEnum.New:
                                {
                                    int number = listBox_TempList.SelectedIndex;
                                    if (number >= 0)
                                    {
                                        if (number == 0)
                                        {
                                            // Index 0 selected: the edit goes to the main block 1
                                            // of the New-version S2840 file.
                                            WaveSeg waveSegVar = _waveformFileEpsonS2840New.SectionData.WfDatas[1].WaveSegs[e.RowIndex];
                                            string cellValue = dataGridView_L1440Lines2[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_L1440Lines2[e.ColumnIndex, e.RowIndex].Value.ToString();

                                            ushort offset = 0;
                                            switch (e.ColumnIndex)
                                            {
                                                case 1:
                                                case 2:
                                                    switch (e.ColumnIndex)
                                                    {
                                                        case 1:
                                                            offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.StartT);
                                                            waveSegVar.StartT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                                            waveSegVar.EndT = (ushort)(waveSegVar.EndT + offset);
                                                            break;
                                                        case 2:
                                                            // An end moved earlier, e.g. from 500 to 450, gives
                                                            // offset (ushort)(-50) = 65486, which pulls every
                                                            // later segment 50 earlier after wrapping.
                                                            offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.EndT);
                                                            waveSegVar.EndT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                                            break;
                                                    }
                                                    // Later segments of the New-version S2840 main block
                                                    // shift by the same offset.
                                                    for (int i = e.RowIndex + 1; i < _waveformFileEpsonS2840New.SectionData.WfDatas[1].WaveSegs.Count; i++)
                                                    {
                                                        WaveSeg waveSegTempVar = _waveformFileEpsonS2840New.SectionData.WfDatas[1].WaveSegs[i];
                                                        waveSegTempVar.StartT = (ushort)(waveSegTempVar.StartT + offset);
                                                        waveSegTempVar.EndT = (ushort)(waveSegTempVar.EndT + offset);
                                                        _waveformFileEpsonS2840New.SectionData.WfDatas[1].WaveSegs[i] = waveSegTempVar;
                                                    }
                                                    _waveformFileEpsonS2840New.SectionData.WfDatas[1].WaveSegs[e.RowIndex] = waveSegVar;
                                                    break;
                                                case 3:
                                                    _waveformFileEpsonS2840New.SectionData.WfDatas[1].WaveHead.CoeffVolt[waveSegVar.DrvVolt] = float.Parse(cellValue);
                                                    break;
                                                case 4:
                                                    _waveformFileEpsonS2840New.SectionData.WfDatas[1].WaveSegs[e.RowIndex] =
                                                        dataGridViewColumnsValueChanged(waveSegVar, cellValue);
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            // Index 1 and up select changed curve number - 1 of
                                            // the New-version S2840 file. The curve is written
                                            // back after time and coefficient edits.
                                            WfChgdCurve chgCurveVar =
                                                _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[number - 1];
                                            WaveSeg waveSegVar = chgCurveVar.ChgdData[1].WaveSegs[e.RowIndex];
                                            string cellValue = dataGridView_L1440Lines2[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_L1440Lines2[e.ColumnIndex, e.RowIndex].Value.ToString();

                                            ushort offset = 0;
                                            switch (e.ColumnIndex)
                                            {
                                                case 1:
                                                case 2:
                                                    switch (e.ColumnIndex)
                                                    {
                                                        case 1:
                                                            offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.StartT);
                                                            waveSegVar.StartT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                                            waveSegVar.EndT = (ushort)(waveSegVar.EndT + offset);
                                                            break;
                                                        case 2:
                                                            offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.EndT);
                                                            waveSegVar.EndT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                                            break;
                                                    }
                                                    // Shifting stays inside this curve's ChgdData[1]
                                                    // segments.
                                                    for (int i = e.RowIndex + 1; i < chgCurveVar.ChgdData[1].WaveSegs.Count; i++)
                                                    {
                                                        WaveSeg waveSegTempVar = chgCurveVar.ChgdData[1].WaveSegs[i];
                                                        waveSegTempVar.StartT = (ushort)(waveSegTempVar.StartT + offset);
                                                        waveSegTempVar.EndT = (ushort)(waveSegTempVar.EndT + offset);
                                                        chgCurveVar.ChgdData[1].WaveSegs[i] = waveSegTempVar;
                                                    }
                                                    chgCurveVar.ChgdData[1].WaveSegs[e.RowIndex] = waveSegVar;
                                                    // The curve, now holding its shifted segments, is
                                                    // stored back at its list position.
                                                    _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[number - 1] = chgCurveVar;
                                                    break;
                                                case 3:
                                                    // Sets the curve's own coefficient for this
                                                    // segment's DrvVolt and stores the curve back,
                                                    // leaving the main WaveHead coefficients unchanged.
                                                    chgCurveVar.ChgdData[1].WfChgdDataHead.voltCoeff[waveSegVar.DrvVolt] = float.Parse(cellValue);
                                                    _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[number - 1] = chgCurveVar;
                                                    break;
                                                case 4:
                                                    // The segment returned by
                                                    // dataGridViewColumnsValueChanged goes into this row
                                                    // of the curve's ChgdData[1].
                                                    chgCurveVar.ChgdData[1].WaveSegs[e.RowIndex] =
                                                            dataGridViewColumnsValueChanged(waveSegVar, cellValue);
                                                    break;
                                            }
                                        }
                                    }
                                }
                                break;
                            default:
                                // Unknown struct versions throw here, so the S2840 refresh below
                                // is skipped.
                                throw new ArgumentOutOfRangeException();
                        }
                        DataGridViewDataChangeL1440(2);
                        ReDrawChartL1440(2);
                        break;
                    // Any appType value not listed above throws ArgumentOutOfRangeException.
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        private void dataGridView_L1440Lines2_SelectionChanged(object sender, EventArgs e)
        {
            if (_clearUIValueDone)
            {
                ReDrawChartL1440(2);
            }
        }

        private void dataGridView_L1440Lines3_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_clearUIValueDone)
            {
                switch (WfStructVersion)
                {
                    case WfStructVersionEnum.Old:
                        {
                            // Block index 2 holds the segments shown in grid 3, one segment per
                            // row.
                            WaveSeg waveSegVar = _waveformFileEpsonS2840.SectionData.WfDatas[2].WaveSegs[e.RowIndex];
                            // Empty cells read as "0"; unparsable text throws before any write.
                            string cellValue = dataGridView_L1440Lines3[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_L1440Lines3[e.ColumnIndex, e.RowIndex].Value.ToString();

                            ushort offset = 0;
                            switch (e.ColumnIndex)
                            {
                                case 1:
                                case 2:
                                    switch (e.ColumnIndex)
                                    {
                                        case 1:
                                            // Start edit: a cell of 2.00 on a segment starting at
                                            // 180 gives offset 20, and its EndT also moves 20
                                            // later.
                                            offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.StartT);
                                            waveSegVar.StartT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                            waveSegVar.EndT = (ushort)(waveSegVar.EndT + offset);
                                            break;
                                        case 2:
                                            // End edit: only EndT changes, and its change becomes
                                            // the offset applied to later segments.
                                            offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.EndT);
                                            waveSegVar.EndT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                            break;
                                    }
                                    // Segments after the edited row in block 2 shift by offset.
                                    // Earlier rows keep their times.
                                    for (int i = e.RowIndex + 1; i < _waveformFileEpsonS2840.SectionData.WfDatas[2].WaveSegs.Count; i++)
                                    {
                                        WaveSeg waveSegTempVar = _waveformFileEpsonS2840.SectionData.WfDatas[2].WaveSegs[i];
                                        waveSegTempVar.StartT = (ushort)(waveSegTempVar.StartT + offset);
                                        waveSegTempVar.EndT = (ushort)(waveSegTempVar.EndT + offset);
                                        _waveformFileEpsonS2840.SectionData.WfDatas[2].WaveSegs[i] = waveSegTempVar;
                                    }
                                    _waveformFileEpsonS2840.SectionData.WfDatas[2].WaveSegs[e.RowIndex] = waveSegVar;
                                    break;
                                case 3:
                                    // Grid 3 coefficients go to block 2's WaveHead.CoeffVolt,
                                    // separate from block 1's.
                                    _waveformFileEpsonS2840.SectionData.WfDatas[2].WaveHead.CoeffVolt[waveSegVar.DrvVolt] = float.Parse(cellValue);
                                    break;
                                case 4:
                                    // Column 4 is handled by dataGridViewColumnsValueChanged, and
                                    // its result replaces the row's segment.
                                    _waveformFileEpsonS2840.SectionData.WfDatas[2].WaveSegs[e.RowIndex] =
                                        dataGridViewColumnsValueChanged(waveSegVar, cellValue);
                                    break;
                            }
                        }
                        break;
                    case WfStructVersionEnum.New:
                        {
                            // Same temp list rule: 0 selects the main data, n > 0 selects curve n
                            // - 1, and -1 edits nothing.
                            int number = listBox_TempList.SelectedIndex;
                            if (number >= 0)
                            {
                                if (number == 0)
                                {
                                    // Main data of the New-version S2840 file, block 2.
                                    WaveSeg waveSegVar = _waveformFileEpsonS2840New.SectionData.WfDatas[2].WaveSegs[e.RowIndex];
                                    string cellValue = dataGridView_L1440Lines3[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_L1440Lines3[e.ColumnIndex, e.RowIndex].Value.ToString();

                                    ushort offset = 0;
                                    switch (e.ColumnIndex)
                                    {
                                        case 1:
                                        case 2:
                                            switch (e.ColumnIndex)
                                            {
                                                case 1:
                                                    offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.StartT);
                                                    waveSegVar.StartT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                                    waveSegVar.EndT = (ushort)(waveSegVar.EndT + offset);
                                                    break;
                                                case 2:
                                                    offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.EndT);
                                                    waveSegVar.EndT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                                    break;
                                            }
                                            // Later New-version block 2 segments shift by offset,
                                            // wrapping in ushort when it is negative.
                                            for (int i = e.RowIndex + 1; i < _waveformFileEpsonS2840New.SectionData.WfDatas[2].WaveSegs.Count; i++)
                                            {
                                                WaveSeg waveSegTempVar = _waveformFileEpsonS2840New.SectionData.WfDatas[2].WaveSegs[i];
                                                waveSegTempVar.StartT = (ushort)(waveSegTempVar.StartT + offset);
                                                waveSegTempVar.EndT = (ushort)(waveSegTempVar.EndT + offset);
                                                _waveformFileEpsonS2840New.SectionData.WfDatas[2].WaveSegs[i] = waveSegTempVar;
                                            }
                                            _waveformFileEpsonS2840New.SectionData.WfDatas[2].WaveSegs[e.RowIndex] = waveSegVar;
                                            break;
                                        case 3:
                                            // Coefficient for this segment's DrvVolt in block 2 of
                                            // the New-version main data.
                                            _waveformFileEpsonS2840New.SectionData.WfDatas[2].WaveHead.CoeffVolt[waveSegVar.DrvVolt] = float.Parse(cellValue);
                                            break;
                                        case 4:
                                            _waveformFileEpsonS2840New.SectionData.WfDatas[2].WaveSegs[e.RowIndex] =
                                                dataGridViewColumnsValueChanged(waveSegVar, cellValue);
                                            break;
                                    }
                                }
                                else
                                {
                                    // Changed curve number - 1. It is stored back into the list
                                    // after time and coefficient edits.
                                    WfChgdCurve chgCurveVar =
                                        _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[number - 1];
                                    // ChgdData[2] is the curve's block for grid 3.
                                    WaveSeg waveSegVar = chgCurveVar.ChgdData[2].WaveSegs[e.RowIndex];
                                    string cellValue = dataGridView_L1440Lines3[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_L1440Lines3[e.ColumnIndex, e.RowIndex].Value.ToString();

                                    ushort offset = 0;
                                    switch (e.ColumnIndex)
                                    {
                                        case 1:
                                        case 2:
                                            switch (e.ColumnIndex)
                                            {
                                                case 1:
                                                    // Start edit on a curve segment: the duration is
                                                    // kept because EndT gets the same offset.
                                                    offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.StartT);
                                                    waveSegVar.StartT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                                    waveSegVar.EndT = (ushort)(waveSegVar.EndT + offset);
                                                    break;
                                                case 2:
                                                    offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.EndT);
                                                    waveSegVar.EndT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                                    break;
                                            }
                                            // Only this curve's block 2 segments after the edited
                                            // row are shifted.
                                            for (int i = e.RowIndex + 1; i < chgCurveVar.ChgdData[2].WaveSegs.Count; i++)
                                            {
                                                WaveSeg waveSegTempVar = chgCurveVar.ChgdData[2].WaveSegs[i];
                                                waveSegTempVar.StartT = (ushort)(waveSegTempVar.StartT + offset);
                                                waveSegTempVar.EndT = (ushort)(waveSegTempVar.EndT + offset);
                                                chgCurveVar.ChgdData[2].WaveSegs[i] = waveSegTempVar;
                                            }
                                            chgCurveVar.ChgdData[2].WaveSegs[e.RowIndex] = waveSegVar;
                                            // The shifted curve replaces its entry in
                                            // WfChgdCurveList.
                                            _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[number - 1] = chgCurveVar;
                                            break;
                                        case 3:
                                            // Curve coefficient in WfChgdDataHead.voltCoeff for
                                            // block 2, then the curve is stored back.
                                            chgCurveVar.ChgdData[2].WfChgdDataHead.voltCoeff[waveSegVar.DrvVolt] = float.Parse(cellValue);
                                            _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[number - 1] = chgCurveVar;
                                            break;
                                        case 4:
                                            // The segment returned by
                                            // dataGridViewColumnsValueChanged goes into row
                                            // e.RowIndex of the curve's ChgdData[2].
                                            chgCurveVar.ChgdData[2].WaveSegs[e.RowIndex] =
                                                    dataGridViewColumnsValueChanged(waveSegVar, cellValue);
                                            break;
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                // Runs for every grid 3 edit that gets past the struct-version switch, even one
                // that changed no data. Line number 3 matches block index 2.
                DataGridViewDataChangeL1440(3);
                ReDrawChartL1440(3);
            }
        }

        private void dataGridView_L1440Lines3_SelectionChanged(object sender, EventArgs e)
        {
            if (_clearUIValueDone)
            {
                ReDrawChartL1440(3);
            }
        }

        private void dataGridView_L1440Lines4_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_clearUIValueDone)
            {
                switch (WfStructVersion)
                {
                    case WfStructVersionEnum.Old:
                        {
                            // Block index 3 holds the grid 4 segments, and the row index picks the
                            // segment.
                            WaveSeg waveSegVar = _waveformFileEpsonS2840.SectionData.WfDatas[3].WaveSegs[e.RowIndex];
                            // Null cells become "0" before parsing.
                            string cellValue = dataGridView_L1440Lines4[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_L1440Lines4[e.ColumnIndex, e.RowIndex].Value.ToString();

                            ushort offset = 0;
                            switch (e.ColumnIndex)
                            {
                                case 1:
                                case 2:
                                    switch (e.ColumnIndex)
                                    {
                                        case 1:
                                            // Start edit: 3.05 on a segment starting at 300 gives
                                            // offset 5, so EndT and all later times move 5 later.
                                            offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.StartT);
                                            waveSegVar.StartT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                            waveSegVar.EndT = (ushort)(waveSegVar.EndT + offset);
                                            break;
                                        case 2:
                                            offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.EndT);
                                            waveSegVar.EndT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                            break;
                                    }
                                    // Segments after the edited row in block 3 are shifted by
                                    // offset.
                                    for (int i = e.RowIndex + 1; i < _waveformFileEpsonS2840.SectionData.WfDatas[3].WaveSegs.Count; i++)
                                    {
                                        WaveSeg waveSegTempVar = _waveformFileEpsonS2840.SectionData.WfDatas[3].WaveSegs[i];
                                        waveSegTempVar.StartT = (ushort)(waveSegTempVar.StartT + offset);
                                        waveSegTempVar.EndT = (ushort)(waveSegTempVar.EndT + offset);
                                        _waveformFileEpsonS2840.SectionData.WfDatas[3].WaveSegs[i] = waveSegTempVar;
                                    }
                                    _waveformFileEpsonS2840.SectionData.WfDatas[3].WaveSegs[e.RowIndex] = waveSegVar;
                                    break;
                                case 3:
                                    // Grid 4 coefficients go to block 3's WaveHead.CoeffVolt at
                                    // the segment's DrvVolt.
                                    _waveformFileEpsonS2840.SectionData.WfDatas[3].WaveHead.CoeffVolt[waveSegVar.DrvVolt] = float.Parse(cellValue);
                                    break;
                                case 4:
                                    _waveformFileEpsonS2840.SectionData.WfDatas[3].WaveSegs[e.RowIndex] =
                                        dataGridViewColumnsValueChanged(waveSegVar, cellValue);
                                    break;
                            }
                        }
                        break;
                    case WfStructVersionEnum.New:
                        {
                            // Temp list selection: 0 is the main data, n > 0 is curve n - 1, and
                            // -1 edits nothing but still refreshes.
                            int number = listBox_TempList.SelectedIndex;
                            if (number >= 0)
                            {
                                if (number == 0)
                                {
                                    // Main data of the New-version S2840 file, block 3.
                                    WaveSeg waveSegVar = _waveformFileEpsonS2840New.SectionData.WfDatas[3].WaveSegs[e.RowIndex];
                                    string cellValue = dataGridView_L1440Lines4[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_L1440Lines4[e.ColumnIndex, e.RowIndex].Value.ToString();

                                    ushort offset = 0;
                                    switch (e.ColumnIndex)
                                    {
                                        case 1:
                                        case 2:
                                            switch (e.ColumnIndex)
                                            {
                                                case 1:
                                                    offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.StartT);
                                                    waveSegVar.StartT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                                    waveSegVar.EndT = (ushort)(waveSegVar.EndT + offset);
                                                    break;
                                                case 2:
                                                    offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.EndT);
                                                    waveSegVar.EndT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                                    break;
                                            }
                                            // Later New-version block 3 segments move by offset.
                                            for (int i = e.RowIndex + 1; i < _waveformFileEpsonS2840New.SectionData.WfDatas[3].WaveSegs.Count; i++)
                                            {
                                                WaveSeg waveSegTempVar = _waveformFileEpsonS2840New.SectionData.WfDatas[3].WaveSegs[i];
                                                waveSegTempVar.StartT = (ushort)(waveSegTempVar.StartT + offset);
                                                waveSegTempVar.EndT = (ushort)(waveSegTempVar.EndT + offset);
                                                _waveformFileEpsonS2840New.SectionData.WfDatas[3].WaveSegs[i] = waveSegTempVar;
                                            }
                                            _waveformFileEpsonS2840New.SectionData.WfDatas[3].WaveSegs[e.RowIndex] = waveSegVar;
                                            break;
                                        case 3:
                                            // Coefficient in block 3 of the New-version main data.
                                            _waveformFileEpsonS2840New.SectionData.WfDatas[3].WaveHead.CoeffVolt[waveSegVar.DrvVolt] = float.Parse(cellValue);
                                            break;
                                        case 4:
                                            _waveformFileEpsonS2840New.SectionData.WfDatas[3].WaveSegs[e.RowIndex] =
                                                dataGridViewColumnsValueChanged(waveSegVar, cellValue);
                                            break;
                                    }
                                }
                                else
                                {
                                    // Changed curve number - 1, stored back after time and
                                    // coefficient edits.
                                    WfChgdCurve chgCurveVar =
                                    _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[number - 1];
                                    // ChgdData[3] is the curve's block for grid 4.
                                    WaveSeg waveSegVar = chgCurveVar.ChgdData[3].WaveSegs[e.RowIndex];
                                    string cellValue = dataGridView_L1440Lines4[e.ColumnIndex, e.RowIndex].Value == null ? "0" : dataGridView_L1440Lines4[e.ColumnIndex, e.RowIndex].Value.ToString();

                                    ushort offset = 0;
                                    switch (e.ColumnIndex)
                                    {
                                        case 1:
                                        case 2:
                                            switch (e.ColumnIndex)
                                            {
                                                case 1:
                                                    offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.StartT);
                                                    waveSegVar.StartT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                                    waveSegVar.EndT = (ushort)(waveSegVar.EndT + offset);
                                                    break;
                                                case 2:
                                                    // End edit on a curve segment: the change in EndT
                                                    // becomes the shift for the curve's later segments.
                                                    offset = (ushort)((ushort)Math.Round(float.Parse(cellValue) * 100) - waveSegVar.EndT);
                                                    waveSegVar.EndT = (ushort)Math.Round(float.Parse(cellValue) * 100);
                                                    break;
                                            }
                                            // Only this curve's block 3 segments after the edited
                                            // row are shifted.
                                            for (int i = e.RowIndex + 1; i < chgCurveVar.ChgdData[3].WaveSegs.Count; i++)
                                            {
                                                WaveSeg waveSegTempVar = chgCurveVar.ChgdData[3].WaveSegs[i];
                                                waveSegTempVar.StartT = (ushort)(waveSegTempVar.StartT + offset);
                                                waveSegTempVar.EndT = (ushort)(waveSegTempVar.EndT + offset);
                                                chgCurveVar.ChgdData[3].WaveSegs[i] = waveSegTempVar;
                                            }
                                            chgCurveVar.ChgdData[3].WaveSegs[e.RowIndex] = waveSegVar;
                                            // The curve is written back to its list slot with the
                                            // new times.
                                            _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[number - 1] = chgCurveVar;
                                            break;
                                        case 3:
                                            // Curve coefficient in WfChgdDataHead.voltCoeff for
                                            // block 3, then the curve is stored back.
                                            chgCurveVar.ChgdData[3].WfChgdDataHead.voltCoeff[waveSegVar.DrvVolt] = float.Parse(cellValue);
                                            _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[number - 1] = chgCurveVar;
                                            break;
                                        case 4:
                                            // The segment returned by
                                            // dataGridViewColumnsValueChanged goes into row
                                            // e.RowIndex of the curve's ChgdData[3].
                                            chgCurveVar.ChgdData[3].WaveSegs[e.RowIndex] =
                                                    dataGridViewColumnsValueChanged(waveSegVar, cellValue);
                                            break;
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                DataGridViewDataChangeL1440(4);
                ReDrawChartL1440(4);
            }
        }

        private void dataGridView_L1440Lines4_SelectionChanged(object sender, EventArgs e)
        {
            if (_clearUIValueDone)
            {
                ReDrawChartL1440(4);
            }
        }

        private void comboBox_L1440WaveType1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_clearUIValueDone)
            {
                DataGridViewDataChangeL1440(1);
                ReDrawChartL1440(1);
            }
        }

        private void comboBox_L1440WaveType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_clearUIValueDone)
            {
                DataGridViewDataChangeL1440(2);
                ReDrawChartL1440(2);
            }
        }

        private void comboBox_L1440WaveType3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_clearUIValueDone)
            {
                DataGridViewDataChangeL1440(3);
                ReDrawChartL1440(3);
            }
        }

        private void comboBox_L1440WaveType4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_clearUIValueDone)
            {
                DataGridViewDataChangeL1440(4);
                ReDrawChartL1440(4);
            }
        }

        #endregion
    }
}
