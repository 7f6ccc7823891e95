// Stand-in for the printer driver DLL's LCD command interface (outside code, not available here):
// every member the parts call, over the memory-backed board in PrinterBoard.cs. A command the
// program waits on is answered with the completion message the driver posts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Serialization;
using SolteBex.Model;

namespace SolteBex
{
    public static class EpsonLCD
    {
        #region helpers
        public static byte[] StructToBytes(object obj)
        {
            byte[] bytes = new byte[Marshal.SizeOf(obj)];
            IntPtr p = Marshal.AllocHGlobal(bytes.Length);
            try
            {
                Marshal.StructureToPtr(obj, p, false);
                Marshal.Copy(p, bytes, 0, bytes.Length);
            }
            finally { Marshal.FreeHGlobal(p); }
            return bytes;
        }

        public static object BytesToStruct(byte[] bytes, Type type)
        {
            byte[] buf = new byte[Marshal.SizeOf(type)];
            Array.Copy(bytes, buf, Math.Min(bytes.Length, buf.Length));
            IntPtr p = Marshal.AllocHGlobal(buf.Length);
            try
            {
                Marshal.Copy(buf, 0, p, buf.Length);
                return Marshal.PtrToStructure(p, type);
            }
            finally { Marshal.FreeHGlobal(p); }
        }

        private static float GetFloat(string name) { return BitConverter.ToSingle(PrinterBoard.GetValue(name, 4), 0); }
        private static void SetFloat(string name, float value) { PrinterBoard.SetBlock(name, BitConverter.GetBytes(value)); }
        private static bool GetBool(string name) { return PrinterBoard.GetValue(name, 1)[0] != 0; }
        private static void SetBool(string name, bool value) { PrinterBoard.SetBlock(name, new byte[] { (byte)(value ? 1 : 0) }); }
        #endregion

        #region records
        public static bool GetMainUI_Param(ref USB_RPT_MainUI_Param param) { return PrinterBoard.Get(ref param) != 0; }
        public static bool SetMainUI_Param(USB_RPT_MainUI_Param param) { return PrinterBoard.Set(param) != 0; }
        public static bool GetMedia_Info(ref USB_RPT_Media_Info info) { return PrinterBoard.Get(ref info) != 0; }
        public static bool SetMedia_Info(USB_RPT_Media_Info info) { return PrinterBoard.Set(info) != 0; }
        public static bool GetEPR_UVSetting(ref EPR_UVSetting setting) { return PrinterBoard.Get(ref setting) != 0; }
        public static int SetEPR_UVSetting(EPR_UVSetting setting) { return PrinterBoard.Set(setting); }
        public static bool GetCaliConfig(ref SCaliConfig config) { return PrinterBoard.Get(ref config) != 0; }
        public static bool SetCaliConfig(SCaliConfig config) { return PrinterBoard.Set(config) != 0; }
        public static bool GetRalvezoUVParam_tag<T>(ref T param) where T : struct { return PrinterBoard.Get(ref param) != 0; }
        public static bool GetWetParam<T>(ref T param) where T : struct { return PrinterBoard.Get(ref param) != 0; }
        public static bool SetWetParam<T>(T param) where T : struct { return PrinterBoard.Set(param) != 0; }
        /// <summary>The head board type, an enum value kept in the board's "HeadBoardType" block.</summary>
        public static bool GetHeadBoardType<T>(ref T type) where T : struct
        {
            type = (T)Enum.ToObject(typeof(T), BitConverter.ToInt32(PrinterBoard.GetValue("HeadBoardType", 4), 0));
            return true;
        }

        public static IxdazaCleanParameterEx ReadIxdaZaCleanParameterEx()
        {
            IxdazaCleanParameterEx param = new IxdazaCleanParameterEx();
            PrinterBoard.Get(ref param);
            return param;
        }

        public static bool SetIxdaZaCleanParameterEx(IxdazaCleanParameterEx param) { return PrinterBoard.Set(param) != 0; }

        public static bool GetSprayingSetting(ref SprayingInfo info)
        {
            byte[] data = PrinterBoard.GetBlock("SprayingSetting");
            if (data.Length > 0)
                info = (SprayingInfo)new XmlSerializer(typeof(SprayingInfo)).Deserialize(new MemoryStream(data));
            return true;
        }

        public static bool SetSprayingSetting(SprayingInfo info)
        {
            MemoryStream ms = new MemoryStream();
            new XmlSerializer(typeof(SprayingInfo)).Serialize(ms, info);
            PrinterBoard.SetBlock("SprayingSetting", ms.ToArray());
            return true;
        }
        #endregion

        #region settings
        public static bool GetOriginZMax(ref float value) { value = GetFloat("OriginZMax"); return true; }
        public static bool SetOriginZMax(float value) { SetFloat("OriginZMax", value); return true; }
        public static bool GetMeasurePaperSensorOffset(ref float value) { value = GetFloat("PaperSensorOffset"); return true; }
        public static bool SetMeasurePaperSensorOffset(float value) { SetFloat("PaperSensorOffset", value); return true; }
        public static bool GetAutoSpitControl(ref bool value) { value = GetBool("AutoSpit"); return true; }
        public static bool SetAutoSpitControl(bool value) { SetBool("AutoSpit", value); return true; }
        public static bool IsEnableMediaSensor() { return GetBool("MediaSensor"); }
        public static bool SetMediaSensorEnable(bool value) { SetBool("MediaSensor", value); return true; }
        public static bool GetUsedHeadNum(ref int num) { num = BitConverter.ToInt32(PrinterBoard.GetValue("UsedHeadNum", 4), 0); return true; }
        public static int GetHeadBoardNum() { return BitConverter.ToInt32(PrinterBoard.GetValue("HeadBoardNum", 4), 0); }
        public static float GetPulseZ() { return GetFloat("PulsePerInchZ"); }

        public static bool SetFallDistance(float distance, bool protectHead)
        {
            SetFloat("FallDistance", distance);
            SetBool("ProtectHead", protectHead);
            return true;
        }

        /// <summary>Used time of the front and back UV lamps, in seconds; reset sets it to zero.</summary>
        public static bool GetUVLightUsedTime(out TimeSpan front, out TimeSpan back)
        {
            front = TimeSpan.FromSeconds(BitConverter.ToInt32(PrinterBoard.GetValue("UVFrontUsedTime", 4), 0));
            back = TimeSpan.FromSeconds(BitConverter.ToInt32(PrinterBoard.GetValue("UVBackUsedTime", 4), 0));
            return true;
        }

        public static bool ResetUVLightUsedTime(bool front, bool back)
        {
            if (front) PrinterBoard.SetBlock("UVFrontUsedTime", new byte[4]);
            if (back) PrinterBoard.SetBlock("UVBackUsedTime", new byte[4]);
            return true;
        }
        #endregion

        #region media measuring and Z moves
        public static float GetPlatformHeight() { return GetFloat("PlatformHeight"); }

        public static bool MediaMeasureInit(float fallDistance, bool protectHead)
        {
            SetFallDistance(fallDistance, protectHead);
            PrinterBoard.CommandDone(Ep6Cmd.EP6_CMD_T_MEDIA_INIT_OVER);
            return true;
        }

        public static bool StartMediaMeasure()
        {
            PrinterBoard.CommandDone(Ep6Cmd.EP6_CMD_T_MEDIA_HIGH);
            return true;
        }

        public static bool MoveToZOrigin() { return true; }

        public static bool SetMoveZOperationDuringMultiLayerPrint(bool enable, int layerCount, int layerToPrint)
        {
            PrinterBoard.CommandDone(Ep6Cmd.EP6_CMD_T_MoveZ_FINISH);
            return true;
        }
        #endregion

        #region channels (head parameters)
        /// <summary>
        /// The board's channel values, one byte each, in the register EP0 0x7F index 0x21 writes
        /// (value: their count); their count is the channel count.
        /// </summary>
        public static int GetChannelNum() { return CyUSB.BoardMemory.Get(0x7F, 0, 0x21).Length; }

        public static byte[] GetChanneParamValue(int num)
        {
            byte[] values = new byte[num];
            uint len = (uint)num;
            CoreInterface.GetEpsonEP0Cmd(0x7F, values, ref len, 0, 0x21);
            return values;
        }

        public static int SetChannelParamValue(byte[] values)
        {
            uint len = (uint)values.Length;
            return CoreInterface.SetEpsonEP0Cmd(0x7F, values, ref len, (ushort)values.Length, 0x21);
        }

        public static int GetChannelNameTotalLength() { return GetChannelNum(); }

        public static byte[] GetChannelNameData(ushort index) { return PrinterBoard.GetBlock("ChannelName" + index); }

        public static string GetChannelName(int index) { return Encoding.Default.GetString(GetChannelNameData((ushort)index)); }

        public static string GetChannelNameDebug(int index) { return GetChannelName(index); }

        public static void GetAllChannelsFromBoard(ref List<ChannelInfo> channels)
        {
            int num = GetChannelNum();
            byte[] values = GetChanneParamValue(num);
            for (int i = 0; i < num; i++)
                channels.Add(new ChannelInfo { Id = i, Name = GetChannelName(i), OriginalName = GetChannelNameDebug(i), Value = values[i], OriginalValue = values[i].ToString() });
        }
        #endregion

        #region waveform tables: written data is what the board reads back
        /// <summary>The wave PrepareReadBaiscWave asks for: VSD in the high byte, wave in the low one.</summary>
        private static ushort m_WaveRead;

        /// <summary>The board keeps one wave per VSD and wave, the first two bytes of its record.</summary>
        private static string WaveBlock(int vsdWave) { return "WaveData" + vsdWave.ToString("X4"); }

        public static int WriteWaveData(byte[] data) { return PrinterBoard.SetBlock(WaveBlock(data[0] << 8 | data[1]), data); }
        public static int WriteWaveNameData(byte[] data) { return PrinterBoard.SetBlock("WaveName", data); }
        public static int WriteWaveMappingData(byte[] data) { return PrinterBoard.SetBlock("WaveMapping", data); }
        public static int WriteAmplitudeData(byte[] data) { return PrinterBoard.SetBlock("Amplitude", data); }
        public static int WriteNewAddNodeData(byte[] data) { return PrinterBoard.SetBlock("NewAddNode", data); }
        public static int GetWaveDataTotalLength() { return PrinterBoard.GetBlock(WaveBlock(m_WaveRead)).Length; }
        public static int GetWaveNameTotalLength() { return PrinterBoard.GetBlock("WaveName").Length; }
        public static int GetWaveMappingTotalLength() { return PrinterBoard.GetBlock("WaveMapping").Length; }
        public static byte[] GetWaveData(int len) { return PrinterBoard.GetValue(WaveBlock(m_WaveRead), len); }
        public static byte[] GetWaveNameData(int len) { return PrinterBoard.GetValue("WaveName", len); }
        public static byte[] GetWaveMappingData(int len) { return PrinterBoard.GetValue("WaveMapping", len); }

        public static void PrepareReadWaveName() { PrinterBoard.CommandDone(Ep6Cmd.EP6_CMD_T_WAVE_NAME_READY); }
        public static void PrepareReadWaveMapping() { PrinterBoard.CommandDone(Ep6Cmd.EP6_CMD_T_WAVE_CHANNEL_FINISH); }
        public static void PrepareReadBaiscWave(ushort param)
        {
            m_WaveRead = param;
            PrinterBoard.CommandDone(Ep6Cmd.EP6_CMD_T_WAVE_READ_READY);
        }

        public static void SetWaveNameTotalLength(int len) { PrinterBoard.CommandDone(Ep6Cmd.EP6_CMD_T_WAVE_NAME_FINISH); }
        public static void SetWaveMappingTotalLength(int len) { }
        public static void SetWaveDataTotalLength(int len) { PrinterBoard.CommandDone(Ep6Cmd.EP6_CMD_T_WAVE_SET_READY); }
        public static void SetAmplitudeTotalLength(int len) { PrinterBoard.CommandDone(Ep6Cmd.EP6_CMD_T_SWING_READY); }
        /// <summary>
        /// The last node of a wave update: the board takes the new wave and its heads settle on it,
        /// its state told as CoreMsgEnum_Dev_Common_TempState 3 (settling), then 1 (ready).
        /// </summary>
        public static void SetNewAddNodeTotalLength(int len)
        {
            PrinterBoard.CommandDone(Ep6Cmd.EP6_CMD_T_WAVE_PRINT_READY);
            PrinterBoard.PostKernelMessage(CoreMsgEnum.CoreMsgEnum_Dev_Common_TempState, 3);
            PrinterBoard.PostKernelMessage(CoreMsgEnum.CoreMsgEnum_Dev_Common_TempState, 1);
        }
        #endregion
    }
}
