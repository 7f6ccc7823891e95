/*
 * Edits the base waveform of a loaded printhead waveform file. It adds or deletes waveform
 * segments and adds or deletes CHBegin timing pairs on a control signal, for four file variants
 * (S2840, S2840 V2, L1440, L1440 V2), each held in its own form field. Adds go through the
 * AddWaveSeg or AddCHBegin dialog, which is handed the current file object and exposes a file
 * object back. Deletes work in place on the row selected in the channel's grid and keep the header
 * counters and section size in step with the lists. The V2 variants also move the curve table
 * address and clear the temperature curves, as their confirmation text warns, and the CHBegin
 * buttons reach a variant through EditCHBegin by applicationType.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace WELBEVIO
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// editType 0 opens the add dialog and 1 deletes the segment under the current row of the
        /// channel's grid; any other value changes nothing but still refreshes. waveIndex picks
        /// both the WfDatas entry and one of four grids.
        /// </summary>
        private void EditWaveformSegS2840(int editType, int waveIndex)
        {
            switch (editType)
            {
                case 0: //加
                    // The dialog edits the file object it is given, and after it closes the field
                    // is replaced by the dialog's object whether or not anything was added.
                    var addWaveSeg = new AddWaveSeg();
                    addWaveSeg.WaveformFileEpsonS2840 = _waveformFileEpsonS2840;
                    addWaveSeg.WfDatasIndex = waveIndex;
                    addWaveSeg.ApplicationType = this.applicationType;
                    addWaveSeg.ShowDialog();
                    _waveformFileEpsonS2840 = addWaveSeg.WaveformFileEpsonS2840;
                    break;
                case 1://减
                    DataGridView datagridView = null;
                    // Only waveIndex 0 to 3 map to a grid; any other value leaves datagridView
                    // null, so the delete is skipped but the refresh below still runs.
                    switch (waveIndex)
                    {
                        case 0: datagridView = this.dataGridView_L1440Lines1; break;
                        case 1: datagridView = this.dataGridView_L1440Lines2; break;
                        case 2: datagridView = this.dataGridView_L1440Lines3; break;
                        case 3: datagridView = this.dataGridView_L1440Lines4; break;
                    }
                    if (datagridView != null)
                    {
                        // With no current row there is nothing to delete, and the file is left
                        // unchanged.
                        if (datagridView.CurrentRow != null)
                        {
                            // At least three segments are kept. A waveform with 4 segments may
                            // drop to 3, while one with 3 is refused with a message.
                            if (_waveformFileEpsonS2840.SectionData.WfDatas[waveIndex].WaveSegs.Count <= 3)
                            {
                                MessageBox.Show("最少3段波形！");
                            }
                            else
                            {
                                // The grid row index is used directly as the position in WaveSegs,
                                // so grid rows must stay in segment order. The three updates must
                                // go together: one list entry goes, the header segment counter at
                                // index 6 drops by one, and the section size drops by 8 bytes per
                                // segment, e.g. 1000 becomes 992.
                                _waveformFileEpsonS2840.SectionData.WfDatas[waveIndex].WaveSegs.RemoveAt(datagridView.CurrentRow.Index);
                                _waveformFileEpsonS2840.SectionData.WfDatas[waveIndex].WaveHead.SegNum[6]--;
                                _waveformFileEpsonS2840.SectionHead.Size -= 8;
                            }
                        }
                    }
                    break;

            }
            // Item 0 of the list box is the base curve. Selecting it before refreshing makes the
            // grid and chart show the base waveform that was just edited.
            this.listBox_TempList.SelectedIndex = 0;//切换曲线 回到基础曲线
            // The refresh methods number channels from 1, so waveIndex 0 refreshes channel 1 and
            // waveIndex 3 refreshes channel 4.
            DataGridViewDataChangeL1440(waveIndex + 1);
            ReDrawChartL1440(waveIndex + 1);
        }

        /// <summary>
        /// Same flow as EditWaveformSegS2840 for the V2 file, which also holds temperature curves.
        /// The whole method, including the refresh, is skipped when WfChgdCurveList is null.
        /// </summary>
        private void EditWaveformSegS2840_V2(int editType, int waveIndex)
        {
            if (this._waveformFileEpsonS2840New.SectionData.WfChgdCurveList != null)
            {
                switch (editType)
                {
                    case 0: //加
                        var addWaveSeg = new AddWaveSeg();
                        addWaveSeg.WaveformFileEpsonS2840New = _waveformFileEpsonS2840New;
                        addWaveSeg.WfDatasIndex = waveIndex;
                        addWaveSeg.ApplicationType = this.applicationType;
                        addWaveSeg.ShowDialog();
                        // Curves are discarded only when the dialog reports a change. The
                        // changed-curve list and its count in the jet data head are cleared on the
                        // current object, the list box is reset to the single base entry, and only
                        // then does the field take the dialog's file object.
                        if (addWaveSeg.IsChanged)
                        {
                            this._waveformFileEpsonS2840New.SectionData.WfChgdCurveList.Clear();
                            this._waveformFileEpsonS2840New.SectionData.WfJetDataHead.wfCurveNum = 0;
                            this.listBox_TempList.Items.Clear();
                            this.listBox_TempList.Items.Add("基础波形");
                            _waveformFileEpsonS2840New = addWaveSeg.WaveformFileEpsonS2840New;
                        }
                        break;
                    case 1://减
                        // The user must confirm first, and on No nothing is edited. On Yes the
                        // curves are cleared at once, before the row and minimum-count checks, so
                        // a delete refused further down still leaves the curves cleared.
                        if (MessageBox.Show("编辑基础波形会删除所有温度曲线波形数据，是否继续？", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            this._waveformFileEpsonS2840New.SectionData.WfChgdCurveList.Clear();
                            this._waveformFileEpsonS2840New.SectionData.WfJetDataHead.wfCurveNum = 0;
                            // The list box is rebuilt with one base entry so that selecting index
                            // 0 afterwards always has an item to select.
                            this.listBox_TempList.Items.Clear();
                            this.listBox_TempList.Items.Add("基础波形");
                            DataGridView datagridView = null;
                            switch (waveIndex)
                            {
                                case 0: datagridView = this.dataGridView_L1440Lines1; break;
                                case 1: datagridView = this.dataGridView_L1440Lines2; break;
                                case 2: datagridView = this.dataGridView_L1440Lines3; break;
                                case 3: datagridView = this.dataGridView_L1440Lines4; break;
                            }
                            if (datagridView != null)
                            {
                                if (datagridView.CurrentRow != null)
                                {
                                    // The same three-segment minimum as the non-V2 path applies
                                    // here.
                                    if (_waveformFileEpsonS2840New.SectionData.WfDatas[waveIndex].WaveSegs.Count <= 3)
                                    {
                                        MessageBox.Show("最少3段波形！");
                                    }
                                    else
                                    {
                                        // Besides the segment list, the counter at index 6 and the
                                        // section size, V2 also moves WfCurveTableAddrS back by
                                        // the same 8 bytes. This keeps the curve table address
                                        // shifted by exactly the bytes removed from the section.
                                        _waveformFileEpsonS2840New.SectionData.WfDatas[waveIndex].WaveSegs.RemoveAt(datagridView.CurrentRow.Index);
                                        _waveformFileEpsonS2840New.SectionData.WfDatas[waveIndex].WaveHead.SegNum[6]--;
                                        _waveformFileEpsonS2840New.SectionHead.Size -= 8;
                                        _waveformFileEpsonS2840New.SectionData.WfJetDataHead.WfCurveTableAddrS -= 8;
                                    }
                                }
                            }
                        } break;
                }
                // Runs after either branch, and also after a No answer, so the grid and chart
                // always show the base curve.
                this.listBox_TempList.SelectedIndex = 0;//切换曲线 回到基础曲线
                DataGridViewDataChangeL1440(waveIndex + 1);
                ReDrawChartL1440(waveIndex + 1);
            }
        }

        /// <summary>
        /// Same flow as EditWaveformSegS2840 for the L1440 file, which has two channel grids. Only
        /// waveIndex 0 and 1 can delete, and 2 or 3 just refresh.
        /// </summary>
        private void EditWaveformSegL1440(int editType, int waveIndex)
        {
            switch (editType)
            {
                case 0: //加
                    var addWaveSeg = new AddWaveSeg();
                    addWaveSeg.WaveformFileEpsonL1440 = _waveformFileEpsonL1440;
                    addWaveSeg.WfDatasIndex = waveIndex;
                    addWaveSeg.ApplicationType = this.applicationType;
                    addWaveSeg.ShowDialog();
                    // Replaced unconditionally from the dialog, as in the S2840 add path.
                    _waveformFileEpsonL1440 = addWaveSeg.WaveformFileEpsonL1440;
                    break;
                case 1://减
                    DataGridView datagridView = null;
                    switch (waveIndex)
                    {
                        case 0: datagridView = this.dataGridView_L1440Lines1; break;
                        case 1: datagridView = this.dataGridView_L1440Lines2; break;
                    }
                    if (datagridView != null)
                    {
                        if (datagridView.CurrentRow != null)
                        {
                            // The same three-segment minimum applies. The row index maps straight
                            // to the WaveSegs position.
                            if (_waveformFileEpsonL1440.SectionData.WfDatas[waveIndex].WaveSegs.Count <= 3)
                            {
                                MessageBox.Show("最少3段波形！");
                            }
                            else
                            {
                                // The segment count at index 6 and the 8-byte section size change
                                // with the removal.
                                _waveformFileEpsonL1440.SectionData.WfDatas[waveIndex].WaveSegs.RemoveAt(datagridView.CurrentRow.Index);
                                _waveformFileEpsonL1440.SectionData.WfDatas[waveIndex].WaveHead.SegNum[6]--;
                                _waveformFileEpsonL1440.SectionHead.Size -= 8;
                            }
                        }
                    }
                    break;
            }
            this.listBox_TempList.SelectedIndex = 0;//切换曲线 回到基础曲线
            DataGridViewDataChangeL1440(waveIndex + 1);
            ReDrawChartL1440(waveIndex + 1);
        }


        /// <summary>
        /// V2 form of EditWaveformSegL1440, with the curve clearing, confirmation and curve table
        /// address update of EditWaveformSegS2840_V2 but only two channel grids.
        /// </summary>
        private void EditWaveformSegL1440_V2(int editType, int waveIndex)
        {
            if (this._waveformFileEpsonL1440New.SectionData.WfChgdCurveList != null)
            {
                switch (editType)
                {
                    case 0: //加
                        var addWaveSeg = new AddWaveSeg();
                        addWaveSeg.WaveformFileEpsonL1440New = _waveformFileEpsonL1440New;
                        addWaveSeg.WfDatasIndex = waveIndex;
                        addWaveSeg.ApplicationType = this.applicationType;
                        addWaveSeg.ShowDialog();
                        // The curves are cleared and the list box reset only if the dialog reports
                        // a change, and then the dialog's file object replaces the field.
                        if (addWaveSeg.IsChanged)
                        {
                            this._waveformFileEpsonL1440New.SectionData.WfChgdCurveList.Clear();
                            this._waveformFileEpsonL1440New.SectionData.WfJetDataHead.wfCurveNum = 0;
                            this.listBox_TempList.Items.Clear();
                            this.listBox_TempList.Items.Add("基础波形");
                            _waveformFileEpsonL1440New = addWaveSeg.WaveformFileEpsonL1440New;
                        }
                        break;
                    case 1://减
                        // Confirming clears curves before the row and count checks run.
                        if (MessageBox.Show("编辑基础波形会删除所有温度曲线波形数据，是否继续？", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            this._waveformFileEpsonL1440New.SectionData.WfChgdCurveList.Clear();
                            this._waveformFileEpsonL1440New.SectionData.WfJetDataHead.wfCurveNum = 0;
                            this.listBox_TempList.Items.Clear();
                            this.listBox_TempList.Items.Add("基础波形");
                            DataGridView datagridView = null;
                            switch (waveIndex)
                            {
                                case 0: datagridView = this.dataGridView_L1440Lines1; break;
                                case 1: datagridView = this.dataGridView_L1440Lines2; break;
                            }
                            if (datagridView != null)
                            {
                                if (datagridView.CurrentRow != null)
                                {
                                    if (_waveformFileEpsonL1440New.SectionData.WfDatas[waveIndex].WaveSegs.Count <= 3)
                                    {
                                        MessageBox.Show("最少3段波形！");
                                    }
                                    else
                                    {
                                        // The curve table address moves back by the same 8 bytes
                                        // as the section size.
                                        _waveformFileEpsonL1440New.SectionData.WfDatas[waveIndex].WaveSegs.RemoveAt(datagridView.CurrentRow.Index);
                                        _waveformFileEpsonL1440New.SectionData.WfDatas[waveIndex].WaveHead.SegNum[6]--;
                                        _waveformFileEpsonL1440New.SectionHead.Size -= 8;
                                        _waveformFileEpsonL1440New.SectionData.WfJetDataHead.WfCurveTableAddrS -= 8;
                                    }
                                }
                            }
                        } break;
                }
                // Base curve selected, then channel waveIndex + 1 refreshed.
                this.listBox_TempList.SelectedIndex = 0;//切换曲线 回到基础曲线
                DataGridViewDataChangeL1440(waveIndex + 1);
                ReDrawChartL1440(waveIndex + 1);
            }
        }
        /// <summary>
        /// Each Add/Del button pair passes editType 0 or 1 with a zero-based channel index, here
        /// channel 1. The pairs for channels 2 to 4 pass indexes 1 to 3.
        /// </summary>
        private void button_L1440AddCHBegin_Click(object sender, EventArgs e)
        {
            EditCHBegin(0, 0);
        }


        private void button_L1440DelCHBegin_Click(object sender, EventArgs e)
        {
            EditCHBegin(1, 0);
        }

        private void button_L1440AddCHBegin2_Click(object sender, EventArgs e)
        {
            EditCHBegin(0, 1);
        }

        private void button_L1440DelCHBegin2_Click(object sender, EventArgs e)
        {
            EditCHBegin(1, 1);
        }

        private void button_L1440AddCHBegin3_Click(object sender, EventArgs e)
        {
            EditCHBegin(0, 2);
        }

        private void button_L1440DelCHBegin3_Click(object sender, EventArgs e)
        {
            EditCHBegin(1, 2);
        }

        private void button_L1440AddCHBegin4_Click(object sender, EventArgs e)
        {
            EditCHBegin(0, 3);
        }

        private void button_L1440DelCHBegin4_Click(object sender, EventArgs e)
        {
            EditCHBegin(1, 3);
        }
        /// <summary>
        /// Routes a CHBegin edit by applicationType. S1600 shares the S2840 methods and Yan2_L1440
        /// shares the L1440 ones, each in plain and V2 form, while any other type throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void EditCHBegin(int editType, int waveIndex)
        {
            switch (applicationType)
            {
                case ApplicationType.Yan1_S2840: 
                case ApplicationType.Yan1_S1600:
                    EditCHBeginS2840(editType, waveIndex);
                    break;
                case ApplicationType.Yan1_S2840_V2: 
                case ApplicationType.Yan1_S1600_V2:
                    EditCHBeginS2840_V2(editType, waveIndex);
                    break;
                case ApplicationType.Yan1_L1440:
                case ApplicationType.Yan2_L1440:
                    EditCHBeginL1440(editType, waveIndex);
                    break;
                case ApplicationType.Yan1_L1440_V2:
                case ApplicationType.Yan2_L1440_V2:
                    EditCHBeginL1440_V2(editType, waveIndex);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        /// <summary>
        /// Edits CHBegin timings of the Printhead_Primary_Section_Timing control signal for one
        /// channel. Timings are handled in pairs, one grid row per pair. CtlSigSegNum drops by 2
        /// for each row removed, and a value of 2 marks the last remaining pair.
        /// </summary>
        private void EditCHBeginS2840(int editType, int waveIndex)
        {
            switch (editType)
            {
                case 0: //加
                    // The add dialog gets the current file, and the field is replaced by the
                    // dialog's object unconditionally afterwards.
                    var addCHBegin = new AddCHBegin();
                    addCHBegin.WaveformFileEpsonS2840 = _waveformFileEpsonS2840;
                    addCHBegin.WfDatasIndex = waveIndex;
                    addCHBegin.ApplicationType = this.applicationType;
                    addCHBegin.ShowDialog();
                    _waveformFileEpsonS2840 = addCHBegin.WaveformFileEpsonS2840;
                    break;
                case 1://减
                    DataGridView datagridView = null;
                    byte sigId = 0;
                    // Channels share control signals by parity: waveIndex 0 and 2 use sigId 3, and
                    // 1 and 3 use sigId 4. Other indexes leave the grid null and skip the delete.
                    switch (waveIndex)
                    {
                        case 0: datagridView = this.dataGridView_L1440_CH_Begin1; sigId = 3; break;
                        case 1: datagridView = this.dataGridView_L1440_CH_Begin2; sigId = 4; break;
                        case 2: datagridView = this.dataGridView_L1440_CH_Begin3; sigId = 3; break;
                        case 3: datagridView = this.dataGridView_L1440_CH_Begin4; sigId = 4; break;
                    }
                    if (datagridView != null)
                    {
                        if (datagridView.CurrentRow != null)
                        {
                            // When only one pair is left, deleting it removes the whole control
                            // signal rather than leaving an empty one. The entry leaves the list,
                            // the control signal counter at index 6 of the jet data head falls by
                            // one, and the section size shrinks by the header plus all its
                            // timings.
                            if (_waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).CtlSigHead.CtlSigSegNum == 2)
                            {
                                var ctrlSig = _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId);
                                _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Remove(ctrlSig);
                                _waveformFileEpsonS2840.SectionData.WfJetDataHead.CtrlSigNum[6]--;
                                // Marshal.SizeOf gives the unmanaged size of each struct, so the
                                // subtraction matches the byte layout. With two timings left, the
                                // amount removed is one CtrlSigHead plus two SigTiming sizes.
                                uint size = 0;
                                size += (uint)(Marshal.SizeOf(typeof(CtrlSigHead)));
                                size += (uint)(Marshal.SizeOf(typeof(SigTiming)) * ctrlSig.SigTimings.Count);
                                _waveformFileEpsonS2840.SectionHead.Size -= size;
                            }
                            else
                            {
                                // Row r removes timings 2r and 2r+1 of the first matching signal,
                                // e.g. row 1 removes entries 2 and 3. The section size then drops
                                // by the size of two timings.
                                _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).SigTimings.RemoveRange(datagridView.CurrentRow.Index * 2, 2);
                                _waveformFileEpsonS2840.SectionHead.Size -= (uint)(Marshal.SizeOf(typeof(SigTiming)) * 2);
                                // Each entry with this sigId is read into a local, has
                                // CtlSigSegNum lowered by 2 and is written back at index i. The
                                // write-back makes the change land in the list even when the entry
                                // is a value type.
                                for (int i = 0; i < _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Count; i++)
                                {
                                    var item = _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing][i];
                                    if (item.CtlSigHead.SigId == sigId)
                                    {
                                        item.CtlSigHead.CtlSigSegNum -= 2;
                                        _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing][i] = item;
                                    }
                                }
                            }
                        }
                    } break;

            }
            // Base curve selected, then the grid and chart for channel waveIndex + 1 are
            // refreshed.
            this.listBox_TempList.SelectedIndex = 0;//切换曲线 回到基础曲线
            DataGridViewDataChangeL1440(waveIndex + 1);
            ReDrawChartL1440(waveIndex + 1);
        }

        /// <summary>
        /// V2 form of EditCHBeginS2840. It is skipped entirely when WfChgdCurveList is null, and
        /// the add path clears curves only when the dialog reports a change. The delete path asks
        /// first and clears curves, and every byte removed from the section is also taken off
        /// WfCurveTableAddrS.
        /// </summary>
        private void EditCHBeginS2840_V2(int editType, int waveIndex)
        {
            if (this._waveformFileEpsonS2840New.SectionData.WfChgdCurveList != null)
            {
                switch (editType)
                {
                    case 0: //加
                        var addCHBegin = new AddCHBegin();
                        addCHBegin.WaveformFileEpsonS2840New = _waveformFileEpsonS2840New;
                        addCHBegin.WfDatasIndex = waveIndex;
                        addCHBegin.ApplicationType = this.applicationType;
                        addCHBegin.ShowDialog();
                        // On a change, the curve count is zeroed and the curve list emptied on the
                        // current object, the list box is reset, and then the dialog's file object
                        // is taken.
                        if (addCHBegin.IsChanged)
                        {
                            this._waveformFileEpsonS2840New.SectionData.WfJetDataHead.wfCurveNum = 0;
                            this._waveformFileEpsonS2840New.SectionData.WfChgdCurveList.Clear();
                            this.listBox_TempList.Items.Clear();
                            this.listBox_TempList.Items.Add("基础波形");
                            _waveformFileEpsonS2840New = addCHBegin.WaveformFileEpsonS2840New;
                        }
                        break;
                    case 1://减
                        // On Yes the curves are cleared before the row check, so they are gone
                        // even if no row is selected. On No only the refresh runs.
                        if (MessageBox.Show("编辑基础波形的CHBegin会删除所有温度曲线波形的CHBegin数据，是否继续？", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            this._waveformFileEpsonS2840New.SectionData.WfJetDataHead.wfCurveNum = 0;
                            this._waveformFileEpsonS2840New.SectionData.WfChgdCurveList.Clear();
                            this.listBox_TempList.Items.Clear();
                            this.listBox_TempList.Items.Add("基础波形");
                            DataGridView datagridView = null;
                            byte sigId = 0;
                            switch (waveIndex)
                            {
                                // Same parity mapping of channels to sigId 3 and 4 as the non-V2
                                // path.
                                case 0: datagridView = this.dataGridView_L1440_CH_Begin1; sigId = 3; break;
                                case 1: datagridView = this.dataGridView_L1440_CH_Begin2; sigId = 4; break;
                                case 2: datagridView = this.dataGridView_L1440_CH_Begin3; sigId = 3; break;
                                case 3: datagridView = this.dataGridView_L1440_CH_Begin4; sigId = 4; break;
                            }
                            if (datagridView != null)
                            {
                                if (datagridView.CurrentRow != null)
                                {
                                    if (_waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).CtlSigHead.CtlSigSegNum == 2)
                                    {
                                        var ctrlSig = _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId);
                                        _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Remove(ctrlSig);
                                        _waveformFileEpsonS2840New.SectionData.WfJetDataHead.CtrlSigNum[6]--;
                                        uint size = 0;
                                        size += (uint)(Marshal.SizeOf(typeof(CtrlSigHead)));
                                        size += (uint)(Marshal.SizeOf(typeof(SigTiming)) * ctrlSig.SigTimings.Count);
                                        _waveformFileEpsonS2840New.SectionHead.Size -= size;
                                        // The curve table address moves back by the same
                                        // header-plus-timings size as the section.
                                        _waveformFileEpsonS2840New.SectionData.WfJetDataHead.WfCurveTableAddrS -= size;
                                    }
                                    else
                                    {
                                        _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).SigTimings.RemoveRange(datagridView.CurrentRow.Index * 2, 2);
                                        _waveformFileEpsonS2840New.SectionHead.Size -= (uint)(Marshal.SizeOf(typeof(SigTiming)) * 2);
                                        // Removing a pair takes two SigTiming sizes off both the
                                        // section size and the curve table address.
                                        _waveformFileEpsonS2840New.SectionData.WfJetDataHead.WfCurveTableAddrS -= (uint)(Marshal.SizeOf(typeof(SigTiming)) * 2);
                                        for (int i = 0; i < _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Count; i++)
                                        {
                                            var item = _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing][i];
                                            if (item.CtlSigHead.SigId == sigId)
                                            {
                                                // The per-signal pair count drops by 2 to match the
                                                // two timings removed.
                                                item.CtlSigHead.CtlSigSegNum -= 2;
                                                _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing][i] = item;
                                            }
                                        }
                                    }
                                }
                            }
                        } break;
                }
                // Reached after add, after delete and after a No answer alike.
                this.listBox_TempList.SelectedIndex = 0;//切换曲线 回到基础曲线
                DataGridViewDataChangeL1440(waveIndex + 1);
                ReDrawChartL1440(waveIndex + 1);
            }
        }

        /// <summary>
        /// Same as EditCHBeginS2840 for the L1440 file, with only channels 0 and 1 (sigId 3 and 4).
        /// Indexes 2 and 3 skip the delete.
        /// </summary>
        private void EditCHBeginL1440(int editType, int waveIndex)
        {
            switch (editType)
            {
                case 0: //加
                    var addCHBegin = new AddCHBegin();
                    addCHBegin.WaveformFileEpsonL1440 = _waveformFileEpsonL1440;
                    addCHBegin.WfDatasIndex = waveIndex;
                    addCHBegin.ApplicationType = this.applicationType;
                    addCHBegin.ShowDialog();
                    _waveformFileEpsonL1440 = addCHBegin.WaveformFileEpsonL1440;
                    break;
                case 1://减
                    DataGridView datagridView = null;
                    byte sigId = 0;
                    switch (waveIndex)
                    {
                        case 0: datagridView = this.dataGridView_L1440_CH_Begin1; sigId = 3; break;
                        case 1: datagridView = this.dataGridView_L1440_CH_Begin2; sigId = 4; break;
                    }
                    if (datagridView != null)
                    {
                        if (datagridView.CurrentRow != null)
                        {
                            // When the last pair is deleted, the whole signal, its counter at
                            // index 6 and its header-plus-timings bytes go together.
                            if (_waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).CtlSigHead.CtlSigSegNum == 2)
                            {
                                var ctrlSig = _waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId);
                                _waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Remove(ctrlSig);
                                _waveformFileEpsonL1440.SectionData.WfJetDataHead.CtrlSigNum[6]--;
                                uint size = 0;
                                size += (uint)(Marshal.SizeOf(typeof(CtrlSigHead)));
                                size += (uint)(Marshal.SizeOf(typeof(SigTiming)) * ctrlSig.SigTimings.Count);
                                _waveformFileEpsonL1440.SectionHead.Size -= size;
                            }
                            else
                            {
                                // Row r removes timings 2r and 2r+1, and the size drops by two
                                // timings.
                                _waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).SigTimings.RemoveRange(datagridView.CurrentRow.Index * 2, 2);
                                _waveformFileEpsonL1440.SectionHead.Size -= (uint)(Marshal.SizeOf(typeof(SigTiming)) * 2);
                                // Every entry with this sigId has its pair count lowered by 2 and
                                // is stored back at index i.
                                for (int i = 0; i < _waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Count; i++)
                                {
                                    var item = _waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing][i];
                                    if (item.CtlSigHead.SigId == sigId)
                                    {
                                        item.CtlSigHead.CtlSigSegNum -= 2;
                                        _waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing][i] = item;
                                    }
                                }
                            }
                        }
                    }
                    break;

            }
            this.listBox_TempList.SelectedIndex = 0;//切换曲线 回到基础曲线
            DataGridViewDataChangeL1440(waveIndex + 1);
            ReDrawChartL1440(waveIndex + 1);
        }

        /// <summary>
        /// V2 form of EditCHBeginL1440, with the same null guard, confirmation, curve clearing and
        /// curve table address updates as EditCHBeginS2840_V2.
        /// </summary>
        private void EditCHBeginL1440_V2(int editType, int waveIndex)
        {
            if (this._waveformFileEpsonL1440New.SectionData.WfChgdCurveList != null)
            {
                switch (editType)
                {
                    case 0: //加
                        var addCHBegin = new AddCHBegin();
                        addCHBegin.WaveformFileEpsonL1440New = _waveformFileEpsonL1440New;
                        addCHBegin.WfDatasIndex = waveIndex;
                        addCHBegin.ApplicationType = this.applicationType;
                        addCHBegin.ShowDialog();
                        // Curves are discarded only when the dialog reports a change, before the
                        // dialog's file object replaces the field.
                        if (addCHBegin.IsChanged)
                        {
                            this._waveformFileEpsonL1440New.SectionData.WfChgdCurveList.Clear();
                            this._waveformFileEpsonL1440New.SectionData.WfJetDataHead.wfCurveNum = 0;
                            this.listBox_TempList.Items.Clear();
                            this.listBox_TempList.Items.Add("基础波形");
                            _waveformFileEpsonL1440New = addCHBegin.WaveformFileEpsonL1440New;
                        }
                        break;
                    case 1://减
                        // Confirmation comes first, and on Yes the curves and list box are reset
                        // before the row check runs.
                        if (MessageBox.Show("编辑基础波形的CHBegin会删除所有温度曲线波形的CHBegin数据，是否继续？", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            this._waveformFileEpsonL1440New.SectionData.WfChgdCurveList.Clear();
                            this._waveformFileEpsonL1440New.SectionData.WfJetDataHead.wfCurveNum = 0;
                            this.listBox_TempList.Items.Clear();
                            this.listBox_TempList.Items.Add("基础波形");
                            DataGridView datagridView = null;
                            byte sigId = 0;
                            switch (waveIndex)
                            {
                                case 0: datagridView = this.dataGridView_L1440_CH_Begin1; sigId = 3; break;
                                case 1: datagridView = this.dataGridView_L1440_CH_Begin2; sigId = 4; break;
                            }
                            if (datagridView != null)
                            {
                                if (datagridView.CurrentRow != null)
                                {
                                    if (_waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).CtlSigHead.CtlSigSegNum == 2)
                                    {
                                        var ctrlSig = _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId);
                                        _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Remove(ctrlSig);
                                        _waveformFileEpsonL1440New.SectionData.WfJetDataHead.CtrlSigNum[6]--;
                                        uint size = 0;
                                        size += (uint)(Marshal.SizeOf(typeof(CtrlSigHead)));
                                        size += (uint)(Marshal.SizeOf(typeof(SigTiming)) * ctrlSig.SigTimings.Count);
                                        _waveformFileEpsonL1440New.SectionHead.Size -= size;
                                        // The curve table address shifts back by the full size of
                                        // the removed signal, matching the section size change.
                                        _waveformFileEpsonL1440New.SectionData.WfJetDataHead.WfCurveTableAddrS -= size;
                                    }
                                    else
                                    {
                                        _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == sigId).SigTimings.RemoveRange(datagridView.CurrentRow.Index * 2, 2);
                                        _waveformFileEpsonL1440New.SectionHead.Size -= (uint)(Marshal.SizeOf(typeof(SigTiming)) * 2);
                                        // Two SigTiming sizes come off both the section size and
                                        // the curve table address.
                                        _waveformFileEpsonL1440New.SectionData.WfJetDataHead.WfCurveTableAddrS -= (uint)(Marshal.SizeOf(typeof(SigTiming)) * 2);
                                        for (int i = 0; i < _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Count; i++)
                                        {
                                            var item = _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing][i];
                                            if (item.CtlSigHead.SigId == sigId)
                                            {
                                                item.CtlSigHead.CtlSigSegNum -= 2;
                                                _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing][i] = item;
                                            }
                                        }
                                    }
                                }
                            }
                        } break;
                }
                // Base curve selected, then channel waveIndex + 1 refreshed.
                this.listBox_TempList.SelectedIndex = 0;//切换曲线 回到基础曲线
                DataGridViewDataChangeL1440(waveIndex + 1);
                ReDrawChartL1440(waveIndex + 1);
            }
        }
    }
}
