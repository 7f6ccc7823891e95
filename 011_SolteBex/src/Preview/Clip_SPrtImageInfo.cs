/*
 * Declares Clip_SPrtImageInfo, a value type of int image and print fields followed by one byte and
 * a fixed reserve, marked up for interop marshalling.
 */
using System.Runtime.InteropServices;

namespace SolteBex.Preview
{
    #region Clip_Struct

    public struct Clip_SPrtImageInfo
    {
        public int nImageType;
        public int nVersion;

        public int nImageWidth;
        public int nImageHeight;
        public int nImageColorNum;
        public int nImageColorDeep;
        public int nImageResolutionX;
        public int nImageResolutionY;

        public int nCompressMode;       //0x00: none;       0x01: compressed;      

        public int nBytePerLine;
        public int nBidirection;
        public int nPass;
        public int nSpeed;

        public byte nExtraChannel;

        /// <summary>
        /// The marshaller copies this inline as exactly 31 bytes, and a new struct leaves the array
        /// null, so it must be allocated first.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] nReserve;   
    }
    
    

    #endregion


}
