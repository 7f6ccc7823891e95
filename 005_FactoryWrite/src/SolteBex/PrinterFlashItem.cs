/*
 * Value types describing areas of an internal flash ROM and the items held in them. Each area
 * carries a header, and the map items carry a shared item description plus a few one-byte fields.
 * The header and map structs pack themselves into fixed-size byte arrays, writing each Int16 with
 * BitConverter in machine byte order and each byte field directly.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using SolteBex.Main;

namespace SolteBex
{
    /// <summary>
    /// AREA of Internal Flash ROM . 
    /// </summary>
    public struct AREA
    {
        public string Name;
        public AREA_Type type;
        public Int16 ADDR;
        public ArrayList Items;
        public HEADER_S AreaHeader;

        /// <summary>
        /// The argument is unused. The constructor exists to give a non-null Items list and a
        /// zeroed header, which default(AREA) would leave null and zero.
        /// </summary>
        public AREA(object obj)
        {
            Name = string.Empty;
            type = AREA_Type.Reserve;
            ADDR = 0;
            // ArrayList is untyped, so readers must cast each element back to its item struct.
            Items = new ArrayList();
            AreaHeader = new HEADER_S(null);
        }
    }

    /// <summary>
    /// AREA HEADER definition.  from Flash ROM 
    /// </summary>
    public struct HEADER_S
    {
        /// <summary>
        /// 当前Area（TableNumber不为0时，是当前Table) 的的Size 的合计。
        /// </summary>
        public Int16 Checksum1;

        /// <summary>
        /// 当前Area（TableNumber不为0时，是当前Table) 的的Size 的合计。
        /// 数据的所有字节加起来的值，再 去反。
        /// </summary>
        public Int16 Checksum2;

        /// <summary>
        /// 当前 Area 占用空间的字节数 （不包含 Area Header) ，可以认为是所有该项数据的总数Size。
        /// 如果 TableNumber 为非0时，是每一个Item的Size
        /// </summary>
        public Int16 Size;

        /// <summary>
        /// .Table Number : Each table of Table Array Area must be assigned Table Number from 1 to Table Number Max . 
        /// Other Area: must be assigned 0 (zero) ! 
        /// </summary>
        public byte TableNumber;

        /// <summary>
        /// Reserve
        /// </summary>
        public byte Reserve;

        /// <summary>
        /// The argument is unused; every field starts at zero.
        /// </summary>
        public HEADER_S(object obj)
        {
            Checksum1 = 0;
            Checksum2 = 0;
            Size = 0;
            TableNumber = 0;
            Reserve = 0;
        }

        /// <summary>
        /// 转换成字节数组。
        /// </summary>
        /// <returns></returns>
        public byte[] GetAreaHeader()
        {
            // The 8-byte layout is Checksum1 at 0–1, Checksum2 at 2–3, Size at 4–5, TableNumber at
            // 6 and Reserve at 7. Three Int16 values at 2 bytes each bring i to 6 before the two
            // single bytes. On a little-endian machine, Size 0x0102 gives bytes 4 and 5 as 0x02
            // and 0x01.
            byte[] items = new byte[8];

            int i = 0;
            byte[] checkSum1 = BitConverter.GetBytes(Checksum1);
            for (int k = 0; k < checkSum1.Length; k++)
            {
                items[i++] = checkSum1[k];
            }

            byte[] checkSum2 = BitConverter.GetBytes(Checksum2);
            for (int k = 0; k < checkSum2.Length; k++)
            {
                items[i++] = checkSum2[k];
            }

            byte[] Sz = BitConverter.GetBytes(Size);
            for (int k = 0; k < Sz.Length; k++)
            {
                items[i++] = Sz[k];
            }

            items[i++] = TableNumber;
            items[i++] = Reserve;


            return items;
        }

    }





    public struct CommondItem
    {
        /// <summary>
        /// 元素对应的标识。
        /// </summary>
        public string Name;

        /// <summary>
        /// 排序
        /// </summary>
        public int Order;

        /// <summary>
        /// 元素对应的类型。
        /// </summary>
        public TypeCode ItemType;

        /// <summary>
        /// 元素的长度。
        /// </summary>
        public Int16 len;

        /// <summary>
        /// 元素对应的原始字符数组。
        /// </summary>
        public string[] Data;

        /// <summary>
        /// 多个Data组合成一个16进制的字符串时，Data 占用的 具体大小。
        /// </summary>
        public Int16 realLen;

        /// <summary>
        /// Data stays null here, so it must be assigned before any code reads it.
        /// </summary>
        public CommondItem(object obj)
        {
            Name = string.Empty;
            Order = 0;
            ItemType = TypeCode.Byte;
            len = 0;
            Data = null;
            realLen = 0;
        }
    }


    public struct MAP_1_Item
    {
        public CommondItem CommondItem;


        public byte ColorNumber;
        public byte Reserve0;
        public byte Reserve1;
        public byte Reserve2;

        public MAP_1_Item(object obj)
        {
            CommondItem = new CommondItem(null);
            ColorNumber = 0;
            Reserve0 = Reserve1 = Reserve2 = 0;
        }



        /// <summary>
        /// The 10-byte layout is the mark at 0–1, mapheadsSize at 2–3, CommondItem.realLen at 4–5,
        /// then ColorNumber and the three reserve bytes at 6–9.
        /// </summary>
        public byte[] GetMapHeader(int MAP_1_MARK, Int16 mapheadsSize)
        {
            byte[] items = new byte[10];

            int i = 0; 
            // The int mark is cast to Int16, so only its low 16 bits are written; for example,
            // 0x12345 is written as 0x2345.
            byte[] map_1_mark = BitConverter.GetBytes((Int16)MAP_1_MARK);
            for (int k = 0; k < map_1_mark.Length; k++)
            {
                items[i++] = map_1_mark[k];
            }

            byte[] mapHeadSize = BitConverter.GetBytes(mapheadsSize); // Size of the the whole Head CMD to device.
            for (int k = 0; k < mapHeadSize.Length; k++)
            {
                items[i++] = mapHeadSize[k];
            }

            // realLen, not len, is written here.
            byte[] map_1_param_size = BitConverter.GetBytes(this.CommondItem.realLen);
            for (int k = 0; k < map_1_param_size.Length; k++)
            {
                items[i++] = map_1_param_size[k];
            }



            items[i++] = ColorNumber;
            items[i++] = Reserve0;
            items[i++] = Reserve1;
            items[i++] = Reserve2;
            return items;
        }

    }

   

 

    public struct MAP_2_Item
    {
        public CommondItem CommondItem;

        public byte headType;
        public byte inkType;
        public byte Speed;
        public byte Reserve0;

        public MAP_2_Item(object obj)
        {
            CommondItem = new CommondItem(null);
            headType = 0;
            inkType = 0;
            Speed = 0;
            Reserve0 = 0;
        }

 


        /// <summary>
        /// Same layout and mark truncation as MAP_1_Item.GetMapHeader, except bytes 6–9 hold
        /// headType, inkType, Speed and Reserve0.
        /// </summary>
        public byte[] GetMapHeader(int MAP_2_MARK, Int16 mapheadsSize)
        {
            byte[] items = new byte[10];

            int i = 0;
            byte[] map_2_mark = BitConverter.GetBytes((Int16)MAP_2_MARK);
            for (int k = 0; k < map_2_mark.Length; k++)
            {
                items[i++] = map_2_mark[k];
            }

            byte[] mapHeadSize = BitConverter.GetBytes(mapheadsSize); // Size of the the whole Head CMD to device.
            for (int k = 0; k < mapHeadSize.Length; k++)
            {
                items[i++] = mapHeadSize[k];
            }


            byte[] map_2_param_size = BitConverter.GetBytes(this.CommondItem.realLen);
            for (int k = 0; k < map_2_param_size.Length; k++)
            {
                items[i++] = map_2_param_size[k];
            }



            items[i++] = headType;
            items[i++] = inkType;
            items[i++] = Speed;
            items[i++] = Reserve0;

            return items;
        }
       
    }
}
