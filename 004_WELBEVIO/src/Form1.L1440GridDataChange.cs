/*
 * Rebuilds the grids of one print head from the loaded waveform data whenever that head's inputs
 * change. appType picks the L1440 data, which has two heads, or the S2840 data, which has four.
 * WfStructVersion picks the Old or the New file object. In the New layout, listBox_TempList picks
 * either the base data (entry 0) or a changed curve from WfChgdCurveList. Each path fills the
 * head's segment-voltage grid, its channel start-time grid and four columns of its section grid,
 * and flags out-of-range voltages. After the head is processed, one message box reports the flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace WELBEVIO
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// value is the head number, counted from 1. The L1440 branch handles 1 and 2, and the
        /// S2840 branch handles 1 to 4. Any other number matches no inner case, so no grid is
        /// touched; the error flag was just reset, so no message appears either. Within a handled
        /// head, a wave-type combo box with no selection (SelectedIndex -1) also leaves every grid
        /// of that head as it was, because the segment grid's Clear sits inside the same
        /// non-negative check as all the other work.
        /// </summary>
        private void DataGridViewDataChangeL1440(int value)
        {
            // Receives the selected index of the wave-type combo box of the head being refreshed.
            // Only the value 6 makes the code list segment rows. Any other non-negative index
            // still clears the segment grid and refreshes the timing and section grids, so the
            // segment grid is left empty in that case.
            int index = -1;
            // Only L1440 and S2840 do any work. DX5_XP600_5113 and NULL leave the method without
            // touching a grid, and any other AppType value reaches the default section and throws
            // ArgumentOutOfRangeException.
            switch (appType)
            {
                case AppType.L1440:
                    // Reset before any head is processed. The segment loops below only ever set
                    // this flag to true, so without the reset, one earlier bad value would raise
                    // the warning again on every later refresh. Because it is a field, the flag
                    // still holds this call's result after the method returns.
                    L1440_DataError = false;
                    switch (value)
                    {
                        // Head 1 of the L1440 reads WfDatas[0], LabelVoltCalib[0],
                        // numericUpDown_LabelVolt1 and the timing signal with id 3. It writes to
                        // the grids whose names end in 1.
                        case 1:
                            index = comboBox_L1440WaveType1.SelectedIndex;
                            if (index >= 0)
                            {
                                // Cleared before the version switch. An unknown version that
                                // throws further down therefore still leaves this grid empty, and
                                // so does any wave-type index other than 6, since rows are only
                                // added for that index.
                                dataGridView_L1440Lines1.Rows.Clear();
                                #region 行线图
                                // Old reads _waveformFileEpsonL1440. New reads
                                // _waveformFileEpsonL1440New and adds the choice between base data
                                // and a changed curve. Any other version reaches the default
                                // section and throws ArgumentOutOfRangeException.
                                switch (WfStructVersion)
                                {
                              case WfStructVersionEnum.Old:
                                    // Both heads' calibration, correction factor and coefficient
                                    // table are read, even though only head 1's rows are listed.
                                    // The offset below lines head 1's level up against the higher
                                    // of the two heads' base levels. Index 0 of LabelVoltCalib
                                    // belongs to head 1 and index 1 to head 2.
                                    float voltCalibL11 = _waveformFileEpsonL1440.SectionData.WfJetDataHead.LabelVoltCalib[0];
                                    float labelVolt = (float)numericUpDown_LabelVolt1.Value;
                                    float corrCoeffAmp1 = _waveformFileEpsonL1440.SectionData.WfDatas[0].WaveHead.WaveCorr;
                                    float[] coVolt1 = _waveformFileEpsonL1440.SectionData.WfDatas[0].WaveHead.CoeffVolt;
                                    float voltCalibL12 = _waveformFileEpsonL1440.SectionData.WfJetDataHead.LabelVoltCalib[1];
                                    float labelVolt2 = (float)numericUpDown_LabelVolt2.Value;
                                    float corrCoeffAmp2 = _waveformFileEpsonL1440.SectionData.WfDatas[1].WaveHead.WaveCorr;
                                    float[] coVolt2 = _waveformFileEpsonL1440.SectionData.WfDatas[1].WaveHead.CoeffVolt;
                                    // medl1 and medl2 are each head's level for coefficient entry
                                    // 0, computed like a segment voltage but without the offset.
                                    // With WaveCorr 1.0, CoeffVolt[0] 0.5, label voltage 20 and
                                    // calibration 0.4, medl1 = 1.0 × 0.5 × (20 + 0.4) = 10.2.
                                    float medl1 = corrCoeffAmp1 *coVolt1[0]* (labelVolt + voltCalibL11);
                                    float medl2 = corrCoeffAmp2 * coVolt2[0] * (labelVolt2 + voltCalibL12);
                                    // The offset puts head 1's entry-0 level exactly 2.5 above the
                                    // larger of the two base levels. Worked through: medl1 = 10.2
                                    // and medl2 = 11.0 give add = 11.0 + 2.5 − 10.2 = 3.3, so a
                                    // head 1 segment using entry 0 shows 10.2 + 3.3 = 13.50. When
                                    // head 1 has the larger level, add is simply 2.5.
                                    float add = Math.Max(medl1, medl2) + 2.5f - medl1;
                                    // Segment rows are listed only for wave-type index 6. The
                                    // timing and section parts that follow run for every
                                    // non-negative index.
                                    if (index == 6)
                                    {
                                        foreach(var ws in _waveformFileEpsonL1440.SectionData.WfDatas[0].WaveSegs)
                                        {
                                            // Each segment's DrvVolt picks its coefficient, so
                                            // DrvVolt must be a valid index into CoeffVolt or the
                                            // access throws. Example with the values above:
                                            // CoeffVolt[2] = 0.6 gives 1.0 × 0.6 × 20.4 + 3.3 =
                                            // 15.54.
                                            float temp = corrCoeffAmp1 * coVolt1[ws.DrvVolt] * (labelVolt + voltCalibL11) + add;
                                            // The columns are: the voltage, the start time and the
                                            // end time (each divided by 100 and shown with two
                                            // decimals), the raw coefficient, and the
                                            // drive-voltage index. StartT 1234 is shown as 12.34.
                                            // The F2 strings use the current culture's decimal
                                            // separator.
                                            dataGridView_L1440Lines1.Rows.Add(temp.ToString("F2"), (ws.StartT/100f).ToString("F2"), (ws.EndT/100f).ToString("F2"), coVolt1[ws.DrvVolt], ws.DrvVolt);
                                            // A value passes when it lies between
                                            // L1440MinVoltValue and L1440MaxVoltValue, both ends
                                            // included. An out-of-range row is still added and the
                                            // loop goes on, so every segment stays visible and the
                                            // single warning appears only after the switch.
                                            if (temp < L1440MinVoltValue || temp > L1440MaxVoltValue)
                                            {
                                                L1440_DataError = true;
                                            }
                                        }
                                    }
                                    #region 信号控制时序
                                    // The timing group at Printhead_Primary_Section_Timing holds
                                    // several signals, told apart by CtlSigHead.SigId. In this
                                    // path the same group supplies both the channel edges and the
                                    // reference time they are measured from.
                                    var ctrlSigCh = _waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing];
                                    // Cleared for every non-negative wave-type index, not only 6.
                                    // The channel grid therefore shows only the rows built from
                                    // the current file after each refresh of this head.
                                    dataGridView_L1440_CH_Begin1.Rows.Clear();
                                    List<uint> chtime = new List<uint>();
                                    // Stays 0 when no entry carries the reference id. In that case
                                    // the edge times are shown unshifted, only divided by 100.
                                    uint lastTime = 0x00;
                                    foreach (var item in ctrlSigCh)
                                    {
                                        // Signal id 3 feeds head 1's channel grid. Only timings
                                        // with Level 1 are kept, in the order they appear, and
                                        // each kept timing becomes one row below.
                                        if (item.CtlSigHead.SigId == 3)
                                        {
                                            foreach(var tt in item.SigTimings)
                                            {
                                                if (tt.Level == 0x01)
                                                {
                                                    chtime.Add(tt.Time);
                                                }
                                            }
                                        }

                                        // The reference is the first timing of the
                                        // Sig_48_UV_Voltage signal. If several entries carry that
                                        // id, the last one wins. That entry needs at least one
                                        // timing, or the [0] access throws.
                                        if (item.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage)
                                        {
                                            lastTime = item.SigTimings[0].Time;
                                        }
                                    }
                                    // The conversion waits for a second loop because the reference
                                    // entry may come before or after the id 3 entry in the list.
                                    // Converting inside the first loop could subtract the starting
                                    // 0 instead of the real reference.
                                    foreach(var item2 in chtime)
                                    {
                                        // Shows each edge relative to the reference, in the same
                                        // hundredths scale as the segment times: edge 5000 with
                                        // reference 1200 gives (5000 − 1200) / 100 = 38.00. The
                                        // subtraction is done on uint values before the division,
                                        // so edges are expected at or after the reference.
                                        dataGridView_L1440_CH_Begin1.Rows.Add(((item2 - lastTime)/100f).ToString("F2"));
                                    }
                                    #region 波形模块
                                    // Head 1 takes the upper 16 bits of the first print command
                                    // word. Shift binds tighter than the mask, so 0x12345678
                                    // becomes 0x1234. GetCheckListL1440 turns that value into a
                                    // list whose rows are read at positions 0 to 3.
                                    var checkListOld = GetCheckListL1440((ushort)(_waveformFileEpsonL1440.SectionData.PrtCmdList[0] >> 16 & 0xffff));
                                    // Only columns 1 to 4 are written; column 0 keeps whatever it
                                    // holds. The grid is neither cleared nor extended here, so it
                                    // must already have at least as many rows as the returned
                                    // list, or Rows[i] throws.
                                    for (int i = 0; i < checkListOld.Count; i++)
                                    {
                                        dataGridView_L1440Section1.Rows[i].Cells[1].Value = checkListOld[i][0];
                                        dataGridView_L1440Section1.Rows[i].Cells[2].Value = checkListOld[i][1];
                                        dataGridView_L1440Section1.Rows[i].Cells[3].Value = checkListOld[i][2];
                                        dataGridView_L1440Section1.Rows[i].Cells[4].Value = checkListOld[i][3];

                                    }
                                    #endregion
                                    // Old-layout base data can be edited in the section grid, so
                                    // the grid is unlocked and given the normal window background.
                                    // This undoes the grey, read-only state a changed curve may
                                    // have left.
                                    dataGridView_L1440Section1.ReadOnly = false;
                                    dataGridView_L1440Section1.DefaultCellStyle.BackColor = SystemColors.Window;    //取消灰色
                                    #endregion
                                    break;
                              case WfStructVersionEnum.New:
                                    // Entry 0 of listBox_TempList is the base data, and entry n (n
                                    // ≥ 1) is WfChgdCurveList[n − 1]. With no entry chosen (-1),
                                    // the New branch does nothing more: the timing and section
                                    // grids keep their previous content, and the segment grid
                                    // stays cleared.
                                    int index2 = listBox_TempList.SelectedIndex;
                                    if(index2 >= 0)
                                    {
                                        // Base data in the New layout follows the same steps as
                                        // the Old case, reading the same fields from
                                        // _waveformFileEpsonL1440New instead.
                                        if (index2 == 0x00) {
                                            // Both heads' values are read again because the head 1
                                            // offset compares the two heads' entry-0 levels.
                                            float voltCalibL11new = _waveformFileEpsonL1440New.SectionData.WfJetDataHead.LabelVoltCalib[0];
                                            float labelVoltnew = (float)numericUpDown_LabelVolt1.Value;
                                            float corrCoeffAmp1new = _waveformFileEpsonL1440New.SectionData.WfDatas[0].WaveHead.WaveCorr;
                                            float[] coVolt1new = _waveformFileEpsonL1440New.SectionData.WfDatas[0].WaveHead.CoeffVolt;
                                            float voltCalibL12new = _waveformFileEpsonL1440New.SectionData.WfJetDataHead.LabelVoltCalib[1];
                                            float labelVolt2new = (float)numericUpDown_LabelVolt2.Value;
                                            float corrCoeffAmp2new = _waveformFileEpsonL1440New.SectionData.WfDatas[1].WaveHead.WaveCorr;
                                            float[] coVolt2new = _waveformFileEpsonL1440New.SectionData.WfDatas[1].WaveHead.CoeffVolt;
                                            float medl1new = corrCoeffAmp1new * coVolt1new[0] * (labelVoltnew + voltCalibL11new);
                                            float medl2new = corrCoeffAmp2new * coVolt2new[0] * (labelVolt2new + voltCalibL12new);
                                            // Same head 1 offset as in the Old case. With medl1new
                                            // = 9.0 and medl2new = 8.0, addnew = 9.0 + 2.5 − 9.0 =
                                            // 2.5, so head 1's entry-0 segment shows 11.50.
                                            float addnew = Math.Max(medl1new, medl2new) + 2.5f - medl1new;
                                            // Segment rows only for wave-type index 6; the timing
                                            // and section parts below run regardless.
                                            if (index == 6)
                                            {
                                                foreach (var ws in _waveformFileEpsonL1440New.SectionData.WfDatas[0].WaveSegs)
                                                {
                                                    // Example: WaveCorr 0.9, coefficient 0.5, label
                                                    // voltage 22 and calibration 0 give 0.9 × 0.5 × 22 =
                                                    // 9.9 before addnew is added.
                                                    float temp = corrCoeffAmp1new * coVolt1new[ws.DrvVolt] * (labelVoltnew + voltCalibL11new) + addnew;
                                                    dataGridView_L1440Lines1.Rows.Add(temp.ToString("F2"), (ws.StartT / 100f).ToString("F2"), (ws.EndT / 100f).ToString("F2"), coVolt1new[ws.DrvVolt], ws.DrvVolt);
                                                    // Same inclusive range test as the Old case. A bad
                                                    // value marks the flag but the row stays in the
                                                    // grid.
                                                    if (temp < L1440MinVoltValue || temp > L1440MaxVoltValue)
                                                    {
                                                        L1440_DataError = true;
                                                    }
                                                }
                                            }
                                            #region 信号控制时序
                                            // Base data takes both the channel edges and the
                                            // reference from CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing]. This matches the Old
                                            // layout.
                                            var ctrlSigChnew = _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing];
                                            // Cleared before refilling, so rows left by a
                                            // previously selected curve or head data do not
                                            // remain.
                                            dataGridView_L1440_CH_Begin1.Rows.Clear();
                                            List<uint> chtimenew = new List<uint>();
                                            uint lastTimenew = 0x00;
                                            foreach (var item in ctrlSigChnew)
                                            {
                                                // Signal id 3 again supplies head 1's edges from the
                                                // shared timing group, keeping only Level 1 entries.
                                                if (item.CtlSigHead.SigId == 3)
                                                {
                                                    foreach (var tt in item.SigTimings)
                                                    {
                                                        if (tt.Level == 0x01)
                                                        {
                                                            chtimenew.Add(tt.Time);
                                                        }
                                                    }
                                                }

                                                // Last Sig_48_UV_Voltage entry wins. Its first
                                                // timing is used, so it must have at least one.
                                                if (item.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage)
                                                {
                                                    lastTimenew = item.SigTimings[0].Time;
                                                }
                                            }
                                            foreach (var item2 in chtimenew)
                                            {
                                                // Same conversion as the Old case: edge minus
                                                // reference, divided by 100, two decimals.
                                                dataGridView_L1440_CH_Begin1.Rows.Add(((item2 - lastTimenew) / 100f).ToString("F2"));
                                            }
                                            #region 波形模块
                                            // The section grid reads the upper 16 bits of
                                            // PrtCmdList[0] of the New file, exactly as the Old
                                            // case does.
                                            var checkL = GetCheckListL1440((ushort)(_waveformFileEpsonL1440New.SectionData.PrtCmdList[0] >> 16 & 0xffff));
                                            for (int i = 0; i < checkL.Count; i++)
                                            {
                                                dataGridView_L1440Section1.Rows[i].Cells[1].Value = checkL[i][0];
                                                dataGridView_L1440Section1.Rows[i].Cells[2].Value = checkL[i][1];
                                                dataGridView_L1440Section1.Rows[i].Cells[3].Value = checkL[i][2];
                                                dataGridView_L1440Section1.Rows[i].Cells[4].Value = checkL[i][3];

                                            }
                                            #endregion
                                            // Base data stays editable, matching the Old case.
                                            dataGridView_L1440Section1.ReadOnly = false;
                                            dataGridView_L1440Section1.DefaultCellStyle.BackColor = SystemColors.Window;    //取消灰色
                                            #endregion
                                        } else
                                        {

                                            // Maps the list entry to its changed curve, so list
                                            // entry 2 reads WfChgdCurveList[1]. ChgdData holds one
                                            // block per head, and head 1 uses ChgdData[0].
                                            var tempWFChgdCurve = _waveformFileEpsonL1440New.SectionData.WfChgdCurveList[index2 - 1];
                                            // For a changed curve, the label calibration and the
                                            // coefficient table come from the curve's head blocks,
                                            // not from WfJetDataHead or WaveHead.
                                            float voltCalibL11new = tempWFChgdCurve.ChgdData[0].WfChgdDataHead.voltCalib;
                                            float labelVoltnew = (float)numericUpDown_LabelVolt1.Value;
                                            // The correction factor still comes from the base
                                            // WfDatas. A curve therefore changes the calibration,
                                            // coefficients and segments, while the scale factor
                                            // stays the base one.
                                            float corrCoeffAmp1new = _waveformFileEpsonL1440New.SectionData.WfDatas[0].WaveHead.WaveCorr;
                                            float[] coVolt1new = tempWFChgdCurve.ChgdData[0].WfChgdDataHead.voltCoeff;
                                            float voltCalibL12new = tempWFChgdCurve.ChgdData[1].WfChgdDataHead.voltCalib;
                                            float labelVolt2new = (float)numericUpDown_LabelVolt2.Value;
                                            float corrCoeffAmp2new = _waveformFileEpsonL1440New.SectionData.WfDatas[1].WaveHead.WaveCorr;
                                            float[] coVolt2new = tempWFChgdCurve.ChgdData[1].WfChgdDataHead.voltCoeff;
                                            float medl1new = corrCoeffAmp1new * coVolt1new[0] * (labelVoltnew + voltCalibL11new);
                                            float medl2new = corrCoeffAmp2new * coVolt2new[0] * (labelVolt2new + voltCalibL12new);
                                            // The offset uses the curve's entry-0 levels of both
                                            // heads. Switching curves can therefore move every
                                            // displayed voltage of this head even when its
                                            // segments are the same.
                                            float addnew = Math.Max(medl1new, medl2new) + 2.5f - medl1new;
                                            if (index == 6)
                                            {
                                                // Segments are read from the curve's head 1 block.
                                                // Each DrvVolt must be a valid index into that
                                                // block's voltCoeff.
                                                foreach (var ws in tempWFChgdCurve.ChgdData[0].WaveSegs)
                                                {
                                                    float temp = corrCoeffAmp1new * coVolt1new[ws.DrvVolt] * (labelVoltnew + voltCalibL11new) + addnew;
                                                    dataGridView_L1440Lines1.Rows.Add(temp.ToString("F2"), (ws.StartT / 100f).ToString("F2"), (ws.EndT / 100f).ToString("F2"), coVolt1new[ws.DrvVolt], ws.DrvVolt);
                                                    // Inclusive range check against the L1440 limits.
                                                    // Rows are still added when it fails.
                                                    if (temp < L1440MinVoltValue || temp > L1440MaxVoltValue)
                                                    {
                                                        L1440_DataError = true;
                                                    }
                                                }
                                            }
                                            #region 信号控制时序
                                            // Only the reference time still comes from
                                            // CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing]. The channel edges come from the
                                            // curve below.
                                            var ctrlSigChnew = _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing];
                                            // Cleared before refilling, so the channel grid holds
                                            // only this curve's edges.
                                            dataGridView_L1440_CH_Begin1.Rows.Clear();
                                            List<uint> chtimenew = new List<uint>();
                                            uint lastTimenew = 0x00;
                                            // Only the reference is looked up in the shared timing
                                            // group here. Id 3 entries are not collected, because
                                            // the curve brings its own timing list.
                                            foreach (var item in ctrlSigChnew)
                                            {
                                                if (item.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage)
                                                {
                                                    lastTimenew = item.SigTimings[0].Time;
                                                }
                                            }
                                            // The curve's SigTime list supplies head 1's edges. As
                                            // in the base path, only Level 1 entries are kept, in
                                            // order.
                                            foreach (var item in tempWFChgdCurve.ChgdData[0].SigTime)
                                            {
                                                if (item.Level == 0x01)
                                                {
                                                    chtimenew.Add(item.Time);
                                                }
                                            }
                                            foreach (var item2 in chtimenew)
                                            {
                                                // Edge minus the shared reference, divided by 100:
                                                // edge 2600 with reference 600 shows as 20.00.
                                                dataGridView_L1440_CH_Begin1.Rows.Add(((item2 - lastTimenew) / 100f).ToString("F2"));
                                            }
                                            #region 波形模块
                                            // The section values come from the file's
                                            // PrtCmdList[0] upper half, the same source as for
                                            // base data, so they do not change with the selected
                                            // curve.
                                            var checkL = GetCheckListL1440((ushort)(_waveformFileEpsonL1440New.SectionData.PrtCmdList[0] >> 16 & 0xffff));
                                            for (int i = 0; i < checkL.Count; i++)
                                            {
                                                dataGridView_L1440Section1.Rows[i].Cells[1].Value = checkL[i][0];
                                                dataGridView_L1440Section1.Rows[i].Cells[2].Value = checkL[i][1];
                                                dataGridView_L1440Section1.Rows[i].Cells[3].Value = checkL[i][2];
                                                dataGridView_L1440Section1.Rows[i].Cells[4].Value = checkL[i][3];

                                            }
                                            #endregion
                                            // A changed curve's section grid is locked and shown
                                            // in dark grey. Choosing base data again unlocks it
                                            // and restores the window colour.
                                            dataGridView_L1440Section1.ReadOnly = true;
                                            dataGridView_L1440Section1.DefaultCellStyle.BackColor = Color.DarkGray;
                                            #endregion
                                        }
                                    }
                                    break;
                                default: throw new ArgumentOutOfRangeException();
                                    
                                }
                                #endregion
                            }
                            break;
                        // Head 2 of the L1440 reads WfDatas[1], LabelVoltCalib[1],
                        // numericUpDown_LabelVolt2 and the timing signal with id 4. It writes to
                        // the grids whose names end in 2.
                        case 2:
                            index = comboBox_L1440WaveType2.SelectedIndex;
                            if (index >= 0)
                            {
                                // Cleared before the version switch, so it is empty for any
                                // wave-type index other than 6.
                                dataGridView_L1440Lines2.Rows.Clear();
                                switch (WfStructVersion)
                                {
                                    case WfStructVersionEnum.Old:
                                        // Head 1's values are read as well, because head 2's
                                        // offset compares both heads' base levels.
                                        float voltCalibL11 = _waveformFileEpsonL1440.SectionData.WfJetDataHead.LabelVoltCalib[0];
                                        float labelVolt1 = (float)numericUpDown_LabelVolt1.Value;
                                        float corrCoeffAmp1 = _waveformFileEpsonL1440.SectionData.WfDatas[0].WaveHead.WaveCorr;
                                        float[] coVolt1 = _waveformFileEpsonL1440.SectionData.WfDatas[0].WaveHead.CoeffVolt;
                                        float voltCalibL12 = _waveformFileEpsonL1440.SectionData.WfJetDataHead.LabelVoltCalib[1];
                                        float labelVolt2 = (float)numericUpDown_LabelVolt2.Value;
                                        float corrCoeffAmp2 = _waveformFileEpsonL1440.SectionData.WfDatas[1].WaveHead.WaveCorr;
                                        float[] coVolt2 = _waveformFileEpsonL1440.SectionData.WfDatas[1].WaveHead.CoeffVolt;
                                        float medl1 = corrCoeffAmp1 * coVolt1[0] * (labelVolt1 + voltCalibL11);
                                        float medl2 = corrCoeffAmp2 * coVolt2[0] * (labelVolt2 + voltCalibL12);
                                        // Mirror of head 1's offset: here head 2's own entry-0
                                        // level is subtracted, so head 2's base lands 2.5 above
                                        // the larger of the two. With medl1 = 10.2 and medl2 =
                                        // 11.0, add = 11.0 + 2.5 − 11.0 = 2.5. Head 2's entry-0
                                        // segment then shows 13.50, the same as head 1's.
                                        float add = Math.Max(medl1, medl2) + 2.5f - medl2;
                                        if (index == 6)
                                        {
                                            // Head 2's segments come from WfDatas[1] and are
                                            // scaled with head 2's correction factor,
                                            // coefficients, label voltage and calibration.
                                            foreach (var ws in _waveformFileEpsonL1440.SectionData.WfDatas[1].WaveSegs)
                                            {
                                                float temp = corrCoeffAmp2 * coVolt2[ws.DrvVolt] * (labelVolt2 + voltCalibL12) + add;
                                                dataGridView_L1440Lines2.Rows.Add(temp.ToString("F2"), (ws.StartT / 100f).ToString("F2"), (ws.EndT / 100f).ToString("F2"), coVolt2[ws.DrvVolt], ws.DrvVolt);
                                                // Same inclusive L1440 range as head 1, sharing the
                                                // same flag and message.
                                                if (temp < L1440MinVoltValue || temp > L1440MaxVoltValue)
                                                {
                                                    L1440_DataError = true;
                                                }
                                            }
                                        }
                                        #region 信号控制时序
                                        var ctrlSigCh = _waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing];
                                        // Head 2's channel grid is refilled from scratch on each
                                        // refresh.
                                        dataGridView_L1440_CH_Begin2.Rows.Clear();
                                        List<uint> chtime = new List<uint>();
                                        uint lastTime = 0x00;
                                        foreach (var item in ctrlSigCh)
                                        {
                                            // Signal id 4 feeds head 2's channel grid. The
                                            // reference is the same Sig_48_UV_Voltage timing used
                                            // for head 1, so both heads' start times share one
                                            // origin.
                                            if (item.CtlSigHead.SigId == 4)
                                            {
                                                foreach (var tt in item.SigTimings)
                                                {
                                                    if (tt.Level == 0x01)
                                                    {
                                                        chtime.Add(tt.Time);
                                                    }
                                                }
                                            }

                                            if (item.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage)
                                            {
                                                lastTime = item.SigTimings[0].Time;
                                            }
                                        }
                                        foreach (var item2 in chtime)
                                        {
                                            // Example: edge 7300 with reference 1200 appears as
                                            // 61.00.
                                            dataGridView_L1440_CH_Begin2.Rows.Add(((item2 - lastTime) / 100f).ToString("F2"));
                                        }
                                        #region 波形模块
                                        // Head 2 takes the lower 16 bits of the same first command
                                        // word whose upper half goes to head 1, so 0x12345678
                                        // gives 0x5678 here.
                                        var checkListOld = GetCheckListL1440((ushort)(_waveformFileEpsonL1440.SectionData.PrtCmdList[0] & 0xffff));
                                        for (int i = 0; i < checkListOld.Count; i++)
                                        {
                                            dataGridView_L1440Section2.Rows[i].Cells[1].Value = checkListOld[i][0];
                                            dataGridView_L1440Section2.Rows[i].Cells[2].Value = checkListOld[i][1];
                                            dataGridView_L1440Section2.Rows[i].Cells[3].Value = checkListOld[i][2];
                                            dataGridView_L1440Section2.Rows[i].Cells[4].Value = checkListOld[i][3];

                                        }
                                        #endregion
                                        // Old-layout base data stays editable for head 2.
                                        dataGridView_L1440Section2.ReadOnly = false;
                                        dataGridView_L1440Section2.DefaultCellStyle.BackColor = SystemColors.Window;    //取消灰色
                                        #endregion
                                        break;
                                  case WfStructVersionEnum.New:
                                    // Same list mapping as head 1: entry 0 is base data, and later
                                    // entries index WfChgdCurveList one position lower.
                                    int index2 = listBox_TempList.SelectedIndex;
                                    if (index2 >= 0)
                                    {
                                        if (index2 == 0x00)
                                        {
                                            float voltCalibL11new = _waveformFileEpsonL1440New.SectionData.WfJetDataHead.LabelVoltCalib[0];
                                            float labelVolt1new = (float)numericUpDown_LabelVolt1.Value;
                                            float corrCoeffAmp1new = _waveformFileEpsonL1440New.SectionData.WfDatas[0].WaveHead.WaveCorr;
                                            float[] coVolt1new = _waveformFileEpsonL1440New.SectionData.WfDatas[0].WaveHead.CoeffVolt;
                                            float voltCalibL12new = _waveformFileEpsonL1440New.SectionData.WfJetDataHead.LabelVoltCalib[1];
                                            float labelVolt2new = (float)numericUpDown_LabelVolt2.Value;
                                            float corrCoeffAmp2new = _waveformFileEpsonL1440New.SectionData.WfDatas[1].WaveHead.WaveCorr;
                                            float[] coVolt2new = _waveformFileEpsonL1440New.SectionData.WfDatas[1].WaveHead.CoeffVolt;
                                            float medl1new = corrCoeffAmp1new * coVolt1new[0] * (labelVolt1new + voltCalibL11new);
                                            float medl2new = corrCoeffAmp2new * coVolt2new[0] * (labelVolt2new + voltCalibL12new);
                                            // Head 2's own base level is subtracted here too,
                                            // matching the Old case.
                                            float addnew = Math.Max(medl1new, medl2new) + 2.5f - medl2new;
                                            if (index == 6)
                                            {
                                                // Base segments of head 2 in the New file.
                                                foreach (var ws in _waveformFileEpsonL1440New.SectionData.WfDatas[1].WaveSegs)
                                                {
                                                    float temp = corrCoeffAmp2new * coVolt2new[ws.DrvVolt] * (labelVolt2new + voltCalibL12new) + addnew;
                                                    dataGridView_L1440Lines2.Rows.Add(temp.ToString("F2"), (ws.StartT / 100f).ToString("F2"), (ws.EndT / 100f).ToString("F2"), coVolt2new[ws.DrvVolt], ws.DrvVolt);
                                                    // Inclusive range check; failure only marks the
                                                    // flag.
                                                    if (temp < L1440MinVoltValue || temp > L1440MaxVoltValue)
                                                    {
                                                        L1440_DataError = true;
                                                    }
                                                }
                                            }
                                            #region 信号控制时序
                                            // Base data takes head 2's edges from signal id 4 of
                                            // CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].
                                            var ctrlSigChnew = _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing];
                                            // Cleared before refilling head 2's channel rows.
                                            dataGridView_L1440_CH_Begin2.Rows.Clear();
                                            List<uint> chtimenew = new List<uint>();
                                            uint lastTimenew = 0x00;
                                            foreach (var item in ctrlSigChnew)
                                            {
                                                if (item.CtlSigHead.SigId == 4)
                                                {
                                                    foreach (var tt in item.SigTimings)
                                                    {
                                                        if (tt.Level == 0x01)
                                                        {
                                                            chtimenew.Add(tt.Time);
                                                        }
                                                    }
                                                }

                                                if (item.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage)
                                                {
                                                    lastTimenew = item.SigTimings[0].Time;
                                                }
                                            }
                                            foreach (var item2 in chtimenew)
                                            {
                                                // Edge minus reference, divided by 100, shown with
                                                // two decimals.
                                                dataGridView_L1440_CH_Begin2.Rows.Add(((item2 - lastTimenew) / 100f).ToString("F2"));
                                            }
                                            #region 波形模块
                                            // Lower 16 bits of PrtCmdList[0], as in the Old case
                                            // for head 2.
                                            var checkL = GetCheckListL1440((ushort)(_waveformFileEpsonL1440New.SectionData.PrtCmdList[0] & 0xffff));
                                            for (int i = 0; i < checkL.Count; i++)
                                            {
                                                dataGridView_L1440Section2.Rows[i].Cells[1].Value = checkL[i][0];
                                                dataGridView_L1440Section2.Rows[i].Cells[2].Value = checkL[i][1];
                                                dataGridView_L1440Section2.Rows[i].Cells[3].Value = checkL[i][2];
                                                dataGridView_L1440Section2.Rows[i].Cells[4].Value = checkL[i][3];

                                            }
                                            #endregion
                                            // Base data unlocks head 2's section grid.
                                            dataGridView_L1440Section2.ReadOnly = false;
                                            dataGridView_L1440Section2.DefaultCellStyle.BackColor = SystemColors.Window;    //取消灰色
                                            #endregion
                                        }else
                                        {
                                            // index2 − 0x01 is the same one-step shift as for head
                                            // 1, so list entry 1 is WfChgdCurveList[0].
                                            var tempWFChgdCurve = _waveformFileEpsonL1440New.SectionData.WfChgdCurveList[index2 - 0x01];
                                            // Calibration and coefficients for both heads come
                                            // from the curve's blocks 0 and 1.
                                            float voltCalibL11new = tempWFChgdCurve.ChgdData[0].WfChgdDataHead.voltCalib;
                                            float labelVolt1new = (float)numericUpDown_LabelVolt1.Value;
                                            // The correction factors still come from the base
                                            // WfDatas of each head.
                                            float corrCoeffAmp1new = _waveformFileEpsonL1440New.SectionData.WfDatas[0].WaveHead.WaveCorr;
                                            float[] coVolt1new = tempWFChgdCurve.ChgdData[0].WfChgdDataHead.voltCoeff;
                                            float voltCalibL12new = tempWFChgdCurve.ChgdData[1].WfChgdDataHead.voltCalib;
                                            float labelVolt2new = (float)numericUpDown_LabelVolt2.Value;
                                            float corrCoeffAmp2new = _waveformFileEpsonL1440New.SectionData.WfDatas[1].WaveHead.WaveCorr;
                                            float[] coVolt2new = tempWFChgdCurve.ChgdData[1].WfChgdDataHead.voltCoeff;
                                            float medl1new = corrCoeffAmp1new * coVolt1new[0] * (labelVolt1new + voltCalibL11new);
                                            float medl2new = corrCoeffAmp2new * coVolt2new[0] * (labelVolt2new + voltCalibL12new);
                                            // Offset for head 2 built from the curve's two entry-0
                                            // levels.
                                            float addnew = Math.Max(medl1new, medl2new) + 2.5f - medl2new;
                                            if (index == 6)
                                            {
                                                // Head 2's curve segments are in ChgdData[1].
                                                foreach (var ws in tempWFChgdCurve.ChgdData[1].WaveSegs)
                                                {
                                                    float temp = corrCoeffAmp2new * coVolt2new[ws.DrvVolt] * (labelVolt2new + voltCalibL12new) + addnew;
                                                    dataGridView_L1440Lines2.Rows.Add(temp.ToString("F2"), (ws.StartT / 100f).ToString("F2"), (ws.EndT / 100f).ToString("F2"), coVolt2new[ws.DrvVolt], ws.DrvVolt);
                                                    if (temp < L1440MinVoltValue || temp > L1440MaxVoltValue)
                                                    {
                                                        L1440_DataError = true;
                                                    }
                                                }
                                            }
                                            #region 信号控制时序
                                            // Reference from CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing]. Edges from the
                                            // curve's head-2 timing list.
                                            var ctrlSigChnew = _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing];
                                            dataGridView_L1440_CH_Begin2.Rows.Clear();
                                            List<uint> chtimenew = new List<uint>();
                                            uint lastTimenew = 0x00;
                                            // Only the reference is taken from the shared timing
                                            // group; head 2's edges come from the curve.
                                            foreach (var item in ctrlSigChnew)
                                            {
                                                if (item.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage)
                                                {
                                                    lastTimenew = item.SigTimings[0].Time;
                                                }
                                            }
                                            // Level 1 entries of the curve's head 2 timing list
                                            // become the channel rows, in order.
                                            foreach (var item in tempWFChgdCurve.ChgdData[1].SigTime)
                                            {
                                                if (item.Level == 0x01)
                                                {
                                                    chtimenew.Add(item.Time);
                                                }
                                            }
                                            foreach (var item2 in chtimenew)
                                            {
                                                dataGridView_L1440_CH_Begin2.Rows.Add(((item2 - lastTimenew) / 100f).ToString("F2"));
                                            }
                                            #region 波形模块
                                            // Lower half of PrtCmdList[0], unchanged by the curve
                                            // choice.
                                            var checkL = GetCheckListL1440((ushort)(_waveformFileEpsonL1440New.SectionData.PrtCmdList[0] & 0xffff));
                                            for (int i = 0; i < checkL.Count; i++)
                                            {
                                                dataGridView_L1440Section2.Rows[i].Cells[1].Value = checkL[i][0];
                                                dataGridView_L1440Section2.Rows[i].Cells[2].Value = checkL[i][1];
                                                dataGridView_L1440Section2.Rows[i].Cells[3].Value = checkL[i][2];
                                                dataGridView_L1440Section2.Rows[i].Cells[4].Value = checkL[i][3];

                                            }
                                            #endregion
                                            // A changed curve locks head 2's section grid and
                                            // greys it.
                                            dataGridView_L1440Section2.ReadOnly = true;
                                            dataGridView_L1440Section2.DefaultCellStyle.BackColor = Color.DarkGray;
                                            #endregion
                                        }
                                    }
                                    break;
                            default: throw new ArgumentOutOfRangeException();
                                }
                            }
                            break;
                    }
                    // Shown once per call, after the head's grids are filled. A head with several
                    // bad segments raises only one message.
                    if (L1440_DataError)
                    {
                        // The allowed range goes into the text with one decimal each, so limits 10
                        // and 35.5 show as 10.0 and 35.5.
                        MessageBox.Show("电压值输入超出范围（" + L1440MinVoltValue.ToString("F1") + "V-" + L1440MaxVoltValue.ToString("F1") +
                                            "V）！请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                // S2840 handles four heads. Its voltage multiplies correction factor, coefficient,
                // label voltage and calibration, then adds S2840_VBValue. No cross-head offset is
                // used, and only an upper limit is checked.
                case AppType.S2840:
                    // Reset for the same reason as the L1440 flag: the loops below only ever set
                    // it.
                    S2840_DataError = false;
                    switch (value)
                    {
                        case 1:
                            // Heads 1 and 2 of the S2840 reuse the combo boxes and grids whose
                            // names start with L1440.
                            index = comboBox_L1440WaveType1.SelectedIndex;
                            if (index >= 0)
                            {
                                dataGridView_L1440Lines1.Rows.Clear();
                                switch (WfStructVersion)
                                {
                                    case WfStructVersionEnum.Old:
                                        // Only head 1's own values are read, since the S2840 path
                                        // computes no offset between heads.
                                        float voltCalibL11 = _waveformFileEpsonS2840.SectionData.WfJetDataHead.LabelVoltCalib[0];
                                        float labelVolt = (float)numericUpDown_LabelVolt1.Value;
                                        float corrCoeffAmp1 = _waveformFileEpsonS2840.SectionData.WfDatas[0].WaveHead.WaveCorr;
                                        float[] coVolt1 = _waveformFileEpsonS2840.SectionData.WfDatas[0].WaveHead.CoeffVolt;
                                        if (index == 6)
                                        {
                                            foreach (var ws in _waveformFileEpsonS2840.SectionData.WfDatas[0].WaveSegs)
                                            {
                                                // Calibration multiplies here instead of being added
                                                // to the label voltage. Example: WaveCorr 1.0,
                                                // coefficient 0.8, label voltage 20 and calibration
                                                // 1.02 give 16.32; with S2840_VBValue 5 the row
                                                // shows 21.32.
                                                float temp = corrCoeffAmp1 * coVolt1[ws.DrvVolt] * labelVolt * voltCalibL11 + S2840_VBValue;
                                                dataGridView_L1440Lines1.Rows.Add(temp.ToString("F2"), (ws.StartT / 100f).ToString("F2"), (ws.EndT / 100f).ToString("F2"), coVolt1[ws.DrvVolt], ws.DrvVolt);
                                                // Only the upper bound is tested, and a value equal
                                                // to S2840_MaxVoltValue passes. A low or negative
                                                // result does not set the flag.
                                                if (temp > S2840_MaxVoltValue)
                                                {
                                                    S2840_DataError = true;
                                                }
                                            }
                                        }
                                        #region 信号控制时序
                                        var ctrlSigCh = _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing];
                                        dataGridView_L1440_CH_Begin1.Rows.Clear();
                                        List<uint> chtime = new List<uint>();
                                        uint lastTime = 0x00;
                                        foreach (var item in ctrlSigCh)
                                        {
                                            // Signal id 3 supplies head 1's edges, as in the L1440
                                            // path.
                                            if (item.CtlSigHead.SigId == 3)
                                            {
                                                foreach (var tt in item.SigTimings)
                                                {
                                                    if (tt.Level == 0x01)
                                                    {
                                                        chtime.Add(tt.Time);
                                                    }
                                                }
                                            }

                                            // Last Sig_48_UV_Voltage entry gives the reference; it
                                            // needs at least one timing.
                                            if (item.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage)
                                            {
                                                lastTime = item.SigTimings[0].Time;
                                            }
                                        }
                                        foreach (var item2 in chtime)
                                        {
                                            // Edge minus reference, divided by 100, shown with two
                                            // decimals.
                                            dataGridView_L1440_CH_Begin1.Rows.Add(((item2 - lastTime) / 100f).ToString("F2"));
                                        }
                                        #region 波形模块
                                        // Head 1 of the S2840 takes the upper 16 bits of
                                        // PrtCmdList[0].
                                        var checkListOld = GetCheckListL1440((ushort)(_waveformFileEpsonS2840.SectionData.PrtCmdList[0] >> 16 & 0xffff));
                                        for (int i = 0; i < checkListOld.Count; i++)
                                        {
                                            dataGridView_L1440Section1.Rows[i].Cells[1].Value = checkListOld[i][0];
                                            dataGridView_L1440Section1.Rows[i].Cells[2].Value = checkListOld[i][1];
                                            dataGridView_L1440Section1.Rows[i].Cells[3].Value = checkListOld[i][2];
                                            dataGridView_L1440Section1.Rows[i].Cells[4].Value = checkListOld[i][3];

                                        }
                                        #endregion
                                        // Base data keeps head 1's section grid editable.
                                        dataGridView_L1440Section1.ReadOnly = false;
                                        dataGridView_L1440Section1.DefaultCellStyle.BackColor = SystemColors.Window;    //取消灰色
                                        #endregion
                                        break;
                                  case WfStructVersionEnum.New:
                                    // Same list mapping: entry 0 is base data, and entry n is
                                    // WfChgdCurveList[n − 1].
                                    int index2 = listBox_TempList.SelectedIndex;
                                    if(index2 >= 0)
                                    {
                                        if (index2 == 0x00)
                                        {
                                            // Base data of the New S2840 file, read the same way
                                            // as the Old case.
                                            float voltCalibL11new = _waveformFileEpsonS2840New.SectionData.WfJetDataHead.LabelVoltCalib[0];
                                            float labelVoltnew = (float)numericUpDown_LabelVolt1.Value;
                                            float corrCoeffAmp1new = _waveformFileEpsonS2840New.SectionData.WfDatas[0].WaveHead.WaveCorr;
                                            float[] coVolt1new = _waveformFileEpsonS2840New.SectionData.WfDatas[0].WaveHead.CoeffVolt;
                                            if (index == 6)
                                            {
                                                foreach (var ws in _waveformFileEpsonS2840New.SectionData.WfDatas[0].WaveSegs)
                                                {
                                                    // Same product formula plus S2840_VBValue as the Old
                                                    // case.
                                                    float temp = corrCoeffAmp1new * coVolt1new[ws.DrvVolt] * labelVoltnew * voltCalibL11new + S2840_VBValue;
                                                    dataGridView_L1440Lines1.Rows.Add(temp.ToString("F2"), (ws.StartT / 100f).ToString("F2"), (ws.EndT / 100f).ToString("F2"), coVolt1new[ws.DrvVolt], ws.DrvVolt);
                                                    // Upper-limit check only; the row is added either
                                                    // way.
                                                    if (temp > S2840_MaxVoltValue)
                                                    {
                                                        S2840_DataError = true;
                                                    }
                                                }
                                            }
                                            #region 信号控制时序
                                            var ctrlSigChnew = _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing];
                                            // Cleared before refilling head 1's channel rows.
                                            dataGridView_L1440_CH_Begin1.Rows.Clear();
                                            List<uint> chtimenew = new List<uint>();
                                            uint lastTimenew = 0x00;
                                            foreach (var item in ctrlSigChnew)
                                            {
                                                if (item.CtlSigHead.SigId == 3)
                                                {
                                                    foreach (var tt in item.SigTimings)
                                                    {
                                                        if (tt.Level == 0x01)
                                                        {
                                                            chtimenew.Add(tt.Time);
                                                        }
                                                    }
                                                }

                                                if (item.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage)
                                                {
                                                    lastTimenew = item.SigTimings[0].Time;
                                                }
                                            }
                                            foreach (var item2 in chtimenew)
                                            {
                                                // Edge minus reference, divided by 100.
                                                dataGridView_L1440_CH_Begin1.Rows.Add(((item2 - lastTimenew) / 100f).ToString("F2"));
                                            }
                                            #region 波形模块
                                            // Upper half of PrtCmdList[0] for head 1.
                                            var checkL = GetCheckListL1440((ushort)(_waveformFileEpsonS2840New.SectionData.PrtCmdList[0] >> 16 & 0xffff));
                                            for (int i = 0; i < checkL.Count; i++)
                                            {
                                                dataGridView_L1440Section1.Rows[i].Cells[1].Value = checkL[i][0];
                                                dataGridView_L1440Section1.Rows[i].Cells[2].Value = checkL[i][1];
                                                dataGridView_L1440Section1.Rows[i].Cells[3].Value = checkL[i][2];
                                                dataGridView_L1440Section1.Rows[i].Cells[4].Value = checkL[i][3];

                                            }
                                            #endregion
                                            // Base data unlocks the section grid.
                                            dataGridView_L1440Section1.ReadOnly = false;
                                            dataGridView_L1440Section1.DefaultCellStyle.BackColor = SystemColors.Window;    //取消灰色
                                            #endregion
                                        }else
                                        {

                                            // Changed curve for head 1: list entry n reads
                                            // WfChgdCurveList[n − 1] and its ChgdData[0] block.
                                            var tempWFChgdCurve = _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[index2 - 1];
                                            // Calibration and coefficients come from the curve
                                            // block.
                                            float voltCalibL11new = tempWFChgdCurve.ChgdData[0].WfChgdDataHead.voltCalib;
                                            float labelVoltnew = (float)numericUpDown_LabelVolt1.Value;
                                            // The correction factor stays the base WfDatas[0]
                                            // value.
                                            float corrCoeffAmp1new = _waveformFileEpsonS2840New.SectionData.WfDatas[0].WaveHead.WaveCorr;
                                            float[] coVolt1new = tempWFChgdCurve.ChgdData[0].WfChgdDataHead.voltCoeff;
                                            if (index == 6)
                                            {
                                                foreach (var ws in tempWFChgdCurve.ChgdData[0].WaveSegs)
                                                {
                                                    // Example: WaveCorr 1.0, curve coefficient 0.5,
                                                    // label voltage 20 and curve calibration 1.1 give
                                                    // 11.0 before S2840_VBValue.
                                                    float temp = corrCoeffAmp1new * coVolt1new[ws.DrvVolt] * labelVoltnew * voltCalibL11new + S2840_VBValue;
                                                    dataGridView_L1440Lines1.Rows.Add(temp.ToString("F2"), (ws.StartT / 100f).ToString("F2"), (ws.EndT / 100f).ToString("F2"), coVolt1new[ws.DrvVolt], ws.DrvVolt);
                                                    // Only the upper limit is checked.
                                                    if (temp > S2840_MaxVoltValue)
                                                    {
                                                        S2840_DataError = true;
                                                    }
                                                }
                                            }
                                            #region 信号控制时序
                                            // Reference from CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing]. Edges come from the
                                            // curve below.
                                            var ctrlSigChnew = _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing];
                                            dataGridView_L1440_CH_Begin1.Rows.Clear();
                                            List<uint> chtimenew = new List<uint>();
                                            uint lastTimenew = 0x00;
                                            // Only the reference is read from the shared timing
                                            // group in the curve path.
                                            foreach (var item in ctrlSigChnew)
                                            {
                                                if (item.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage)
                                                {
                                                    lastTimenew = item.SigTimings[0].Time;
                                                }
                                            }
                                            // Edges come from the curve's head 1 timing list,
                                            // keeping only Level 1 entries.
                                            foreach (var item in tempWFChgdCurve.ChgdData[0].SigTime)
                                            {
                                                if (item.Level == 0x01)
                                                {
                                                    chtimenew.Add(item.Time);
                                                }
                                            }
                                            foreach (var item2 in chtimenew)
                                            {
                                                dataGridView_L1440_CH_Begin1.Rows.Add(((item2 - lastTimenew) / 100f).ToString("F2"));
                                            }
                                            #region 波形模块
                                            // Section values come from the file's command word,
                                            // not from the curve.
                                            var checkL = GetCheckListL1440((ushort)(_waveformFileEpsonS2840New.SectionData.PrtCmdList[0] >> 16 & 0xffff));
                                            for (int i = 0; i < checkL.Count; i++)
                                            {
                                                dataGridView_L1440Section1.Rows[i].Cells[1].Value = checkL[i][0];
                                                dataGridView_L1440Section1.Rows[i].Cells[2].Value = checkL[i][1];
                                                dataGridView_L1440Section1.Rows[i].Cells[3].Value = checkL[i][2];
                                                dataGridView_L1440Section1.Rows[i].Cells[4].Value = checkL[i][3];

                                            }
                                            #endregion
                                            // Curve data locks and greys head 1's section grid.
                                            dataGridView_L1440Section1.ReadOnly = true;
                                            dataGridView_L1440Section1.DefaultCellStyle.BackColor = Color.DarkGray;
                                            #endregion
                                        }
                                    }
                                break;
                            default: throw new ArgumentOutOfRangeException();
                                }
                            }
                            break;
                        // Head 2 of the S2840 takes its segments from WfDatas[1]. Each segment
                        // uses the label voltage and calibration of either head 1 or head 2,
                        // depending on its drive index.
                        case 2:
                            index = comboBox_L1440WaveType2.SelectedIndex;
                            if (index >= 0)
                            {
                                dataGridView_L1440Lines2.Rows.Clear();
                                switch (WfStructVersion)
                                {
                                    case WfStructVersionEnum.Old:
                                        // Head 1's label voltage and calibration are needed
                                        // because segments with drive index 0 are scaled with
                                        // them.
                                        float voltCalibL11 = _waveformFileEpsonS2840.SectionData.WfJetDataHead.LabelVoltCalib[0];
                                        float labelVolt1 = (float)numericUpDown_LabelVolt1.Value;
                                        float voltCalibL12 = _waveformFileEpsonS2840.SectionData.WfJetDataHead.LabelVoltCalib[1];
                                        float labelVolt2 = (float)numericUpDown_LabelVolt2.Value;
                                        float corrCoeffAmp2 = _waveformFileEpsonS2840.SectionData.WfDatas[1].WaveHead.WaveCorr;
                                        float[] coVolt2 = _waveformFileEpsonS2840.SectionData.WfDatas[1].WaveHead.CoeffVolt;
                                        if (index == 6)
                                        {
                                            foreach (var ws in _waveformFileEpsonS2840.SectionData.WfDatas[1].WaveSegs)
                                            {
                                                // Drive index 0 uses numericUpDown_LabelVolt1 and
                                                // LabelVoltCalib[0]; every other index uses head 2's
                                                // own pair. Both branches use head 2's coefficient
                                                // and correction factor. Example: WaveCorr 1.0,
                                                // CoeffVolt[0] 0.5, label voltage 1 of 20 and
                                                // calibration 1.0 give 10.0 plus S2840_VBValue.
                                                if (ws.DrvVolt == 0x00)
                                                {
                                                    float temp = corrCoeffAmp2 * coVolt2[ws.DrvVolt] * labelVolt1 * voltCalibL11 + S2840_VBValue;

                                                    dataGridView_L1440Lines2.Rows.Add(temp.ToString("F2"),
                                                    (ws.StartT / 100f).ToString("F2"), (ws.EndT / 100f).ToString("F2"),
                                                    coVolt2[ws.DrvVolt], ws.DrvVolt);
                                                    if (temp > S2840_MaxVoltValue)
                                                    {
                                                        S2840_DataError = true;
                                                    }
                                                }
                                                else
                                                {
                                                    // Example for a non-zero index: WaveCorr 1.0,
                                                    // CoeffVolt[3] 0.7, label voltage 2 of 25 and
                                                    // calibration 1.0 give 17.5 before S2840_VBValue.
                                                    float temp = corrCoeffAmp2 * coVolt2[ws.DrvVolt] * labelVolt2 * voltCalibL12 + S2840_VBValue;

                                                    dataGridView_L1440Lines2.Rows.Add(temp.ToString("F2"),
                                                        (ws.StartT / 100f).ToString("F2"), (ws.EndT / 100f).ToString("F2"),
                                                        coVolt2[ws.DrvVolt], ws.DrvVolt);
                                                    // Upper-limit check, as for the drive index 0
                                                    // branch.
                                                    if (temp > S2840_MaxVoltValue)
                                                    {
                                                        S2840_DataError = true;
                                                    }
                                                }

                                            }
                                        }
                                        #region 信号控制时序
                                        var ctrlSigCh = _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing];
                                        // Cleared before refilling head 2's channel rows.
                                        dataGridView_L1440_CH_Begin2.Rows.Clear();
                                        List<uint> chtime = new List<uint>();
                                        uint lastTime = 0x00;
                                        foreach (var item in ctrlSigCh)
                                        {
                                            // Signal id 4 supplies head 2's edges.
                                            if (item.CtlSigHead.SigId == 4)
                                            {
                                                foreach (var tt in item.SigTimings)
                                                {
                                                    if (tt.Level == 0x01)
                                                    {
                                                        chtime.Add(tt.Time);
                                                    }
                                                }
                                            }

                                            if (item.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage)
                                            {
                                                lastTime = item.SigTimings[0].Time;
                                            }
                                        }
                                        foreach (var item2 in chtime)
                                        {
                                            // Edge minus reference, divided by 100.
                                            dataGridView_L1440_CH_Begin2.Rows.Add(((item2 - lastTime) / 100f).ToString("F2"));
                                        }
                                        #region 波形模块
                                        // Head 2 of the S2840 reads the upper half of
                                        // PrtCmdList[2], while head 3 reads PrtCmdList[1].
                                        var checkListOld = GetCheckListL1440((ushort)(_waveformFileEpsonS2840.SectionData.PrtCmdList[2] >> 16 & 0xffff));
                                        for (int i = 0; i < checkListOld.Count; i++)
                                        {
                                            dataGridView_L1440Section2.Rows[i].Cells[1].Value = checkListOld[i][0];
                                            dataGridView_L1440Section2.Rows[i].Cells[2].Value = checkListOld[i][1];
                                            dataGridView_L1440Section2.Rows[i].Cells[3].Value = checkListOld[i][2];
                                            dataGridView_L1440Section2.Rows[i].Cells[4].Value = checkListOld[i][3];

                                        }
                                        #endregion
                                        // Base data keeps head 2's section grid editable.
                                        dataGridView_L1440Section2.ReadOnly = false;
                                        dataGridView_L1440Section2.DefaultCellStyle.BackColor = SystemColors.Window;    //取消灰色
                                        #endregion
                                        break;
                                    case WfStructVersionEnum.New:
                                        // Same list mapping as the other heads.
                                        int index2 = listBox_TempList.SelectedIndex;
                                        if(index2 >= 0)
                                        {
                                            if (index2 == 0x00)
                                            {
                                                float voltCalibL11new = _waveformFileEpsonS2840New.SectionData.WfJetDataHead.LabelVoltCalib[0];
                                                float labelVolt1new = (float)numericUpDown_LabelVolt1.Value;
                                                float voltCalibL12new = _waveformFileEpsonS2840New.SectionData.WfJetDataHead.LabelVoltCalib[1];
                                                float labelVolt2new = (float)numericUpDown_LabelVolt2.Value;
                                                // 0x01 is plain index 1, head 2's base segment data.
                                                float corrCoeffAmp2new = _waveformFileEpsonS2840New.SectionData.WfDatas[0x01].WaveHead.WaveCorr;
                                                float[] coVolt2new = _waveformFileEpsonS2840New.SectionData.WfDatas[0x01].WaveHead.CoeffVolt;
                                                if (index == 6)
                                                {
                                                    foreach (var ws in _waveformFileEpsonS2840New.SectionData.WfDatas[0x01].WaveSegs)
                                                    {
                                                        // Same split as the Old case: drive index 0 takes
                                                        // head 1's label voltage and calibration, and other
                                                        // indexes take head 2's.
                                                        if (ws.DrvVolt == 0x00)
                                                        {
                                                            float temp = corrCoeffAmp2new * coVolt2new[ws.DrvVolt] * labelVolt1new * voltCalibL11new + S2840_VBValue;

                                                            dataGridView_L1440Lines2.Rows.Add(temp.ToString("F2"),
                                                            (ws.StartT / 100f).ToString("F2"), (ws.EndT / 100f).ToString("F2"),
                                                            coVolt2new[ws.DrvVolt], ws.DrvVolt);
                                                            if (temp > S2840_MaxVoltValue)
                                                            {
                                                                S2840_DataError = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Non-zero drive indexes use
                                                            // numericUpDown_LabelVolt2 and LabelVoltCalib[1].
                                                            float temp = corrCoeffAmp2new * coVolt2new[ws.DrvVolt] * labelVolt2new * voltCalibL12new + S2840_VBValue;

                                                            dataGridView_L1440Lines2.Rows.Add(temp.ToString("F2"),
                                                                (ws.StartT / 100f).ToString("F2"), (ws.EndT / 100f).ToString("F2"),
                                                                coVolt2new[ws.DrvVolt], ws.DrvVolt);
                                                            if (temp > S2840_MaxVoltValue)
                                                            {
                                                                S2840_DataError = true;
                                                            }
                                                        }

                                                    }
                                                }
                                                #region 信号控制时序
                                                var ctrlSigChnew = _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing];
                                                // Cleared before refilling head 2's channel rows.
                                                dataGridView_L1440_CH_Begin2.Rows.Clear();
                                                List<uint> chtimenew = new List<uint>();
                                                uint lastTimenew = 0x00;
                                                foreach (var item in ctrlSigChnew)
                                                {
                                                    // Signal id 4 supplies head 2's edges in the base
                                                    // path.
                                                    if (item.CtlSigHead.SigId == 4)
                                                    {
                                                        foreach (var tt in item.SigTimings)
                                                        {
                                                            if (tt.Level == 0x01)
                                                            {
                                                                chtimenew.Add(tt.Time);
                                                            }
                                                        }
                                                    }

                                                    if (item.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage)
                                                    {
                                                        lastTimenew = item.SigTimings[0].Time;
                                                    }
                                                }
                                                foreach (var item2 in chtimenew)
                                                {
                                                    dataGridView_L1440_CH_Begin2.Rows.Add(((item2 - lastTimenew) / 100f).ToString("F2"));
                                                }
                                                #region 波形模块
                                                // Upper half of PrtCmdList[2], as in the Old case
                                                // for head 2.
                                                var checkL = GetCheckListL1440((ushort)(_waveformFileEpsonS2840New.SectionData.PrtCmdList[2] >> 16 & 0xffff));
                                                for (int i = 0; i < checkL.Count; i++)
                                                {
                                                    dataGridView_L1440Section2.Rows[i].Cells[1].Value = checkL[i][0];
                                                    dataGridView_L1440Section2.Rows[i].Cells[2].Value = checkL[i][1];
                                                    dataGridView_L1440Section2.Rows[i].Cells[3].Value = checkL[i][2];
                                                    dataGridView_L1440Section2.Rows[i].Cells[4].Value = checkL[i][3];

                                                }
                                                #endregion
                                                // Base data unlocks head 2's section grid.
                                                dataGridView_L1440Section2.ReadOnly = false;
                                                dataGridView_L1440Section2.DefaultCellStyle.BackColor = SystemColors.Window;    //取消灰色
                                                #endregion
                                            }else
                                            {
                                                // Changed curve for head 2, reached through the same
                                                // one-step shift of the list index.
                                                var tempWFChgdCurve = _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[index2 - 0x01];
                                                float voltCalibL11new = tempWFChgdCurve.ChgdData[0].WfChgdDataHead.voltCalib;
                                                float labelVolt1new = (float)numericUpDown_LabelVolt1.Value;
                                                // Both calibrations come from the curve: head 1's
                                                // block for drive index 0 and head 2's block for the
                                                // others.
                                                float voltCalibL12new = tempWFChgdCurve.ChgdData[1].WfChgdDataHead.voltCalib;
                                                float labelVolt2new = (float)numericUpDown_LabelVolt2.Value;
                                                // The correction factor stays the base WfDatas[1]
                                                // value.
                                                float corrCoeffAmp2new = _waveformFileEpsonS2840New.SectionData.WfDatas[0x01].WaveHead.WaveCorr;
                                                float[] coVolt2new = tempWFChgdCurve.ChgdData[1].WfChgdDataHead.voltCoeff;
                                                if (index == 6)
                                                {
                                                    // Head 2's curve segments are in ChgdData[1].
                                                    foreach (var ws in tempWFChgdCurve.ChgdData[1].WaveSegs)
                                                    {
                                                        if (ws.DrvVolt == 0x00)
                                                        {
                                                            // Drive index 0 is scaled with label voltage 1 and
                                                            // the curve's head 1 calibration.
                                                            float temp = corrCoeffAmp2new * coVolt2new[ws.DrvVolt] * labelVolt1new * voltCalibL11new + S2840_VBValue;

                                                            dataGridView_L1440Lines2.Rows.Add(temp.ToString("F2"),
                                                            (ws.StartT / 100f).ToString("F2"), (ws.EndT / 100f).ToString("F2"),
                                                            coVolt2new[ws.DrvVolt], ws.DrvVolt);
                                                            if (temp > S2840_MaxVoltValue)
                                                            {
                                                                S2840_DataError = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Other drive indexes use label voltage 2 and the
                                                            // curve's head 2 calibration.
                                                            float temp = corrCoeffAmp2new * coVolt2new[ws.DrvVolt] * labelVolt2new * voltCalibL12new + S2840_VBValue;

                                                            dataGridView_L1440Lines2.Rows.Add(temp.ToString("F2"),
                                                                (ws.StartT / 100f).ToString("F2"), (ws.EndT / 100f).ToString("F2"),
                                                                coVolt2new[ws.DrvVolt], ws.DrvVolt);
                                                            if (temp > S2840_MaxVoltValue)
                                                            {
                                                                S2840_DataError = true;
                                                            }
                                                        }

                                                    }
                                                }
                                                #region 信号控制时序
                                                // Reference from CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing]. Edges from the
                                                // curve's head-2 timing list.
                                                var ctrlSigChnew = _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing];
                                                dataGridView_L1440_CH_Begin2.Rows.Clear();
                                                List<uint> chtimenew = new List<uint>();
                                                uint lastTimenew = 0x00;
                                                // Only the reference is read from the shared timing
                                                // group.
                                                foreach (var item in ctrlSigChnew)
                                                {
                                                    if (item.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage)
                                                    {
                                                        lastTimenew = item.SigTimings[0].Time;
                                                    }
                                                }
                                                // The curve's head 2 timing list supplies the edges;
                                                // Level 1 entries are kept.
                                                foreach (var item in tempWFChgdCurve.ChgdData[1].SigTime)
                                                {
                                                    if (item.Level == 0x01)
                                                    {
                                                        chtimenew.Add(item.Time);
                                                    }
                                                }
                                                foreach (var item2 in chtimenew)
                                                {
                                                    dataGridView_L1440_CH_Begin2.Rows.Add(((item2 - lastTimenew) / 100f).ToString("F2"));
                                                }
                                                #region 波形模块
                                                // Section values are read from PrtCmdList[2]
                                                // whatever curve is selected.
                                                var checkL = GetCheckListL1440((ushort)(_waveformFileEpsonS2840New.SectionData.PrtCmdList[2] >> 16 & 0xffff));
                                                for (int i = 0; i < checkL.Count; i++)
                                                {
                                                    dataGridView_L1440Section2.Rows[i].Cells[1].Value = checkL[i][0];
                                                    dataGridView_L1440Section2.Rows[i].Cells[2].Value = checkL[i][1];
                                                    dataGridView_L1440Section2.Rows[i].Cells[3].Value = checkL[i][2];
                                                    dataGridView_L1440Section2.Rows[i].Cells[4].Value = checkL[i][3];

                                                }
                                                #endregion
                                                // Curve data locks and greys head 2's section grid.
                                                dataGridView_L1440Section2.ReadOnly = true;
                                                dataGridView_L1440Section2.DefaultCellStyle.BackColor = Color.DarkGray;
                                                #endregion
                                            }
                                        }
                                        break;
                                        default: throw new ArgumentOutOfRangeException();
                                }
                            }
                            break;
                        // Head 3 of the S2840 reads WfDatas[2], LabelVoltCalib[2],
                        // numericUpDown_LabelVolt3 and the grids whose names end in 3.
                        case 3:
                            index = comboBox_L1440WaveType3.SelectedIndex;
                            if (index >= 0)
                            {
                                dataGridView_L1440Lines3.Rows.Clear();
                                switch (WfStructVersion)
                                {
                                    case WfStructVersionEnum.Old:
                                        // 0x02 is plain index 2, the calibration entry used for
                                        // head 3.
                                        float voltCalibL11 = _waveformFileEpsonS2840.SectionData.WfJetDataHead.LabelVoltCalib[0x02];
                                        float labelVolt = (float)numericUpDown_LabelVolt3.Value;
                                        float corrCoeffAmp1 = _waveformFileEpsonS2840.SectionData.WfDatas[2].WaveHead.WaveCorr;
                                        float[] coVolt1 = _waveformFileEpsonS2840.SectionData.WfDatas[2].WaveHead.CoeffVolt;
                                        if (index == 6)
                                        {
                                            foreach (var ws in _waveformFileEpsonS2840.SectionData.WfDatas[2].WaveSegs)
                                            {
                                                // Same product formula as head 1, using head 3's
                                                // values.
                                                float temp = corrCoeffAmp1 * coVolt1[ws.DrvVolt] * labelVolt * voltCalibL11 + S2840_VBValue;
                                                dataGridView_L1440Lines3.Rows.Add(temp.ToString("F2"), (ws.StartT / 100f).ToString("F2"), (ws.EndT / 100f).ToString("F2"), coVolt1[ws.DrvVolt], ws.DrvVolt);
                                                // Upper-limit check only.
                                                if (temp > S2840_MaxVoltValue)
                                                {
                                                    S2840_DataError = true;
                                                }
                                            }
                                        }
                                        #region 信号控制时序
                                        var ctrlSigCh = _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing];
                                        // Cleared before refilling head 3's channel rows.
                                        dataGridView_L1440_CH_Begin3.Rows.Clear();
                                        List<uint> chtime = new List<uint>();
                                        uint lastTime = 0x00;
                                        foreach (var item in ctrlSigCh)
                                        {
                                            // Signal id 3 supplies the edges here, as it does for
                                            // head 1.
                                            if (item.CtlSigHead.SigId == 3)
                                            {
                                                foreach (var tt in item.SigTimings)
                                                {
                                                    if (tt.Level == 0x01)
                                                    {
                                                        chtime.Add(tt.Time);
                                                    }
                                                }
                                            }

                                            if (item.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage)
                                            {
                                                lastTime = item.SigTimings[0].Time;
                                            }
                                        }
                                        foreach (var item2 in chtime)
                                        {
                                            // Edge minus reference, divided by 100.
                                            dataGridView_L1440_CH_Begin3.Rows.Add(((item2 - lastTime) / 100f).ToString("F2"));
                                        }
                                        #region 波形模块
                                        // Head 3 reads the upper half of PrtCmdList[1].
                                        var checkListOld = GetCheckListL1440((ushort)(_waveformFileEpsonS2840.SectionData.PrtCmdList[1] >> 16 & 0xffff));
                                        for (int i = 0; i < checkListOld.Count; i++)
                                        {
                                            dataGridView_L1440Section3.Rows[i].Cells[1].Value = checkListOld[i][0];
                                            dataGridView_L1440Section3.Rows[i].Cells[2].Value = checkListOld[i][1];
                                            dataGridView_L1440Section3.Rows[i].Cells[3].Value = checkListOld[i][2];
                                            dataGridView_L1440Section3.Rows[i].Cells[4].Value = checkListOld[i][3];

                                        }
                                        #endregion
                                        // Base data keeps head 3's section grid editable.
                                        dataGridView_L1440Section3.ReadOnly = false;
                                        dataGridView_L1440Section3.DefaultCellStyle.BackColor = SystemColors.Window;    //取消灰色
                                        #endregion
                                        break;
                                   case WfStructVersionEnum.New:
                                    // Same list mapping: entry 0 is base data, and entry n is
                                    // WfChgdCurveList[n − 1].
                                    int index2 = listBox_TempList.SelectedIndex;
                                    if(index2 >= 0)
                                    {
                                        if (index2 == 0x00)
                                        {
                                            // Base data of the New file for head 3.
                                            float voltCalibL11new = _waveformFileEpsonS2840New.SectionData.WfJetDataHead.LabelVoltCalib[0x02];
                                            float labelVoltnew = (float)numericUpDown_LabelVolt3.Value;
                                            float corrCoeffAmp1new = _waveformFileEpsonS2840New.SectionData.WfDatas[2].WaveHead.WaveCorr;
                                            float[] coVolt1new = _waveformFileEpsonS2840New.SectionData.WfDatas[2].WaveHead.CoeffVolt;
                                            if (index == 6)
                                            {
                                                foreach (var ws in _waveformFileEpsonS2840New.SectionData.WfDatas[2].WaveSegs)
                                                {
                                                    // Example: WaveCorr 0.95, coefficient 0.6, label
                                                    // voltage 20 and calibration 1.0 give 11.4 before
                                                    // S2840_VBValue.
                                                    float temp = corrCoeffAmp1new * coVolt1new[ws.DrvVolt] * labelVoltnew * voltCalibL11new + S2840_VBValue;
                                                    dataGridView_L1440Lines3.Rows.Add(temp.ToString("F2"), (ws.StartT / 100f).ToString("F2"), (ws.EndT / 100f).ToString("F2"), coVolt1new[ws.DrvVolt], ws.DrvVolt);
                                                    if (temp > S2840_MaxVoltValue)
                                                    {
                                                        S2840_DataError = true;
                                                    }
                                                }
                                            }
                                            #region 信号控制时序
                                            var ctrlSigChnew = _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing];
                                            // Cleared before refilling head 3's channel rows.
                                            dataGridView_L1440_CH_Begin3.Rows.Clear();
                                            List<uint> chtimenew = new List<uint>();
                                            uint lastTimenew = 0x00;
                                            foreach (var item in ctrlSigChnew)
                                            {
                                                // Signal id 3 again supplies head 3's edges in the
                                                // base path.
                                                if (item.CtlSigHead.SigId == 3)
                                                {
                                                    foreach (var tt in item.SigTimings)
                                                    {
                                                        if (tt.Level == 0x01)
                                                        {
                                                            chtimenew.Add(tt.Time);
                                                        }
                                                    }
                                                }

                                                if (item.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage)
                                                {
                                                    lastTimenew = item.SigTimings[0].Time;
                                                }
                                            }
                                            foreach (var item2 in chtimenew)
                                            {
                                                dataGridView_L1440_CH_Begin3.Rows.Add(((item2 - lastTimenew) / 100f).ToString("F2"));
                                            }
                                            #region 波形模块
                                            // Upper half of PrtCmdList[1] for head 3.
                                            var checkL = GetCheckListL1440((ushort)(_waveformFileEpsonS2840New.SectionData.PrtCmdList[1] >> 16 & 0xffff));
                                            for (int i = 0; i < checkL.Count; i++)
                                            {
                                                dataGridView_L1440Section3.Rows[i].Cells[1].Value = checkL[i][0];
                                                dataGridView_L1440Section3.Rows[i].Cells[2].Value = checkL[i][1];
                                                dataGridView_L1440Section3.Rows[i].Cells[3].Value = checkL[i][2];
                                                dataGridView_L1440Section3.Rows[i].Cells[4].Value = checkL[i][3];

                                            }
                                            #endregion
                                            // Base data unlocks head 3's section grid.
                                            dataGridView_L1440Section3.ReadOnly = false;
                                            dataGridView_L1440Section3.DefaultCellStyle.BackColor = SystemColors.Window;    //取消灰色
                                            #endregion
                                        }
                                        else
                                        {
                                            // Changed curve for head 3; its block is ChgdData[2].
                                            var tempWFChgdCurve = _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[index2 - 1];
                                            float voltCalibL11new = tempWFChgdCurve.ChgdData[2].WfChgdDataHead.voltCalib;
                                            float labelVoltnew = (float)numericUpDown_LabelVolt3.Value;
                                            // The correction factor stays the base WfDatas[2]
                                            // value.
                                            float corrCoeffAmp1new = _waveformFileEpsonS2840New.SectionData.WfDatas[2].WaveHead.WaveCorr;
                                            float[] coVolt1new = tempWFChgdCurve.ChgdData[2].WfChgdDataHead.voltCoeff;
                                            if (index == 6)
                                            {
                                                // Head 3's curve segments, scaled with the curve's
                                                // calibration and coefficients.
                                                foreach (var ws in tempWFChgdCurve.ChgdData[2].WaveSegs)
                                                {
                                                    float temp = corrCoeffAmp1new * coVolt1new[ws.DrvVolt] * labelVoltnew * voltCalibL11new + S2840_VBValue;
                                                    dataGridView_L1440Lines3.Rows.Add(temp.ToString("F2"), (ws.StartT / 100f).ToString("F2"), (ws.EndT / 100f).ToString("F2"), coVolt1new[ws.DrvVolt], ws.DrvVolt);
                                                    if (temp > S2840_MaxVoltValue)
                                                    {
                                                        S2840_DataError = true;
                                                    }
                                                }
                                            }
                                            #region 信号控制时序
                                            // Reference from CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing]. Edges from the
                                            // curve's head-3 timing list.
                                            var ctrlSigChnew = _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing];
                                            dataGridView_L1440_CH_Begin3.Rows.Clear();
                                            List<uint> chtimenew = new List<uint>();
                                            uint lastTimenew = 0x00;
                                            // Only the reference is read from the shared timing
                                            // group.
                                            foreach (var item in ctrlSigChnew)
                                            {
                                                if (item.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage)
                                                {
                                                    lastTimenew = item.SigTimings[0].Time;
                                                }
                                            }
                                            // Head 3's edges come from the curve's ChgdData[2]
                                            // timing list.
                                            foreach (var item in tempWFChgdCurve.ChgdData[2].SigTime)
                                            {
                                                if (item.Level == 0x01)
                                                {
                                                    chtimenew.Add(item.Time);
                                                }
                                            }
                                            foreach (var item2 in chtimenew)
                                            {
                                                dataGridView_L1440_CH_Begin3.Rows.Add(((item2 - lastTimenew) / 100f).ToString("F2"));
                                            }
                                            #region 波形模块
                                            // Section values are read from PrtCmdList[1] whatever
                                            // curve is selected.
                                            var checkL = GetCheckListL1440((ushort)(_waveformFileEpsonS2840New.SectionData.PrtCmdList[1] >> 16 & 0xffff));
                                            for (int i = 0; i < checkL.Count; i++)
                                            {
                                                dataGridView_L1440Section3.Rows[i].Cells[1].Value = checkL[i][0];
                                                dataGridView_L1440Section3.Rows[i].Cells[2].Value = checkL[i][1];
                                                dataGridView_L1440Section3.Rows[i].Cells[3].Value = checkL[i][2];
                                                dataGridView_L1440Section3.Rows[i].Cells[4].Value = checkL[i][3];

                                            }
                                            #endregion
                                            // Curve data locks and greys head 3's section grid.
                                            dataGridView_L1440Section3.ReadOnly = true;
                                            dataGridView_L1440Section3.DefaultCellStyle.BackColor = Color.DarkGray;
                                            #endregion
                                        }
                                    }
                                    break;
                                default: throw new ArgumentOutOfRangeException();
                                }
                            }
                            break;
                        // Head 4 reads WfDatas[3] and the grids whose names end in 4. Like head 2,
                        // it splits its segments between two label-voltage and calibration pairs.
                        case 4:
                            index = comboBox_L1440WaveType4.SelectedIndex;
                            if (index >= 0)
                            {
                                dataGridView_L1440Lines4.Rows.Clear();
                                switch (WfStructVersion)
                                {
                                    case WfStructVersionEnum.Old:
                                        // Head 3's calibration and label voltage serve drive index
                                        // 0, and head 4's own pair serves the other indexes.
                                        float voltCalibL11 = _waveformFileEpsonS2840.SectionData.WfJetDataHead.LabelVoltCalib[2];
                                        float labelVolt1 = (float)numericUpDown_LabelVolt3.Value;
                                        float voltCalibL12 = _waveformFileEpsonS2840.SectionData.WfJetDataHead.LabelVoltCalib[3];
                                        float labelVolt2 = (float)numericUpDown_LabelVolt4.Value;
                                        float corrCoeffAmp2 = _waveformFileEpsonS2840.SectionData.WfDatas[3].WaveHead.WaveCorr;
                                        float[] coVolt2 = _waveformFileEpsonS2840.SectionData.WfDatas[3].WaveHead.CoeffVolt;
                                        if (index == 6)
                                        {
                                            foreach (var ws in _waveformFileEpsonS2840.SectionData.WfDatas[3].WaveSegs)
                                            {

                                                // Example: WaveCorr 1.0, CoeffVolt[0] 0.5, label
                                                // voltage 3 of 18 and calibration 1.0 give 9.0 plus
                                                // S2840_VBValue.
                                                if (ws.DrvVolt == 0x00)
                                                {
                                                    float temp = corrCoeffAmp2 * coVolt2[ws.DrvVolt] * labelVolt1 * voltCalibL11 
                                                        + S2840_VBValue;

                                                    dataGridView_L1440Lines4.Rows.Add(temp.ToString("F2"),
                                                    (ws.StartT / 100f).ToString("F2"), (ws.EndT / 100f).ToString("F2"),
                                                    coVolt2[ws.DrvVolt], ws.DrvVolt);
                                                    if (temp > S2840_MaxVoltValue)
                                                    {
                                                        S2840_DataError = true;
                                                    }
                                                }
                                                else
                                                {
                                                    // Non-zero drive indexes use
                                                    // numericUpDown_LabelVolt4 and LabelVoltCalib[3].
                                                    float temp = corrCoeffAmp2 * coVolt2[ws.DrvVolt] * labelVolt2 * voltCalibL12 
                                                        + S2840_VBValue;

                                                    dataGridView_L1440Lines4.Rows.Add(temp.ToString("F2"),
                                                        (ws.StartT / 100f).ToString("F2"), (ws.EndT / 100f).ToString("F2"),
                                                        coVolt2[ws.DrvVolt], ws.DrvVolt);
                                                    if (temp > S2840_MaxVoltValue)
                                                    {
                                                        S2840_DataError = true;
                                                    }
                                                }
                                            }
                                        }
                                        #region 信号控制时序
                                        var ctrlSigCh = _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing];
                                        // Cleared before refilling head 4's channel rows.
                                        dataGridView_L1440_CH_Begin4.Rows.Clear();
                                        List<uint> chtime = new List<uint>();
                                        uint lastTime = 0x00;
                                        foreach (var item in ctrlSigCh)
                                        {
                                            // Signal id 4 supplies the edges here, as it does for
                                            // head 2.
                                            if (item.CtlSigHead.SigId == 4)
                                            {
                                                foreach (var tt in item.SigTimings)
                                                {
                                                    if (tt.Level == 0x01)
                                                    {
                                                        chtime.Add(tt.Time);
                                                    }
                                                }
                                            }

                                            if (item.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage)
                                            {
                                                lastTime = item.SigTimings[0].Time;
                                            }
                                        }
                                        foreach (var item2 in chtime)
                                        {
                                            // Edge minus reference, divided by 100.
                                            dataGridView_L1440_CH_Begin4.Rows.Add(((item2 - lastTime) / 100f).ToString("F2"));
                                        }
                                        #region 波形模块
                                        // Head 4 reads the upper half of PrtCmdList[3].
                                        var checkListOld = GetCheckListL1440((ushort)(_waveformFileEpsonS2840.SectionData.PrtCmdList[3] >> 16 & 0xffff));
                                        for (int i = 0; i < checkListOld.Count; i++)
                                        {
                                            dataGridView_L1440Section4.Rows[i].Cells[1].Value = checkListOld[i][0];
                                            dataGridView_L1440Section4.Rows[i].Cells[2].Value = checkListOld[i][1];
                                            dataGridView_L1440Section4.Rows[i].Cells[3].Value = checkListOld[i][2];
                                            dataGridView_L1440Section4.Rows[i].Cells[4].Value = checkListOld[i][3];

                                        }
                                        #endregion
                                        // Base data keeps head 4's section grid editable.
                                        dataGridView_L1440Section4.ReadOnly = false;
                                        dataGridView_L1440Section4.DefaultCellStyle.BackColor = SystemColors.Window;    //取消灰色
                                        #endregion
                                        break;
                                   case WfStructVersionEnum.New:
                                    // Same list mapping as the other heads.
                                    int index2 = listBox_TempList.SelectedIndex;
                                    if(index2 >= 0)
                                    {
                                        if (index2 == 0x00)
                                        {
                                            // Base calibrations of heads 3 and 4 from the New
                                            // file.
                                            float voltCalibL11new = _waveformFileEpsonS2840New.SectionData.WfJetDataHead.LabelVoltCalib[2];
                                            float labelVolt1new = (float)numericUpDown_LabelVolt3.Value;
                                            float voltCalibL12new = _waveformFileEpsonS2840New.SectionData.WfJetDataHead.LabelVoltCalib[3];
                                            float labelVolt2new = (float)numericUpDown_LabelVolt4.Value;
                                            float corrCoeffAmp2new = _waveformFileEpsonS2840New.SectionData.WfDatas[3].WaveHead.WaveCorr;
                                            float[] coVolt2new = _waveformFileEpsonS2840New.SectionData.WfDatas[3].WaveHead.CoeffVolt;
                                            if (index == 6)
                                            {
                                                foreach (var ws in _waveformFileEpsonS2840New.SectionData.WfDatas[3].WaveSegs)
                                                {

                                                    // Same split as the Old case: index 0 takes head 3's
                                                    // pair, and other indexes take head 4's.
                                                    if (ws.DrvVolt == 0x00)
                                                    {
                                                        float temp = corrCoeffAmp2new * coVolt2new[ws.DrvVolt] * labelVolt1new * voltCalibL11new
                                                            + S2840_VBValue;

                                                        dataGridView_L1440Lines4.Rows.Add(temp.ToString("F2"),
                                                        (ws.StartT / 100f).ToString("F2"), (ws.EndT / 100f).ToString("F2"),
                                                        coVolt2new[ws.DrvVolt], ws.DrvVolt);
                                                        if (temp > S2840_MaxVoltValue)
                                                        {
                                                            S2840_DataError = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        float temp = corrCoeffAmp2new * coVolt2new[ws.DrvVolt] * labelVolt2new * voltCalibL12new
                                                            + S2840_VBValue;

                                                        dataGridView_L1440Lines4.Rows.Add(temp.ToString("F2"),
                                                            (ws.StartT / 100f).ToString("F2"), (ws.EndT / 100f).ToString("F2"),
                                                            coVolt2new[ws.DrvVolt], ws.DrvVolt);
                                                        if (temp > S2840_MaxVoltValue)
                                                        {
                                                            S2840_DataError = true;
                                                        }
                                                    }
                                                }
                                            }
                                            #region 信号控制时序
                                            var ctrlSigChnew = _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing];
                                            // Cleared before refilling head 4's channel rows.
                                            dataGridView_L1440_CH_Begin4.Rows.Clear();
                                            List<uint> chtimenew = new List<uint>();
                                            uint lastTimenew = 0x00;
                                            foreach (var item in ctrlSigChnew)
                                            {
                                                // Signal id 4 supplies head 4's edges in the base
                                                // path.
                                                if (item.CtlSigHead.SigId == 4)
                                                {
                                                    foreach (var tt in item.SigTimings)
                                                    {
                                                        if (tt.Level == 0x01)
                                                        {
                                                            chtimenew.Add(tt.Time);
                                                        }
                                                    }
                                                }

                                                if (item.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage)
                                                {
                                                    lastTimenew = item.SigTimings[0].Time;
                                                }
                                            }
                                            foreach (var item2 in chtimenew)
                                            {
                                                dataGridView_L1440_CH_Begin4.Rows.Add(((item2 - lastTimenew) / 100f).ToString("F2"));
                                            }
                                            #region 波形模块
                                            // Upper half of PrtCmdList[3] for head 4.
                                            var checkL = GetCheckListL1440((ushort)(_waveformFileEpsonS2840New.SectionData.PrtCmdList[3] >> 16 & 0xffff));
                                            for (int i = 0; i < checkL.Count; i++)
                                            {
                                                dataGridView_L1440Section4.Rows[i].Cells[1].Value = checkL[i][0];
                                                dataGridView_L1440Section4.Rows[i].Cells[2].Value = checkL[i][1];
                                                dataGridView_L1440Section4.Rows[i].Cells[3].Value = checkL[i][2];
                                                dataGridView_L1440Section4.Rows[i].Cells[4].Value = checkL[i][3];

                                            }
                                            #endregion
                                            // Base data unlocks head 4's section grid.
                                            dataGridView_L1440Section4.ReadOnly = false;
                                            dataGridView_L1440Section4.DefaultCellStyle.BackColor = SystemColors.Window;    //取消灰色
                                            #endregion
                                        }else
                                        {
                                            // Changed curve for head 4, reached through the
                                            // one-step list shift.
                                            var tempWFChgdCurve = _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[index2 - 1];
                                            // Drive index 0 uses the calibration from the curve's
                                            // head 3 block, and other indexes use head 4's block.
                                            float voltCalibL11new = tempWFChgdCurve.ChgdData[2].WfChgdDataHead.voltCalib;
                                            float labelVolt1new = (float)numericUpDown_LabelVolt3.Value;
                                            float voltCalibL12new = tempWFChgdCurve.ChgdData[3].WfChgdDataHead.voltCalib;
                                            float labelVolt2new = (float)numericUpDown_LabelVolt4.Value;
                                            // The correction factor stays the base WfDatas[3]
                                            // value.
                                            float corrCoeffAmp2new = _waveformFileEpsonS2840New.SectionData.WfDatas[3].WaveHead.WaveCorr;
                                            float[] coVolt2new = tempWFChgdCurve.ChgdData[3].WfChgdDataHead.voltCoeff;
                                            if (index == 6)
                                            {
                                                // Head 4's curve segments are in ChgdData[3].
                                                foreach (var ws in tempWFChgdCurve.ChgdData[3].WaveSegs)
                                                {

                                                    if (ws.DrvVolt == 0x00)
                                                    {
                                                        float temp = corrCoeffAmp2new * coVolt2new[ws.DrvVolt] * labelVolt1new * voltCalibL11new
                                                            + S2840_VBValue;

                                                        dataGridView_L1440Lines4.Rows.Add(temp.ToString("F2"),
                                                        (ws.StartT / 100f).ToString("F2"), (ws.EndT / 100f).ToString("F2"),
                                                        coVolt2new[ws.DrvVolt], ws.DrvVolt);
                                                        if (temp > S2840_MaxVoltValue)
                                                        {
                                                            S2840_DataError = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        float temp = corrCoeffAmp2new * coVolt2new[ws.DrvVolt] * labelVolt2new * voltCalibL12new
                                                            + S2840_VBValue;

                                                        dataGridView_L1440Lines4.Rows.Add(temp.ToString("F2"),
                                                            (ws.StartT / 100f).ToString("F2"), (ws.EndT / 100f).ToString("F2"),
                                                            coVolt2new[ws.DrvVolt], ws.DrvVolt);
                                                        if (temp > S2840_MaxVoltValue)
                                                        {
                                                            S2840_DataError = true;
                                                        }
                                                    }
                                                }
                                            }
                                            #region 信号控制时序
                                            // Reference from CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing]. Edges from the
                                            // curve's head-4 timing list.
                                            var ctrlSigChnew = _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing];
                                            dataGridView_L1440_CH_Begin4.Rows.Clear();
                                            List<uint> chtimenew = new List<uint>();
                                            uint lastTimenew = 0x00;
                                            // Only the reference is read from the shared timing
                                            // group.
                                            foreach (var item in ctrlSigChnew)
                                            {
                                                if (item.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage)
                                                {
                                                    lastTimenew = item.SigTimings[0].Time;
                                                }
                                            }
                                            // Head 4's edges come from the curve's ChgdData[3]
                                            // timing list.
                                            foreach (var item in tempWFChgdCurve.ChgdData[3].SigTime)
                                            {
                                                if (item.Level == 0x01)
                                                {
                                                    chtimenew.Add(item.Time);
                                                }
                                            }
                                            foreach (var item2 in chtimenew)
                                            {
                                                dataGridView_L1440_CH_Begin4.Rows.Add(((item2 - lastTimenew) / 100f).ToString("F2"));
                                            }
                                            #region 波形模块
                                            // Section values are read from PrtCmdList[3] whatever
                                            // curve is selected.
                                            var checkL = GetCheckListL1440((ushort)(_waveformFileEpsonS2840New.SectionData.PrtCmdList[3] >> 16 & 0xffff));
                                            for (int i = 0; i < checkL.Count; i++)
                                            {
                                                dataGridView_L1440Section4.Rows[i].Cells[1].Value = checkL[i][0];
                                                dataGridView_L1440Section4.Rows[i].Cells[2].Value = checkL[i][1];
                                                dataGridView_L1440Section4.Rows[i].Cells[3].Value = checkL[i][2];
                                                dataGridView_L1440Section4.Rows[i].Cells[4].Value = checkL[i][3];

                                            }
                                            #endregion
                                            // Curve data locks and greys head 4's section grid.
                                            dataGridView_L1440Section4.ReadOnly = true;
                                            dataGridView_L1440Section4.DefaultCellStyle.BackColor = Color.DarkGray;
                                            #endregion
                                        }
                                    }
                                    break;
                                default: throw new ArgumentOutOfRangeException();
                                }
                            }
                            break;
                    }
                    // Shown once per call after the head's grids are filled, naming only the
                    // maximum, since S2840 has no lower limit.
                    if (S2840_DataError)
                    {
                        // The maximum is written with one decimal, so a limit of 36 shows as 36.0.
                        MessageBox.Show("电压有超出最大电压值（" + S2840_MaxVoltValue.ToString("F1") +
                                           "V）！请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                // The default section sits before the last two cases, but C# matches case labels
                // by value, not by position. DX5_XP600_5113 and NULL therefore still reach their
                // own sections.
                default: throw new ArgumentOutOfRangeException();
                // No grid is refreshed for this type.
                case AppType.DX5_XP600_5113:
                    break;
                // NULL also leaves every grid unchanged.
                case AppType.NULL:
                    break;
            }
        }
    }
}
