using System;
using System.Runtime.InteropServices;

namespace SolteBex.Setting
{
    // Records of the setting pages. Those read from or written to the board are plain sequential
    // structs, so that they marshal to the bytes the board exchanges.

    /// <summary>Acceleration of one motion profile (EP0 126, index 9).</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CurveInfo
    {
        /// <summary>0 trapezoid, 1 S-curve.</summary>
        public int Acctype;
        public CurveForAll forall;
        public CurveOnlyForSCurve onlyforScurve;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct CurveForAll
    {
        public uint startFreq;
        public uint EndFreq;
        public uint AccTime;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct CurveOnlyForSCurve
    {
        public ushort CurveType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public float[] CtrlPoint;
        public uint AccCurveTime;
        public uint AccCurveEndFreq;
    }

    /// <summary>Automatic spraying while printing (EP0 0x7F, 56 get, 70 set).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AutoSprayParameter
    {
        public byte IsAutoSpray;
        public byte PassTime;
        public short FlashFreqInterval;
        public byte FlashTime;
        public byte FlashCycle;
        public byte FlashIdleInCycle;
    }

    /// <summary>Keep-wet station of the head box.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WetParam
    {
        public int ZPos;
    }

    /// <summary>A closed nozzle of a line; nozzle -1 closes the whole line.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct BrokenNozzleData
    {
        public int lineindex;
        public int nozzle;
    }

    public enum PatternShape
    {
        Cricle,
        Rect,
        Triangle
    }

    /// <summary>Hollow pattern: canvas and shape sizes in centimetres.</summary>
    [Serializable]
    public struct HollowDataSetting
    {
        public bool bEnabled;
        public float CanvasWidth;
        public float CanvasHeight;
        public bool bCenter;
        public PatternShape Shape;
        public float Top;
        public float Left;
        public float Side1;
        public float Side2;
        public int ResolutionX;
        public int ResolutionY;
    }
}

namespace SolteBex.Instance.StructDefine
{
    /// <summary>Four nozzle positions, each with its gray level.</summary>
    [Serializable]
    public struct GrayInHeadStruct
    {
        public int[] nozzle;
        public int[] Gray;
    }
}
