/*
 * Layout record passed across the native boundary: a layer count, a total colour count, a 16-byte
 * colour order and eight LayerData entries, laid out in declaration order.
 */
using System.Runtime.InteropServices;

namespace SolteBex
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct LayoutData
    {
        /// <summary>
        /// 层数
        /// </summary>
        public byte m_nLayerNum;
        /// <summary>
        /// 总色数
        /// </summary>
        public byte m_nColorNum;
        /// <summary>
        /// 单色排列顺序
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] m_nColorOrder;
        /// <summary>
        /// 排版结构层数据
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public LayerData[] m_nLayerData;
        /// <summary>
        /// The argument is never read. The constructor allocates the arrays at their SizeConst
        /// lengths and leaves the eight layers as default entries with null colour-order arrays.
        /// </summary>
        public LayoutData(object oo)
        {
            this.m_nLayerNum = 0;
            this.m_nColorNum = 0;
            this.m_nColorOrder = new byte[16];
            this.m_nLayerData = new LayerData[8];
        }
    }
}
