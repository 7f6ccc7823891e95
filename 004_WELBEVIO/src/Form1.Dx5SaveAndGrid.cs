/*
 * Saves the waveform being edited as a jet-condition file and shows the selected waveform in the
 * grids, either as raw stored values or as scaled display values. SaveWaveformFile_DX5_XP600_5113
 * either patches the loaded _jetConditionFile in place or builds a new one around _waveData, then
 * hands it to WaveformFileHelper. The combo box and checkbox handlers call DataGridViewDataChange
 * and ReDrawChart. DataGridViewDataChange reads the waveform at comboBox_WaveType.SelectedIndex
 * from _waveData and locks some dataGridView_Section columns based on the file's wfType.
 * btnIFSSave_Click separately sends a firing-frequency command packet through CoreInterface.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using SolteBex;

namespace WELBEVIO
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// filename is the output path and vid is passed through to WriteToFile. The name stored
        /// inside the file comes from textBox_WFName, not from filename.
        /// </summary>
        private void SaveWaveformFile_DX5_XP600_5113(string filename, byte vid)
        {
            // Trimming makes whitespace-only input count as empty, so it falls back to "ZENTRA"
            // like an empty box.
            string fileName = textBox_WFName.Text.Trim();
            string author = textBox_Author.Text.Trim();

            // An opened .welbevio file keeps its existing header and section layout. Only the name and
            // author strings and the section color list are replaced in place, so the offsets to
            // other embedded files stay valid.
            if (_isWelbevioFile) // .eops文件保存时不用改变头部含其它文件的偏移量
            {
                // Each entry is read out, changed and stored back at the same index. If JcFileInfo
                // is a value type, changing only the local copy would never reach the list.
                JcFileInfo item = _jetConditionFile.HeadInfo.JcFileInfos[0];
                item.Contents = fileName == string.Empty ? "ZENTRA" : fileName;
                _jetConditionFile.HeadInfo.JcFileInfos[0] = item;

                JcFileInfo item1 = _jetConditionFile.HeadInfo.JcFileInfos[1];
                item1.Contents = author == string.Empty ? "ZENTRA" : author;
                _jetConditionFile.HeadInfo.JcFileInfos[1] = item1;

                // Same read, modify and write-back pattern for the section head. The color list is
                // rebuilt from GetColorList on every save, so color edits are kept.
                var head = _jetConditionFile.SectionInfo.HeadInfo;
                head.ColorLst = GetColorList().ToArray(); // 修改颜色波形段颜色值
                _jetConditionFile.SectionInfo.HeadInfo = head;
            }
            else // 新建文件写头
            {
                // Magic is the 8 ASCII bytes "BJETCOND". The version is parsed from hex "0101",
                // giving 0x0101 = 257. The header declares one section.
                var jetCondHeadInfo = new JetCondHeadInfo()
                {
                    Flag = System.Text.Encoding.ASCII.GetBytes("BJETCOND"),
                    Version = Convert.ToUInt16("0101", 16),
                    SectCount = 1
                };
                var info1 = new JcFileInfo()
                {
                    JcFileInfoHead = new JcFileInfoHead() { Type = JcFileInfoType.JCIF_NAME },
                    Contents = fileName == string.Empty ? "ZENTRA" : fileName
                };
                // info1 holds the name and info2 holds the author. Both get the same "ZENTRA"
                // fallback as the in-place branch.
                var info2 = new JcFileInfo()
                {
                    JcFileInfoHead = new JcFileInfoHead() { Type = JcFileInfoType.JCIF_AUTHOR },
                    Contents = author == string.Empty ? "ZENTRA" : author
                };

                var jetCondHeader = new JetConditionHeader(jetCondHeadInfo);
                // The name entry must be added before the author entry. The .welbevio branch above
                // reads them back by index 0 and 1.
                jetCondHeader.JcFileInfos.Add(info1);
                jetCondHeader.JcFileInfos.Add(info2);

                var colors = GetColorList();
                // Size starts at 0. Dummy (3 bytes) and HeadLst (8 entries) are zero-filled
                // arrays. Only ColorLst carries real values here.
                var jcSectionHead = new JcSectionHead
                {
                    Size = 0,
                    Type = JcSectionType.JCS_WAVEFORM,
                    Dummy = new byte[3],
                    ColorLst = colors.ToArray(),
                    HeadLst = new ushort[8]
                };
                // New files are tagged WfTypeEPSON. The XP600 panel logic and the per-type column
                // locking test for WfTypeEPSONxp600 and WfTypeEPSONdx5 instead.
                var heads = new WaveDataWelbevioHead()
                {
                    wfType = WaveformType.WfTypeEPSON, // 可选择
                    reserved1 = new byte[3]
                };
                // Data points at _waveData, the same object the grids and handlers read from.
                var waveDataWelbevio = new WaveDataWelbevio()
                {
                    HeadInfo = heads,
                    Data = _waveData // wavedata
                };
                var sectionWaveForm = new SectionWaveForm()
                {
                    HeadInfo = jcSectionHead,
                    Data = waveDataWelbevio
                };

                // Replacing _jetConditionFile means later handlers read wfType from this new
                // header.
                _jetConditionFile = new JetConditionFile()
                {
                    HeadInfo = jetCondHeader,
                    SectionInfo = sectionWaveForm
                };
            }

            // Both branches end here. In the .welbevio branch, everything except the names and
            // colors is written exactly as it was loaded.
            WaveformFileHelper.WriteToFile(filename, _jetConditionFile, vid);
        }

        /// <summary>
        /// Switches between raw and scaled display. Raw view also disables groupBox2 and groupBox3
        /// and makes the line and CH grids read-only, so raw values are viewed there but not
        /// edited.
        /// </summary>
        private void checkBox_OriginalData_CheckedChanged(object sender, EventArgs e)
        {
            DataGridViewDataChange();
            ReDrawChart();

            groupBox2.Enabled = !checkBox_OriginalData.Checked;
            groupBox3.Enabled = !checkBox_OriginalData.Checked;

            dataGridView_Lines.ReadOnly = checkBox_OriginalData.Checked;
            dataGridView_CH_Begin.ReadOnly = checkBox_OriginalData.Checked;
        }

        private void btnIFSSave_Click(object sender, EventArgs e)
        {
            // The buffer is 28 bytes, but pipeCmd[0] = 7 counts only the used prefix: length,
            // command, enable flag and a 4-byte int (1 + 1 + 1 + 4). The remaining 21 bytes stay
            // zero.
            var pipeCmd = new byte[28];
            pipeCmd[0] = 0x07; // len
            pipeCmd[1] = 0x7c; // cmd
            pipeCmd[2] = cbxIFSEnable.Checked ? (byte)0x01 : (byte)0x00; // enable
            // Casting the decimal to int truncates any fraction. BitConverter gives the bytes in
            // machine order (little-endian on common platforms), and they are copied to offsets 3
            // to 6.
            var arr = BitConverter.GetBytes((int)numIFS.Value);
            Array.Copy(arr, 0, pipeCmd, 3, 4);

            // The length argument is taken from byte 0, so only the first 7 bytes matter. A return
            // of 0 shows the failure message; any other value shows success.
            int ret = CoreInterface.SetPipeCmdPackage(pipeCmd, pipeCmd[0], 1);
            if (ret == 0)
            {
                MessageBox.Show(@"点火频率设置失败!");
            }
            else
            {
                MessageBox.Show(@"点火频率设置成功!");
            }
        }

        /// <summary>
        /// Uses comboBox_WaveType's index, not this combo's own, so the section rows are refilled
        /// for the currently selected waveform. dataGridView_Section needs at least
        /// resultList.Count rows. Values go into columns 1 to 8, and column 0 is left alone.
        /// </summary>
        private void comboBox_EpsonCtrlCmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = comboBox_WaveType.SelectedIndex;
            if (index >= 0)
            {
                var yShaftSignal = _waveData.EpsonCtrlSignals[index];
                var resultList = GetCheckList(yShaftSignal, index);
                for (int i = 0; i < resultList.Count; i++)
                {
                    dataGridView_Section.Rows[i].Cells[1].Value = resultList[i][0];
                    dataGridView_Section.Rows[i].Cells[2].Value = resultList[i][1];
                    dataGridView_Section.Rows[i].Cells[3].Value = resultList[i][2];
                    dataGridView_Section.Rows[i].Cells[4].Value = resultList[i][3];
                    dataGridView_Section.Rows[i].Cells[5].Value = resultList[i][4];
                    dataGridView_Section.Rows[i].Cells[6].Value = resultList[i][5];
                    dataGridView_Section.Rows[i].Cells[7].Value = resultList[i][6];
                    dataGridView_Section.Rows[i].Cells[8].Value = resultList[i][7];
                }
            }
        }

        /// <summary>
        /// The control-command panel is shown or hidden only when waveCmdFlg is 1 and the loaded
        /// file's wfType is WfTypeEPSONxp600. Otherwise, and for wave types not listed below, it
        /// keeps its current visibility.
        /// </summary>
        private void comboBox_WaveType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = comboBox_WaveType.SelectedIndex;
            if (index >= 0)
            {
                if (_waveData.Head.waveCmdFlg == 1 && _jetConditionFile.SectionInfo.Data.HeadInfo.wfType == WaveformType.WfTypeEPSONxp600)
                {
                    // Waveforms and EpsonCtrlSignals are indexed with the same combo index, so the
                    // code treats them as parallel lists.
                    var waveType = _waveData.Waveforms[index].Type;
                    switch (waveType)
                    {
                        // XP600只有涂层可以用
                        case WaveType.VSD1_PASS_BEFORE:
                        case WaveType.VSD2_PASS_BEFORE:
                        case WaveType.VSD3_PASS_BEFORE:
                        case WaveType.VSD4_PASS_BEFORE:
                        case WaveType.PASS_BETWEEN:
                        case WaveType.VSD11:
                        case WaveType.VSD21:
                            {
                                panel_EpsonCtrlCmd.Visible = false;
                                break;
                            }
                            
                        // Only these four types show the panel. The pass-before, pass-between,
                        // VSD11 and VSD21 types above hide it.
                        case WaveType.VSD31:
                        case WaveType.VSD32:
                        case WaveType.VSD41:
                        case WaveType.VSD42:
                            panel_EpsonCtrlCmd.Visible = true;
                            break;

                        default:
                            break;
                    }
                }
            }

            // The grids and chart are refreshed on every selection change, whether or not the
            // panel branch ran.
            DataGridViewDataChange();
            ReDrawChart();
        }

        /// <summary>
        /// With no selection (index -1), neither branch touches any control. Both branches fill the
        /// same three grids and five numeric boxes and differ only in scaling. Only the scaled
        /// branch changes column locks in dataGridView_Section; raw view leaves the previous locks
        /// in place.
        /// </summary>
        private void DataGridViewDataChange()
        {
            int index = comboBox_WaveType.SelectedIndex;

            if (checkBox_OriginalData.Checked) // 原始数据
            {
                if (index >= 0)
                {
                    dataGridView_Lines.Rows.Clear();
                    foreach (var WaveSegment in _waveData.Waveforms[index].WaveSegments)
                    {
                        // Raw view shows the stored voltage code and step count unchanged.
                        dataGridView_Lines.Rows.Add(WaveSegment.Voltage, WaveSegment.StepCount);
                    }

                    dataGridView_CH_Begin.Rows.Clear();
                    EpsonCtrlSignal yShaftSignal = _waveData.EpsonCtrlSignals[index];
                    dataGridView_CH_Begin.Rows.Add(yShaftSignal.CH_Begin_1.ToString("F2"));
                    dataGridView_CH_Begin.Rows.Add(yShaftSignal.CH_Begin_2.ToString("F2"));
                    dataGridView_CH_Begin.Rows.Add(yShaftSignal.CH_Begin_3.ToString("F2"));
                    dataGridView_CH_Begin.Rows.Add(yShaftSignal.CH_Begin_4.ToString("F2"));
                    dataGridView_CH_Begin.Rows.Add(yShaftSignal.CH_Begin_5.ToString("F2"));
                    dataGridView_CH_Begin.Rows.Add(yShaftSignal.CH_Begin_6.ToString("F2"));

                    // Raw counts go straight into the NumericUpDowns. Like any NumericUpDown,
                    // assigning a value outside Minimum..Maximum throws.
                    numericUpDown_LAT_Begin_2.Value = yShaftSignal.LAT_Begin_2;
                    numericUpDown_SCK_Begin_1.Value = yShaftSignal.SCK_Begin_1;
                    numericUpDown_SCK_Begin_2.Value = yShaftSignal.SCK_Begin_2;
                    numericUpDown_WAVE_Begin.Value = yShaftSignal.WaveBeginTime;
                    numericUpDown_TOTAL.Value = yShaftSignal.WaveTotalTime;

                    // GetCheckList gets the raw signal in both views, so the section grid looks
                    // the same whichever view is active.
                    var resultList = GetCheckList(yShaftSignal, index);
                    for (int i = 0; i < resultList.Count; i++)
                    {
                        dataGridView_Section.Rows[i].Cells[1].Value = resultList[i][0];
                        dataGridView_Section.Rows[i].Cells[2].Value = resultList[i][1];
                        dataGridView_Section.Rows[i].Cells[3].Value = resultList[i][2];
                        dataGridView_Section.Rows[i].Cells[4].Value = resultList[i][3];
                        dataGridView_Section.Rows[i].Cells[5].Value = resultList[i][4];
                        dataGridView_Section.Rows[i].Cells[6].Value = resultList[i][5];
                        dataGridView_Section.Rows[i].Cells[7].Value = resultList[i][6];
                        dataGridView_Section.Rows[i].Cells[8].Value = resultList[i][7];
                    }
                }
            }
            else // 显示数据
            {
                if (index >= 0)
                {
                    dataGridView_Lines.Rows.Clear();
                    foreach (var WaveSegment in _waveData.Waveforms[index].WaveSegments)
                    {
                        // Voltage goes through ConvertToAnalog, and steps are divided by 12 as
                        // floats. For example, StepCount 60 is shown as "5.00" and 7 as "0.58".
                        dataGridView_Lines.Rows.Add(ConvertToAnalog(WaveSegment.Voltage).ToString("F2"), (WaveSegment.StepCount / 12f).ToString("F2"));
                    }

                    dataGridView_CH_Begin.Rows.Clear();
                    var yShaftSignal = _waveData.EpsonCtrlSignals[index];
                    // Channel begin counts are divided by 48. For example, 96 is shown as "2.00"
                    // and 100 as "2.08".
                    dataGridView_CH_Begin.Rows.Add((yShaftSignal.CH_Begin_1 / 48f).ToString("F2"));
                    dataGridView_CH_Begin.Rows.Add((yShaftSignal.CH_Begin_2 / 48f).ToString("F2"));
                    dataGridView_CH_Begin.Rows.Add((yShaftSignal.CH_Begin_3 / 48f).ToString("F2"));
                    dataGridView_CH_Begin.Rows.Add((yShaftSignal.CH_Begin_4 / 48f).ToString("F2"));
                    dataGridView_CH_Begin.Rows.Add((yShaftSignal.CH_Begin_5 / 48f).ToString("F2"));
                    dataGridView_CH_Begin.Rows.Add((yShaftSignal.CH_Begin_6 / 48f).ToString("F2"));

                    // 数据大多数时间都是固定死的，数字变动与否并没有界面提示
                    numericUpDown_LAT_Begin_2.Value = Math.Round((decimal)(yShaftSignal.LAT_Begin_2/48f), 2);
                    // The same /48 scaling, rounded to two decimals before assignment: 100 / 48 =
                    // 2.0833 becomes 2.08. Rounding here loses precision relative to the stored
                    // count.
                    numericUpDown_SCK_Begin_1.Value = Math.Round((decimal)(yShaftSignal.SCK_Begin_1/48f), 2);
                    numericUpDown_SCK_Begin_2.Value = Math.Round((decimal)(yShaftSignal.SCK_Begin_2/48f), 2);
                    numericUpDown_WAVE_Begin.Value = Math.Round((decimal)(yShaftSignal.WaveBeginTime/48f), 2);
                    numericUpDown_TOTAL.Value = Math.Round((decimal)(yShaftSignal.WaveTotalTime/48f), 2);

                    var resultList = GetCheckList(yShaftSignal, index);

                    for (int i = 0; i < resultList.Count; i++)
                    {
                        dataGridView_Section.Rows[i].Cells[1].Value = resultList[i][0];
                        dataGridView_Section.Rows[i].Cells[2].Value = resultList[i][1];
                        dataGridView_Section.Rows[i].Cells[3].Value = resultList[i][2];
                        dataGridView_Section.Rows[i].Cells[4].Value = resultList[i][3];
                        dataGridView_Section.Rows[i].Cells[5].Value = resultList[i][4];
                        dataGridView_Section.Rows[i].Cells[6].Value = resultList[i][5];
                        dataGridView_Section.Rows[i].Cells[7].Value = resultList[i][6];
                        dataGridView_Section.Rows[i].Cells[8].Value = resultList[i][7];
                    }

                    // 屏蔽部分控制组合
                    switch (_jetConditionFile.SectionInfo.Data.HeadInfo.wfType)
                    {
                        // DX5
                        case WaveformType.WfTypeEPSONdx5:
                            {
                                // DX5 files: for VSD11, VSD31 and VSD41, columns 5 and up are
                                // grayed and made read-only. Columns below 5 are not reset in that
                                // case and keep whatever state an earlier call gave them.
                                var waveType = _waveData.Waveforms[index].Type;
                                switch (waveType)
                                {
                                    case WaveType.VSD11:  // 涂层头打印碰片规避pass
                                    case WaveType.VSD31:  // 表格打印碰片规避pass
                                    case WaveType.VSD41:  // 品牌图打印碰片规避pass
                                        for (int i = 0; i < dataGridView_Section.Columns.Count; i++)
                                        {
                                            if (i >= 5)
                                            {
                                                dataGridView_Section.Columns[i].ReadOnly = true; // 设置为灰色不可编辑状态
                                                dataGridView_Section.Columns[i].DefaultCellStyle.BackColor = Color.Gray;
                                            }
                                        }
                                        break;

                                    default:
                                        // Any other DX5 wave type unlocks every column and
                                        // restores the window background.
                                        for (int i = 0; i < dataGridView_Section.Columns.Count; i++)
                                        {
                                            dataGridView_Section.Columns[i].ReadOnly = false;
                                            dataGridView_Section.Columns[i].DefaultCellStyle.BackColor = SystemColors.Window;
                                        }
                                        break;
                                }
                            }
                            break; // end.

                        // xp600
                        case WaveformType.WfTypeEPSONxp600:
                            {
                                // XP600 files split the grid at column 5, with every column set
                                // explicitly. VSD32 and VSD42 lock columns 0 to 4 and unlock the
                                // rest. VSD31 and VSD41 do the opposite. Other types unlock all
                                // columns.
                                var waveType = _waveData.Waveforms[index].Type;
                                switch (waveType)
                                {
                                    case WaveType.VSD32:
                                    case WaveType.VSD42:
                                        for (int i = 0; i < dataGridView_Section.Columns.Count; i++)
                                        {
                                            if (i < 5)
                                            {
                                                dataGridView_Section.Columns[i].ReadOnly = true; // 设置为灰色不可编辑状态
                                                dataGridView_Section.Columns[i].DefaultCellStyle.BackColor = Color.Gray;
                                            }
                                            else
                                            {
                                                dataGridView_Section.Columns[i].ReadOnly = false;
                                                dataGridView_Section.Columns[i].DefaultCellStyle.BackColor = SystemColors.Window;
                                            }
                                        }
                                        break;

                                    case WaveType.VSD31: // 表格打印碰片规避pass
                                    case WaveType.VSD41: // 品牌图打印碰片规避pass
                                        for (int i = 0; i < dataGridView_Section.Columns.Count; i++)
                                        {
                                            if (i >= 5)
                                            {
                                                dataGridView_Section.Columns[i].ReadOnly = true; // 设置为灰色不可编辑状态
                                                dataGridView_Section.Columns[i].DefaultCellStyle.BackColor = Color.Gray;
                                            }
                                            else
                                            {
                                                dataGridView_Section.Columns[i].ReadOnly = false;
                                                dataGridView_Section.Columns[i].DefaultCellStyle.BackColor = SystemColors.Window;
                                            }
                                        }
                                        break;

                                    default:
                                        for (int i = 0; i < dataGridView_Section.Columns.Count; i++)
                                        {
                                            dataGridView_Section.Columns[i].ReadOnly = false;
                                            dataGridView_Section.Columns[i].DefaultCellStyle.BackColor = SystemColors.Window;
                                        }
                                        break;
                                }
                            }
                            break; // end

                        // Any other file type, including WfTypeEPSON given to newly built files,
                        // leaves every section column editable.
                        default:
                            for (int i = 0; i < dataGridView_Section.Columns.Count; i++)
                            {
                                dataGridView_Section.Columns[i].ReadOnly = false;
                                dataGridView_Section.Columns[i].DefaultCellStyle.BackColor = SystemColors.Window;
                            }
                            break;
                    }
                }
            }
        }
    }
}
