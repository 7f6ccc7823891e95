using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EpsonControlLibrary
{
    /// <summary>
    /// Head-board types that PubFunc.HB_type tells apart; HB_TYPE_NONE means "not yet detected".
    /// </summary>
    public enum eheadBoardType
    {
        HB_TYPE_NONE,
        HB_TYPE_EPSON_1H,
        HB_TYPE_EPSON_2H,
        HB_TYPE_EPSON_4H,
        HB_TYPE_RIOCH_G4_8H,
        HB_TYPE_RIOCH_G4_3H,
        HB_TYPE_RIOCH_G5_3H,
        HB_TYPE_RIOCH_G5_4H,
        HB_TYPE_RIOCH_G4_8H_V2,
        HB_TYPE_RIOCH_G4_8H_GH220,
        HB_TYPE_PANASONIC_2H,
        HeadNo_Epson_DX6mTFP,
        HeadNo_Epson_DX6mTFP_3HEAD,
        HeadNo_Epson_Gen5_XP600,
        XAAR_1201_4HEAD,
        XAAR_1201_2HEAD,
        XAAR_1201_4HEAD_V2,
        XAAR_1201_2HEAD_V2,
    }

    /// <summary>
    /// Marks a parameter page; it names no members (nothing calls the pages through it).
    /// </summary>
    public interface ISerialize { }

    /// <summary>
    /// Byte offset and length of one table in the head board's parameter block.
    /// </summary>
    public struct AdrANDLen
    {
        public short adr;
        public short len;
    }

    /// <summary>
    /// AD parameter table of the Epson head boards.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ADParamTable
    {
        public short adcSharedResistance;
        public float adcRefV;
        public float adcVDDA;
        public short DefaultRes;
        public short ResThresNewVSD4;
        public byte SubHeadInkType;
        public byte SubHeadType;
    }

    /// <summary>
    /// AD parameter table of the Ricoh, Panasonic and Xaar head boards.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ADParamTable_ricoh_gen4_8H
    {
        public short adcSharedResistance;
        public float adcRefV;
        public float adcVDDA;
        public short DefaultRes;
        public byte SubHeadInkType;
        public byte SubHeadType;
    }

    // The tables below are only measured (EPSONHBParameter places them by Marshal.SizeOf); their
    // entries are not read here. Their sizes follow the count constants of EPSONHBParameter.
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ResStandardTable
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = EPSONHBParameter.MAX_ADJUST_NUM)]
        public short[] Items;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ResStandardTable_ricoh_gen4_8H
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = EPSONHBParameter.MAX_ADJUST_NUM_ricoh_gen4_8H)]
        public short[] Items;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ResAdjustTable
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = EPSONHBParameter.MAX_RES_ADJUST_NUM)]
        public short[] Items;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ResAdjustTable_ricoh_gen4_8H
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = EPSONHBParameter.MAX_RES_ADJUST_NUM_ricoh_gen4_8H)]
        public short[] Items;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VolOutAdjustTable
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = EPSONHBParameter.MAX_VOL_OUT_ADJUST_NUM)]
        public short[] Items;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VolOutAdjustTable_ricoh_gen4_8H
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = EPSONHBParameter.MAX_VOL_OUT_ADJUST_NUM_ricoh_gen4_8H)]
        public short[] Items;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VolOutAdjustTable_COMPACT_ricoh_gen4_8H
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = EPSONHBParameter.MAX_VOL_OUT_ADJUST_NUM_COMPACT_ricoh_gen4_8H)]
        public short[] Items;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VolOutAdjustTable_COMPACT_xaar_2H
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = EPSONHBParameter.MAX_VOL_OUT_ADJUST_NUM_COMPACT_XAAR)]
        public short[] Items;
    }

    internal static class Utility
    {
        /// <summary>The ADP table's getters cast to short: its default boxes widen to the short range only.</summary>
        public static void SetNumricMaxAndMin(Control parent)
        {
            PubFunc.SetNumricMaxAndMin(parent, false, short.MaxValue);
        }
    }
}
