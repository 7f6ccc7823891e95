/*
 * Runs a loopback TCP command server for one client at a time and answers requests of the form
 * header:number,fields,TAIL. Connect opens the listener and starts a thread that accepts clients;
 * each accepted client gets an asynchronous read chain in which OnReadComplete decodes a chunk,
 * hands it to ProcessData and then issues the next read. ProcessData parses the chunk with
 * GetCmdInfo, runs the printer action for the command number and writes the reply. CheckMark sends
 * its own request on the caller's thread and gets the reply from the read chain through bWaitMark,
 * markReply and markReplied. The client, its stream and the receive buffer are shared fields, and
 * the stream doubles as the lock for reads and writes.
 */
using System;
using System.Text;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;


namespace SolteBex.TcpIp
{
    /// <summary>
    /// Command server on loopback port 9003. Messages look like FENRORA:n,data...,TAIL, and each
    /// request number n is answered with n+1.
    /// </summary>
    public class TcpIPAutoLocation
    {
        /// <summary>
        /// Each read takes at most this many bytes, and every chunk is parsed as a message of its
        /// own.
        /// </summary>
        const int BufferSize = 1024;
        const float Xoffset = 0f;
        const float Yoffset = 0f;
        IPAddress ServerIP;
        int ServerPort;
        /// <summary>
        /// Receive buffer for the current client. OnReadComplete decodes from this field rather
        /// than from the array it was handed.
        /// </summary>
        Byte[] buffer;
        Thread threadListen;
        TcpListener listener;
        /// <summary>
        /// Client that was accepted last. Each accept overwrites it, and CheckClient, CheckMark and
        /// Close act on whatever it holds at that moment.
        /// </summary>
        TcpClient tcpClient;
        /// <summary>
        /// Stream of the current client. It also serves as the lock object that the read callback,
        /// ProcessData and CheckMark take around stream calls.
        /// </summary>
        NetworkStream workStream;
        /// <summary>
        /// Keeps the accept loop running. Once Close has cleared it, errors from the sockets it
        /// closes are no longer logged.
        /// </summary>
        bool bListen;
        // Set by CheckMark while it waits for the client's mark reply, which the read chain then
        // hands to it instead of processing it as a command.
        volatile bool bWaitMark;
        /// <summary>
        /// Chunk that the read callback received while bWaitMark was set. It is written before
        /// markReplied is signalled, so CheckMark reads it only after a successful wait.
        /// </summary>
        string markReply;
        /// <summary>
        /// CheckMark resets this event before it sends its request, and OnReadComplete sets it when
        /// the reply arrives.
        /// </summary>
        AutoResetEvent markReplied = new AutoResetEvent(false);

        /// <summary>
        /// Must be set through SetPrinterChange before a client sends command 5, 7 or 9, because
        /// those commands call into it without checking it.
        /// </summary>
        IPrinterChange m_iPrinterChange;

        /// <summary>
        /// Only fixes the address and port. Nothing is opened until Connect is called.
        /// </summary>
        public TcpIPAutoLocation()
        {
            ServerIP = IPAddress.Parse("127.0.0.1");
            ServerPort = 9003;
        }
        public void SetPrinterChange(IPrinterChange ic)
        {
            m_iPrinterChange = ic;
        }
        
        /// <summary>
        /// Returns true when listening has started now or was already running. Calling it again
        /// while listening changes nothing. On failure it logs the error, shows the port and the
        /// message in a message box and returns false.
        /// </summary>
        public bool Connect()
        {
            bool reVal = false;
            try
            {
                if (!bListen)
                {//开始监听
                    listener = new TcpListener(ServerIP, ServerPort);
                    listener.Start();
                    bListen = true;
                    LogWriter.WriteTcpIPLog("Begin TcpIPListener", true);
                    // 创建一个线程等待客户端的请求
                    if (threadListen != null)
                    {
                        // A listen thread from an earlier Connect and Close cycle is aborted, and
                        // the short pause comes before the new thread is started.
                        threadListen.Abort();
                        Thread.Sleep(100);
                    }
                    threadListen = new Thread(new ThreadStart(ListenClientConnect));
                    threadListen.Start();
                }
                reVal = true;
            }
            catch (Exception ex)
            {
                LogWriter.WriteTcpIPLog("Begin Error: " + ex.Message,true);
                MessageBox.Show("port:" + ServerPort.ToString() + " Error:" + ex.Message );
            }
            return reVal;
            
        }

        /// <summary>
        /// bListen is cleared first, so the accept loop stops and the exceptions caused by closing
        /// the stream, client and listener are not logged. Errors raised here are only logged.
        /// </summary>
        public void Close()
        {
            try
            {
                bListen = false;
                if (workStream != null)
                {
                    workStream.Close();
                }
                if (tcpClient != null)
                {
                    tcpClient.Close();
                }
                if (listener != null)
                {
                    listener.Stop();
                    listener.Server.Close();                    
                }
                if (threadListen!=null)
                {
                    threadListen.Abort();
                }                
                LogWriter.WriteTcpIPLog("Close TcpIPListener", true);
                
            }
            catch (Exception ex)
            {
                LogWriter.WriteTcpIPLog("Close Error: " + ex.Message, true);
            }
        }

        /// <summary>
        /// Body of threadListen. AcceptTcpClient blocks until a client arrives. Each new client
        /// replaces tcpClient, workStream and buffer, starts its read chain and the loop then waits
        /// for the next client. Stopping the listener makes the accept throw, and with bListen
        /// already false the loop ends without logging.
        /// </summary>
        private void ListenClientConnect()
        {
            while (bListen)
            {
                try
                {
                    tcpClient = listener.AcceptTcpClient();
                    IPEndPoint ip = (IPEndPoint)tcpClient.Client.RemoteEndPoint;
                    string msg = ip.Address.ToString() + ":" + ip.Port.ToString();
                    LogWriter.WriteTcpIPLog("Client Connect:" + msg, true);
                    // 获取网络流
                    workStream = tcpClient.GetStream();
                    buffer = new Byte[BufferSize];
                    // 开始读取来自客户端的数据
                    BeginRead(workStream, buffer);
                }
                catch (Exception ex)
                {
                    if (bListen)
                    {
                        LogWriter.WriteTcpIPLog("Client Connect Error" + ex.Message, true);
                    }
                }
            }
        }
        /// <summary>
        /// 开始异步读出网络流中的数据
        /// </summary>
        /// <param name="stream">网络流</param>
        /// <param name="buffer">存储数据的字节数组</param>
        public void BeginRead(NetworkStream stream, byte[] buffer)
        {
            // 异步读取网络流中的数据，并指定回调方法
            AsyncCallback callback = new AsyncCallback(OnReadComplete);
            // The stream is passed as the async state, so the callback gets it back from
            // AsyncState instead of from the field.
            stream.BeginRead(buffer, 0, BufferSize, callback, stream);
        }
        /// <summary>
        /// 成功读出网络流中的数据后的回调方法
        /// </summary>
        /// <param name="ar">一个实现 IAsyncResult 的对象，该对象存储有关异步操作的状态信息与用户提供的其他信息</param>
        private void OnReadComplete(IAsyncResult ar)
        {          
            // One link of the read chain. A new read is issued only after the chunk has been fully
            // handled. The chain ends when EndRead returns 0 or when anything throws.
            int bytesRead = 0;
            try
            {
                NetworkStream workStream = (NetworkStream)ar.AsyncState;
                lock (workStream)
                {
                    // EndRead runs under the same stream lock that ProcessData and CheckMark hold
                    // while they write.
                    bytesRead = workStream.EndRead(ar);
                    LogWriter.WriteTcpIPLog(string.Format("Reading data, {0} bytes ...",bytesRead), true);
                }
                // 只要接收数据的长度 > 0,循环处理网络数据直到数据全部接收完毕 
                if (bytesRead > 0)
                {
                    // 将数据转换为字符串格式
                    string info = Encoding.ASCII.GetString(buffer, 0, bytesRead);
                    // 清除数组中的数据
                    Array.Clear(buffer, 0, buffer.Length);
                    LogWriter.WriteTcpIPLog(string.Format("Read info: {0}", info), true);
                    // While CheckMark is waiting, this chunk is its reply and is not run as a
                    // command. The flag is cleared before Set, so the next chunk goes to
                    // ProcessData again.
                    if (bWaitMark)
                    {
                        bWaitMark = false;
                        markReply = info;
                        markReplied.Set();
                    }
                    else
                    {
                        // Runs on this callback thread and writes its reply before the next read
                        // is issued, so one client's requests are handled strictly in order.
                        ProcessData(info, workStream);
                    }
                }
                else
                {
                    // Zero bytes means the client closed its side. Returning without BeginRead
                    // ends the chain for that client.
                    return;
                }
                // 开始异步读取网络流并指定回调方法
                lock (workStream)
                {
                    AsyncCallback callback = new AsyncCallback(OnReadComplete);
                    workStream.BeginRead(buffer, 0, BufferSize, callback, workStream);
                }
            }
            catch (Exception ex)
            {
                if (bListen)
                {
                    LogWriter.WriteTcpIPLog("OnReadComplete Error" + ex.Message, true);
                }
            }
        }

        /// <summary>
        /// Flow is parse, act on CmdNumber, then write sendData. A number the switch does not
        /// handle, including one that GetCmdInfo left unset, keeps sendData empty, so zero bytes
        /// are written.
        /// </summary>
        private void ProcessData(string info, NetworkStream workStream)
        {
            CmdInfo cInfo= GetCmdInfo(info);//解析指令                    
            string sendData = "";//需要发送的内容          
            // Without a data field CmdData is unset; it splits as an empty field.
            string cmdData = cInfo.CmdData ?? "";
            // For example, data "1,2.0" splits into "1" and "2.0". Empty data gives a single empty
            // field, which fails the length checks below.
            string[] strAry = cmdData.Split(new char[] { ',' });
            bool bSuccess = true;
            // Command 7 divides this value by the X encoder DPI to get inches. With a DPI of 720,
            // for example, the result is 7.5 inches.
            int defaultLength = 5400;
            switch (cInfo.CmdNumber)
            {
                // Reply code is 1 for READY, 2 for PRINTING, 3 for WARMING and 99 for any other
                // state.
                case 1://检查机器状态
                    {
                        JetStatusEnum boardStatus = CoreInterface.GetBoardStatus();
                        int ret = 0;
                        switch (boardStatus)
                        { 
                            case JetStatusEnum.READY:
                                ret = 1;
                                break;
                            case JetStatusEnum.PRINTING:
                                ret = 2;
                                break;
                            case JetStatusEnum.WARMING:                                
                                ret = 3;
                                break;
                            default:
                                ret=99;
                                break;
                        }
                        sendData = "FENRORA:2," + ret.ToString()+",TAIL";
                        
                    }
                    break;
                case 3://获取平台的坐标
                    {
                        // Builds a 28-byte pipe command in which only the first two bytes are set.
                        // The code then waits 1000 ms before it reads debug info, so a reply to
                        // command 3 takes at least a second and blocks reading for that time.
                        byte[] pOutBuffer = new byte[28];
                        pOutBuffer[0] = 0x02;
                        pOutBuffer[1] = 0x2c;
                        CoreInterface.SetPipeCmdPackage(pOutBuffer, pOutBuffer[0], 1);
                        Thread.Sleep(1000);
                        double xPos = 0;
                        double yPos = 0;
                        double zPos = 0;
                        MotionDebugInfo motionInfo;
                        // If GetDebugInfo fails, all three values stay 0 and the reply still sends
                        // 0,0,0.
                        if(GetXAndYPos(out motionInfo))
                        {
                            ushort xPulse = SystemCall.XEncoderDPI;
                            ushort yPulse = (ushort)CoreInterface.GetfPulsePerInchY(0);
                            ushort zPulse = (ushort)EpsonLCD.GetPulseZ();
                            // Encoder counts divided by pulses per inch give inches, which are
                            // then converted to the display unit. For example, 14400 X counts at
                            // 720 DPI give 20 inches. The Z value comes from nDebugInt1.
                            xPos = UIPreference.ToDisplayLength(UILengthUnit.Inch, motionInfo.xPos/(double)xPulse);
                            yPos = UIPreference.ToDisplayLength(UILengthUnit.Inch, motionInfo.yPos / (double)yPulse);
                            zPos = UIPreference.ToDisplayLength(UILengthUnit.Inch, motionInfo.nDebugInt1 / (double)zPulse);
                        }
                        // Values are formatted with parameterless ToString, which uses the current
                        // thread culture.
                        sendData = "FENRORA:4,"+xPos.ToString()+","+yPos.ToString()+","+zPos.ToString()+",TAIL";
                    }
                    break;
                case 5://按个性xy方向移动平台到指定位置
                    {
                        

                        // Needs at least two fields: the direction number and the distance.
                        if (strAry.Length > 1)
                        {
                            int dir = 0;
                            float distance = 0;
                            int moveDis = 0;
                            ushort xPulse = SystemCall.XEncoderDPI;
                            ushort yPulse = (ushort)CoreInterface.GetfPulsePerInchY(0);
                            ushort zPulse = (ushort)EpsonLCD.GetPulseZ();
                            try
                            {
                                dir=Convert.ToInt32(strAry[0].Trim());
                                // Directions 1 to 6 are accepted. 5 and 6 use Z pulses, 3 and 4
                                // use Y pulses, and 1 and 2 fall to the X branch. Any other number
                                // gives FormatError. For example, "1,2.0" becomes 2.0 passed
                                // through ToInchLength and then multiplied by XEncoderDPI.
                                if ((dir > 0) && (dir < 7))
                                {
                                    distance = Convert.ToSingle(strAry[1].Trim(), CultureInfo.InvariantCulture);
                                    if ((dir == 5) || (dir == 6))
                                    {
                                        moveDis =(int)(UIPreference.ToInchLength(UILengthUnit.Inch, distance)*zPulse);  
                                    }
                                    else if((dir==3)||(dir==4))
                                    {
                                        moveDis = (int)(UIPreference.ToInchLength(UILengthUnit.Inch, distance) *yPulse);  
                                    }
                                    else
                                    {
                                        moveDis=(int)(UIPreference.ToInchLength(UILengthUnit.Inch, distance)*xPulse);
                                    }
                                    // The same number is cast to MoveDirectionEnum so that
                                    // GetSpeedWithDir can pick the speed of the matching axis.
                                    int speed = GetSpeedWithDir((MoveDirectionEnum)dir);
                                        CoreInterface.MoveCmd(dir,moveDis, speed);
                                        bSuccess = true;
                                }
                                else
                                {
                                    bSuccess = false;
                                }
                                    
                                            
                            }
                            catch
                            {
                                // Parse errors and exceptions from MoveCmd both end up as the
                                // FormatError reply.
                                bSuccess = false;
                            }

                        }
                        else
                            bSuccess = false;

                        if (bSuccess)
                            sendData = "FENRORA:6,TAIL";
                        else
                            sendData = "FENRORA:6,FormatError,TAIL";
                    }
                    break;
                case 7://标记坐标
                    {
                        // Fields are the X and Y of the found mark.
                        if (strAry.Length > 1)
                        {
                            try
                            {
                                UInt16 xPulse = SystemCall.XEncoderDPI;
                                float xDis=Convert.ToSingle(strAry[0].Trim(), CultureInfo.InvariantCulture);//标记的实际X坐标
                                float yDis=Convert.ToSingle(strAry[1].Trim(), CultureInfo.InvariantCulture);//标记的实际Y坐标
                                float xOffset = UIPreference.ToInchLength(UILengthUnit.Inch, xDis);//标记X坐标(英寸)
                                float yOffset = UIPreference.ToInchLength(UILengthUnit.Inch, yDis);//标记Y坐标(英寸)
                                //计算出打印起点
                                float leftMargin = xOffset - (float)defaultLength / (float)xPulse;
                                float lenY = yOffset - 3.2512f;
               
                                //存储原点坐标的设置
                                m_iPrinterChange.GetAllParam().PrinterSetting.sFrequencySetting.fXOrigin = leftMargin;
                                if (GlobalSetting.Instance.FlatMachine)
                                {
                                    m_iPrinterChange.GetAllParam().EpsonAllParam.sUSB_RPT_MainUI_Param.PrintYOrigin = lenY;
                                }
                                if (SPrinterProperty.EPSONLCD_DEFINED)
                                {
                                    // The right edge is computed before MediaOrigin is
                                    // overwritten, so the new width keeps that edge fixed. For
                                    // example, origin 1 and width 60 give an edge at 61, and a new
                                    // margin of 2.5 then gives a width of 58.5.
                                    float OrgPaperWidth = m_iPrinterChange.GetAllParam().EpsonAllParam.sUSB_RPT_Media_Info.MediaOrigin + m_iPrinterChange.GetAllParam().EpsonAllParam.sUSB_RPT_Media_Info.MediaWidth;
                                    m_iPrinterChange.GetAllParam().EpsonAllParam.sUSB_RPT_Media_Info.MediaOrigin
                                        = m_iPrinterChange.GetAllParam().EpsonAllParam.sUSB_RPT_MainUI_Param.PrintOrigin
                                        = m_iPrinterChange.GetAllParam().PrinterSetting.sFrequencySetting.fXOrigin;
                                    m_iPrinterChange.GetAllParam().PrinterSetting.sBaseSetting.fLeftMargin = m_iPrinterChange.GetAllParam().PrinterSetting.sFrequencySetting.fXOrigin;
                                    
                                    m_iPrinterChange.GetAllParam().EpsonAllParam.sUSB_RPT_Media_Info.MediaWidth
                                    =
                                   m_iPrinterChange.GetAllParam().PrinterSetting.sBaseSetting.fPaperWidth
                                    = OrgPaperWidth - m_iPrinterChange.GetAllParam().PrinterSetting.sBaseSetting.fLeftMargin;
                                }

                                m_iPrinterChange.GetAllParam().PrinterSetting.sBaseSetting.fYOrigin = lenY;
                                // Pushed only after every field has been set. Media info and main
                                // UI parameters are sent even when the EPSON LCD branch was
                                // skipped.
                                CoreInterface.SetPrinterSetting(ref m_iPrinterChange.GetAllParam().PrinterSetting);
                                EpsonLCD.SetMedia_Info(m_iPrinterChange.GetAllParam().EpsonAllParam.sUSB_RPT_Media_Info);
                                EpsonLCD.SetMainUI_Param(m_iPrinterChange.GetAllParam().EpsonAllParam.sUSB_RPT_MainUI_Param);
                                
                                bSuccess = true;
                            }
                            catch
                            {
                                bSuccess = false;
                            }
                        }
                        else
                            bSuccess = false;

                        if (bSuccess)
                            sendData = "FENRORA:8,TAIL";
                        else
                            sendData = "FENRORA:8,FormatError,TAIL";
                       
                    }
                    break;
                case 9://打印
                    {
                        JetStatusEnum boardStatus = CoreInterface.GetBoardStatus();
                        // Starts the job only when the board reports READY. sendData is written
                        // after the switch, so the client gets the reply only once PrintJob has
                        // returned.
                        if (boardStatus == JetStatusEnum.READY)
                        {
                            sendData = "FENRORA:10,TAIL";
                            m_iPrinterChange.PrintJob();
                        }
                        else
                            sendData = "FENRORA:10,NotReady,TAIL";
                    }
                    break;
                default:
                    break;
            }

            // The reply is written under the stream lock shared with the read callback and
            // CheckMark.
            lock (workStream)
            {
                try
                {

                    byte[] bytes = Encoding.ASCII.GetBytes(sendData);
                    workStream.Write(bytes, 0, bytes.Length);
                    workStream.Flush();
                    LogWriter.WriteTcpIPLog("SendInfo:" + sendData, true);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteTcpIPLog("ProcessData:" + info + " Error," + ex.Message, true);
                }
            }
        }
        /// <summary>
        /// 获取移动速度
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        private int GetSpeedWithDir(MoveDirectionEnum dir)
        {
          
            // X, Y and Z each map to their own speed with both signs, and any other direction uses
            // n4MoveSpeed.
            if ((dir == MoveDirectionEnum.X) || (dir == MoveDirectionEnum.X_REVERSE))
            {
                return m_iPrinterChange.GetAllParam().PrinterSetting.sMoveSetting.nXMoveSpeed;
            } else if((dir == MoveDirectionEnum.Y) || (dir == MoveDirectionEnum.Y_REVERSE))
            {
                return m_iPrinterChange.GetAllParam().PrinterSetting.sMoveSetting.nYMoveSpeed;
            }else if((dir == MoveDirectionEnum.Z) || (dir == MoveDirectionEnum.Z_REVERSE))
            {
                return m_iPrinterChange.GetAllParam().PrinterSetting.sMoveSetting.nZMoveSpeed;
            }
            else
            {
                return m_iPrinterChange.GetAllParam().PrinterSetting.sMoveSetting.n4MoveSpeed;
            }
        }
        /// <summary>
        /// 获取X方向坐标位置
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private bool GetXAndYPos(out MotionDebugInfo info)
        {
            // Reads 64 bytes of debug info and, starting at offset 4, takes six consecutive
            // little-endian 32-bit values: xPos, yPos and nDebugInt1 to nDebugInt4. It returns
            // false and leaves info default when GetDebugInfo returns 0.
            byte[] optr = new byte[0x40];
            info = new MotionDebugInfo();
            if (CoreInterface.GetDebugInfo(optr, 0x40) != 0)
            {
             
                int index = 4;
                // Little-endian assembly. For example, bytes 10 27 00 00 give 0x2710 = 10000. A
                // top byte of 0x80 or more makes the value negative.
                info.xPos = (((optr[index + 3] << 0x18) + (optr[index + 2] << 0x10)) + (optr[index + 1] << 8)) + optr[index];
             
                index += 4;
                info.yPos = (((optr[index + 3] << 0x18) + (optr[index + 2] << 0x10)) + (optr[index + 1] << 8)) + optr[index];
             
                index += 4;
                info.nDebugInt1 = (((optr[index + 3] << 0x18) + (optr[index + 2] << 0x10)) + (optr[index + 1] << 8)) + optr[index];
             
                index += 4;
                info.nDebugInt2 = (((optr[index + 3] << 0x18) + (optr[index + 2] << 0x10)) + (optr[index + 1] << 8)) + optr[index];
             
                index += 4;
                info.nDebugInt3 = (((optr[index + 3] << 0x18) + (optr[index + 2] << 0x10)) + (optr[index + 1] << 8)) + optr[index];
               
                index += 4;
                info.nDebugInt4 = (((optr[index + 3] << 0x18) + (optr[index + 2] << 0x10)) + (optr[index + 1] << 8)) + optr[index];
                return true;
            }
            return false;
        }
        /// <summary>
        /// 解析接收的命令字符串，获取指令和数据域部分
        /// </summary>
        /// <param name="info">从客户端传入的数据</param>
        /// <returns>内容定义包括：CmdNumber，指令；CmdData，指令中包含的数据</returns>        
        private CmdInfo GetCmdInfo(string info)
        {
            // Input without the header, and any parse error, returns the CmdInfo as it was
            // constructed. ProcessData then finds no matching case.
            CmdInfo reStruct = new CmdInfo();
            if (info.IndexOf("FENRORA") >= 0)
            {
                try
                {
                    // Everything before the first FENRORA is dropped. Example:
                    // "FENRORA:5,1,2.0,TAIL" gives CmdNumber 5 and CmdData "1,2.0".
                    string strCmd = info.Substring(info.IndexOf("FENRORA"));
                    string[] strAry = strCmd.Split(new char[] { ',' });//FENRORA:1,TAIL  FENRORA:5,1,XXX,XXX,TAIL
                    // "FENRORA:1,TAIL" splits into "FENRORA:1" and "TAIL", so this branch is taken
                    // and the data works out to an empty string. CmdData stays unset only when the
                    // command has no comma at all.
                    if (strAry[0].IndexOf(":") > 0)//格式正确
                    {
                        int nCmd = 0;
                        // The number is the trimmed text after the colon. Text that is not numeric
                        // leaves CmdNumber unset.
                        if (Int32.TryParse(strAry[0].Substring(strAry[0].IndexOf(":") + 1).Trim(), out nCmd))
                        {
                            reStruct.CmdNumber = nCmd;
                            if (strAry.Length > 1)
                            {//包含数据域
                                // Removes every occurrence of the header text from the command,
                                // not only the leading one.
                                string strData = strCmd.Replace(strAry[0], "").Trim();
                                // TAIL is removed wherever it occurs, and then the commas left at
                                // either end are trimmed. For example, ",1,2.0,TAIL" becomes
                                // "1,2.0".
                                strData = strData.Replace("TAIL", "").Trim();
                                strData = strData.Trim(new char[] { ',' });
                                reStruct.CmdData = strData;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogWriter.WriteTcpIPLog("GetCmdInfo:" + info + " Error," + ex.Message, true);
                }
            }
            return reStruct;
        }

        /// <summary>
        /// 检查客户端是否连接
        /// </summary>
        /// <returns>客户端已经连接返回true</returns>
        public bool CheckClient()
        {
            // TcpClient.Connected reports the state as of the last socket operation, so a peer
            // that has gone away can still count as connected.
            bool reVal = false;
            if ((tcpClient != null) && tcpClient.Connected)
                reVal = true;
            return reVal;
        }

        /// <summary>
        /// Same request and reply exchange as the mark listener. This runs on the caller's thread;
        /// the reply is read by the async read chain, which hands it over here.
        /// </summary>
        public bool CheckMark(ref float x, ref float y)
        {
            // Waits 400 ms, drains pending bytes, then sends the request with bWaitMark raised and
            // waits up to ReceiveTimeout for the read chain to hand over the reply. It returns
            // false on no client, timeout, a missing reply header, fewer than two values or an
            // exception. On those paths x and y are not set, except when the second value fails to
            // parse after x has been assigned.
            bool reVal = false;
            string recData = "";
            try
            {
                Thread.Sleep(400);
                if ((tcpClient != null) && tcpClient.Connected)
                {
                    tcpClient.ReceiveTimeout = 2000;
                    // Refreshes the shared stream field from the current client before it is
                    // drained and locked.
                    workStream = tcpClient.GetStream();
                    ClearStream(workStream);
                    lock (workStream)
                    {
                        byte[] bytes = Encoding.ASCII.GetBytes("FENRORA:1,TAIL");//发送指令
                        markReplied.Reset();
                        // The event is reset and the flag raised before the write, so a reply that
                        // arrives at once is routed here.
                        bWaitMark = true;
                        workStream.Write(bytes, 0, bytes.Length);//开始发送对应指令的信息到客户端
                        workStream.Flush();
                        LogWriter.WriteTcpIPLog("SendInfo:FENRORA:1,TAIL", true);
                    }
                    // Waits as long as the receive timeout set above.
                    if (markReplied.WaitOne(tcpClient.ReceiveTimeout))
                    {
                        recData = markReply.Trim();
                    }
                    // Cleared after the wait as well, so chunks that arrive after a timeout are
                    // treated as commands again.
                    bWaitMark = false;
                    if (recData.IndexOf("FENRORA:3") >= 0)
                    {//标记查找成功
                        string strX = recData.Replace("FENRORA:3", "").Trim();
                        strX = strX.Replace("，", ",");
                        // For example, "FENRORA:3,12.5,8.0,TAIL" becomes ",12.5,8.0,TAIL", which
                        // splits into "12.5", "8.0" and "TAIL". That gives x 12.5 and y 8.0.
                        // Full-width commas were already turned into ASCII commas.
                        string[] strAry = strX.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        if (strAry.Length >= 2) //相机查找到目标
                        {
                            x = Convert.ToSingle(strAry[0], CultureInfo.InvariantCulture);
                            y = Convert.ToSingle(strAry[1], CultureInfo.InvariantCulture);
                            reVal = true;
                        }
                    }
                    LogWriter.WriteTcpIPLog("ReceiveInfo:" + recData, true);
                }
                else
                {
                    LogWriter.WriteTcpIPLog("CheckMark: No camera connection", true);

                }

            }
            catch (Exception ex)
            {
                LogWriter.WriteTcpIPLog("CheckMark: " + ex.Message, true);
            }
            return reVal;
        }

        /// <summary>
        /// Reads and discards bytes while the stream reports data available. Each Read blocks for
        /// at most the client's ReceiveTimeout.
        /// </summary>
        void ClearStream(NetworkStream stream)
        {
            Byte[] buffer = new Byte[BufferSize];
            while (stream.DataAvailable)
            {
                stream.Read(buffer, 0, buffer.Length);
            }

        }
    }
}
