namespace SolteBex
{
    /// <summary>A layer setting that is off, on, or taken from the global setting.</summary>
    public enum BoolEx
    {
        False,
        True,
        Global
    }

    /// <summary>Feather strength; the low nibble of PrintQuality.</summary>
    public enum EpsonFeatherType : byte
    {
        None,
        Small,
        Medium,
        Large,
        Huge,
        Custom
    }

    /// <summary>Feather type; the high nibble of PrintQuality (0 off, 1 gradient, 2 average).</summary>
    public enum FeatherType : byte
    {
        None,
        Gradient,
        Average
    }

    public enum MultipleInkEnum : byte
    {
        Default,
        Double,
        Triple,
        Quadruple
    }

    public enum LightPosition
    {
        Left,
        Right,
        Front,
        Back
    }

    public enum UVPower
    {
        Close,
        Weak,
        Middle,
        Strong
    }

    /// <summary>A 2-bit layer type in nLayerColorArray.</summary>
    public enum EnumLayerType
    {
        Color,
        White,
        Fill
    }

    public enum XResDivMode
    {
        HighPrecision,
        Normal,
        HighSpeed
    }

    public enum UILengthUnit
    {
        Inch,
        CM,
        mm,
        Pixel,
        UIUnitInch = Inch,
        UIUnit_Inch = Inch
    }

    /// <summary>Axis and direction, 1-6 in pairs.</summary>
    public enum MoveDirectionEnum
    {
        X = 1,
        X_REVERSE,
        Y,
        Y_REVERSE,
        Z,
        Z_REVERSE
    }

    /// <summary>Print speeds: values below 10 are listed by name, 10 and up as VSD_1, VSD_2, ...</summary>
    public enum SpeedEnum
    {
        High,
        Middle,
        Low,
        VSD_1 = 10,
        VSD_2,
        VSD_3,
        VSD_4
    }

    /// <summary>Board status as the driver reports it; the names the parts use for one state share its value.</summary>
    public enum JetStatusEnum
    {
        PowerOff,
        JSTATUS_NOTPOWERED = PowerOff,
        READY,
        Ready = READY,
        enabled = READY,
        Complete = READY,
        PRINTING,
        jsPrinting = PRINTING,
        jsPause,
        WARMING,
        disabled
    }

    /// <summary>Kind of a kernel message (its wParam).</summary>
    public enum CoreMsgEnum
    {
        MSG_POWERCHANGE = 1,
        MSG_STATUSCHANGE,
        MSG_ERRORCODECHANGE,
        MSG_WAVEDATACHANGE,
        CoreMsgEnum_Dev_Epson_LcdCmd_Done,
        CoreMsgEnum_Dev_Common_TempState,
        /// <summary>The board's reply to an EP0 command is ready (lParam = the command, e.g. 0xF0).</summary>
        CoreMsgEnum_Dev_Ep0_Reply
    }

    /// <summary>Board command completions (lParam of CoreMsgEnum_Dev_Epson_LcdCmd_Done).</summary>
    public enum Ep6Cmd
    {
        EP6_CMD_T_MEDIA_INIT_OVER = 1,
        EP6_CMD_T_MEDIA_HIGH,
        EP6_CMD_T_MoveZ_FINISH,
        EP6_CMD_T_SWING_READY,
        EP6_CMD_T_WAVE_NAME_READY,
        EP6_CMD_T_WAVE_NAME_FINISH,
        EP6_CMD_T_WAVE_MAPPING_READ_PRE,
        EP6_CMD_T_WAVE_CHANNEL_FINISH,
        EP6_CMD_T_WAVE_READ_READY,
        EP6_CMD_T_WAVE_SET_READY,
        EP6_CMD_T_WAVE_PRINT_READY
    }

    public enum EP0CmdID
    {
        EpsonCore_InBuiltC0CmdParseID = 0x5C
    }

    public enum PrinterHeadEnum
    {
        None,
        Ricoh_Gen5_2C_100Pin
    }

    /// <summary>Ink colour codes of eColorOrder; spot colours are '0', '1', ...</summary>
    public enum ColorEnum : byte
    {
        Black = (byte)'K',
        Cyan = (byte)'C',
        Magenta = (byte)'M',
        Yellow = (byte)'Y'
    }

    public enum ColorEnum_Short : byte
    {
        K = (byte)'K',
        C = (byte)'C',
        M = (byte)'M',
        Y = (byte)'Y',
        W = (byte)'W',
        V = (byte)'V'
    }
}

namespace SolteBex
{
    /// <summary>Messages shown through ResString.GetEnumDisplayName (keys "Type_Name").</summary>
    public enum Confirm
    {
        CLOSE,
        CLOSE_DOCUMENT,
        NEW_DOCUMENT,
        OPEN_DOCUMENT,
        DeleteJobWhenSelectMaterial
    }

    public enum UIError
    {
        UI_Error_SaveFileTxt,
        UI_Warning_Adobe_Failure,
        UI_Warning_HelpFileError,
        WriteKernelError
    }

    public enum UISuccess
    {
        OperationSecceed
    }

    public enum FileFilter
    {
        Label_File_Filter_Text
    }

    /// <summary>Kind of real-time data read from the board; temperatures are type 96.</summary>
    public enum EDEVICE_REAL_TIME : uint
    {
        TEMPERATURE = 96
    }

    public enum JetCommondEnum : byte
    {
        BAK_XS = 1
    }
}
