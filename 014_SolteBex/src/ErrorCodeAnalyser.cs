/*
 * Splits a packed int error code by byte position: the low byte is the pure code, and the high
 * nibble of the second byte is the head board ID.
 */
using System;
using System.Text;

namespace SolteBex
{
    public class ErrorCodeAnalyser
    {
        int m_ErrorCode;

        public ErrorCodeAnalyser(int ErrorCode)
        {
            m_ErrorCode = ErrorCode;
        }

        /// <summary>
        /// Trim useless bits
        /// </summary>
        public int GetPureErrorCode()
        {
            byte[] temp = BitConverter.GetBytes(m_ErrorCode);
            byte[] bs = new byte[4];
            Array.Copy(temp, 0, bs, 0, 1);
            return BitConverter.ToInt32(bs, 0);
        }

        public int GetHeadBoardID()
        {
            byte[] temp = BitConverter.GetBytes(m_ErrorCode);
            byte[] bs = new byte[4];
            Array.Copy(temp, 1, bs, 0, 1);
            // With BitConverter's byte order on a little-endian machine, 0x00003A17 gives pure
            // code 0x17 = 23 and board ID 0x3A >> 4 = 3.
            bs[0] = (byte)((bs[0] >> 4) & 0x0F);
            return BitConverter.ToInt32(bs, 0);
        }
    }


}
