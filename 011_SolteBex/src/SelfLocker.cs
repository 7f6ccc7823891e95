/*
 * Declares byte-backed enums for status codes, file types, create flags and sub-function ids, plus
 * the S4OPENINFO struct. Because each enum is byte-based, every value fits in one byte.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Resources;


namespace SolteBex
{
    /// <summary>
    /// Zero is the success code; the other four codes run 0x01 to 0x04.
    /// </summary>
    public enum FENRORA_SL_RetValue : byte
    {
        SUCSESS = 0x00,
        EXPIRED = 0x01,
        NOFOUNDDOG = 0x02,
        ILLEGALDOG = 0x03,
        WILLEXPIREDWORNING_100 = 0x04,
    }

    public enum create_file_type : byte
    {
        SES_FILE_TYPE_EXE = 0x00,
        SES_FILE_TYPE_EXE_DATA = 0x01,
        SES_FILE_TYPE_RSA_PUB = 0x02,
        SES_FILE_TYPE_RSA_SEC = 0x03
    }

    public enum create_file_flag : byte
    {
        CREATE_OPEN_ALWAYS = 0x00,
        CREATE_FILE_NEW = 0x01,
        CREATE_OPEN_EXISTING = 0x02
    }

    /// <summary>
    /// The ids run 0x01 to 0x0B, then 12 and 14; 13 has no member.
    /// </summary>
    public enum SubFunction_ID : byte
    {
        ValidDateCheck = 0x01,
        ValidDateAndDataCheck = 0x02,
        GetPassWord = 0x03,
        SetPassWord = 0x04,
        GetFeatureWords = 0x05,
        SetFeatureWords = 0x06,
        GetDongleInfo = 0x07,
        GetRandomNum = 0x08,
        CreatPassWord = 0x09,
        IsMasterDog = 0x0A,
        GetDongleInfoNoTiem = 0x0B,
        SetProductInfo = 12,
        GetProductCat = 14
    }

    /// <summary>
    /// Sequential layout keeps the two shorts in declared order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct S4OPENINFO
    {
        public short dwS4OpenInfoSize;
        public short dwShareMode;
    }

}
