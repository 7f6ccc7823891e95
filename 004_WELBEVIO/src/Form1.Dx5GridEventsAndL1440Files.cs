/*
 * Edits the Epson head control data in _waveData for the waveform picked in comboBox_WaveType,
 * reads a waveform back from a head board, and loads or exports L1440/S2840 waveform files. The
 * section grid shows the output command words as four rows of eight flags: GetCheckList unpacks
 * the words, SetCheckList packs them back, and the click handler runs both so the grid shows what
 * was stored. Times are shown in display units and stored as ticks at 48 per unit, with segment
 * steps at 12 per unit and 4 ticks per step. Edits change a copy of the selected EpsonCtrlSignal,
 * write it back into EpsonCtrlSignals and then call ReDrawChart. Reading a waveform disables the
 * form's controls and runs on a background thread that waits on _getDataAutoResetEvent. The thread
 * re-enables the controls through BeginInvoke when it finishes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using SolteBex;

namespace WELBEVIO
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 根据epsonCtrlSignal获取checkList
        /// </summary>
        /// <param name="epsonCtrlSignal"></param>
        /// <returns></returns>
        private List<List<bool>> GetCheckList(EpsonCtrlSignal epsonCtrlSignal, int index)
        {
            // Chooses the two 16-bit words to show for the waveform at index, then unpacks them
            // into four rows of eight flags. The source of the words depends on the head waveform
            // type in _jetConditionFile and, for xp600, on waveCmdFlg. For any other head type
            // both words come straight from epsonCtrlSignal.
            List<List<bool>> checkList = new List<List<bool>>();
            ushort outCmdDataH = 0;
            ushort outCmdDataL = 0;
            switch (_jetConditionFile.SectionInfo.Data.HeadInfo.wfType) //波形类型
            {
                case WaveformType.WfTypeEPSONxp600:
                    // With waveCmdFlg equal to 1 the epsonCtrlSignal argument is not used. Table 0
                    // serves VSD31/VSD32 and table 1 serves VSD41/VSD42. The ...1 types read
                    // Output_CMDDataH and the ...2 types read Output_CMDDataL, and the one word
                    // read fills both halves of the grid. Any other wave type leaves both words at
                    // 0, which gives an all-false grid.
                    if (_waveData.Head.waveCmdFlg == 1)
                    {
                        // The entry within the chosen command table is the one selected in
                        // comboBox_EpsonCtrlCmd.
                        int i = comboBox_EpsonCtrlCmd.SelectedIndex;
                        switch (_waveData.Waveforms[index].Type)
                        {
                            case WaveType.VSD31:
                                outCmdDataH = _waveData.EpsonCtrlCmds[0][i].Output_CMDDataH;
                                outCmdDataL = _waveData.EpsonCtrlCmds[0][i].Output_CMDDataH;
                                break;
                            case WaveType.VSD41:
                                outCmdDataH = _waveData.EpsonCtrlCmds[1][i].Output_CMDDataH;
                                outCmdDataL = _waveData.EpsonCtrlCmds[1][i].Output_CMDDataH;
                                break;
                            case WaveType.VSD32:
                                outCmdDataH = _waveData.EpsonCtrlCmds[0][i].Output_CMDDataL;
                                outCmdDataL = _waveData.EpsonCtrlCmds[0][i].Output_CMDDataL;
                                break;
                            case WaveType.VSD42:
                                outCmdDataH = _waveData.EpsonCtrlCmds[1][i].Output_CMDDataL;
                                outCmdDataL = _waveData.EpsonCtrlCmds[1][i].Output_CMDDataL;
                                break;
                        }
                    }
                    else
                    {
                        // Without the command table, the ...1 types show the signal's H word and
                        // the ...2 types its L word, again in both halves; other wave types show
                        // all false.
                        switch (_waveData.Waveforms[index].Type)
                        {
                            case WaveType.VSD31:
                            case WaveType.VSD41:
                                outCmdDataH = epsonCtrlSignal.Output_CMDDataH;
                                outCmdDataL = epsonCtrlSignal.Output_CMDDataH;
                                break;
                            case WaveType.VSD32:
                            case WaveType.VSD42:
                                outCmdDataH = epsonCtrlSignal.Output_CMDDataL;
                                outCmdDataL = epsonCtrlSignal.Output_CMDDataL;
                                break;
                        }
                    }
                    break;
                case WaveformType.WfTypeEPSONdx5:

                    // For dx5, VSD11, VSD31 and VSD41 show the H word in both halves. Every other
                    // wave type shows H in columns 0-3 and L in columns 4-7.
                    switch (_waveData.Waveforms[index].Type)
                    {
                        case WaveType.VSD11:
                        case WaveType.VSD31:
                        case WaveType.VSD41:
                            outCmdDataH = epsonCtrlSignal.Output_CMDDataH;
                            outCmdDataL = epsonCtrlSignal.Output_CMDDataH;
                            break;
                        default:
                            outCmdDataH = epsonCtrlSignal.Output_CMDDataH;
                            outCmdDataL = epsonCtrlSignal.Output_CMDDataL;
                            break;
                    }
                    break;
                default:
                    outCmdDataH = epsonCtrlSignal.Output_CMDDataH;
                    outCmdDataL = epsonCtrlSignal.Output_CMDDataL;
                    break;



            }

            // Row r uses i = 3 - r and takes bit i of each nibble: columns 0-3 are bits 12+i, 8+i,
            // 4+i and i of H, and columns 4-7 are the same bits of L. For example H = 0x8001 sets
            // row 0 column 0 (bit 15) and row 3 column 3 (bit 0). SetCheckList uses the same
            // layout, so for a four-row grid the two are inverses.
            for (int i = 3; i >= 0; i--)
            {
                List<bool> rows = new List<bool> {
                    ((outCmdDataH>>(12+i))&0X0001)==1,
                    ((outCmdDataH>>(8+i))&0X0001)==1,
                    ((outCmdDataH>>(4+i))&0X0001)==1,
                    ((outCmdDataH>>(0+i))&0X0001)==1,
                    ((outCmdDataL>>(12+i))&0X0001)==1,
                    ((outCmdDataL>>(8+i))&0X0001)==1,
                    ((outCmdDataL>>(4+i))&0X0001)==1,
                    ((outCmdDataL>>(0+i))&0X0001)==1
                };
                checkList.Add(rows);
            }
            return checkList;
        }

        /// <summary>
        /// 根据checkList设置epsonCtrlSignal
        /// </summary>
        /// <param name="epsonCtrlSignal"></param>
        /// <param name="checkList"></param>
        private void SetCheckList(ref EpsonCtrlSignal epsonCtrlSignal,List<List<bool>> checkList, int index)
        {
            // Packs the grid back into two words. Row i, column c (0-3) sets bit 15 - 4c - i of H,
            // and columns 4-7 set the same bits of L; e.g. row 1 column 2 sets 0x0080 >> 1 =
            // 0x0040. Each row must hold at least eight flags. The words start at 0, so an
            // unchecked cell always leaves its bit clear.
            ushort outDataH = 0;
            ushort outDataL = 0;
            for (int i = 0; i < checkList.Count; i++)
            {
                var rows = checkList[i];
                outDataH = (ushort)(outDataH | (rows[0] ? (0X8000 >> i) : 0));
                outDataH = (ushort)(outDataH | (rows[1] ? (0X0800 >> i) : 0));
                outDataH = (ushort)(outDataH | (rows[2] ? (0X0080 >> i) : 0));
                outDataH = (ushort)(outDataH | (rows[3] ? (0X0008 >> i) : 0));

                outDataL = (ushort)(outDataL | (rows[4] ? (0X8000 >> i) : 0));
                outDataL = (ushort)(outDataL | (rows[5] ? (0X0800 >> i) : 0));
                outDataL = (ushort)(outDataL | (rows[6] ? (0X0080 >> i) : 0));
                outDataL = (ushort)(outDataL | (rows[7] ? (0X0008 >> i) : 0));
            }
            // Only part of the packed result is stored, chosen by head type and wave type to match
            // what GetCheckList reads.
            switch (_jetConditionFile.SectionInfo.Data.HeadInfo.wfType)
            {
                case WaveformType.WfTypeEPSONxp600:
                    // With waveCmdFlg equal to 1 the word goes into the command table entry
                    // selected by comboBox_EpsonCtrlCmd, and the epsonCtrlSignal argument is left
                    // unchanged. The entry is read, changed and stored back whole. VSD31/VSD41
                    // take H and VSD32/VSD42 take L.
                    if (_waveData.Head.waveCmdFlg == 1)
                    {
                        int i = comboBox_EpsonCtrlCmd.SelectedIndex;
                        switch (_waveData.Waveforms[index].Type)
                        {
                            case WaveType.VSD31:
                                EpsonCtrlCmd epsonCtrlCmd31 = _waveData.EpsonCtrlCmds[0][i];
                                epsonCtrlCmd31.Output_CMDDataH = outDataH;
                                _waveData.EpsonCtrlCmds[0][i] = epsonCtrlCmd31;
                                break;
                            case WaveType.VSD41:
                                EpsonCtrlCmd epsonCtrlCmd41 = _waveData.EpsonCtrlCmds[1][i];
                                epsonCtrlCmd41.Output_CMDDataH = outDataH;
                                _waveData.EpsonCtrlCmds[1][i] = epsonCtrlCmd41;
                                break;
                            case WaveType.VSD32:
                                EpsonCtrlCmd epsonCtrlCmd32 = _waveData.EpsonCtrlCmds[0][i];
                                epsonCtrlCmd32.Output_CMDDataL = outDataL;
                                _waveData.EpsonCtrlCmds[0][i] = epsonCtrlCmd32;
                                break;
                            case WaveType.VSD42:
                                EpsonCtrlCmd epsonCtrlCmd42 = _waveData.EpsonCtrlCmds[1][i];
                                epsonCtrlCmd42.Output_CMDDataL = outDataL;
                                _waveData.EpsonCtrlCmds[1][i] = epsonCtrlCmd42;
                                break;
                        }
                    }
                    else
                    {
                        // Otherwise the word is written both to epsonCtrlSignal and to a
                        // neighbouring signal in the list. The neighbour is index + 1 for
                        // VSD31/VSD41 and index - 1 for VSD32/VSD42, so a signal must exist at
                        // that position. Other wave types store nothing.
                        switch (_waveData.Waveforms[index].Type)
                        {
                            case WaveType.VSD31:
                                EpsonCtrlSignal epsonCtrlSignal31 = _waveData.EpsonCtrlSignals[index + 1];
                                epsonCtrlSignal.Output_CMDDataH = outDataH;
                                epsonCtrlSignal31.Output_CMDDataH = outDataH;
                                _waveData.EpsonCtrlSignals[index + 1] = epsonCtrlSignal31;
                                break;
                            case WaveType.VSD41:
                                EpsonCtrlSignal epsonCtrlSignal41 = _waveData.EpsonCtrlSignals[index + 1];
                                epsonCtrlSignal.Output_CMDDataH = outDataH;
                                epsonCtrlSignal41.Output_CMDDataH = outDataH;
                                _waveData.EpsonCtrlSignals[index + 1] = epsonCtrlSignal41;
                                break;
                            case WaveType.VSD32:
                                EpsonCtrlSignal epsonCtrlSignal32 = _waveData.EpsonCtrlSignals[index - 1];
                                epsonCtrlSignal.Output_CMDDataL = outDataL;
                                epsonCtrlSignal32.Output_CMDDataL = outDataL;
                                _waveData.EpsonCtrlSignals[index - 1] = epsonCtrlSignal32;
                                break;
                            case WaveType.VSD42:
                                EpsonCtrlSignal epsonCtrlSignal42 = _waveData.EpsonCtrlSignals[index - 1];
                                epsonCtrlSignal.Output_CMDDataL = outDataL;
                                epsonCtrlSignal42.Output_CMDDataL = outDataL;
                                _waveData.EpsonCtrlSignals[index - 1] = epsonCtrlSignal42;
                                break;
                        }
                    }
                    break;
                // For dx5, VSD11/VSD31/VSD41 keep their L word and take only the new H; other wave
                // types take both words.
                case WaveformType.WfTypeEPSONdx5:
                    switch (_waveData.Waveforms[index].Type)
                    {
                        case WaveType.VSD11:
                        case WaveType.VSD31:
                        case WaveType.VSD41:
                            epsonCtrlSignal.Output_CMDDataH = outDataH;
                            break;
                        default:
                            epsonCtrlSignal.Output_CMDDataH = outDataH;
                            epsonCtrlSignal.Output_CMDDataL = outDataL;
                            break;
                    }
                    break;
                default:
                    epsonCtrlSignal.Output_CMDDataH = outDataH;
                    epsonCtrlSignal.Output_CMDDataL = outDataL;
                    break;
            }
        }

        /// <summary>
        /// 修改波控命令执行结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_Section_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores clicks on column 0 and clicks made while no waveform is selected.
            int index = comboBox_WaveType.SelectedIndex;
            if (index >= 0 && e.ColumnIndex > 0)
            {
                EpsonCtrlSignal epsonCtrlSignal = _waveData.EpsonCtrlSignals[index];
                var checkList = new List<List<bool>>();
                // EditedFormattedValue is read so that the checkbox being clicked counts with its
                // new state, which is not yet committed. Columns 1-8 map to flags 0-7.
                for (int i = 0; i < dataGridView_Section.RowCount; i++)
                {
                    var rows = new List<bool>
                    {
                        (bool)dataGridView_Section.Rows[i].Cells[1].EditedFormattedValue,
                        (bool)dataGridView_Section.Rows[i].Cells[2].EditedFormattedValue,
                        (bool)dataGridView_Section.Rows[i].Cells[3].EditedFormattedValue,
                        (bool)dataGridView_Section.Rows[i].Cells[4].EditedFormattedValue,
                        (bool)dataGridView_Section.Rows[i].Cells[5].EditedFormattedValue,
                        (bool)dataGridView_Section.Rows[i].Cells[6].EditedFormattedValue,
                        (bool)dataGridView_Section.Rows[i].Cells[7].EditedFormattedValue,
                        (bool)dataGridView_Section.Rows[i].Cells[8].EditedFormattedValue
                    };
                    checkList.Add(rows);
                }
                // The edited copy is stored back, then the grid is rebuilt from what GetCheckList
                // now reads, so bits that SetCheckList did not keep revert on screen. For example,
                // for a dx5 VSD11 waveform columns 5-8 end up mirroring columns 1-4. Only the
                // first four grid rows are rewritten.
                SetCheckList(ref epsonCtrlSignal, checkList, index);
                _waveData.EpsonCtrlSignals[index] = epsonCtrlSignal;
                var newCheckList = GetCheckList(epsonCtrlSignal, index);
                for (int i = 0; i < newCheckList.Count; i++)
                {
                    dataGridView_Section.Rows[i].Cells[1].Value = newCheckList[i][0];
                    dataGridView_Section.Rows[i].Cells[2].Value = newCheckList[i][1];
                    dataGridView_Section.Rows[i].Cells[3].Value = newCheckList[i][2];
                    dataGridView_Section.Rows[i].Cells[4].Value = newCheckList[i][3];
                    dataGridView_Section.Rows[i].Cells[5].Value = newCheckList[i][4];
                    dataGridView_Section.Rows[i].Cells[6].Value = newCheckList[i][5];
                    dataGridView_Section.Rows[i].Cells[7].Value = newCheckList[i][6];
                    dataGridView_Section.Rows[i].Cells[8].Value = newCheckList[i][7];
                }
            }
        }

        private void dataGridView_CH_Begin_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int index = comboBox_WaveType.SelectedIndex;
            if (index >= 0)
            {
                // Each of the six rows holds a channel start in display units, stored as ticks at
                // 48 per unit; e.g. 2.5 becomes 120. The ushort cast truncates the product, and a
                // cell text that is not a number makes float.Parse throw.
                EpsonCtrlSignal epsonCtrlSignal = _waveData.EpsonCtrlSignals[index];
                epsonCtrlSignal.CH_Begin_1 = (ushort)(float.Parse(dataGridView_CH_Begin.Rows[0].Cells[0].Value.ToString()) * 48);
                epsonCtrlSignal.CH_Begin_2 = (ushort)(float.Parse(dataGridView_CH_Begin.Rows[1].Cells[0].Value.ToString()) * 48);
                epsonCtrlSignal.CH_Begin_3 = (ushort)(float.Parse(dataGridView_CH_Begin.Rows[2].Cells[0].Value.ToString()) * 48);
                epsonCtrlSignal.CH_Begin_4 = (ushort)(float.Parse(dataGridView_CH_Begin.Rows[3].Cells[0].Value.ToString()) * 48);
                epsonCtrlSignal.CH_Begin_5 = (ushort)(float.Parse(dataGridView_CH_Begin.Rows[4].Cells[0].Value.ToString()) * 48);
                epsonCtrlSignal.CH_Begin_6 = (ushort)(float.Parse(dataGridView_CH_Begin.Rows[5].Cells[0].Value.ToString()) * 48);
                _waveData.EpsonCtrlSignals[index] = epsonCtrlSignal;
                ReDrawChart();
            }

        }

        private void dataGridView_Lines_SelectionChanged(object sender, EventArgs e)
        {
            ReDrawChart();
        }

        private void dataGridView_Lines_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Each time a cell enters edit mode, its text box is kept in _cellEdit and its text is
            // selected so typing replaces it. Cells_KeyPress is then attached to filter keys. The
            // cast expects a text box editing control.
            _cellEdit = (DataGridViewTextBoxEditingControl)e.Control;
            _cellEdit.SelectAll();
            _cellEdit.KeyPress += Cells_KeyPress;
        }

        /// <summary>
        /// 只允许输入小数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cells_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and '.' pass through, and every other key is marked handled and dropped.
            // Backspace is then let through again so deleting still works. A minus sign is
            // dropped, so only non-negative values can be typed.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.')
            {
            }
            else
            {
                e.Handled = true;
            }
            if ((int)e.KeyChar == (int)Keys.Back)
            {
                e.Handled = false;
            }
        }

        private void button_ReadWaveform_Click(object sender, EventArgs e)
        {
            // Both a head board and a head must be selected. Their combo indices are copied into
            // HeadBoardIndex and HeadIndex for the worker thread to read.
            if (comboBox_HeadBoardIndex_DX5.SelectedIndex == -1 || comboBox_HeadIndex_DX5.SelectedIndex == -1)
            {
                MessageBox.Show("请选择下载的头板号和喷头号！");
                return;
            }
            HeadBoardIndex = (ushort)comboBox_HeadBoardIndex_DX5.SelectedIndex;
            HeadIndex = (byte)comboBox_HeadIndex_DX5.SelectedIndex;
            // Controls are disabled before the thread starts and are re-enabled only by the
            // thread's finally block. As a background thread, it does not keep the process alive
            // at exit.
            ClearUi_DX5_XP600_5113();
            SetAllControlsEnable(false);
            var thread = new Thread(ReadWaveformThread) { IsBackground = true };
            thread.Start();
        }

        private void SetAllControlsEnable(bool enable)
        {
            // Only the form's direct child controls are touched; in WinForms, disabling a
            // container also disables the controls it holds.
            foreach (Control control in Controls)
            {
                control.Enabled = enable;
            }
        }

        /// <summary>
        /// 读取波形
        /// </summary>
        private void ReadWaveformThread()
        {
            try
            {
                // The event is reset and ep6Data is cleared before the command is sent, so a reply
                // left from an earlier read cannot satisfy this wait.
                _getDataAutoResetEvent.Reset();
                ep6Data = null;
                ushort headBoardIndex = HeadBoardIndex;
               
                // The command buffer is eight bytes: 0xC5, 0x70, the head index, then zero
                // padding. bufLength is passed by ref and may be changed by the call.
                byte[] buf = { 0xC5, 0x70, HeadIndex, 0, 0, 0, 0, 0 };
                uint bufLength = (uint)buf.Length;
                int result = CoreInterface.SetEpsonEP0Cmd(
                    (byte)0x80        // 喷头通讯0x80
                    , buf                   // 命令对应发送或需要反回使用的数据
                    , ref bufLength      // 返回数据的长度
                    , headBoardIndex                           // 指定站板序号 0xFFFF 结尾
                    , (ushort)0
                    );//下发读EEPROM命令
                // A result of 0 is treated as failure. The early return still runs the finally
                // block, so the controls are re-enabled.
                if (result == 0)
                {
                    BeginInvoke((Action)(() => { MessageBox.Show(@"命令发送失败！"); }));
                    return;
                }
                // Waits up to _getTimeout seconds. A timeout and a signal that arrives with no
                // data show different messages.
                if (_getDataAutoResetEvent.WaitOne(_getTimeout * 1000))
                {
                    if (ep6Data != null)
                    {
                        //加载的时候，需要用字符串作为参数，否则存在延迟
                        readwaveformfilename = Path.Combine(Application.StartupPath, "temp.wave");
                        // The file content is the byte VidFromDog followed by the received bytes,
                        // base64-encoded as text. It is written to temp.wave in the startup folder
                        // and then loaded on the UI thread through BeginInvoke.
                        var bytes = new List<byte> { VidFromDog };
                        bytes.AddRange(ep6Data);
                        var base64String = Convert.ToBase64String(bytes.ToArray());
                        File.WriteAllText(readwaveformfilename, base64String);
                        BeginInvoke(new Action<string>(ImportFile_DX5_XP600_5113), readwaveformfilename);
                    }
                    else
                    {
                        BeginInvoke((Action)(() => { MessageBox.Show(@"无波形数据！"); }));
                    }

                }
                else
                {
                    BeginInvoke((Action)(() => { MessageBox.Show(@"读取波形失败：超时！"); }));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"读取波形报错：" + ex.Message);
            }
            finally
            {
                // Runs after success, failure or timeout alike, and marshals back to the UI thread
                // to re-enable the controls.
                BeginInvoke(new Action<bool>(SetAllControlsEnable), true);
            }
        }

        private void dataGridView_Lines_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Row e.RowIndex is a segment of the selected waveform; column 0 holds its voltage and
            // column 1 its length in display units.
            int index = comboBox_WaveType.SelectedIndex;
            if (index >= 0)
            {
                Waveform waveform = _waveData.Waveforms[index];
                WaveSegment waveSegment = waveform.WaveSegments[e.RowIndex];
                double voltage = double.Parse(dataGridView_Lines.Rows[e.RowIndex].Cells[0].Value.ToString());
                // Length is stored as steps at 12 per unit. For example, 1.5 gives 18 steps, which
                // is 72 ticks at 4 ticks per step, or 1.5 again at 48 ticks per unit.
                int stepCount = (int)(float.Parse(dataGridView_Lines.Rows[e.RowIndex].Cells[1].Value.ToString()) * 12);

                waveSegment.Voltage = ConvertToDigital(voltage);
                waveSegment.StepCount = (ushort)stepCount;
                // addTotal is the change in ticks, taken against the step count still held in
                // waveform.WaveSegments, because the edited segment is stored back only later.
                // With unchecked arithmetic a shorter segment wraps: old 10 steps and new 8 give
                // -8, which casts to 65528. Adding that to a ushort start and casting back
                // subtracts 8.
                ushort addTotal = (ushort)((stepCount - waveform.WaveSegments[e.RowIndex].StepCount) * 4);

                EpsonCtrlSignal epsonCtrlSignal = _waveData.EpsonCtrlSignals[index];
                if (checkBox_CH_BeginChange.Checked)
                {
                    // allTotal is the tick where the edited segment begins: WaveBeginTime plus 4
                    // ticks per step of every earlier segment. Each of the six channel starts,
                    // LAT_Begin_2 and SCK_Begin_2 that lies at or after that tick moves by
                    // addTotal, and starts before it stay put.
                    ushort allTotal = epsonCtrlSignal.WaveBeginTime;
                    for (int i = 0; i < e.RowIndex; i++)
                    {
                        allTotal += (ushort)(waveform.WaveSegments[i].StepCount * 4);
                    }
                    if (epsonCtrlSignal.CH_Begin_1 >= allTotal)
                    {
                        epsonCtrlSignal.CH_Begin_1 = (ushort)(epsonCtrlSignal.CH_Begin_1 + addTotal);
                    }
                    if (epsonCtrlSignal.CH_Begin_2 >= allTotal)
                    {
                        epsonCtrlSignal.CH_Begin_2 = (ushort)(epsonCtrlSignal.CH_Begin_2 + addTotal);
                    }
                    if (epsonCtrlSignal.CH_Begin_3 >= allTotal)
                    {
                        epsonCtrlSignal.CH_Begin_3 = (ushort)(epsonCtrlSignal.CH_Begin_3 + addTotal);
                    }
                    if (epsonCtrlSignal.CH_Begin_4 >= allTotal)
                    {
                        epsonCtrlSignal.CH_Begin_4 = (ushort)(epsonCtrlSignal.CH_Begin_4 + addTotal);
                    }
                    if (epsonCtrlSignal.CH_Begin_5 >= allTotal)
                    {
                        epsonCtrlSignal.CH_Begin_5 = (ushort)(epsonCtrlSignal.CH_Begin_5 + addTotal);
                    }
                    if (epsonCtrlSignal.CH_Begin_6 >= allTotal)
                    {
                        epsonCtrlSignal.CH_Begin_6 = (ushort)(epsonCtrlSignal.CH_Begin_6 + addTotal);
                    }
                    if (epsonCtrlSignal.LAT_Begin_2 >= allTotal)
                    {
                        epsonCtrlSignal.LAT_Begin_2 = (ushort)(epsonCtrlSignal.LAT_Begin_2 + addTotal);
                    }
                    if (epsonCtrlSignal.SCK_Begin_2 >= allTotal)
                    {
                        epsonCtrlSignal.SCK_Begin_2 = (ushort)(epsonCtrlSignal.SCK_Begin_2 + addTotal);
                    }
                    _waveData.EpsonCtrlSignals[index] = epsonCtrlSignal;
                    // The channel grid is rebuilt and the two spin boxes are set from the shifted
                    // ticks, rounded to two places. Setting a spin box's Value raises its
                    // ValueChanged event, and a value outside its Minimum/Maximum throws
                    // ArgumentOutOfRangeException.
                    dataGridView_CH_Begin.Rows.Clear();
                    dataGridView_CH_Begin.Rows.Add((epsonCtrlSignal.CH_Begin_1 / 48f).ToString(@"F2"));
                    dataGridView_CH_Begin.Rows.Add((epsonCtrlSignal.CH_Begin_2 / 48f).ToString(@"F2"));
                    dataGridView_CH_Begin.Rows.Add((epsonCtrlSignal.CH_Begin_3 / 48f).ToString(@"F2"));
                    dataGridView_CH_Begin.Rows.Add((epsonCtrlSignal.CH_Begin_4 / 48f).ToString(@"F2"));
                    dataGridView_CH_Begin.Rows.Add((epsonCtrlSignal.CH_Begin_5 / 48f).ToString(@"F2"));
                    dataGridView_CH_Begin.Rows.Add((epsonCtrlSignal.CH_Begin_6 / 48f).ToString(@"F2"));
                    numericUpDown_LAT_Begin_2.Value = Math.Round((decimal)(epsonCtrlSignal.LAT_Begin_2 / 48f), 2);
                    numericUpDown_SCK_Begin_2.Value = Math.Round((decimal)(epsonCtrlSignal.SCK_Begin_2 / 48f), 2);
                }
                // The segment is stored back only now, after addTotal and allTotal have used the
                // old list contents.
                waveform.WaveSegments[e.RowIndex] = waveSegment;
                // The step count of the whole waveform gives its total time: 4 ticks per step plus
                // 20. For example, 100 steps give 420 ticks, shown as 8.75.
                int waveStepCount = 0;
                foreach (var segment in _waveData.Waveforms[index].WaveSegments)
                {
                    waveStepCount += segment.StepCount;
                }
                // The total is stored in the TotalTimes slot that 10000 maps to on the
                // ResStart/ResGap scale; e.g. ResStart 0 and ResGap 100 give slot 100. A ResGap of
                // 0 throws DivideByZeroException.
                int posIndex = (10000 - _waveData.Head.ResStart) / _waveData.Head.ResGap;
                _waveData.TotalTimes[index][posIndex] = (ushort)(waveStepCount * 4 + 20);
                epsonCtrlSignal.WaveTotalTime = _waveData.TotalTimes[index][posIndex];
                numericUpDown_TOTAL.Value = Math.Round((decimal)(epsonCtrlSignal.WaveTotalTime / 48f), 2);

                // Written back after the TotalTimes update so that both the shifted start times
                // and WaveTotalTime are kept together.
                _waveData.EpsonCtrlSignals[index] = epsonCtrlSignal;
                // The waveform is written back last, then ReDrawChart shows the new segments and
                // start times.
                _waveData.Waveforms[index] = waveform;
                ReDrawChart();
            }
        }

        private void chart_Waveform_GetToolTipText(object sender, ToolTipEventArgs e)
        {
            // Over a data point, the cursor becomes a cross and the tooltip shows the point's X to
            // two decimals and its first Y value. Anywhere else, the default cursor returns.
            if (e.HitTestResult.ChartElementType == ChartElementType.DataPoint)
            {
                Cursor = Cursors.Cross;
                int i = e.HitTestResult.PointIndex;
                DataPoint dp = e.HitTestResult.Series.Points[i];
                e.Text = string.Format("X:{0}\nY:{1}", dp.XValue.ToString("F2"), dp.YValues[0]);
            }
            else
            {
                Cursor = Cursors.Default;
            }
        }

        private void numericUpDown_LAT_Begin_2_ValueChanged(object sender, EventArgs e)
        {
            // While checkBox_OriginalData is checked, spin box changes are not stored. The value
            // is multiplied by 48, and the decimal-to-ushort cast drops the fraction (e.g. 1.01
            // gives 48). The cast throws OverflowException if the result is below 0 or above
            // 65535.
            if (!checkBox_OriginalData.Checked)
            {
                int index = comboBox_WaveType.SelectedIndex;
                if (index >= 0)
                {
                    EpsonCtrlSignal epsonCtrlSignal = _waveData.EpsonCtrlSignals[index];
                    epsonCtrlSignal.LAT_Begin_2 = (ushort)(numericUpDown_LAT_Begin_2.Value * 48);
                    _waveData.EpsonCtrlSignals[index] = epsonCtrlSignal;
                    ReDrawChart();
                }
            }
        }

        /// <summary>
        /// Same pattern as the LAT handler, applied to SCK_Begin_1.
        /// </summary>
        private void numericUpDown_SCK_Begin_1_ValueChanged(object sender, EventArgs e)
        {
            if (!checkBox_OriginalData.Checked)
            {
                int index = comboBox_WaveType.SelectedIndex;
                if (index >= 0)
                {
                    EpsonCtrlSignal epsonCtrlSignal = _waveData.EpsonCtrlSignals[index];
                    epsonCtrlSignal.SCK_Begin_1 = (ushort)(numericUpDown_SCK_Begin_1.Value * 48);
                    _waveData.EpsonCtrlSignals[index] = epsonCtrlSignal;
                    ReDrawChart();
                }
            }
        }

        /// <summary>
        /// Same pattern, applied to SCK_Begin_2; this field is also shifted when a segment length
        /// changes.
        /// </summary>
        private void numericUpDown_SCK_Begin_2_ValueChanged(object sender, EventArgs e)
        {
            if (!checkBox_OriginalData.Checked)
            {
                int index = comboBox_WaveType.SelectedIndex;
                if (index >= 0)
                {
                    EpsonCtrlSignal epsonCtrlSignal = _waveData.EpsonCtrlSignals[index];
                    epsonCtrlSignal.SCK_Begin_2 = (ushort)(numericUpDown_SCK_Begin_2.Value * 48);
                    _waveData.EpsonCtrlSignals[index] = epsonCtrlSignal;
                    ReDrawChart();
                }
            }
        }

        /// <summary>
        /// WaveBeginTime is also the base from which dataGridView_Lines_CellValueChanged finds
        /// which starts move with an edited segment.
        /// </summary>
        private void numericUpDown_WAVE_Begin_ValueChanged(object sender, EventArgs e)
        {
            if (!checkBox_OriginalData.Checked)
            {
                int index = comboBox_WaveType.SelectedIndex;
                if (index >= 0)
                {
                    EpsonCtrlSignal epsonCtrlSignal = _waveData.EpsonCtrlSignals[index];
                    epsonCtrlSignal.WaveBeginTime = (ushort)(numericUpDown_WAVE_Begin.Value * 48);
                    _waveData.EpsonCtrlSignals[index] = epsonCtrlSignal;
                    ReDrawChart();
                }
            }
        }


  

        /// <summary>
        /// 从文件中读取L1440的数据
        /// </summary>
        /// <param name="wffilename"></param>
        private void ImportFile_L1440(string wffilename)
        {
            try
            {
                // What is loaded depends on appType and, for L1440 and S2840, on WfStructVersion,
                // which picks the old or new file layout. Each combination fills a different
                // field.
                switch (appType)
                {
                    case AppType.L1440:
                        switch (WfStructVersion)
                        {
                            case WfStructVersionEnum.Old:
                                _waveformFileEpsonL1440 = WaveformFileHelper.LoadFromWaveformFileEpsonL1440(wffilename);
                                break;
                            case WfStructVersionEnum.New:
                                _waveformFileEpsonL1440New = WaveformFileHelper.LoadFromWaveformFileEpsonL1440New(wffilename);
                                break;
                        }
                        // After loading, the UI is cleared and refilled, the first template is
                        // selected and the wave type combos are set to index 6.
                        ClearUi_L1440();
                        SetInfo_L1440();
                        listBox_TempList.SelectedIndex = 0;
                        comboBox_L1440WaveType1.SelectedIndex = 6;
                        comboBox_L1440WaveType2.SelectedIndex = 6;
                        break;
                    case AppType.S2840:

                        switch (WfStructVersion)
                        {
                            case WfStructVersionEnum.Old:
                                _waveformFileEpsonS2840 = WaveformFileHelper.LoadFromWaveformFileEpsonS2840(wffilename);
                                break;
                            case WfStructVersionEnum.New:
                                _waveformFileEpsonS2840New = WaveformFileHelper.LoadFromWaveformFileEpsonS2840New(wffilename);
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        ClearUi_L1440();
                        SetInfo_L1440();
                        listBox_TempList.SelectedIndex = 0;
                        // For S2840 the application type decides how many wave type combos are
                        // set: four for the S2840 types and two for S1600. L1440 types and any
                        // other value throw, and the catch reports this after the file has already
                        // been loaded.
                        switch (applicationType)
                        {
                            case ApplicationType.Yan1_S2840:
                            case ApplicationType.Yan1_S2840_V2:
                                comboBox_L1440WaveType1.SelectedIndex = 6;
                                comboBox_L1440WaveType2.SelectedIndex = 6;
                                comboBox_L1440WaveType3.SelectedIndex = 6;
                                comboBox_L1440WaveType4.SelectedIndex = 6;
                                break;
                            case ApplicationType.Yan1_S1600:
                            case ApplicationType.Yan1_S1600_V2:
                                comboBox_L1440WaveType1.SelectedIndex = 6;
                                comboBox_L1440WaveType2.SelectedIndex = 6;
                                break;
                            case ApplicationType.Yan1_L1440:
                            case ApplicationType.Yan1_L1440_V2:
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        break;
                    // NULL and DX5_XP600_5113 load nothing but still reach HasWfDataEnable(true).
                    case AppType.NULL:
                    case AppType.DX5_XP600_5113:
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                HasWfDataEnable(true);
            }
            catch (Exception exception)
            {
                // On any failure the L1440 UI is cleared and HasWfDataEnable is not called, so
                // HasWfData and the two controls keep their previous state.
                ClearUi_L1440();
                MessageBox.Show("波形数据错误：" + exception.Message);
            }

        }

        /// <summary>
        /// 读取到L1440波形文件后的操作，例如启用/禁用某些控件
        /// </summary>
        private void HasWfDataEnable(bool enable)
        {
            // Sets HasWfData and enables or disables the template edit button and the waveform tab
            // control together.
            HasWfData = enable;
            button_TempEdit.Enabled = enable;
            tabControl_Waveform.Enabled = enable;
        }

        /// <summary>
        /// 导出L1440的数据
        /// </summary>
        /// <param name="vid"></param>
        private void ExportFile_L1440(byte vid)
        {
            try
            {
                // Nothing is written and no message is shown if the dialog is cancelled.
                var saveFileDialog = new SaveFileDialog
                {
                    Filter = @"waveform file|*.wave"
                };
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Ends any edit in progress on the four line grids and the four channel start
                    // grids before writing, so a value still being typed is committed first.
                    dataGridView_L1440Lines1.EndEdit();
                    dataGridView_L1440Lines2.EndEdit();
                    dataGridView_L1440Lines3.EndEdit();
                    dataGridView_L1440Lines4.EndEdit();
                    dataGridView_L1440_CH_Begin1.EndEdit();
                    dataGridView_L1440_CH_Begin2.EndEdit();
                    dataGridView_L1440_CH_Begin3.EndEdit();
                    dataGridView_L1440_CH_Begin4.EndEdit();
                    // vid is passed to WriteToFile together with the object that matches appType
                    // and WfStructVersion. NULL and DX5_XP600_5113 write nothing and show no
                    // message.
                    switch (appType)
                    {
                        case AppType.NULL:
                            break;
                        case AppType.DX5_XP600_5113:
                            break;
                        case AppType.L1440:

                            switch (WfStructVersion)
                            {
                                case WfStructVersionEnum.Old:
                                    WaveformFileHelper.WriteToFile(saveFileDialog.FileName, _waveformFileEpsonL1440, vid);
                                    MessageBox.Show(@"导出成功！");
                                    break;
                                case WfStructVersionEnum.New:
                                    WaveformFileHelper.WriteToFile(saveFileDialog.FileName, _waveformFileEpsonL1440New, vid);
                                    MessageBox.Show(@"导出成功！");
                                    break;
                                default:
                                    throw new ArgumentOutOfRangeException();
                            }

                            break;
                        case AppType.S2840:

                            switch (WfStructVersion)
                            {
                                case WfStructVersionEnum.Old:
                                    WaveformFileHelper.WriteToFile(saveFileDialog.FileName, _waveformFileEpsonS2840, vid);
                                    MessageBox.Show(@"导出成功！");
                                    break;
                                case WfStructVersionEnum.New:
                                    WaveformFileHelper.WriteToFile(saveFileDialog.FileName, _waveformFileEpsonS2840New, vid);
                                    MessageBox.Show(@"导出成功！");
                                    break;
                                default:
                                    throw new ArgumentOutOfRangeException();
                            }
                            break;

                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception from the dialog or the write is shown as a failure message instead
                // of propagating to the caller.
                MessageBox.Show(@"导出失败：" + exception.Message);
            }
        }
         
    }
}
