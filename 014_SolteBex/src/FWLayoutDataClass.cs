/*
 * Plain data holders for a layout record. One container holds a layout block, a nozzle block and a
 * product block, and the first field of each block is a block head. There is no logic: every field
 * is public and starts null or zero, and the trailing comments give the byte size each field takes
 * in the record.
 */
using System;

namespace SolteBex
{
    public class FWLayoutDataClass
    {
        public FW_LayoutBlock            LayoutBlock;
        public FW_NozzleBlock            NozzleBlock;
        public FW_ProductBlock           ProductBlock;

        public FWLayoutDataClass() { }
    }

    public class FW_LayoutBlock
    {
        public FW_BlockHead          BlockHead;     // 4Bytes

        public Int16                 LayoutID;      // 2Bytes, data inherited

        public byte                  N1;            // 1Bytes
        public Int16                 SBL1;          // 2Bytes
        public byte                  N2;            // 1Bytes
        public Int16                 SBL2;          // 2Bytes
        public byte                  N3;            // 1Bytes
        public Int16                 SBL3;          // 2Bytes

        /// <summary>
        /// Array lengths are not set here; the code that fills these arrays decides them, within
        /// the maximum sizes noted.
        /// </summary>
        public FW_PrinterHeadType[]  PHTypeInfo;    // sizeof(low)  = max 12 Bytes
        public FW_PrinterHeaad[]     PHsInfo;       // sizeof(high) = max 8 * 27
        public FW_HeadBoard[]        HBsInfo;       // sizeof(high) = max 2 * 50

        public FW_LayoutBlock() { }
    }

    public class FW_NozzleBlock
    {
        public FW_BlockHead         BlockHead;      // 4Bytes

        public Int16                NozzleNum;      // 2Bytes
        public Int16                SBL;            // 2Bytes

        /// <summary>
        /// Nothing in this class ties the length of this array to NozzleNum.
        /// </summary>
        public FW_NozzleLine[]      NozzleLineArray;

        public FW_NozzleBlock() { }
    }

    public class FW_ProductBlock
    {
        public FW_BlockHead         BlockHead;      // 4Bytes

        public Int16                ProductID;      // 2Bytes, data inherited

        public FW_ProductBlock() { }

    }
}
