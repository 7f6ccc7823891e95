// Stand-in for the printer driver DLL's core interface (outside code, not available here): every
// member the parts call, over the memory-backed board in PrinterBoard.cs. Non-zero = success.
// Records of types the screens own are passed through as generic structs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace SolteBex
{
    public static class CoreInterface
    {
        #region board memory: EP0 commands, pipe commands, records
        public static int GetEpsonEP0Cmd(int cmd, byte[] buf, ref uint len, ushort value, ushort index)
        {
            len = (uint)CyUSB.BoardMemory.Read(cmd, value, index, buf, (int)len);
            return 1;
        }

        public static int SetEpsonEP0Cmd(int cmd, byte[] buf, ref uint len, ushort value, ushort index)
        {
            CyUSB.BoardMemory.Write(cmd, value, index, buf, (int)len);
            return 1;
        }

        /// <summary>A pipe command {length, command, data...}; kept per command.</summary>
        public static int SetPipeCmdPackage(byte[] buf, byte len, int port)
        {
            byte[] data = new byte[Math.Min(len, buf.Length)];
            Array.Copy(buf, data, data.Length);
            PrinterBoard.SetBlock("Pipe" + buf[1], data);
            return 1;
        }

        public static int GetSPrinterProperty(ref SPrinterProperty sp) { return PrinterBoard.Get(ref sp); }
        public static int GetFWFactoryData(ref SFWFactoryData data) { return PrinterBoard.Get(ref data); }
        public static int SetFWFactoryData(ref SFWFactoryData data) { return PrinterBoard.Set(data); }
        public static int GetPrinterSetting(ref SPrinterSetting ss) { return PrinterBoard.Get(ref ss); }
        public static int SetPrinterSetting(ref SPrinterSetting ss) { return PrinterBoard.Set(ss); }
        public static int GetBoardInfo<T>(int index, ref T info) where T : struct { return PrinterBoard.Get(ref info); }
        public static int GetPWDInfo<T>(ref T info) where T : struct { return PrinterBoard.Get(ref info); }
        public static int GetPMConfigData<T>(ref T config) where T : struct { return PrinterBoard.Get(ref config); }
        public static int SetPMConfigData<T>(ref T config) where T : struct { return PrinterBoard.Set(config); }
        public static int SetSeviceSetting<T>(ref T setting) where T : struct { return PrinterBoard.Set(setting); }
        public static int GetRealTimeInfo<T>(ref T info, uint type) where T : struct { return PrinterBoard.Get(ref info); }
        /// <summary>A set of real-time data changes only the field its type sets: the targets of a temperature set.</summary>
        public static int SetRealTimeInfo<T>(ref T info, uint type) where T : struct
        {
            T record = default(T);
            PrinterBoard.Get(ref record);
            object boxed = record;
            FieldInfo field = typeof(T).GetField(m_RealTimeSets[type]);
            field.SetValue(boxed, field.GetValue(info));
            return PrinterBoard.Set((T)boxed);
        }

        private static readonly Dictionary<uint, string> m_RealTimeSets = new Dictionary<uint, string> { { (uint)EDEVICE_REAL_TIME.TEMPERATURE, "cTemperatureSet" } };

        public static int GetlineIDtoNozzleline<T>(int lineId, ref T line) where T : struct { return PrinterBoard.Get(ref line); }

        public static int GetUVStatus(ref int status)
        {
            status = BitConverter.ToInt32(PrinterBoard.GetValue("UVStatus", 4), 0);
            return 1;
        }

        public static int SetUVStatus(int status)
        {
            return PrinterBoard.SetBlock("UVStatus", BitConverter.GetBytes(status));
        }

        public static int GetPrintArea(ref double area)
        {
            area = BitConverter.ToDouble(PrinterBoard.GetValue("PrintArea", 8), 0);
            return 1;
        }

        /// <summary>The 64-byte motion debug block.</summary>
        public static int GetDebugInfo(byte[] buf, int len)
        {
            Array.Copy(PrinterBoard.GetValue("DebugInfo", len), buf, Math.Min(len, buf.Length));
            return 1;
        }

        /// <summary>Broken nozzle list: ClearList empties it, AddListData appends one entry.</summary>
        public static int ClearList(int index)
        {
            return PrinterBoard.SetBlock("NozzleList", new byte[0]);
        }

        public static int AddListData<T>(T data) where T : struct
        {
            byte[] list = PrinterBoard.GetBlock("NozzleList");
            byte[] item = EpsonLCD.StructToBytes(data);
            byte[] all = new byte[list.Length + item.Length];
            list.CopyTo(all, 0);
            item.CopyTo(all, list.Length);
            return PrinterBoard.SetBlock("NozzleList", all);
        }
        #endregion

        #region product and status
        public static int GetProductID(ref ushort vendor, ref ushort product)
        {
            return PrinterBoard.GetProductID(ref vendor, ref product);
        }

        public static JetStatusEnum GetBoardStatus()
        {
            return JetStatusEnum.READY;
        }

        // Capability and layout queries read the board's configuration, all zero here.
        public static int IsHMLSpeed() { return 0; }
        public static int IsSpotOffset() { return 0; }
        public static int IsRemoveLCD() { return 0; }
        public static int ISSsystem() { return 0; }
        public static int IsCaliInPM() { return 0; }
        public static int IsSupportUV() { return 0; }
        public static int IsSupportNewUV() { return 0; }
        public static int IsNewTemperatureInterface() { return 0; }
        public static int GetIsRIPSTAR_FLAT() { return 0; }
        public static int GetLayoutColorNum() { return 0; }
        public static int GetLayoutColorID(int index) { return 0; }
        /// <summary>Head rows, and heads per row, as the board's "RowNum" and "HeadNumPerRow" blocks hold them.</summary>
        public static int GetRowNum() { return PrinterBoard.GetValue("RowNum", 1)[0]; }
        public static int GetHeadNumPerRow(int row) { return PrinterBoard.GetValue("HeadNumPerRow", row + 1)[row]; }
        public static int GetLineNumPerRow(int row) { return 0; }
        public static int GetHeadIDPerRow(int row, int num, byte[] ids) { return 1; }
        public static int GetHeatChanneldataCurHead(int headId, int[] channels, ref int num) { num = 0; return 1; }
        public static int GetlineIDForCurHeatChannel(int channel, int[] lines, ref int num) { num = 0; return 1; }
        /// <summary>The Y encoder's pulses per inch, as the board's "PulsePerInchY" block holds it.</summary>
        public static float GetfPulsePerInchY(int index) { return BitConverter.ToSingle(PrinterBoard.GetValue("PulsePerInchY", 4), 0); }
        #endregion

        #region motion and jet commands
        /// <summary>The last command of each kind is kept, as {command, arguments}.</summary>
        public static int MoveCmd(int dir, int distance, int speed)
        {
            return Keep("MoveCmd", dir, distance, speed);
        }

        public static int MoveToPosCmd(int pos, int axis, int speed)
        {
            return Keep("MoveToPosCmd", pos, axis, speed);
        }

        public static int SendJetCommand(int cmd, int value)
        {
            return Keep("JetCommand", cmd, value);
        }

        private static int Keep(string name, params int[] args)
        {
            byte[] data = new byte[args.Length * 4];
            for (int i = 0; i < args.Length; i++)
                BitConverter.GetBytes(args[i]).CopyTo(data, i * 4);
            PrinterBoard.SetBlock(name, data);
            return 1;
        }
        #endregion

        #region waveform download and read-back
        public static int Down382WaveForm(byte[] data, int length, int index)
        {
            byte[] wave = new byte[Math.Min(length, data.Length)];
            Array.Copy(data, wave, wave.Length);
            PrinterBoard.SetBlock("WaveForm", wave);
            return 1;
        }

        public static int WaveLen
        {
            get { return PrinterBoard.GetBlock("WaveForm").Length; }
        }

        public static void get_WaveData(byte[] buf)
        {
            byte[] wave = PrinterBoard.GetBlock("WaveForm");
            Array.Copy(wave, buf, Math.Min(wave.Length, buf.Length));
        }
        #endregion

        /// <summary>Appends to the driver's log, Print-yyyy-M-d.log in the program folder.</summary>
        public static void WriteLogNormal(string text)
        {
            DateTime now = DateTime.Now;
            string file = Path.Combine(Application.StartupPath, "Print-" + now.Year + "-" + now.Month + "-" + now.Day + ".log");
            lock (typeof(CoreInterface))
                File.AppendAllText(file, now.ToString("HH:mm:ss.fff") + " " + text + Environment.NewLine);
        }
    }
}
