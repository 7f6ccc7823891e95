using System.Runtime.InteropServices;

namespace SolteBex
{
    /// <summary>
    /// Head temperatures in the board's first layout (EP0 0x7f/0x46, written with 0x51): 8 rows of
    /// 16 heaters, whole degrees in one byte each.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STemperatureInfo
    {
        public uint nLineNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] fTemperatureCur;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] fTemperatureSet;
    }

    /// <summary>
    /// Head temperatures in the newer layout (EP0 0x7f/0x4c): 8 rows of 16 heaters with 8-byte
    /// names, temperatures in hundredths of a degree.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STemperatureInfo_New
    {
        public int nLineNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8 * 16 * 8)]
        public byte[] sTemperatureName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public short[] fTemperatureCur;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public short[] fTemperatureSet;
    }

    /// <summary>Head temperatures of the A layout, one flat list of up to 64 heaters.</summary>
    public struct STemperatureInfo_ALayout
    {
        public float[] fTemperatureCur;
        public float[] fTemperatureSet;
    }

    /// <summary>Real-time head data (type EDEVICE_REAL_TIME.TEMPERATURE): 64 slots per value.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SRealTimeCurrentInfo
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public float[] cTemperatureCur;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public float[] cTemperatureCur2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public float[] cTemperatureSet;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public float[] cPulseWidth;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public float[] cVoltage;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public float[] cVoltageBase;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public float[] cVoltageCurrent;
    }

    /// <summary>Heads and temperature channels of a head board type.</summary>
    public class HeadBordInfo
    {
        public int m_HeadNum;
        public int m_GetTempChannelNum;
        public int m_HeatTempChannelNum;
    }
}
