namespace SolteBex
{
    /// <summary>
    /// Smallest HEAD_BOARD_TYPE for the temperature dialogs (the full enum with every spelling is
    /// written with the setting pages): the board types these dialogs name; 0 is no head board.
    /// </summary>
    public enum HEAD_BOARD_TYPE
    {
        HEAD_BOARD_TYPE_NONE,
        HEAD_BOARD_TYPE_GT_I3200,
        HEAD_BOARD_TYPE_GB_I3200,
        HEAD_BOARD_TYPE_EMB_I3200,
        HEAD_BOARD_TYPE_S_I3200,
        HEAD_BOARD_TYPE_EMB_I3200X2,
        HEAD_BOARD_TYPE_EMB_I3200_6C,
        HEAD_BOARD_TYPE_EMB_I3200X2_I18XX,
        HEAD_BOARD_TYPE_EMB_EPSON_I18XX,
        HEAD_BOARD_TYPE_S_I3200_CUSTOMER_CONTROL,
        HEAD_BOARD_TYPE_Emb_i3200_eject_new_protocol,
        HEAD_BOARD_TYPE_S_i3200_8NOZZLE,
        SEIKO_URANUS,
        NB_URANUS_E,
        RICOH_GEN4_2,
        RICOH_GEN4_3,
        RICOH_GEN4_4,
        RICOH_GEN5_2,
        RICOH_GEN5_4G,
        RICOH_GEN5_4G2,
        RICOH_GEN5_4I,
        RICOH_GEN5_4_4FD,
        RICOH_GEN5_4_4I,
        RICOH_GEN5_8I,
        MERGE_DUAL_GEN4,
        MERGE_DUAL_GEN4_2,
        MERGE_DUAL_GEN5,
        MERGE_1024_GEN4,
        MERGE_1024_GEN5,
        MERGE_1024_GEN12,
        TZ3256_8V180,
        TZ3256_8YM280,
        TZ3256_8Z400
    }
}
