#region using

using System;
using System.IO.Ports;
using System.Text;

#endregion using

namespace PrinterStubC.Common
{
    /// <summary>
    ///     串口操作类
    /// </summary>
    public class SerialPortFenrora
    {
        /// <summary>
        /// Guards only the creation of the single instance. Send is not locked; the receive buffer has its own lock.
        /// </summary>
        private static readonly object _locker = new object();

        /// <summary>
        /// Static, so the whole process shares one port object.
        /// </summary>
        private static SerialPortFenrora _host;
        private static SerialPort _serialPort; //用于管理串口的对象

        private SerialPortFenrora()
        {
        }

        /// <summary>
        ///     数据起始标志
        /// </summary>
        private readonly string _start = "VTFP";

        //用户收发数据的缓存
        private string _data;

        private readonly object _dataLocker = new object();

        /// <summary>
        ///     构造函数
        /// </summary>
        /// <param name="portName">串口号 例如 "COM1"</param>
        /// <param name="baudRate">波特率 9600</param>
        /// <param name="parity">波特检验方式 无</param>
        /// <param name="dataBits">数据位 8</param>
        /// <param name="stopBits">停止位1位</param>
        private SerialPortFenrora(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
        {
            _data = string.Empty;
            _serialPort = new SerialPort
            {
                PortName = portName,
                BaudRate = baudRate,
                Parity = parity,
                DataBits = dataBits,
                StopBits = stopBits,
            };

            _serialPort.DataReceived += DataReceived; //加载串口收到消息事件
        }


        /// <summary>
        /// Only the first call's arguments take effect. Later calls return the existing instance
        /// and ignore their portName, baudRate and other settings.
        /// </summary>
        public static SerialPortFenrora GetInstance(string portName = "COM1", int baudRate = 115200,
            Parity parity = Parity.None, int dataBits = 8, StopBits stopBits = StopBits.One)
        {
            // Double-checked so the lock is taken only until the instance exists.
            if (_host == null)
            {
                lock ( _locker )
                {
                    if (_host == null)
                    {
                        _host = new SerialPortFenrora(portName, baudRate, parity, dataBits, stopBits);
                    }
                }
            }
            return _host;
        }

        #region 公共方法

        /// <summary>
        ///     打开串口
        /// </summary>
        public bool Open()
        {
            // Returns true when the port is already open. Returns false when opening throws, for
            // example when another program holds the port.
            if (_serialPort.IsOpen == false)
            {
                try
                {
                    _serialPort.Open();
                    return true;
                }
                catch
                {
                    //串口已经被占用了
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        ///     关闭串口
        /// </summary>
        public bool Close()
        {
            // Closing a port that is already closed counts as success.
            if (_serialPort.IsOpen)
            {
                try
                {
                    _serialPort.Close();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>  
        /// 串口接收到数据处理过程  
        /// </summary>  
        private void DataReceived (object sender, SerialDataReceivedEventArgs e)
        {
            // SerialPort raises this event on a secondary thread, not the UI thread. Only the
            // bytes available at this moment are read, so one device message may arrive over
            // several events.
            var bytes = new byte[_serialPort.BytesToRead]; //串口缓冲区的字节数   
            _serialPort.Read(bytes, 0, bytes.Length);
            // ASCII decoding turns every byte above 0x7F into '?'.
            var text = Encoding.ASCII.GetString(bytes);
            lock (_dataLocker)
            {
                _data += text;
            }
        }

        /// <summary>
        ///     发送数据
        /// </summary>
        /// <param name="msg"></param>
        public void SendMsg(string msg)
        {
            // Writes the string using the port's Encoding. It is not framed here, so any start
            // marker must already be in msg.
            _serialPort.Write(msg);
        }

        public string GetData()
        {
            // Returns an empty string whenever nothing complete-looking is buffered.
            var data = string.Empty;

            // The buffer is handed over and cleared only when it begins with "VTFP". Bytes before
            // the marker are dropped, and a partial message that starts with the marker is
            // returned as is.
            lock (_dataLocker)
            {
                var index = _data.IndexOf(_start, StringComparison.Ordinal);
                if (index > 0)
                {
                    _data = _data.Substring(index);
                }
                else if (index < 0 && _data.Length >= _start.Length)
                {
                    _data = _data.Substring(_data.Length - _start.Length + 1);
                }
                if (_data.StartsWith(_start))
                {
                    data = _data;
                    _data = string.Empty;
                }
            }
            return data;
        }

        #endregion 公共方法
    }
}
