using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WELBEVIO
{
    /// <summary>
    /// Board type chosen on the main form. Null (0) means nothing was chosen.
    /// </summary>
    public enum ApplicationType
    {
        Null = 0,
        Yan1_DX5,
        Yan1_5113,
        Yan1_XP600,
        Yan1_4720,
        Yan1_S2840,
        Yan1_S2840_V2,
        Yan1_L1440,
        Yan1_L1440_V2,
        Yan1_S1600,
        Yan1_S1600_V2,
        Yan2_DX5,
        Yan2_5113,
        Yan2_XP600,
        Yan2_4720,
        Yan2_L1440,
        Yan2_L1440_V2,
        Extensive,
    }

    public enum AppType
    {
        NULL,
        DX5_XP600_5113,
        L1440,
        S2840,
    }

    /// <summary>
    /// One name per WaveFlag slot of WaveSaveInfo; slots 0 to 4 carry no control signal.
    /// </summary>
    public enum WaveType
    {
        VSD1_PASS_BEFORE,
        VSD2_PASS_BEFORE,
        VSD3_PASS_BEFORE,
        VSD4_PASS_BEFORE,
        PASS_BETWEEN,
        VSD11,
        VSD21,
        VSD31,
        VSD32,
        VSD41,
        VSD42,
    }

    public enum WaveformType : byte
    {
        WfTypeEPSON,
        WfTypeEPSONdx5,
        WfTypeEPSONxp600,
    }

    public enum JcFileInfoType : ushort
    {
        JCIF_END = 0,
        JCIF_NAME,
        JCIF_AUTHOR,
    }

    public enum JcSectionType : byte
    {
        JCS_WAVEFORM,
    }

    /// <summary>
    /// The six auxiliary segment groups, then the main wave (index 6).
    /// </summary>
    public enum EpWaveType
    {
        Aux1,
        Aux2,
        Aux3,
        Aux4,
        Aux5,
        Aux6,
        Main,
    }

    /// <summary>
    /// Control signals by SigId - 1.
    /// </summary>
    public enum EpCtrlSigType
    {
        CtrlSig1,
        CtrlSig2,
        CtrlSig3,
        CtrlSig4,
    }

    /// <summary>
    /// Index of a control-signal group in CtrlSigsList.
    /// </summary>
    public enum CtrlSigType
    {
        /// <summary>
        /// CtrlSigNum holds seven group counts, so 6 is the last group.
        /// </summary>
        Printhead_Primary_Section_Timing = 6,
    }

    /// <summary>
    /// SigId of the signal whose first timing is the base of the channel-start times.
    /// </summary>
    public enum SpareSignal : byte
    {
        Sig_48_UV_Voltage = 6,
    }

    #region DX5, XP600, 5113, 4720: the BJETCOND container

    /// <summary>
    /// With Pack 1 this is 16 bytes: 8 + 2 + 2 + 4, with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct JetCondHeadInfo
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Flag;
        public ushort Version;
        public ushort SectCount;
        public uint HdSize;
    }

    /// <summary>
    /// Six bytes, because the enum's ushort base gives Type 2 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct JcFileInfoHead
    {
        public JcFileInfoType Type;
        public ushort Len;
        public ushort Ptr;
    }

    /// <summary>
    /// Contents is not part of any marshalled layout. It starts null and is filled apart from the
    /// head.
    /// </summary>
    public struct JcFileInfo
    {
        public JcFileInfoHead JcFileInfoHead;
        public string Contents;

        public JcFileInfo(JcFileInfoHead head)
        {
            JcFileInfoHead = head;
            Contents = null;
        }
    }

    public class JetConditionHeader
    {
        public JetCondHeadInfo HeadInfo;
        public List<JcFileInfo> JcFileInfos = new List<JcFileInfo>();

        public JetConditionHeader(JetCondHeadInfo headInfo)
        {
            HeadInfo = headInfo;
        }
    }

    /// <summary>
    /// With Pack 1 this is 32 bytes: 4 + 1 + 3 + 8 + 16.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct JcSectionHead
    {
        public uint Size;
        public JcSectionType Type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Dummy;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ColorLst;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] HeadLst;
    }

    /// <summary>
    /// Four bytes, because the enum's byte base gives wfType 1 byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WaveDataWelbevioHead
    {
        public WaveformType wfType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] reserved1;
    }

    /// <summary>
    /// Head of the board's waveform data. TabStart addresses count from the start of this record:
    /// [0] segments, [4] control signals, [5] total times, [6] control commands.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WaveSaveInfo
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public uint[] TabStart;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public byte[] WaveFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public ushort[] WaveLen;
        public ushort ResNum;
        public ushort ResStart;
        public ushort ResGap;
        public byte waveCmdFlg;
    }

    /// <summary>
    /// Four bytes per segment.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WaveSegment
    {
        public ushort Voltage;
        public ushort StepCount;
    }

    /// <summary>
    /// Thirteen ushorts, 26 bytes per record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EpsonCtrlSignal
    {
        public ushort CH_Begin_1;
        public ushort CH_Begin_2;
        public ushort CH_Begin_3;
        public ushort CH_Begin_4;
        public ushort CH_Begin_5;
        public ushort CH_Begin_6;
        public ushort LAT_Begin_2;
        public ushort SCK_Begin_1;
        public ushort SCK_Begin_2;
        public ushort WaveBeginTime;
        public ushort WaveTotalTime;
        public ushort Output_CMDDataH;
        public ushort Output_CMDDataL;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EpsonCtrlCmd
    {
        public ushort Output_CMDDataH;
        public ushort Output_CMDDataL;
    }

    /// <summary>
    /// Because it holds a List, this struct is never marshalled as a whole. Its segments are read
    /// one by one.
    /// </summary>
    public struct Waveform
    {
        public WaveType Type;
        public List<WaveSegment> WaveSegments;
    }

    public class WaveData
    {
        public WaveSaveInfo Head;
        public List<Waveform> Waveforms;
        public List<EpsonCtrlSignal> EpsonCtrlSignals;
        public List<List<ushort>> TotalTimes;
        public List<List<EpsonCtrlCmd>> EpsonCtrlCmds;
    }

    public class WaveDataWelbevio
    {
        public WaveDataWelbevioHead HeadInfo;
        public WaveData Data;
    }

    public class SectionWaveForm
    {
        public JcSectionHead HeadInfo;
        public WaveDataWelbevio Data;
    }

    public class JetConditionFile
    {
        public JetConditionHeader HeadInfo;
        /// <summary>
        /// SectionInfo and its Data exist from construction, so a new file never has them null.
        /// </summary>
        public SectionWaveForm SectionInfo = new SectionWaveForm { Data = new WaveDataWelbevio() };
    }

    #endregion
}
