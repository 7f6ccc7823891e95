using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WELBEVIO
{
    // L1440, S2840 and S1600 waveform files: head info, file infos and their texts, section head,
    // jet data head, per wave a wave head with auxiliary and main segments, control signals, print
    // commands, the rest; the New layouts add temperature curves at WfCurveTableAddrS.

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WfHeadInfo
    {
        /// <summary>
        /// Four bytes, Pack 1.
        /// </summary>
        public uint HdSize;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WfFileInfo
    {
        public JcFileInfoType Type;
        public ushort Len;
        public ushort Ptr;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SectionHead
    {
        public uint Size;
    }

    /// <summary>
    /// With Pack 1 this is 26 bytes: 1 + 7 + 2 + 16. LabelVoltCalib has room for four waves only.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WfJetDataHead
    {
        public byte waveNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] CtrlSigNum;
        public ushort PrtCmdNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public float[] LabelVoltCalib;
    }

    /// <summary>
    /// The older head is its first 26 bytes. The curve table address and count follow, 32 bytes in
    /// all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WfJetDataHeadNew
    {
        public byte waveNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] CtrlSigNum;
        public ushort PrtCmdNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public float[] LabelVoltCalib;
        public uint WfCurveTableAddrS;
        public ushort wfCurveNum;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WfJetDataHeadS2840
    {
        public byte waveNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] CtrlSigNum;
        public ushort PrtCmdNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public float[] LabelVoltCalib;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WfJetDataHeadS2840New
    {
        public byte waveNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] CtrlSigNum;
        public ushort PrtCmdNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public float[] LabelVoltCalib;
        public uint WfCurveTableAddrS;
        public ushort wfCurveNum;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WfJetDataHeadS1600
    {
        public byte waveNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] CtrlSigNum;
        public ushort PrtCmdNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public float[] LabelVoltCalib;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WfJetDataHeadS1600New
    {
        public byte waveNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] CtrlSigNum;
        public ushort PrtCmdNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public float[] LabelVoltCalib;
        public uint WfCurveTableAddrS;
        public ushort wfCurveNum;
    }

    /// <summary>
    /// SegNum: six auxiliary group counts, then the main segment count (index 6). CoeffVolt is
    /// indexed by a segment's DrvVolt.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WaveHead
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] SegNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public float[] CoeffVolt;
        public float WaveCorr;
    }

    /// <summary>
    /// As WaveHead, with a second auxiliary group of six counts from SegNum[7].
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WaveHeadS2840
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public byte[] SegNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public float[] CoeffVolt;
        public float WaveCorr;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AuxWaveSeg
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Data;
    }

    /// <summary>
    /// One main segment, 8 bytes: times in 0.01 us, DrvVolt 0-15.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WaveSeg
    {
        /// <summary>
        /// For example, StartT 150 and EndT 400 run from 1.5 us to 4 us.
        /// </summary>
        public ushort StartT;
        public ushort EndT;
        public byte DrvVolt;
        public byte Coeffindex;
        public byte Datadt;
        public byte Datanum;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CtrlSigHead
    {
        public byte SigId;
        public byte CtlSigSegNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Rsvd;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SigTiming
    {
        public uint Time;
        public uint Level;
    }

    public struct CtrlSig
    {
        public CtrlSigHead CtlSigHead;
        public List<SigTiming> SigTimings;
    }

    public class WfData
    {
        public WaveHead WaveHead;
        public List<List<AuxWaveSeg>> AuxWaveSegsList;
        public List<WaveSeg> WaveSegs;
    }

    public class WfDataS2840
    {
        public WaveHeadS2840 WaveHead;
        public List<List<AuxWaveSeg>> AuxWaveSegsList1;
        public List<List<AuxWaveSeg>> AuxWaveSegsList2;
        public List<WaveSeg> WaveSegs;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WfChgdCurveHead
    {
        public short TemperS;
        public short TemperE;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WfChgdDataHead
    {
        public float voltCalib;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public float[] voltCoeff;
    }

    public struct WfChgdData
    {
        public WfChgdDataHead WfChgdDataHead;
        public List<WaveSeg> WaveSegs;
        public CtrlSigHead SigHead;
        public List<SigTiming> SigTime;
    }

    public struct WfChgdCurve
    {
        public WfChgdCurveHead WfChgdCurveHead;
        public List<WfChgdData> ChgdData;
    }

    public class SectionDataEpsonL1440
    {
        public WfJetDataHead WfJetDataHead;
        public List<WfData> WfDatas;
        public List<List<CtrlSig>> CtrlSigsList;
        public List<uint> PrtCmdList;
        public List<byte> Res;
    }

    public class SectionDataEpsonL1440New
    {
        public WfJetDataHeadNew WfJetDataHead;
        public List<WfData> WfDatas;
        public List<List<CtrlSig>> CtrlSigsList;
        public List<uint> PrtCmdList;
        public List<byte> Res;
        /// <summary>
        /// TempAddForm keeps this list's count equal to WfJetDataHead.wfCurveNum.
        /// </summary>
        public List<WfChgdCurve> WfChgdCurveList;
    }

    public class SectionDataEpsonS2840
    {
        public WfJetDataHeadS2840 WfJetDataHead;
        public List<WfDataS2840> WfDatas;
        public List<List<CtrlSig>> CtrlSigsList;
        public List<uint> PrtCmdList;
        public List<byte> Res;
    }

    public class SectionDataEpsonS2840New
    {
        public WfJetDataHeadS2840New WfJetDataHead;
        public List<WfDataS2840> WfDatas;
        public List<List<CtrlSig>> CtrlSigsList;
        public List<uint> PrtCmdList;
        public List<byte> Res;
        public List<WfChgdCurve> WfChgdCurveList;
    }

    public class SectionDataEpsonS1600
    {
        public WfJetDataHeadS1600 WfJetDataHead;
        /// <summary>
        /// S1600 reuses the S2840 per-wave data with its 13 segment counts.
        /// </summary>
        public List<WfDataS2840> WfDatas;
        public List<List<CtrlSig>> CtrlSigsList;
        public List<uint> PrtCmdList;
        public List<byte> Res;
    }

    public class SectionDataEpsonS1600New
    {
        public WfJetDataHeadS1600New WfJetDataHead;
        public List<WfDataS2840> WfDatas;
        public List<List<CtrlSig>> CtrlSigsList;
        public List<uint> PrtCmdList;
        public List<byte> Res;
        public List<WfChgdCurve> WfChgdCurveList;
    }

    public class WaveformFileEpsonL1440
    {
        public WfHeadInfo HeadInfo;
        public List<WfFileInfo> FileInfos;
        public List<string> FileInfoContents;
        public SectionHead SectionHead;
        public SectionDataEpsonL1440 SectionData;
    }

    public class WaveformFileEpsonL1440New
    {
        public WfHeadInfo HeadInfo;
        public List<WfFileInfo> FileInfos;
        public List<string> FileInfoContents;
        public SectionHead SectionHead;
        public SectionDataEpsonL1440New SectionData;
    }

    public class WaveformFileEpsonS2840
    {
        public WfHeadInfo HeadInfo;
        public List<WfFileInfo> FileInfos;
        public List<string> FileInfoContents;
        public SectionHead SectionHead;
        public SectionDataEpsonS2840 SectionData;
    }

    public class WaveformFileEpsonS2840New
    {
        public WfHeadInfo HeadInfo;
        public List<WfFileInfo> FileInfos;
        public List<string> FileInfoContents;
        public SectionHead SectionHead;
        public SectionDataEpsonS2840New SectionData;
    }

    public class WaveformFileEpsonS1600
    {
        public WfHeadInfo HeadInfo;
        public List<WfFileInfo> FileInfos;
        public List<string> FileInfoContents;
        public SectionHead SectionHead;
        public SectionDataEpsonS1600 SectionData;
    }

    public class WaveformFileEpsonS1600New
    {
        public WfHeadInfo HeadInfo;
        public List<WfFileInfo> FileInfos;
        public List<string> FileInfoContents;
        public SectionHead SectionHead;
        public SectionDataEpsonS1600New SectionData;
    }
}
