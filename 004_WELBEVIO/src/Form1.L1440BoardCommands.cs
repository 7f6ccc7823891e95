/*
 * Drives the debug page for the L1440/S2840 print-head boards and the DX5 board: it reads and
 * writes label voltages, reads and downloads waveforms, reads and writes shock settings, and
 * handles the temperature-curve list and waveform-segment editing. Slow exchanges follow one
 * pattern. A click handler checks the head-board and head selections, copies them into
 * HeadBoardIndex and HeadIndex, disables the controls and starts a background thread. That thread
 * resets a shared AutoResetEvent, sends an EP0 command and waits a set number of seconds for the
 * event. Results, messages and the final re-enable of the controls go back to the UI thread
 * through BeginInvoke. Quick commands are sent straight from the UI thread.
 */
using SolteBex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Hashtable = System.Collections.Hashtable;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms.Design;

// ReSharper disable LocalizableElement

namespace WELBEVIO
{
    public partial class Form1 : Form
    {
        #region 方法

        /// <summary>
        /// Byte -> List
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private List<List<bool>> GetCheckListL1440(ushort value)
        {
            // Builds a 4x4 grid from the 16 bits of value, where checkList[i][j] is bit (i + 4*j).
            // For example, 0x0021 sets bits 0 and 5, so only [0][0] and [1][1] are true.
            // SetCheckListL1440 uses the same bit mapping in the other direction.
            List<List<bool>> checkList = new List<List<bool>>();
            for (int i = 0; i < 4; i++)
            {
                List<bool> temp = new List<bool>();
                for (int j = 0; j < 4; j++)
                {
                    // The shift takes bit i + 4*j down to position 0, the mask keeps only that
                    // bit, and the trailing ">> 0" changes nothing.
                    temp.Add((((value >> (i + 4 * j)) & 0x0001) >> 0) == 0x01);
                }
                checkList.Add(temp);
            }

            return checkList;
        }

        /// <summary>
        /// List-＞Byte
        /// </summary>
        /// <param name="value"></param>
        /// <param name="checkList"></param>
        /// <param name="index"></param>
        private void SetCheckListL1440(ref UInt32 value, List<List<bool>> checkList, int index)
        {
            // Packs the grid back into 16 bits with bit 4*j + i for checkList[i][j], matching
            // GetCheckListL1440. A row of 4 or more, or a column of 4 or more, gives a bit past
            // 15, which the ushort cast drops.
            ushort temp = (ushort)0x0000;
            for (int i = 0; i < checkList.Count; i++)
            {
                List<bool> t = checkList[i];
                for (int j = 0; j < t.Count; j++)
                {
                    if (t[j])
                    {
                        // A false cell leaves its bit at 0, because temp starts empty and is only
                        // ever OR-ed.
                        temp |= (ushort)(0x0001 << (4 * j + i));
                    }
                }
            }

            // index picks which half of the 32-bit value receives the packed 16 bits, and the
            // other half is kept. Any index other than 1 or 2 leaves value unchanged.
            switch (index)
            {
                case 1:
                    // Index 1 writes the high half. For example, value 0x1234ABCD with temp 0x0021
                    // becomes 0x0021ABCD.
                    value = (value & 0x0000FFFF) | (((uint)temp) << 16);
                    break;
                case 2:
                    // Index 2 writes the low half. For example, value 0x1234ABCD with temp 0x0021
                    // becomes 0x12340021.
                    value = (value & 0xFFFF0000) | temp;
                    break;
            }
        }

        /// <summary>
        /// 回读Lable工作线程类
        /// </summary>
        private void GetLabelVoltThread()
        {
            // The reset comes before the send, so a signal left over from an earlier request
            // cannot satisfy the wait below.
            _getDataAutoResetEvent.Reset();
            // The read-label request is 3 bytes: the 0xC5 0x77 command followed by the selected
            // head number.
            byte[] buf = new byte[3];
            buf[0] = 0xC5;
            buf[1] = 0x77;
            buf[2] = HeadIndex;
            uint len = (uint)buf.Length;
            // The head-board number is copied once here. The click handler sets it before starting
            // this thread.
            UInt16 headBoardIndex = HeadBoardIndex;
            int ret = CoreInterface.SetEpsonEP0Cmd(0x80, buf, ref len, headBoardIndex, 0);
            // SetEpsonEP0Cmd returns 0 on failure. In that case no reply is waited for, but the
            // controls are still re-enabled at the end.
            if (ret == 0)
            {
                this.BeginInvoke(new Action(() =>
                {
                    MessageBox.Show("命令发送失败！");
                }));
            }
            else
            {
                // _getTimeout is in seconds. WaitOne returns false if the event is not signaled in
                // time, and that is reported as a timeout.
                if (_getDataAutoResetEvent.WaitOne(_getTimeout * 1000))
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        // The number of channels to refresh depends on the head type: 2 for L1440
                        // and S1600, 4 for S2840. The grid for each channel is refreshed before
                        // its chart is redrawn. Any exception thrown in this switch is raised on
                        // the UI thread when the queued delegate runs, not inside this method.
                        switch (appType)
                        {
                            case AppType.L1440:
                                DataGridViewDataChangeL1440(1);
                                DataGridViewDataChangeL1440(2);
                                ReDrawChartL1440(1);
                                ReDrawChartL1440(2);
                                break;
                            case AppType.S2840:
                                switch (applicationType)
                                {
                                    case ApplicationType.Yan1_S2840:
                                    case ApplicationType.Yan1_S2840_V2:
                                        DataGridViewDataChangeL1440(1);
                                        DataGridViewDataChangeL1440(2);
                                        DataGridViewDataChangeL1440(3);
                                        DataGridViewDataChangeL1440(4);
                                        ReDrawChartL1440(1);
                                        ReDrawChartL1440(2);
                                        ReDrawChartL1440(3);
                                        ReDrawChartL1440(4);
                                        break;
                                    case ApplicationType.Yan1_S1600:
                                    case ApplicationType.Yan1_S1600_V2:
                                        DataGridViewDataChangeL1440(1);
                                        DataGridViewDataChangeL1440(2);
                                        ReDrawChartL1440(1);
                                        ReDrawChartL1440(2);
                                        break;
                                    case ApplicationType.Yan1_L1440:
                                    case ApplicationType.Yan1_L1440_V2:
                                    default:
                                        throw new ArgumentOutOfRangeException();
                                }

                                break;
                            case AppType.NULL:
                            case AppType.DX5_XP600_5113:
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                    }));
                    // This is queued after the refresh delegate, and BeginInvoke runs delegates in
                    // order, so the message box opens only after the grids and charts are updated.
                    this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show("读取Lable成功！");
                    }));
                }
                else
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show("读取Lable失败！：超时！");
                    }));
                }
            }

            // Every path reaches this line, so the controls disabled by button_LabelVoltGet_Click
            // are turned back on.
            this.BeginInvoke(new Action<bool>(SetAllControlsEnable), true);
        }
        #endregion


        #region 调试页面

        /// <summary>
        /// 读取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_LabelVoltGet_Click(object sender, EventArgs e)
        {
            // A SelectedIndex of -1 means nothing is selected, so no command is sent and the
            // controls stay enabled.
            if (comboBox_HeadBoardIndex.SelectedIndex < 0 ||
                comboBox_HeadSelected.SelectedIndex < 0)
            {
                MessageBox.Show("请选择头版号和喷头号！");
                return;
            }

            // The controls are disabled before the worker starts, so a second request cannot
            // overlap this one and overwrite the shared head indexes or the event.
            // GetLabelVoltThread turns them back on.
            SetAllControlsEnable(false);
            HeadBoardIndex = (UInt16)comboBox_HeadBoardIndex.SelectedIndex;
            HeadIndex = (byte)comboBox_HeadSelected.SelectedIndex;
            // As a background thread it does not keep the process running after the form closes.
            Thread t = new Thread(GetLabelVoltThread) { IsBackground = true };
            t.Start();
        }

        private void button_L1440ReadWaveform_Click(object sender, EventArgs e)
        {
            if (comboBox_HeadBoardIndex.SelectedIndex < 0 ||
                comboBox_HeadSelected.SelectedIndex < 0)
            {
                MessageBox.Show("请选择头版号和喷头号！");
                return;
            }

            HeadBoardIndex = (UInt16)comboBox_HeadBoardIndex.SelectedIndex;
            HeadIndex = (byte)comboBox_HeadSelected.SelectedIndex;

            // The UI is cleared before the read starts, so old waveform values are not left on
            // screen if the read fails or times out.
            ClearUi_L1440();

            SetAllControlsEnable(false);
            Thread t = new Thread(L1440ReadWaveformThread) { IsBackground = true };
            t.Start();
        }

        /// <summary>
        /// Asks the selected head for its waveform and waits for the reply in ep6Data. The reply is
        /// saved as a temp.wave file and then imported through ImportFile_L1440. The finally block
        /// re-enables the controls on every path, including the early returns and the exceptions.
        /// </summary>
        private void L1440ReadWaveformThread()
        {
            try
            {
                _getDataAutoResetEvent.Reset();
                // ep6Data is cleared so that after the event fires, a null value means the signal
                // came with no waveform. A leftover buffer from an earlier read cannot be mistaken
                // for this one.
                ep6Data = null;
                UInt16 headBoardIndex = HeadBoardIndex;
                // The buffer is 8 bytes long but only the first three are set. The rest stay zero,
                // and the full length of 8 is sent.
                byte[] buf = new byte[8];
                buf[0] = 0xc5;
                buf[1] = 0x70;
                buf[2] = HeadIndex;
                uint length = (uint)buf.Length;

                int ret = CoreInterface.SetEpsonEP0Cmd(0x80, buf, ref length, headBoardIndex, 0);
                if (ret == 0)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show("命令发送失败！");
                    }));
                    return;
                }

                if (_getDataAutoResetEvent.WaitOne(_getTimeout * 1000))
                {
                    if (ep6Data != null)
                    {
                        readwaveformfilename = Path.Combine(Application.StartupPath, "temp.wave");
                        // The file layout is the VidFromDog byte followed by the raw reply bytes,
                        // all Base64-encoded as text. This puts the reply in the same form that
                        // ImportFile_L1440 reads.
                        List<byte> bytes = new List<byte>();
                        bytes.Add(VidFromDog);
                        bytes.AddRange(ep6Data);
                        string s = Convert.ToBase64String(bytes.ToArray());
                        File.WriteAllText(readwaveformfilename, s);
                        // The import runs on the UI thread because it fills controls. The file is
                        // fully written before this call is queued.
                        this.BeginInvoke(new Action<string>(ImportFile_L1440), readwaveformfilename);
                        return;
                    }

                    this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show("无波形数据！");
                    }));
                    return;
                }

                this.BeginInvoke(new Action(() =>
                {
                    MessageBox.Show("读取波形超时！");
                }));
            }
            catch (Exception ex)
            {
                this.BeginInvoke(new Action(() =>
                {
                    MessageBox.Show("读取波形失败：" + ex.Message);
                }));
            }
            finally
            {
                this.BeginInvoke(new Action<bool>(SetAllControlsEnable), true);
            }
        }

        /// <summary>
        /// 下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Download_Click(object sender, EventArgs e)
        {
            try
            {
                // AppType.NULL matches no case, so the click does nothing in that case.
                switch (appType)
                {
                    case AppType.DX5_XP600_5113:

                        // The DX5 page has its own head-board and head combo boxes, separate from
                        // the L1440/S2840 ones.
                        if (comboBox_HeadBoardIndex_DX5.SelectedIndex == -1 ||
                            comboBox_HeadIndex_DX5.SelectedIndex == -1)
                        {
                            MessageBox.Show("请选择头版号和喷头号！");
                            return;
                        }

                        SetAllControlsEnable(false);
                        HeadBoardIndex = (UInt16)comboBox_HeadBoardIndex_DX5.SelectedIndex;
                        HeadIndex = (byte)comboBox_HeadIndex_DX5.SelectedIndex;

                        // The DX5 waveform is saved to temp.wave first. GetBytesFromWaveFormInfo2
                        // then reads that file back to build the bytes, so the save has to finish
                        // before the worker starts.
                        readwaveformfilename = Path.Combine(Application.StartupPath, "temp.wave");
                        SaveWaveformFile_DX5_XP600_5113(readwaveformfilename, VidFromDog);

                        Thread downDx5 = new Thread(DownloadWaveForm) { IsBackground = true };
                        downDx5.Start(WaveformFileHelper.GetBytesFromWaveFormInfo2(readwaveformfilename));

                        break;
                    case AppType.L1440:
                    case AppType.S2840:

                        // The voltage-range error flags are checked before the head selection. A
                        // waveform with out-of-range voltages is never sent, and the controls stay
                        // enabled.
                        if (L1440_DataError)
                        {
                            MessageBox.Show("电压值输入超出范围（" + L1440MinVoltValue.ToString("F1") + "V-" + L1440MaxVoltValue.ToString("F1") + "V）！请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        if (S2840_DataError)
                        {
                            MessageBox.Show("电压有超出最大电压值（" + S2840_MaxVoltValue.ToString("F1") + "V）！请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        if (comboBox_HeadSelected.SelectedIndex == -1
                            ||
                            comboBox_HeadBoardIndex.SelectedIndex == -1)
                        {
                            MessageBox.Show("请选择头版号和喷头号！");
                            return;
                        }

                        SetAllControlsEnable(false);
                        HeadBoardIndex = (UInt16)comboBox_HeadBoardIndex.SelectedIndex;
                        HeadIndex = (byte)comboBox_HeadSelected.SelectedIndex;

                        // Both branches pass DownloadWaveForm a byte array built from the waveform
                        // file of the current head type. WfStructVersion decides whether the
                        // old-structure or the new-structure file object is used.
                        switch (appType)
                        {
                            case AppType.L1440:
                                Thread down = new Thread(DownloadWaveForm) { IsBackground = true };
                                switch (WfStructVersion)
                                {
                                    case WfStructVersionEnum.Old:
                                        down.Start(WaveformFileHelper.GetBytesFromWaveFormInfo(_waveformFileEpsonL1440));
                                        break;
                                    case WfStructVersionEnum.New:
                                        down.Start(WaveformFileHelper.GetBytesFromWaveFormInfo(_waveformFileEpsonL1440New));
                                        break;
                                    default:
                                        throw new ArgumentOutOfRangeException();
                                }
                                break;
                            case AppType.S2840:
                                {
                                    Thread downS2840 = new Thread(DownloadWaveForm) { IsBackground = true };
                                    switch (WfStructVersion)
                                    {
                                        case WfStructVersionEnum.Old:
                                            downS2840.Start(WaveformFileHelper.GetBytesFromWaveFormInfo(
                                                    _waveformFileEpsonS2840));
                                            break;
                                        case WfStructVersionEnum.New:
                                            downS2840.Start(WaveformFileHelper.GetBytesFromWaveFormInfo(
                                                    _waveformFileEpsonS2840New));
                                            break;
                                        default:
                                            throw new ArgumentOutOfRangeException();
                                    }
                                    break;
                                }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // An exception in the setup, such as an unknown WfStructVersion or a failure while
                // building the bytes, is shown here and the controls are re-enabled. If that
                // happened, no worker was started to re-enable them.
                MessageBox.Show(ex.Message);
                SetAllControlsEnable(true);
            }
        }

        /// <summary>
        /// 下载到打印头
        /// </summary>
        private void DownloadWaveForm(object infoBytes)
        {
            // infoBytes is typed as object because it arrives through Thread.Start. Both branches
            // build the same packet: a 21-byte header followed by the waveform bytes. Only the
            // S2840 branch then waits for a confirmation from the board.
            switch (appType)
            {
                case AppType.L1440:
                case AppType.DX5_XP600_5113:
                    {
                        // If the argument is not a byte array, nothing is sent and no message
                        // appears, but the controls are still re-enabled at the end.
                        byte[] infoBytesInner = infoBytes as byte[];

                        if (infoBytesInner != null)
                        {
                            // Header bytes not set below stay zero. Byte 0 is 0x3B, byte 2 is the
                            // global head number and byte 19 is 1, and the waveform starts at
                            // offset 21.
                            int nLength = 21 + infoBytesInner.Length;
                            byte[] data = new byte[nLength];
                            data[0] = 0x3B;
                            data[1] = 0x00;
                            // This flattens the board and head into one head number. For example,
                            // with HeadNumPerHeadBoard = 4, board 1 and head 2 give 1*4 + 2 = 6.
                            // The cast keeps only the low 8 bits.
                            data[2] = (byte)(HeadBoardIndex * HeadNumPerHeadBoard + HeadIndex);
                            data[19] = 0x01;

                            Array.Copy(infoBytesInner, 0, data, 21, infoBytesInner.Length);

                            int nRet = CoreInterface.Down382WaveForm(data, nLength, 0);

                            // For L1440 and DX5, a non-zero return from Down382WaveForm is treated
                            // as success, without waiting for any reply from the board.
                            if (nRet != 0)
                            {
                                this.BeginInvoke(new Action(() =>
                                {
                                    MessageBox.Show("下载波形成功！");
                                }));
                            }
                            else
                            {
                                this.BeginInvoke(new Action(() =>
                                {
                                    MessageBox.Show("下载波形失败！");
                                }));
                            }
                        }

                        break;
                    }
                case AppType.S2840:
                    {
                        // The reset comes before the send, so only a confirmation for this
                        // download can end the wait.
                        _setDataAutoResetEvent.Reset();

                        byte[] infoBytesInner = infoBytes as byte[];
                        if (infoBytesInner != null)
                        {
                            int nLength = 21 + infoBytesInner.Length;
                            byte[] data = new byte[nLength];
                            data[0] = 0x3B;
                            data[1] = 0x00;
                            data[2] = (byte)(HeadBoardIndex * HeadNumPerHeadBoard + HeadIndex);
                            data[19] = 0x01;

                            Array.Copy(infoBytesInner, 0, data, 21, infoBytesInner.Length);

                            int nRet = CoreInterface.Down382WaveForm(data, nLength, 0);

                            if (nRet != 0)
                            {
                                // _setTimeout is in seconds. The event only says that a reply
                                // arrived. Whether the download succeeded is read from
                                // _downloadSuccess, which is assumed to be set before the event is
                                // signaled.
                                if (!_setDataAutoResetEvent.WaitOne(_setTimeout * 1000))
                                {
                                    this.BeginInvoke(new Action(() =>
                                    {
                                        MessageBox.Show("下载波形失败：超时！");
                                    }));
                                    // This break, like the ones below, leaves the outer switch, so
                                    // the controls are still re-enabled.
                                    break;
                                }

                                if (_downloadSuccess)
                                {
                                    this.BeginInvoke(new Action(() =>
                                    {
                                        MessageBox.Show("下载波形成功！");
                                    }));
                                    break;
                                }

                                this.BeginInvoke(new Action(() =>
                                {
                                    MessageBox.Show("下载波形失败！");
                                }));
                                break;
                            }

                            this.BeginInvoke(new Action(() =>
                            {
                                MessageBox.Show("下载波形失败！");
                            }));
                        }

                        break;
                    }
            }

            // All app types and all outcomes reach this line, which undoes the disable done in
            // button_Download_Click.
            this.BeginInvoke(new Action<bool>(SetAllControlsEnable), true);
        }

        /// <summary>
        /// 保存墨量参数 L1440、S2840
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_IFSSaveL1440_Click(object sender, EventArgs e)
        {
            // The buffer is 28 bytes, but buf[0] = 7 is also passed as the length, so only bytes 0
            // to 6 are used. These are the 0x07 0x7C header, an enable byte of 1 or 0, and a
            // 4-byte int value.
            byte[] buf = new byte[28];
            buf[0] = 0x07;
            buf[1] = 0x7C;
            buf[2] = (byte)(checkBox_IFSEnableL1440.Checked ? 1 : 0);
            // The decimal value is cut to an int, dropping any fraction. BitConverter writes it in
            // the machine's byte order into bytes 3 to 6.
            byte[] temp = BitConverter.GetBytes((int)numericUpDown_IFSL1440.Value);
            Array.Copy(temp, 0, buf, 3, 4);

            // This runs synchronously on the UI thread and waits for no reply. A return of 0
            // counts as failure.
            int ret = CoreInterface.SetPipeCmdPackage(buf, buf[0], 1);
            if (ret == 0)
            {
                MessageBox.Show("Wave_IFSave Failed!");
                return;
            }

            MessageBox.Show("Wave_IFSave Successful!");
        }

        /// <summary>
        /// 检查点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_DotCheck_Click(object sender, EventArgs e)
        {
            // The dot-check packet is 9 bytes: 0x15 0x01 0x03, then the DPI code, a 2-byte spacing
            // value of 0, and then 0x00 0x01 0x00.
            byte[] buf = new byte[9];
            buf[0] = 0x15;
            buf[1] = 0x01;
            buf[2] = 0x03;
            // The DPI code is the combo index plus 1, so the first entry sends 1 and no selection
            // (-1) sends 0.
            buf[3] = (byte)(m_ComboBox_DPI.SelectedIndex + 1);
            short m_ValueSpace = 0;
            byte[] bytes = BitConverter.GetBytes(m_ValueSpace);
            Buffer.BlockCopy(bytes, 0, buf, 4, 2);
            buf[6] = 0x00;
            buf[7] = 0x01;
            buf[8] = 0x00;
            uint len = (uint)buf.Length;

            // The request code here is 0x7F and the board argument is a fixed 3, unlike the 0x80
            // head-board commands elsewhere in this form. Only failure is reported.
            int ret = CoreInterface.SetEpsonEP0Cmd(0x7F, buf, ref len, 3, 0);
            if (ret == 0)
            {
                MessageBox.Show("Dot Check failed!", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_LabelVoltSet_Click(object sender, EventArgs e)
        {
            // This checks the same selections as the read handler. The heavy work happens in
            // SetLabelVoltThread, which re-enables the controls when it is done.
            if (comboBox_HeadBoardIndex.SelectedIndex < 0 ||
                comboBox_HeadSelected.SelectedIndex < 0)
            {
                MessageBox.Show("请选择头版号和喷头号！");
                return;
            }

            SetAllControlsEnable(false);
            HeadBoardIndex = (UInt16)comboBox_HeadBoardIndex.SelectedIndex;
            HeadIndex = (byte)comboBox_HeadSelected.SelectedIndex;
            Thread t = new Thread(SetLabelVoltThread) { IsBackground = true };
            t.Start();
        }

        /// <summary>
        /// 设置Lable工作线程类
        /// </summary>
        private void SetLabelVoltThread()
        {
            // The flag is cleared before the send, so the result message only reflects a reply to
            // this request. The reply handling is assumed to set the flag before signaling
            // _setDataAutoResetEvent.
            SetLabelFlag = false;
            _setDataAutoResetEvent.Reset();
            // The write-label packet is 0xC5 0x78 and the head number, then a count of voltages
            // and that many 4-byte floats. For example, L1440 sends 3 + 1 + 2*4 = 12 bytes and
            // S2840 sends 3 + 1 + 4*4 = 20 bytes.
            List<byte> bytes = new List<byte>() { 0xC5, 0x78, HeadIndex };
            // For any other app type, only the 3-byte header is sent, with no count and no
            // voltages.
            switch (appType)
            {
                case AppType.L1440:
                    bytes.Add(2);
                    // Each decimal voltage is converted to a single-precision float, so it may
                    // lose precision beyond float range.
                    bytes.AddRange(BitConverter.GetBytes((float)numericUpDown_LabelVolt1.Value));
                    bytes.AddRange(BitConverter.GetBytes((float)numericUpDown_LabelVolt2.Value));
                    break;
                case AppType.S2840:
                    bytes.Add(4);
                    bytes.AddRange(BitConverter.GetBytes((float)numericUpDown_LabelVolt1.Value));
                    bytes.AddRange(BitConverter.GetBytes((float)numericUpDown_LabelVolt2.Value));
                    bytes.AddRange(BitConverter.GetBytes((float)numericUpDown_LabelVolt3.Value));
                    bytes.AddRange(BitConverter.GetBytes((float)numericUpDown_LabelVolt4.Value));
                    break;
            }

            // The length is taken after the list is built, so it matches the payload for each app
            // type.
            uint len = (uint)bytes.Count;
            UInt16 headBoardIndex = HeadBoardIndex;
            int ret = CoreInterface.SetEpsonEP0Cmd(0x80, bytes.ToArray(), ref len, headBoardIndex, 0);
            if (ret == 0)
            {
                this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show("Failed to send the Set Lable command, make sure the card connection is normal and try again！");
                    }));
            }
            else
            {
                // A timeout and a reply with SetLabelFlag still false are both reported as
                // failure, with different messages.
                if (_setDataAutoResetEvent.WaitOne(_setTimeout * 1000))
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show(SetLabelFlag ? "设置Lable成功！" : "设置Lable失败！");
                    }));
                }
                else
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show("设置Lable失败：超时！");
                    }));
                }
            }

            this.BeginInvoke(new Action<bool>(SetAllControlsEnable), true);
        }

        /// <summary>
        /// 厂家选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_Yan_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region DX5_XP600_5113

        private void button_SetShock_Click(object sender, EventArgs e)
        {
            // Only the head-board selection is needed, because this command carries no head
            // number.
            if (comboBox_HeadBoardIndex_DX5.SelectedIndex < 0)
            {
                MessageBox.Show("请选择头版号！");
                return;
            }

            HeadBoardIndex = (UInt16)comboBox_HeadBoardIndex_DX5.SelectedIndex;

            // The shock packet is 0xC5 0xDD and a 0 byte in place of a head index, followed by the
            // period, count and interval as 4-byte unsigned values, 15 bytes in all.
            // GetShockThread reads a reply with the same offsets.
            List<byte> bytes = new List<byte>() { 0xC5, 0xDD, 0 };

            // The decimal values are converted to UInt32, so any fractional part is dropped.
            bytes.AddRange(BitConverter.GetBytes((UInt32)numericUpDown_ShockPeriod.Value));
            bytes.AddRange(BitConverter.GetBytes((UInt32)numericUpDown_ShockTimes.Value));
            bytes.AddRange(BitConverter.GetBytes((UInt32)numericUpDown_ShockInterval.Value));

            uint len = (uint)bytes.Count;
            UInt16 headBoardIndex = HeadBoardIndex;
            // The command is sent synchronously on the UI thread, and only the send result decides
            // the message.
            int ret = CoreInterface.SetEpsonEP0Cmd(0x80, bytes.ToArray(), ref len, headBoardIndex, 0);

            if (ret == 0)
            {
                MessageBox.Show("设置失败！");
            }
            else
            {
                MessageBox.Show("设置成功！");
            }
        }

        private void button_GetShock_Click(object sender, EventArgs e)
        {
            if (comboBox_HeadBoardIndex_DX5.SelectedIndex < 0)
            {
                MessageBox.Show("请选择头版号！");
                return;
            }

            HeadBoardIndex = (UInt16)comboBox_HeadBoardIndex_DX5.SelectedIndex;
            // The controls are disabled before the worker starts. GetShockThread re-enables them
            // in its finally block.
            SetAllControlsEnable(false);
            Thread t = new Thread(GetShockThread) { IsBackground = true };
            t.Start();
        }

        private void GetShockThread()
        {
            try
            {
                _getDataAutoResetEvent.Reset();
                // ep6Data is cleared so that a signal with no reply data is reported as "no data"
                // instead of showing an old buffer.
                ep6Data = null;
                byte[] buf = new byte[3];
                buf[0] = 0xC5;
                buf[1] = 0xDE;
                // The 0 in the head-index byte matches the set command sent by
                // button_SetShock_Click.
                buf[2] = 0;
                uint len = (uint)buf.Length;
                UInt16 headBoardIndex = HeadBoardIndex;
                int ret = CoreInterface.SetEpsonEP0Cmd(0x80, buf, ref len, headBoardIndex, 0);
                if (ret == 0)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show("命令发送失败！");
                    }));
                }
                else
                {
                    if (_getDataAutoResetEvent.WaitOne(_getTimeout * 1000))
                    {
                        if (ep6Data != null)
                        {
                            // The reply uses the same layout as the set command: a 3-byte header,
                            // then the period at offset 3, the count at 7 and the interval at 11,
                            // each a 4-byte unsigned value.
                            this.BeginInvoke(new Action<byte[]>(bytes =>
                            {
                                numericUpDown_ShockPeriod.Value = BitConverter.ToUInt32(ep6Data, 3);
                                numericUpDown_ShockTimes.Value = BitConverter.ToUInt32(ep6Data, 7);
                                numericUpDown_ShockInterval.Value = BitConverter.ToUInt32(ep6Data, 11);
                            }), ep6Data);

                            // This is queued after the value update, so the success message
                            // appears once the numeric boxes show the values that were read back.
                            this.BeginInvoke(new Action(() =>
                            {
                                MessageBox.Show("获取成功！");
                            }));
                        }
                        else
                        {
                            this.BeginInvoke(new Action(() =>
                            {
                                MessageBox.Show("无数据！");
                            }));
                        }
                    }
                    else
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            MessageBox.Show("获取失败：超时！");
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                this.BeginInvoke(new Action(() =>
                {
                    MessageBox.Show("获取失败：" + ex.Message);
                }));
            }
            finally
            {
                // The finally block restores the controls after success, failure, timeout or an
                // exception.
                this.BeginInvoke(new Action<bool>(SetAllControlsEnable), true);
            }
        }
        #endregion

        /// <summary>
        /// L1440波形数据子结构选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_L1440WfStructEnum_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void button_TempEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the new-structure waveform objects are passed to the temperature editor,
                // whatever the WfStructVersion is. NULL and DX5 do nothing.
                switch (appType)
                {
                    case AppType.L1440:
                        TempAddForm tempAddForm = new TempAddForm
                        {
                            WaveformFileEpsonL1440New = _waveformFileEpsonL1440New,
                            AppType = appType
                        };
                        // ShowDialog blocks until the editor closes. Its copy of the waveform is
                        // taken back only if IsChanged is true.
                        tempAddForm.ShowDialog();
                        if (!tempAddForm.IsChanged)
                        {
                            break;
                        }
                        _waveformFileEpsonL1440New = tempAddForm.WaveformFileEpsonL1440New;
                        // The list is rebuilt so that entry 0 is always the base waveform,
                        // followed by one entry per temperature curve, in order. For example, a
                        // curve from 20 to 30 is shown as "20℃--30℃".
                        listBox_TempList.Items.Clear();
                        listBox_TempList.Items.Add("基础波形");

                        foreach (var wfChgdCurveR in _waveformFileEpsonL1440New.SectionData.WfChgdCurveList)
                        {
                            var r = wfChgdCurveR;
                            string s = r.WfChgdCurveHead.TemperS + "℃--" + r.WfChgdCurveHead.TemperE + "℃";
                            listBox_TempList.Items.Add(s);

                        }

                        // Selecting entry 0 fires listBox_TempList_SelectedIndexChanged, which
                        // refreshes the grids and charts for the base waveform.
                        listBox_TempList.SelectedIndex = 0;
                        break;
                    case AppType.S2840:
                        TempAddForm tempAddForm2 = new TempAddForm
                        {
                            WaveformFileEpsonS2840New = _waveformFileEpsonS2840New,
                            AppType = appType
                        };
                        tempAddForm2.ShowDialog();
                        if (!tempAddForm2.IsChanged)
                        {
                            break;
                        }
                        // This repeats the L1440 steps above for the S2840 waveform object.
                        _waveformFileEpsonS2840New = tempAddForm2.WaveformFileEpsonS2840New;
                        listBox_TempList.Items.Clear();
                        listBox_TempList.Items.Add("基础波形");

                        foreach (var wfChgdCurveR in _waveformFileEpsonS2840New.SectionData.WfChgdCurveList)
                        {
                            var r = wfChgdCurveR;
                            string s = r.WfChgdCurveHead.TemperS + "℃--" + r.WfChgdCurveHead.TemperE + "℃";
                            listBox_TempList.Items.Add(s);
                        }

                        listBox_TempList.SelectedIndex = 0;
                        break;
                    case AppType.NULL:
                    case AppType.DX5_XP600_5113:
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

        private void listBox_TempList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The segment add/delete buttons and the channel-start add/delete buttons for all four
            // channels are enabled only while the base waveform, entry 0, is selected.
            // Temperature-curve entries cannot have their segment structure edited here.
            button_L1440AddSeg.Enabled =
            button_L1440DelSeg.Enabled =
            button_L1440AddSeg2.Enabled =
            button_L1440DelSeg2.Enabled =
            button_L1440AddSeg3.Enabled =
            button_L1440DelSeg3.Enabled =
            button_L1440AddSeg4.Enabled =
            button_L1440DelSeg4.Enabled =
            button_L1440AddCHBegin.Enabled =
            button_L1440DelCHBegin.Enabled =
            button_L1440AddCHBegin2.Enabled =
            button_L1440DelCHBegin2.Enabled =
            button_L1440AddCHBegin3.Enabled =
            button_L1440DelCHBegin3.Enabled =
            button_L1440AddCHBegin4.Enabled =
            button_L1440DelCHBegin4.Enabled = listBox_TempList.SelectedIndex == 0;
            // _clearUIValueDone gates the refresh, so it is skipped while that flag is false.
            if (_clearUIValueDone)
            {
                SetCalibrationValue();

                // Grids and charts are refreshed only once a wave type is chosen in the first
                // combo box.
                if (comboBox_L1440WaveType1.SelectedIndex >= 0)
                {
                    // The channel count matches GetLabelVoltThread: 2 for L1440 and S1600, 4 for
                    // S2840. Any other combination throws, and that exception is not caught in
                    // this handler.
                    int nCh = 0;
                    switch (appType)
                    {
                        case AppType.L1440:
                            nCh = 2;
                            break;
                        case AppType.S2840:
                            switch (applicationType)
                            {
                                case ApplicationType.Yan1_S2840:
                                case ApplicationType.Yan1_S2840_V2:
                                    nCh = 4;
                                    break;
                                case ApplicationType.Yan1_S1600:
                                case ApplicationType.Yan1_S1600_V2:
                                    nCh = 2;
                                    break;
                                case ApplicationType.Yan1_L1440:
                                case ApplicationType.Yan1_L1440_V2:
                                default:
                                    throw new ArgumentOutOfRangeException();
                            }
                            break;
                        case AppType.DX5_XP600_5113:
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    // Channels are numbered from 1 in the refresh methods, so loop index n maps to
                    // channel n + 1.
                    for (int n = 0; n < nCh; n++)
                    {
                        DataGridViewDataChangeL1440(n + 1);
                        ReDrawChartL1440(n + 1);
                    }
                }
            }
        }

        private void toolStripMenuItem_Dongle_Click(object sender, EventArgs e)
        {
        }

        #region 波形编辑相关

        /// <summary>
        /// Each add and delete button passes an edit type (0 to add, 1 to delete) and a zero-based
        /// waveform index (0 to 3 for channels 1 to 4) to EditWaveformSeg.
        /// </summary>
        private void button_L1440AddSeg_Click(object sender, EventArgs e)
        {
            EditWaveformSeg(0, 0);
        }

        private void button_L1440DelSeg_Click(object sender, EventArgs e)
        {
            EditWaveformSeg(1, 0);
        }

        private void button_L1440AddSeg2_Click(object sender, EventArgs e)
        {
            EditWaveformSeg(0, 1);
        }

        private void button_L1440DelSeg2_Click(object sender, EventArgs e)
        {
            EditWaveformSeg(1, 1);
        }

        private void button_L1440AddSeg3_Click(object sender, EventArgs e)
        {
            EditWaveformSeg(0, 2);
        }

        private void button_L1440DelSeg3_Click(object sender, EventArgs e)
        {
            EditWaveformSeg(1, 2);
        }

        private void button_L1440AddSeg4_Click(object sender, EventArgs e)
        {
            EditWaveformSeg(0, 3);
        }

        private void button_L1440DelSeg4_Click(object sender, EventArgs e)
        {
            EditWaveformSeg(1, 3);
        }

        /// <summary>
        /// 编辑波形段
        /// </summary>
        /// <param name="editType">编辑类型 0-增加 1-删除</param>
        /// <param name="waveIndex">波形索引</param>
        private void EditWaveformSeg(int editType, int waveIndex)
        {
            // The choice depends on applicationType alone: the S2840/S1600 types and the L1440
            // types each go to a plain handler or a V2 handler. Yan2_L1440 and Yan2_L1440_V2 share
            // the Yan1 handlers, and any other value throws.
            switch (applicationType)
            {
                case ApplicationType.Yan1_S2840:
                case ApplicationType.Yan1_S1600:
                    EditWaveformSegS2840(editType, waveIndex);
                    break;
                case ApplicationType.Yan1_S2840_V2:
                case ApplicationType.Yan1_S1600_V2:
                    EditWaveformSegS2840_V2(editType, waveIndex);
                    break;
                case ApplicationType.Yan1_L1440:
                case ApplicationType.Yan2_L1440:
                    EditWaveformSegL1440(editType, waveIndex);
                    break;
                case ApplicationType.Yan1_L1440_V2:
                case ApplicationType.Yan2_L1440_V2:
                    EditWaveformSegL1440_V2(editType, waveIndex);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion
    }
}
