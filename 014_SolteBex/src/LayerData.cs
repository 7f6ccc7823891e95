/*
 * Fixed-layout layer record for native interop: a colour count, Y interleave and continue counts,
 * a float Y offset and a 16-byte colour-order array, marshalled in declaration order.
 */
using System.Runtime.InteropServices;

namespace SolteBex
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct LayerData
    {
        /// <summary>
        /// 层色数
        /// </summary>
        public byte  m_nCurLayerColorNum;
        /// <summary>
        /// 叠加次数
        /// </summary>
        public byte m_nYinterleaveNum;
        /// <summary>
        /// 步进数
        /// </summary>
        public byte m_nYcontinueNum;
        /// <summary>
        /// Y偏移数
        /// </summary>
        public float  m_nYoffset;
        /// <summary>
        /// 每层的颜色顺序和数量
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] m_nCurLayerColorOrder;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="colorNum">层色数</param>
        public LayerData(byte colorNum)
        {
            this.m_nCurLayerColorNum  = colorNum;
            this.m_nYinterleaveNum    = 1;
            this.m_nYcontinueNum      = 1;
            this.m_nYoffset           = 0;
            this.m_nCurLayerColorOrder = new byte[16];
            // The first entry becomes a mask with the low colorNum bits set; for example, colorNum
            // 3 gives 7 (binary 111). The byte cast keeps only the low eight bits, so counts from
            // 8 to 31 give 255.
            this.m_nCurLayerColorOrder[0] = (byte)((1 << colorNum) - 1);
        }
    }
}
