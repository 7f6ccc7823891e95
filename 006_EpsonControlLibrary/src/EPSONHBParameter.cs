/*
 * Works out where each parameter table sits inside a head board's stored parameter block, and how
 * big the whole block is. Both members read the board type from the shared PubFunc.HB_type on
 * every call, so it must be set before either is used. calcAddressAndLen maps a slot index from 0
 * to 8 to a byte offset and length for that board. Each offset is the sum of the slots before it.
 * Sizes come from Marshal.SizeOf on the table structs, so adding a field or changing a struct's
 * packing moves every later offset and the total.
 */
namespace EpsonControlLibrary
{
    public class EPSONHBParameter
    {
        public const int MAX_ADJUST_NUM = 66;
        public const int MAX_ADJUST_NUM_ricoh_gen4_8H = 78;
        public const int MAX_RES_ADJUST_NUM = 16;
        public const int MAX_RES_ADJUST_NUM_ricoh_gen4_8H = 3;
        public const int MAX_HEADNUMBER = 2;
        public const int MAX_VOLTAGE_PARAM_NUMBER = 4;
        public const int MAX_VOLTAGE_GEN_NUMBER = 4;
        public const int MAX_VOLTAGE_GEN_NUMBER_ricoh_gen4_8H = 8;
        public const int MAX_VOLTAGE_GEN_NUMBER_ricoh_gen4_8H_v2 = 16;
        public const int MAX_HEAD_NUMBER_ricoh_gen5_3H = 3;
        /// <summary>
        /// Beyond its name, the layout code below uses this value 12 as a table count. G5_3H slot 4
        /// and slot 5 each span 12 adjust tables, slot 7 spans 12 compact tables and slot 8 spans
        /// 12 full tables. DX6mTFP_3HEAD uses it as 12 voltage tables plus one. Changing it moves
        /// those offsets.
        /// </summary>
        public const int MAX_VOLTAGE_GEN_NUMBER_ricoh_gen5_3H = 12;
        /// <summary>
        /// Used below as the G4_3H table count of 3: slot 4 spans 3 adjust tables and slot 7 spans
        /// 3 compact tables, so changing it shifts G4_3H offsets.
        /// </summary>
        public const int MAX_VOLTAGE_GEN_NUMBER_ricoh_gen4_3H = 3;
        public const int MAX_VOLTAGE_GEN_NUMBER_epson_1H = 2;
        public const int MAX_VOLTAGE_GEN_NUMBER_epson_4H = 8;
        public const int MAX_HEAD_NUMBER_ricoh_gen5_4H = 4;
        /// <summary>
        /// Used below as the G5_4H and four-head XAAR count of 16. Slots 4 and 5 span 16 adjust
        /// tables each and slot 7 spans 16 compact tables, so changing it shifts those boards'
        /// offsets.
        /// </summary>
        public const int MAX_VOLTAGE_GEN_NUMBER_ricoh_gen5_4H = 16;
        public const int MAX_VOLTAGE_GEN_NUMBER_ricoh_gen5_5H = 20;

        public const int MAX_VOL_OUT_ADJUST_NUM = 16;
        /// <summary>
        /// Besides counting voltage outputs, the layout code multiplies this 10 by the adjust table
        /// size. That gives where the voltage tables start for the default Epson layout and for
        /// G4_3H, and the adjust-table count in TotalSize for the default case. Changing it moves
        /// those offsets.
        /// </summary>
        public const int MAX_VOL_OUT_ADJUST_NUM_ricoh_gen4_8H = 10;
        public const int MAX_VOL_OUT_ADJUST_NUM_COMPACT_ricoh_gen4_8H = 4;
        public const int MAX_VOL_OUT_ADJUST_NUM_COMPACT_XAAR = 8;

        /// <summary>
        /// Total byte size of the board's parameter block. The stored image is laid out as: AD
        /// table, then resolution standard table, then N resolution adjust tables, then the
        /// voltage-output tables. Each case must equal the end of the last slot that
        /// calcAddressAndLen hands out for the same board. For example, Epson 4H is 18 adjust tables
        /// plus 17 VolOutAdjustTable entries, and index 8 ends at 18 adjust tables plus 9 + 8 = 17
        /// entries.
        /// </summary>
        public static int TotalSize
            {
            // Recomputed on each read from the current board type, so the result follows any later
            // change to PubFunc.HB_type; nothing is cached.
            get
                {
                switch (PubFunc.HB_type)
                {
                    // Epson 1H: 6 adjust tables and 5 voltage-output tables. Slot 8 for this board
                    // starts after 6 adjust and 3 voltage tables and spans 2, ending at 5.
                    case eheadBoardType.HB_TYPE_EPSON_1H:
                        return System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * 6 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable)) * 5;
                    // Any board type not listed shares the XP600 size: 10 adjust tables and 9
                    // voltage tables. These match the default slot path, where adjust tables run 1
                    // + 1 + 4 + 4 = 10 and voltage tables run 1 + 4 + 4 = 9.
                    default:
                    case eheadBoardType.HeadNo_Epson_Gen5_XP600:
                        return System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * MAX_VOL_OUT_ADJUST_NUM_ricoh_gen4_8H + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable)) * 9;
                    case eheadBoardType.HB_TYPE_EPSON_4H:
                        return System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * 18 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable)) * 17;
                    case eheadBoardType.HB_TYPE_RIOCH_G4_8H_V2:
                    case eheadBoardType.HB_TYPE_RIOCH_G4_8H_GH220:
                        // The V2 and GH220 boards end after 49 adjust tables, 19 compact tables
                        // and 16 full output tables, matching index 8 for these boards.
                        return System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 49 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) * 19 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_ricoh_gen4_8H)) * 16;
                    case eheadBoardType.HB_TYPE_RIOCH_G4_8H:
                        // Size for the base Gen4 8H board. 25 = 1 + 8 + 8 + 8 adjust
                        // tables, 11 = 3 + 8 compact tables, and 8 full output tables, matching
                        // indexes 3 to 8 for HB_TYPE_RIOCH_G4_8H.
                        return System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 25 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) * 11 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_ricoh_gen4_8H)) * 8 ;
                    // G5_3H: 28 = 1 + 3 + 12 + 12 adjust tables, 15 = 3 + 12 compact tables and 12
                    // full tables. This follows slots 2 through 8 for this board.
                    case eheadBoardType.HB_TYPE_RIOCH_G5_3H:
                        return System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * (25 + 3) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) * 15 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_ricoh_gen4_8H)) * MAX_VOLTAGE_GEN_NUMBER_ricoh_gen5_3H;

                    // G4_3H: 10 = 1 + 3 + 3 + 3 adjust tables, 6 = 3 + 3 compact tables and 3 full
                    // tables, following slots 2 through 8 for this board.
                    case eheadBoardType.HB_TYPE_RIOCH_G4_3H:
                        return System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * MAX_VOL_OUT_ADJUST_NUM_ricoh_gen4_8H + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) * 6 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_ricoh_gen4_8H)) * 3;
                    // G5_4H: 37 = 1 + 4 + 16 + 16 adjust tables, 19 = 3 + 16 compact tables and 16
                    // full tables, following slots 2 through 8 for this board.
                    case eheadBoardType.HB_TYPE_RIOCH_G5_4H:
                        return System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 37 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) * 19 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_ricoh_gen4_8H)) * 16;
                }
            }
        }

        /// <summary>
        /// Returns the byte offset and length of one slot in the parameter block for the current
        /// PubFunc.HB_type. Slots 0 and 1 are the AD and resolution standard headers. Slots 2 to 5
        /// are runs of resolution adjust tables. Slots 6 to 8 are runs of voltage-output tables.
        /// For most boards each slot starts where the previous one ends. A board reads or writes
        /// only the range that comes back.
        /// </summary>
        public static AdrANDLen calcAddressAndLen(int index)
        {
            // Returned as constructed when the index is outside 0 to 8, or when slot 8 has no case
            // for the board type.
            AdrANDLen ladr = new AdrANDLen();
            switch (index)
            {
                // Slot 0, the AD table, always starts at offset 0. Only the four Ricoh types
                // listed take the Ricoh-sized struct. V2, GH220, XAAR, Panasonic and every other
                // type use the Epson-sized ADParamTable here.
                case 0:
                    switch (PubFunc.HB_type)
                    {
                        case eheadBoardType.HB_TYPE_RIOCH_G4_8H:
                        case eheadBoardType.HB_TYPE_RIOCH_G4_3H:
                        case eheadBoardType.HB_TYPE_RIOCH_G5_3H:
                        case eheadBoardType.HB_TYPE_RIOCH_G5_4H:
                            ladr.adr = 0;
                            ladr.len = (short)System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H));
                            break;
                        default:
                            ladr.adr = 0;
                            ladr.len = (short)System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable));
                            break;
                    }
                    break;
                // Slot 1 begins right after the AD table, so its offset equals the AD table size
                // for the same family.
                case 1:
                    switch (PubFunc.HB_type)
                    {
                        case eheadBoardType.HB_TYPE_RIOCH_G4_8H:
                        case eheadBoardType.HB_TYPE_RIOCH_G4_3H:
                        case eheadBoardType.HB_TYPE_RIOCH_G5_3H:
                        case eheadBoardType.HB_TYPE_RIOCH_G5_4H:
                            // Offsets are summed as int and narrowed to short. In an unchecked
                            // context a sum above 32,767 bytes wraps to a negative value, so the
                            // block must stay below that for these offsets to be usable.
                            ladr.adr = (short)System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H));
                            ladr.len = (short)System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H));
                            break;
                        default:
                            ladr.adr = (short)System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable));
                            ladr.len = (short)System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable));
                            break;
                    }
                    break;
                // Slot 2 is a single resolution adjust table directly after the two header tables.
                case 2:
                    switch (PubFunc.HB_type)
                    {
                        case eheadBoardType.HB_TYPE_RIOCH_G4_8H:
                        case eheadBoardType.HB_TYPE_RIOCH_G4_3H:
                        case eheadBoardType.HB_TYPE_RIOCH_G5_3H:
                        case eheadBoardType.HB_TYPE_RIOCH_G5_4H:
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)));
                            ladr.len = (short)System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H));
                            break;
                        default:
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable)));
                            ladr.len = (short)System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable));
                            break;
                    }
                    break;
                // Slot 3 starts after one adjust table, where slot 2 ends. Its length is a
                // per-board run of adjust tables.
                case 3:
                    switch (PubFunc.HB_type)
                    {
                        // G4_8H takes 8 tables here, so it covers adjust tables 1 to 9.
                        case eheadBoardType.HB_TYPE_RIOCH_G4_8H:
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)));
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 8);
                            break;
                        // G5_3H takes 3 tables, covering adjust tables 1 to 4; slot 4 starts at 4.
                        case eheadBoardType.HB_TYPE_RIOCH_G5_3H:
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)));
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 3);
                            break;
                        // G4_3H uses the same 3-table run as G5_3H, ending at adjust table 4.
                        case eheadBoardType.HB_TYPE_RIOCH_G4_3H:
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)));
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 3);
                            break;
                        // G5_4H takes 4 tables, ending at adjust table 5, where its slot 4 begins.
                        case eheadBoardType.HB_TYPE_RIOCH_G5_4H:
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)));
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 4);
                            break;
                        // Every other board gets a single adjust table, so this slot ends at table
                        // 2.
                        default:
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)));
                            ladr.len = (short)System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable));
                            break;
                    }
                    break;
                // Slot 4 starts where slot 3 ended for each board and spans that board's next run
                // of adjust tables.
                case 4:
                    switch (PubFunc.HB_type)
                    {
                        case eheadBoardType.HB_TYPE_RIOCH_G4_8H:
                            // G4_8H: starts at 9 tables and takes 8, ending at 17.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 9);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 8);
                            break;
                        // G5_3H: starts at 1 + 3 = 4 tables and spans 12, ending at 16.
                        case eheadBoardType.HB_TYPE_RIOCH_G5_3H:
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 4);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * MAX_VOLTAGE_GEN_NUMBER_ricoh_gen5_3H);
                            break;
                        // G4_3H: starts at 4 tables and spans 3, ending at 7.
                        case eheadBoardType.HB_TYPE_RIOCH_G4_3H:
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 4);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * MAX_VOLTAGE_GEN_NUMBER_ricoh_gen4_3H);
                            break;
                        // G5_4H: starts at 1 + 4 = 5 tables and spans 16, ending at 21.
                        case eheadBoardType.HB_TYPE_RIOCH_G5_4H:
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 5);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * (MAX_VOLTAGE_GEN_NUMBER_ricoh_gen5_4H));
                            break;
                        // Epson 1H gives the same answer as the default branch: 4 tables from
                        // table 2 to table 6.
                        case eheadBoardType.HB_TYPE_EPSON_1H:
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * 2);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * 4);
                            break;
                        // Epson 4H takes 8 tables from table 2, ending at 10.
                        case eheadBoardType.HB_TYPE_EPSON_4H:
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * 2);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * 8);
                            break;
                        // Default: 4 adjust tables from table 2 to table 6.
                        default:
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * 2);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * 4);
                            break;
                    }
                    break;

                 // Slot 5 is the last run of adjust tables for each board. Its end is where the
                 // voltage-output slots begin.
                 case 5:
                        switch (PubFunc.HB_type)
                        {
                            case eheadBoardType.HB_TYPE_RIOCH_G4_8H:
                                // G4_8H: tables 17 to 25, and 25 is the start used by its slots 6
                                // to 8.
                                ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 17);
                                ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 8);
                                break;
                            // G5_3H: tables 16 to 28, matching the 28 used by its voltage slots.
                            case eheadBoardType.HB_TYPE_RIOCH_G5_3H:
                                ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 16);
                                ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * MAX_VOLTAGE_GEN_NUMBER_ricoh_gen5_3H);
                                break;
                            // G4_3H: tables 7 to 10. The 10 equals
                            // MAX_VOL_OUT_ADJUST_NUM_ricoh_gen4_8H, which its slots 6 to 8 use as
                            // their base.
                            case eheadBoardType.HB_TYPE_RIOCH_G4_3H:
                                ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 7);
                                ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 3);
                                break;
                            // G5_4H: tables 21 to 37, the base for its slots 6 to 8.
                            case eheadBoardType.HB_TYPE_RIOCH_G5_4H:
                                ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 21);
                                ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * (MAX_VOLTAGE_GEN_NUMBER_ricoh_gen5_4H));
                                break;
                            // Epson 1H: 4 tables from 6 to 10, the same as the default branch.
                            case eheadBoardType.HB_TYPE_EPSON_1H:
                                ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * 6);
                                ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * 4);
                                break;
                            // Epson 4H starts at 10 tables, written with the constant that equals
                            // 2 + 8, and takes 8, ending at 18. Slot 6 starts there.
                            case eheadBoardType.HB_TYPE_EPSON_4H:
                                ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * MAX_VOL_OUT_ADJUST_NUM_ricoh_gen4_8H);
                                ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * 8);
                                break;
                            // Default: tables 6 to 10, so the default voltage slots start after 10
                            // adjust tables.
                            default:
                                ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * 6);
                                ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * 4);
                                break;
                        }
                        break;
                // Slot 6 opens the voltage-output area. Ricoh boards get 3 compact entries.
                // Epson-style boards get one VolOutAdjustTable.
                case 6:
                    switch (PubFunc.HB_type)
                    {
                        case eheadBoardType.HB_TYPE_RIOCH_G4_8H:
                            // G4_8H: 3 compact entries after its 25 adjust tables.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 25);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) * 3);
                            break;
                        case eheadBoardType.HB_TYPE_RIOCH_G5_3H:
                            // G5_3H: 3 compact entries after 28 adjust tables.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 28);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) * 3);
                            break;
                        case eheadBoardType.HB_TYPE_RIOCH_G4_3H:
                            // G4_3H: 3 compact entries after 10 adjust tables.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * MAX_VOL_OUT_ADJUST_NUM_ricoh_gen4_8H);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) * 3);
                            break;
                        case eheadBoardType.HB_TYPE_RIOCH_G5_4H:
                            // G5_4H: 3 compact entries after 37 adjust tables.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 37);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) * 3);
                            break;
                        case eheadBoardType.HB_TYPE_EPSON_4H:
                            // Epson 4H: one voltage table right after its 18 adjust tables.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * 18);
                            ladr.len = (short)System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable));
                            break;
                        default:
                            // Default, including Epson 1H: one voltage table after 10 adjust
                            // tables.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * MAX_VOL_OUT_ADJUST_NUM_ricoh_gen4_8H);
                            ladr.len = (short)System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable));
                            break;
                    }
                    break;
                // Slot 7 follows slot 6 within the voltage area. Its length is the per-head run of
                // compact or full voltage tables.
                case 7:
                    switch (PubFunc.HB_type)
                    {
                        case eheadBoardType.HB_TYPE_RIOCH_G4_8H:
                            // G4_8H: after 3 compact entries it takes 8 more, ending at 11 compact
                            // entries, where slot 8 begins.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 25 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) *3);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) * 8);
                            break;
                        case eheadBoardType.HB_TYPE_RIOCH_G5_3H:
                            // G5_3H: 12 compact entries after the first 3, ending at 15.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 28 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) * 3);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) * MAX_VOLTAGE_GEN_NUMBER_ricoh_gen5_3H);
                            break;
                        case eheadBoardType.HB_TYPE_RIOCH_G4_3H:
                            // G4_3H: 3 compact entries after the first 3, ending at 6.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * MAX_VOL_OUT_ADJUST_NUM_ricoh_gen4_8H + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) * 3);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) * MAX_VOLTAGE_GEN_NUMBER_ricoh_gen4_3H);
                            break;
                        case eheadBoardType.HB_TYPE_RIOCH_G5_4H:
                            // G5_4H: 16 compact entries after the first 3, ending at 19.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 37 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) * 3);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) * MAX_VOLTAGE_GEN_NUMBER_ricoh_gen5_4H);
                            break;
                        case eheadBoardType.XAAR_1201_4HEAD:
                        case eheadBoardType.XAAR_1201_4HEAD_V2:
                            // Four-head XAAR boards get exactly the G5_4H offset and length for
                            // this slot.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 37 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) * 3);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) * MAX_VOLTAGE_GEN_NUMBER_ricoh_gen5_4H);
                            break;
                        case eheadBoardType.XAAR_1201_2HEAD:
                        case eheadBoardType.XAAR_1201_2HEAD_V2:
                            // Two-head XAAR boards count 28 adjust tables and 3 entries of the
                            // VolOutAdjustTable_COMPACT_xaar_2H size before the next step adjusts
                            // the offset.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 28 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_xaar_2H)) * 3);
                            // The offset is moved back by 16 * 9 bytes. The length is a fixed 544
                            // bytes rather than a struct size, so struct size changes do not alter
                            // this length.
                            ladr.adr -= 16 *9;
                            ladr.len = 544;
                            break;
                        case eheadBoardType.HB_TYPE_EPSON_4H:
                            // Epson 4H: 8 voltage tables after the single one in slot 6, ending at
                            // 9.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * 18 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable)));
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable)) * 8);
                            break;
                        default:
                            // Default: 4 voltage tables after one, covering voltage tables 1 to 5
                            // past the 10 adjust tables.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * MAX_VOL_OUT_ADJUST_NUM_ricoh_gen4_8H + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable)));
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable)) * 4);
                            break;
                    }
                    break;
                // Slot 8 is the last voltage run. This inner switch has no default, so an unlisted
                // board type returns the AdrANDLen as constructed.
                case 8:
                    switch (PubFunc.HB_type)
                    {
                        case eheadBoardType.HB_TYPE_EPSON_1H:
                            // Epson 1H: starts after 6 adjust tables and 3 voltage tables and
                            // spans 2, ending at 5, which is the count TotalSize uses for this
                            // board.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * 6 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable)) * 3);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable)) * 2);
                            break;
                        case eheadBoardType.HB_TYPE_EPSON_2H:
                        case eheadBoardType.HeadNo_Epson_Gen5_XP600:
                            // Epson 2H and XP600: 4 voltage tables after 10 adjust and 5 voltage
                            // tables, ending at 9 as in the default TotalSize case.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * MAX_VOL_OUT_ADJUST_NUM_ricoh_gen4_8H + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable)) * 5);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable)) * 4);
                            break;
                        case eheadBoardType.HB_TYPE_EPSON_4H:
                            // Epson 4H: voltage tables 9 to 17 past its 18 adjust tables.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * 18 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable)) * 9);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable)) * 8);
                            break;
                        case eheadBoardType.HB_TYPE_RIOCH_G4_8H:
                            // G4_8H switches here from compact entries to 8 full-size Ricoh
                            // voltage tables.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 25 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) *11);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_ricoh_gen4_8H)) * 8);
                            break;
                        case eheadBoardType.HB_TYPE_RIOCH_G4_8H_V2:
                        case eheadBoardType.HB_TYPE_RIOCH_G4_8H_GH220:
                            // For V2 and GH220 this is the only board-specific slot. Slots 0 to 7
                            // send these types down the default Epson-sized branches.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 49 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) * 19);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_ricoh_gen4_8H)) * 16);
                            break;
                        case eheadBoardType.HB_TYPE_RIOCH_G5_3H:
                            // G5_3H: 12 full voltage tables after 28 adjust tables and 15 compact
                            // entries.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 28 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) * 15);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_ricoh_gen4_8H)) * MAX_VOLTAGE_GEN_NUMBER_ricoh_gen5_3H);
                            break;
                        case eheadBoardType.HB_TYPE_RIOCH_G4_3H:
                            // G4_3H: 3 full voltage tables after 10 adjust tables and 6 compact
                            // entries.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * MAX_VOL_OUT_ADJUST_NUM_ricoh_gen4_8H + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) * 6);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_ricoh_gen4_8H)) * 3);
                            break;
                        case eheadBoardType.HB_TYPE_RIOCH_G5_4H:
                        case eheadBoardType.XAAR_1201_4HEAD:
                        case eheadBoardType.XAAR_1201_4HEAD_V2:
                            // G5_4H and four-head XAAR: the 37 adjust tables use the Ricoh size,
                            // the 19 compact entries use the VolOutAdjustTable_COMPACT_xaar_2H
                            // size, and 16 full Ricoh tables follow.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 37 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_xaar_2H)) * 19);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_ricoh_gen4_8H)) * 16);
                            break;
                        case eheadBoardType.HB_TYPE_PANASONIC_2H:
                            // Panasonic 2H has a case only in this slot: 4 full tables after 11
                            // adjust tables and 7 compact entries.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 11 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_ricoh_gen4_8H)) * 7);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_ricoh_gen4_8H)) * 4);
                            break;
                        case eheadBoardType.XAAR_1201_2HEAD:
                        case eheadBoardType.XAAR_1201_2HEAD_V2:
                            // Two-head XAAR: 8 full tables after 19 adjust tables and 11 compact
                            // entries of the xaar_2H size.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable_ricoh_gen4_8H)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable_ricoh_gen4_8H)) * 19 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_COMPACT_xaar_2H)) *11);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable_ricoh_gen4_8H)) *8);
                            break;
                        case eheadBoardType.HeadNo_Epson_DX6mTFP:
                            // DX6mTFP starts where Epson 4H slot 8 starts, but its length has 4
                            // bytes added beyond the 8 voltage tables.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * 18 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable)) * 9);
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable)) * 8 + 4);
                            break;
                        case eheadBoardType.HeadNo_Epson_DX6mTFP_3HEAD:
                            // DX6mTFP_3HEAD: after 26 adjust tables and 12 + 1 = 13 voltage tables
                            // it spans 12 voltage tables plus 4 extra bytes.
                            ladr.adr = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ADParamTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResStandardTable)) + System.Runtime.InteropServices.Marshal.SizeOf(typeof(ResAdjustTable)) * 26 + System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable)) * (MAX_VOLTAGE_GEN_NUMBER_ricoh_gen5_3H + 1));
                            ladr.len = (short)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(VolOutAdjustTable)) * MAX_VOLTAGE_GEN_NUMBER_ricoh_gen5_3H + 4);
                            break;
                    }
                    break;
                // Indexes outside 0 to 8, negative ones included, fall through here and get the
                // AdrANDLen as constructed.
                default:
                    break;
            }
            // A new AdrANDLen is created on every call, so results from separate calls never share
            // an instance.
            return ladr;
        }
    }

}
