using System;
using System.Runtime.InteropServices;

namespace SolteBex.Setting
{
    /// <summary>UV settings of a job mode.</summary>
    [Serializable]
    public struct JobModeParam
    {
        public bool UseUvSetting;
        public UVParamCtlEX UVParamCtlEX;
        public RalvezoUVParam_tag RalvezoUVParam_tag;
    }

    /// <summary>UV lamps on while moving: bit 0 and 1 for the two lamps; F forward, B backward.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct UVParamCtlEX
    {
        public byte OpenUVCurMvF;
        public byte OpenUVCurMvB;
    }

    /// <summary>UV lamp segments: bit i of a mask turns segment i on, with its power in percent.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct RalvezoUVParam_tag
    {
        public int maskL;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] power_L;
        public int maskR;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] power_R;
        public byte UV_Auto;
        public float UV_Len;
        public float UV_First_Offset;
        public float UV_End_Offset;
    }
}
