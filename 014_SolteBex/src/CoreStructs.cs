using System;
using System.Runtime.InteropServices;

namespace SolteBex
{
    // Records exchanged with the printer board. They are plain sequential structs with fixed-size
    // arrays, so that they marshal to the byte blocks the board stores.

    public enum InkStrPosEnum
    {
        isLeft,
        isCenter,
        isRight,
        InkStrPosUp
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SStripeSetting
    {
        public InkStrPosEnum eStripePosition;
        public float fStripeOffset;
        public float fStripeWidth;
        /// <summary>
        /// By default a bool field marshals as a 4-byte BOOL, so it takes four bytes in the block,
        /// not one.
        /// </summary>
        public bool bAotoFlash;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SBaseSetting
    {
        public uint nLayerColorArray;
        /// <summary>
        /// Sequential layout aligns each field, so three pad bytes follow this byte before the
        /// 4-byte bool. The whole record marshals to 380 bytes, with YCalibration at offset 60 and
        /// validnum at offset 124.
        /// </summary>
        public byte nWhiteInkLayer;
        public bool bReversePrint;
        public byte multipleInk;
        public byte multipleWhiteInk;
        public byte multipleVarnishInk;
        public bool bYPrintContinue;
        public float fLeftMargin;
        public float fPaperWidth;
        public float fYOrigin;
        public byte bUsedMark;
        public byte bUsedTcpServer;
        public float fMarkOriginX;
        public float fCameraDistanceY;
        public SStripeSetting sStripeSetting;
        /// <summary>
        /// A new instance must allocate each ByValArray at exactly SizeConst elements. An array of
        /// any other length makes marshalling to bytes throw ArgumentException.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public float[] YCalibration;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public int[] validnum;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SFrequencySetting
    {
        public float fXOrigin;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SMoveSetting
    {
        public int nXMoveSpeed;
        public int nYMoveSpeed;
        public int nZMoveSpeed;
        public int n4MoveSpeed;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SExtensionSetting
    {
        public uint startBand;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public float[] FeatherInkAdjust;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SPrinterSetting
    {
        public SBaseSetting sBaseSetting;
        public SFrequencySetting sFrequencySetting;
        public SMoveSetting sMoveSetting;
        public SExtensionSetting sExtensionSetting;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SPrinterProperty
    {
        /// <summary>This build drives the board through its LCD commands (EpsonLCD).</summary>
        public static bool EPSONLCD_DEFINED = true;

        public PrinterHeadEnum ePrinterHead;
        public byte nColorNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] eColorOrder;
        public bool bSupportUV;
        public bool bSupportZMotion;
        public bool bSupportWhiteInk;
        public bool bSupportWhiteInkYoffset;
        public float fPulsePerInchX;

        public int GetRealColorNum()
        {
            return nColorNum;
        }

        public static bool IsRicoh(PrinterHeadEnum head)
        {
            // This depends on the enum member names beginning with "Ricoh". Renaming a member
            // changes the answer. A value with no named member prints as a number and gives false.
            return head.ToString().StartsWith("Ricoh");
        }

        /// <summary>The tree holds no head or board code for these, so they answer false.</summary>
        public static bool IsEpson_DX6mTFP(PrinterHeadEnum head)
        {
            return false;
        }

        public static bool Is16CHHeadBoard()
        {
            return false;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SFWFactoryData
    {
        /// <summary>
        /// Size: 4 + five bytes + 16 + 32 = 57 bytes, padded to 60 to keep the uint's 4-byte
        /// alignment.
        /// </summary>
        public uint m_nBitFlag;
        public byte m_nColorNum;
        public byte m_nWhiteInkNum;
        public byte m_nOverCoatInkNum;
        public byte m_nGroupNum;
        public byte m_nReserve1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] eColorOrder;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] m_nReserve;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct EPR_FactoryData_Ex
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] m_nColorOrder;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct EPR_UVSetting
    {
        /// <summary>
        /// The 13 bytes are followed by 3 pad bytes, so Front_Light_Head0_Length starts at offset
        /// 16.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public byte[] Power;
        public float Front_Light_Head0_Length;
        public float Back_Light_Head0_Length;
        public float Head_Region_length;
        public float UV_Light_Length;
        public float Advance_Open_Length;
        public float Delay_Close_Length;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct USB_RPT_MainUI_Param
    {
        public float PrintOrigin;
        public float PrintYOrigin;
        public float PrintZOrigin;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct USB_RPT_Media_Info
    {
        public float MediaWidth;
        public float MediaHeight;
        public float MediaOrigin;
        /// <summary>
        /// Three floats plus this byte make 13 bytes, padded to a size of 16.
        /// </summary>
        public byte Prt_Y_continue;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SCaliConfig
    {
        public int nReserve;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct EpsonExAllParam
    {
        public USB_RPT_Media_Info sUSB_RPT_Media_Info;
        public USB_RPT_MainUI_Param sUSB_RPT_MainUI_Param;
        public SCaliConfig sCaliConfig;
    }

    /// <summary>Positions and counters decoded from the board's 64-byte debug block.</summary>
    public struct MotionDebugInfo
    {
        public int xPos;
        public int yPos;
        public int nDebugInt1;
        public int nDebugInt2;
        public int nDebugInt3;
        public int nDebugInt4;
    }

    /// <summary>Cleaning station positions of the wiper, carriage and head box.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct IxdazaCleanParameterEx
    {
        /// <summary>
        /// Size: 16 bytes of ushort, 32 + 32 bytes of int, then 12 more = 92 bytes. No padding is
        /// needed.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] WiperPos_Y;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public int[] Carriage_X_WipePos_Start;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public int[] Carriage_X_WipePos_End;
        public int HeadBox_Z_SuckPos;
        public int HeadBox_Z_WipePos;
        public int HeadBox_Z_FlashPos;
    }
}
