// Stand-in for the printer driver DLL's core interface (outside code, not available here): every
// member the parts call, over the memory-backed board in PrinterBoard.cs. Non-zero = success.
// Records of types the screens own are passed through as generic structs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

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
            PrinterBoard.Save();
            if (cmd == 0xF0)
                MeasureMedia(buf, (int)len);
            if (cmd == 0x80 && len > 1 && buf[0] == 0xC5)
                HeadBoardRequest(buf, (int)len, value);
            return 1;
        }

        /// <summary>
        /// EP0 0xF0 "AutoMeasure": the board runs the carriage over the media and replies, in the
        /// EP0 0xF0 read (value 0), with the media's edges in X pulses as its media info holds
        /// them (origin and width in inches), at most MeasureXMaxLen.
        /// </summary>
        private static void MeasureMedia(byte[] buf, int len)
        {
            JToken measure = JObject.Parse(Encoding.ASCII.GetString(buf, 0, len))["MeasureMedium"];
            if (measure == null || (string)measure["Func"] != "AutoMeasure")
                return;
            USB_RPT_Media_Info media = new USB_RPT_Media_Info();
            EpsonLCD.GetMedia_Info(ref media);
            SPrinterProperty sp = new SPrinterProperty();
            GetSPrinterProperty(ref sp);
            int max = (int)measure["MeasureXMaxLen"];
            int start = Math.Min((int)Math.Round(media.MediaOrigin * sp.fPulsePerInchX), max);
            int end = Math.Min((int)Math.Round((media.MediaOrigin + media.MediaWidth) * sp.fPulsePerInchX), max);
            byte[] reply = Encoding.ASCII.GetBytes("{\"MeasureMedium\":{\"MeasureResult\":[{\"Start\":" + start + ",\"End\":" + end + "}]}}");
            CyUSB.BoardMemory.Write(0xF0, 0, 0, reply, reply.Length);
            PrinterBoard.Save();
            PrinterBoard.PostKernelMessage(CoreMsgEnum.CoreMsgEnum_Dev_Ep0_Reply, 0xF0);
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

        /// <summary>The nozzle line of a line id (1 up), one record each ("NozzleLine" + id).</summary>
        public static int GetlineIDtoNozzleline<T>(int lineId, ref T line) where T : struct { return PrinterBoard.Get("NozzleLine" + lineId, ref line); }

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
            return PrinterBoard.Status;
        }

        /// <summary>
        /// Prints a job file: the board goes to printing and, the print done a second and a half
        /// later, back to ready, each change told by MSG_STATUSCHANGE. Non-zero = accepted (the
        /// file is there and the board is ready).
        /// </summary>
        public static int PrintFile(string file)
        {
            if (!File.Exists(file) || PrinterBoard.Status != JetStatusEnum.READY)
                return 0;
            PrinterBoard.SetStatus(JetStatusEnum.PRINTING);
            new Thread(() => { Thread.Sleep(1500); PrinterBoard.SetStatus(JetStatusEnum.READY); }) { IsBackground = true }.Start();
            return 1;
        }

        // Capability flags: a one-byte board block of the same name each (1 = yes); UV support is
        // the printer property's.
        public static int IsHMLSpeed() { return Flag("IsHMLSpeed"); }
        public static int IsSpotOffset() { return Flag("IsSpotOffset"); }
        public static int IsRemoveLCD() { return Flag("IsRemoveLCD"); }
        public static int ISSsystem() { return Flag("ISSsystem"); }
        public static int IsCaliInPM() { return Flag("IsCaliInPM"); }
        public static int IsSupportNewUV() { return Flag("IsSupportNewUV"); }
        public static int IsNewTemperatureInterface() { return Flag("IsNewTemperatureInterface"); }
        public static int GetIsRIPSTAR_FLAT() { return Flag("IsRIPSTAR_FLAT"); }

        public static int IsSupportUV()
        {
            SPrinterProperty sp = new SPrinterProperty();
            GetSPrinterProperty(ref sp);
            return sp.bSupportUV ? 1 : 0;
        }

        private static int Flag(string name) { return PrinterBoard.GetValue(name, 1)[0]; }

        /// <summary>The layout's colour ids, one byte each in the board's "LayoutColorID" block.</summary>
        public static int GetLayoutColorNum() { return PrinterBoard.GetBlock("LayoutColorID").Length; }
        public static int GetLayoutColorID(int index) { return PrinterBoard.GetValue("LayoutColorID", index + 1)[index]; }
        /// <summary>Head rows, and heads and nozzle lines per row, as the board's "RowNum", "HeadNumPerRow" and "LineNumPerRow" blocks hold them.</summary>
        public static int GetRowNum() { return PrinterBoard.GetValue("RowNum", 1)[0]; }
        public static int GetHeadNumPerRow(int row) { return PrinterBoard.GetValue("HeadNumPerRow", row + 1)[row]; }
        public static int GetLineNumPerRow(int row) { return PrinterBoard.GetValue("LineNumPerRow", row + 1)[row]; }

        /// <summary>Head ids count from 1, row after row.</summary>
        public static int GetHeadIDPerRow(int row, int num, byte[] ids)
        {
            int first = 1;
            for (int r = 0; r < row; r++)
                first += GetHeadNumPerRow(r);
            for (int i = 0; i < num && i < ids.Length; i++)
                ids[i] = (byte)(first + i);
            return 1;
        }

        /// <summary>Each head has one heater channel, numbered as the head.</summary>
        public static int GetHeatChanneldataCurHead(int headId, int[] channels, ref int num)
        {
            int heads = 0;
            for (int r = 0; r < GetRowNum(); r++)
                heads += GetHeadNumPerRow(r);
            num = headId >= 1 && headId <= heads ? 1 : 0;
            if (num == 1)
                channels[0] = headId;
            return 1;
        }

        /// <summary>The line ids of the nozzle lines on the heater channel's head.</summary>
        public static int GetlineIDForCurHeatChannel(int channel, int[] lines, ref int num)
        {
            int all = 0;
            for (int r = 0; r < GetRowNum(); r++)
                all += GetLineNumPerRow(r);
            num = 0;
            for (int id = 1; id <= all && num < lines.Length; id++)
            {
                NozzleLineData line = new NozzleLineData();
                GetlineIDtoNozzleline(id, ref line);
                if (line.HeadID == channel)
                    lines[num++] = id;
            }
            return 1;
        }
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
        // Each head keeps the wave downloaded to it (block "Wave" + head number) and its four label
        // voltages, each head board its shock settings. Heads are numbered across the head boards,
        // board * heads per head board (board block "HeadNumPerHeadBoard") + head, as downloads
        // name them. A request's reply is kept apart ("WaveReply") and announced with
        // MSG_WAVEDATACHANGE; a download's result with MSG_ERRORCODECHANGE.

        /// <summary>
        /// A download {0x3B, 0, head, ..., wave from byte 21}: the head keeps the wave, and the
        /// result is reported as an error code (code 1 = taken, 2 = refused; cause and action
        /// SETJETCONDITION, 1, in the next two bytes).
        /// </summary>
        public static int Down382WaveForm(byte[] data, int length, int index)
        {
            int n = Math.Min(length, data.Length);
            bool taken = n > 21 && data[0] == 0x3B;
            if (taken)
                PrinterBoard.SetBlock("Wave" + data[2], Bytes(data, 21, n - 21));
            PrinterBoard.PostKernelMessage(CoreMsgEnum.MSG_ERRORCODECHANGE, 0x010100 | (taken ? 1 : 2));
            return 1;
        }

        /// <summary>A head-board request {0xC5, code, head, data...} to head board `board`.</summary>
        private static void HeadBoardRequest(byte[] buf, int len, ushort board)
        {
            int heads = PrinterBoard.GetValue("HeadNumPerHeadBoard", 1)[0];
            string head = len > 2 ? (board * heads + buf[2]).ToString() : "";
            byte[] reply;
            switch (buf[1])
            {
                case 0x70:
                    // The wave: DX5-family heads, whose waves are jet-condition files, send it
                    // back as it is; the others put the request code first.
                    byte[] wave = PrinterBoard.GetBlock("Wave" + head);
                    bool jetCondition = wave.Length >= 8 && System.Text.Encoding.ASCII.GetString(wave, 0, 8) == "BJETCOND";
                    reply = jetCondition ? wave : Join(new byte[] { 0x70 }, wave);
                    break;
                case 0x77:
                    reply = Join(new byte[] { 0x77, 0 }, PrinterBoard.GetValue("LabelVolt" + head, 16));
                    break;
                case 0x78:
                    // {count, voltages}: the given ones are kept, status 0 answers.
                    byte[] volts = PrinterBoard.GetValue("LabelVolt" + head, 16);
                    if (len > 4)
                        Array.Copy(buf, 4, volts, 0, Math.Min(Math.Min(buf[3] * 4, len - 4), 16));
                    PrinterBoard.SetBlock("LabelVolt" + head, volts);
                    reply = new byte[] { 0x78, 0 };
                    break;
                case 0xDD:
                    // Period, times and interval of the whole board; no reply.
                    PrinterBoard.SetBlock("Shock" + board, Bytes(buf, 3, Math.Min(len - 3, 12)));
                    return;
                case 0xDE:
                    reply = Join(new byte[] { 0xDE, 0, 0 }, PrinterBoard.GetValue("Shock" + board, 12));
                    break;
                case 0xE4:
                    // Erase: the board's heads keep no wave.
                    for (int i = 0; i < heads; i++)
                        PrinterBoard.SetBlock("Wave" + (board * heads + i), new byte[0]);
                    return;
                default:
                    return;
            }
            PrinterBoard.SetBlock("WaveReply", reply);
            PrinterBoard.PostKernelMessage(CoreMsgEnum.MSG_WAVEDATACHANGE, reply.Length);
        }

        private static byte[] Bytes(byte[] data, int start, int count)
        {
            byte[] part = new byte[Math.Max(count, 0)];
            Array.Copy(data, start, part, 0, part.Length);
            return part;
        }

        private static byte[] Join(byte[] head, byte[] rest)
        {
            byte[] all = new byte[head.Length + rest.Length];
            head.CopyTo(all, 0);
            rest.CopyTo(all, head.Length);
            return all;
        }

        public static int WaveLen
        {
            get { return PrinterBoard.GetBlock("WaveReply").Length; }
        }

        public static void get_WaveData(byte[] buf)
        {
            byte[] reply = PrinterBoard.GetBlock("WaveReply");
            Array.Copy(reply, buf, Math.Min(reply.Length, buf.Length));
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
