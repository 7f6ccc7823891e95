/*
 * Downloads the current waveform to every head on the selected head board, sends a flash-erase
 * command to a head board, and notifies a host program when the form closes. The download button
 * checks the voltage error flags and both selections, disables the controls, and serializes the
 * waveform structure for the chosen layout (old or new). It then hands the bytes to a background
 * thread that sends one packet per head through Down382WaveForm. The thread posts its result
 * message and the control re-enable back to the UI thread with BeginInvoke. HeadBoardIndex is set
 * on the UI thread before the thread starts and is read by the worker throughout.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using SolteBex;

namespace WELBEVIO
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Only L1440 and S2840 do anything here; any other app type passes through the outer
        /// switch with no action. Both voltage error flags are checked for either of these two
        /// types. If serializing or starting the thread throws, the catch re-enables the controls,
        /// because the worker never runs to do so.
        /// </summary>
        private void button_DownloadAll_Click(object sender, EventArgs e)
        {
            try
            {
                switch (appType)
                {
                    case AppType.L1440:
                    case AppType.S2840:
                        if (L1440_DataError)
                        {
                            MessageBox.Show("电压值输入超出范围（"+ L1440MinVoltValue.ToString("F1") +"V-"+ L1440MaxVoltValue.ToString("F1") + "V）！请修改！", "提示",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                            return;
                        }

                        if (S2840_DataError)
                        {
                            MessageBox.Show("电压有超出最大电压值（" + S2840_MaxVoltValue.ToString("F1") + "V）！请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }

                        if (comboBox_HeadSelected.SelectedIndex == -1 || comboBox_HeadBoardIndex.SelectedIndex == -1)
                        {
                            MessageBox.Show("请选择头版号和喷头号！");
                            return;
                        }

                        // The controls stay disabled until DownloadWaveFormAll posts
                        // SetAllControlsEnable(true) at its end.
                        SetAllControlsEnable(false);

                        // The -1 checks above guarantee both indexes are non-negative before these
                        // casts.
                        HeadBoardIndex = (ushort)comboBox_HeadBoardIndex.SelectedIndex;
                        HeadIndex = (byte)comboBox_HeadSelected.SelectedIndex;

                        switch (appType)
                        {
                            case AppType.L1440:
                                Thread threadDown = new Thread(DownloadWaveFormAll) { IsBackground = true };
                                switch (WfStructVersion)
                                {
                                    case WfStructVersionEnum.Old:
                                        threadDown.Start(WaveformFileHelper.GetBytesFromWaveFormInfo(_waveformFileEpsonL1440));
                                        break;
                                    case WfStructVersionEnum.New:
                                        threadDown.Start(WaveformFileHelper.GetBytesFromWaveFormInfo(_waveformFileEpsonL1440New));
                                        break;
                                    default:
                                        throw new ArgumentOutOfRangeException();
                                }
                                break;
                            case AppType.S2840:
                                Thread thread = new Thread(DownloadWaveFormAll) { IsBackground = true };
                                switch (WfStructVersion)
                                {
                                    case WfStructVersionEnum.Old:
                                        thread.Start(WaveformFileHelper.GetBytesFromWaveFormInfo(_waveformFileEpsonS2840));
                                        break;
                                    case WfStructVersionEnum.New:
                                        thread.Start(WaveformFileHelper.GetBytesFromWaveFormInfo(_waveformFileEpsonS2840New));
                                        break;
                                    default:
                                        throw new ArgumentOutOfRangeException();
                                }
                                break;
                        }
                        break;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);

                SetAllControlsEnable(true);
            }
        }

        /// <summary>
        /// Runs on the background thread with the serialized waveform as its argument. It sends the
        /// same waveform bytes to head 0 through HeadNumPerHeadBoard-1 of the board in
        /// HeadBoardIndex. It keeps looping after a failed head, so one failure marks the whole
        /// board as failed but does not skip the remaining heads.
        /// </summary>
        private void DownloadWaveFormAll(object infoBytes)
        {
            switch (appType)
            {
                case AppType.L1440:
                    bool isLL = true;
                    for (int HeadIndex = 0; HeadIndex < HeadNumPerHeadBoard; HeadIndex++)
                    {
                        if (infoBytes is byte[] rets)
                        {
                            // Each packet is a 21-byte header followed by the waveform bytes.
                            // Bytes 0, 2 and 19 are set here, and the other header bytes stay zero
                            // from array allocation. For example, 500 waveform bytes give a
                            // 521-byte packet.
                            int length = 21 + rets.Length;
                            byte[] pData = new byte[length];
                            pData[0] = 0x3B;
                            pData[1] = 0x00;
                            // This is the head's number across all boards. With 4 heads per board,
                            // board index 1 and head 2 give 1*4+2 = 6. The cast to byte keeps only
                            // the low 8 bits.
                            pData[2] = (byte)(HeadBoardIndex * HeadNumPerHeadBoard + HeadIndex);
                            pData[19] = 0x01;
                            Array.Copy(rets, 0, pData, 21, rets.Length);
                            // A return of 0 is treated as failure; any other value counts as
                            // success for L1440.
                            var rest = SolteBex.CoreInterface.Down382WaveForm(pData, length, 0);
                            if (rest == 0)
                            {
                                isLL = false;
                            }
                        }
                    }

                    if (isLL)
                    {
                        // MessageBox runs on the UI thread through BeginInvoke, which does not
                        // block this worker. HeadBoardIndex is read when the lambda runs, not when
                        // it is queued.
                        BeginInvoke(new Action(() =>
                        {
                            MessageBox.Show("下载波形到头板" + (HeadBoardIndex + 1) + "上的所有喷头成功！");
                        }));
                    }
                    else
                    {
                        BeginInvoke(new Action(() =>
                        {
                            MessageBox.Show("下载波形到头板" + (HeadBoardIndex + 1) + "上的所有喷头失败！");
                        }));
                    }

                    break;
                case AppType.S2840:
                    bool isOk = true;
                    for (int HeadIndex = 0; HeadIndex < HeadNumPerHeadBoard; HeadIndex++)
                    { 
                        // The event is reset before each head, so a signal left over from the
                        // previous head cannot satisfy this head's wait.
                        _setDataAutoResetEvent.Reset();
                       
                        if (infoBytes is byte[] retBytes)
                        {
                            int length = 21 + retBytes.Length;
                            byte[] pData = new byte[length];
                            pData[0] = 0x3B;
                            pData[1] = 0x00;
                            pData[2] = (byte)(HeadBoardIndex * HeadNumPerHeadBoard + HeadIndex);
                            pData[19] = 0x01;
                            Array.Copy(retBytes, 0, pData, 21, retBytes.Length);
                            var ret = SolteBex.CoreInterface.Down382WaveForm(pData, length, 0);
                            // For S2840 a nonzero return is not enough on its own. The event must
                            // also be signalled within _setTimeout seconds, and a timeout counts
                            // as failure.
                            if (ret == 0)
                            {
                                isOk = false;
                                
                            }else if (!_setDataAutoResetEvent.WaitOne(_setTimeout*1000))
                            {
                                isOk = false;
                            }
                        }
                    }
                    if (isOk)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            MessageBox.Show("下载波形到头板" + (HeadBoardIndex + 1) + "上的所有喷头成功！");
                        }));
                    }
                    else
                    {
                        BeginInvoke(new Action(() =>
                        {
                            MessageBox.Show("下载波形到头板" + (HeadBoardIndex + 1) + "上的所有喷头失败！");
                        }));
                    }
                    break;
            }
            // This is posted for every app type, including ones that matched no case, so the
            // controls disabled by the button handler are always re-enabled.
            BeginInvoke(new Action<bool>(SetAllControlsEnable),true);
        }

        #region 清除波形

        /// <summary>
        /// The board index comes from the DX5 combo or the shared combo depending on the app type.
        /// For other types it keeps its previous value. The erase is sent only after the user
        /// confirms with Yes.
        /// </summary>
        private void toolStripMenuItem_ClearWF_Click(object sender, EventArgs e)
        {
            try
            {
                switch (appType)
                {
                    case AppType.DX5_XP600_5113:
                        HeadBoardIndex = (ushort)comboBox_HeadBoardIndex_DX5.SelectedIndex;
                        break;
                    case AppType.L1440:
                    case AppType.S2840:
                        HeadBoardIndex = (ushort)comboBox_HeadBoardIndex.SelectedIndex;
                        break;
                }
                if (MessageBox.Show("确定擦除头板" + ( HeadBoardIndex + 1) + "上的所有喷头FLASH上的波形？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                  
                    // The fixed two-byte payload is sent with request code 0x80 through
                    // SetEpsonEP0Cmd. A return of 0 is reported as a failed send.
                    byte[] data = new byte[2];
                    data[0] = 0xC5;
                    data[1] = 0xE4;
                    uint datalen = (uint)data.Length;
                    // This local copy shadows the field, so the call below uses the value read at
                    // this point.
                    ushort HeadBoardIndex = this.HeadBoardIndex;
                    if (SolteBex.CoreInterface.SetEpsonEP0Cmd(0x80, data, ref datalen, HeadBoardIndex, 0) == 0)
                    {
                        MessageBox.Show("擦除命令发送失败！");
                    }
                    else
                    {
                        MessageBox.Show("擦除命令发送成功！");
                    }
                }
               
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        
        #region 关闭窗体
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells the host program, if one handed itself in through SetPrinterChange, that
            // this tool has closed.
            m_iPrinterChange?.NotifyUIWaveToolExit();
        }
        #endregion

        /// <summary>
        /// Disposes the designer components container, then the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
