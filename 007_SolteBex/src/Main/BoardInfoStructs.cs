using System.Runtime.InteropServices;

namespace SolteBex
{
    /// <summary>Versions, production dates and ids of the main, motion and head boards.</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct SBoardInfo
    {
        public ushort m_nBoardManufatureID;
        public ushort m_nBoardProductID;
        public uint m_nBoardSerialNum;
        public uint m_nBoradVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string sProduceDateTime;
        public uint m_nMTBoradVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string sMTProduceDateTime;
        public uint m_nHBBoardVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string sReserveProduceDateTime;
    }

    /// <summary>A packed version: main, sub, build and hardware version, one byte each from the top.</summary>
    public struct SFWVersion
    {
        public byte m_nMainVersion;
        public byte m_nSubVersion;
        public byte m_nBuildVersion;
        public byte m_nHWVersion;

        public SFWVersion(uint version)
        {
            m_nMainVersion = (byte)(version >> 24);
            m_nSubVersion = (byte)(version >> 16);
            m_nBuildVersion = (byte)(version >> 8);
            m_nHWVersion = (byte)version;
        }
    }

    /// <summary>Licence limits of the board: time (hours, 0 = none), language, ink per colour (L, 0xffffffff = none).</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SPwdInfo
    {
        public uint nLimitTime;
        public uint nDuration;
        public int nLang;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public uint[] nLimitInk;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public uint[] nDurationInk;
    }
}
