using System.Runtime.InteropServices;

namespace FactoryWrite
{
    public enum HeadMaskEnum
    {
        One,
        Two,
        Three,
        All
    }

    /// <summary>
    /// The clean strengths, in the order EpsonCleanForm4 lists them.
    /// </summary>
    public enum EpsonAutoCleanWay
    {
        Strong,
        Normal,
        Weak,
        Fill
    }

    /// <summary>
    /// The origin offsets as kept in the board's EEPROM: a tag byte, then X, Y, Z in 1e-5 inch.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct OriginOffset
    {
        public byte tage;
        public int XOriginOffset;
        public int YOriginOffset;
        public int ZOriginOffset;
    }

    /// <summary>
    /// The board's configuration record as the logo form uses it: watermark flag (1 = shown) and
    /// the logo name, NUL-padded.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct PM_ConfigData
    {
        public byte bitFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] logo;
    }
}
