/*
 * Listens on loopback port 9002 for a camera client and talks to it only through synchronous
 * requests. Connect starts a TcpListener and a thread that accepts clients in a loop and keeps
 * only the most recent one in tcpClient; no read is started when a client is accepted. CheckCamera
 * reports whether that client is connected, CheckMark sends FENRORA:1,TAIL and parses a FENRORA:3
 * reply into x and y, and Close clears bListen before it closes the stream, the client and the
 * listener.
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
    class TcpIPMark
    {
        const int BufferSize = 1024;
        IPAddress ServerIP;
        int ServerPort;
        Byte[] buffer;
        Thread threadListen;
        TcpListener listener;
        TcpClient tcpClient;
        NetworkStream workStream;
        /// <summary>
        /// Read by the accept thread and cleared by Close before the listener stops, so the
        /// exception that unblocks AcceptTcpClient is not logged.
        /// </summary>
        bool bListen;
        public TcpIPMark()
        {
            ServerIP = IPAddress.Parse("127.0.0.1");
            ServerPort = 9002;
        }

        /// <summary>
        /// While already listening, a second call just returns true. When Start fails, for example
        /// on a port already in use, bListen stays false, the error is shown in a message box and
        /// false is returned.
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
                        // Aborts the accept thread left from an earlier Connect and Close, then
                        // pauses 100 ms before starting a new one.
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
                LogWriter.WriteTcpIPLog("Begin Error: " + ex.Message, true);
                MessageBox.Show("port:" + ServerPort.ToString() + " Error:" + ex.Message);
            }
            return reVal;

        }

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
                if (threadListen != null)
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
        /// Each accepted client replaces the previous one in tcpClient; the earlier client object
        /// is not closed here.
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
        /// Connected reflects the last socket operation, so a camera that has gone away can still
        /// show as connected until a CheckMark exchange fails.
        /// </summary>
        public bool CheckCamera()
        {
            bool reVal = false;
            if ((tcpClient != null) && tcpClient.Connected)
                reVal = true;
            return reVal;
        }

        /// <summary>
        /// Asks the camera for a mark and waits up to 2000 ms for one reply. This returns true only
        /// when the reply contains the tag FENRORA:3 followed by at least two numbers. On any other
        /// outcome x and y are left unchanged.
        /// </summary>
        public bool CheckMark(ref float x, ref float y)
        {
            bool reVal = false;
            string recData = "";
            try
            {
                Thread.Sleep(400);
                if ((tcpClient != null) && tcpClient.Connected)
                {
                    tcpClient.ReceiveTimeout = 2000;
                    workStream = tcpClient.GetStream();
                    // Drains bytes already waiting so that a late earlier reply is not read as the
                    // answer to this request.
                    ClearStream(workStream);
                    lock (workStream)
                    {
                        byte[] bytes = Encoding.ASCII.GetBytes("FENRORA:1,TAIL");//发送指令
                        workStream.Write(bytes, 0, bytes.Length);//开始发送对应指令的信息到客户端
                        workStream.Flush();
                        LogWriter.WriteTcpIPLog("SendInfo:FENRORA:1,TAIL", true);
                        Byte[] buffer = new Byte[BufferSize];
                        int nRead;
                        // One Read takes whatever has arrived, up to 1024 bytes. If nothing comes
                        // within the 2000 ms receive timeout it throws, and the method returns
                        // false.
                        nRead = workStream.Read(buffer, 0, buffer.Length);
                        recData = Encoding.ASCII.GetString(buffer, 0, nRead).Trim();
                    }
                        if (recData.IndexOf("FENRORA:3") >= 0)
                        {//标记查找成功
                            string strX = recData.Replace("FENRORA:3", "").Trim();
                            // Full-width commas are normalised as well. For example "FENRORA:3
                            // 12.5，8.0" becomes x=12.5 and y=8.0.
                            strX = strX.Replace("，", ",");
                            string[] strAry = strX.Split(new char[] { ',' },StringSplitOptions.RemoveEmptyEntries );
                            if (strAry.Length >= 2) //相机查找到目标
                            {
                                // Convert.ToSingle uses the invariant culture. Any parse exception
                                // is caught below, and the method then returns false.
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
        /// Discards data only while DataAvailable is true and never waits for more.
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
