/*
 * Holds a cursor position with bounds and moves X and Y to and from the device over EP0 command
 * 0x7F as two 4-byte floats, X in bytes 0-3 and Y in bytes 4-7. The constructor picks the bounds
 * by machine type. Load and Save touch only X and Y.
 */
using System;
using System.Text;

namespace SolteBex
{
    public class CursorLocationSet
    {

        #region Field(s)
        private float m_MinX;
        private float m_MaxX;
        private float m_MinY;
        private float m_MaxY;
        private float m_X;
        private float m_Y;
        #endregion Field(s)

        #region Property(ies)
        public float MinX { get { return m_MinX; } }
        public float MaxX { get { return m_MaxX; } }
        public float MinY { get { return m_MinY; } }
        public float MaxY { get { return m_MaxY; } }
        public float X { get { return m_X; } set { m_X = value; } }
        public float Y { get { return m_Y; } set { m_Y = value; } }
        #endregion Property(ies)

        #region Constructor(s)
        public CursorLocationSet(int BaseStepValue)
        {
            m_MinX = 0;
            m_MaxX = 11.811024f;
            if (Misc.IsDYSS)
            {
                // Example with BaseStepValue 720: the numerator is 34188 - 1440 = 32748 in integer
                // math, the divisor is 720 * 150 / 192 = 562.5, so MinY is about -58.22.
                m_MinY = -(34188 - 2 * BaseStepValue) / (BaseStepValue * 150.0f / 192.0f);
            }
            else
            {
                m_MinY = 0;
            }
            m_MaxY = 16.535433f;
            // This check runs last, so on that machine it overrides the DYSS MinY and the default
            // X and Y bounds.
            if (Misc.IsZensavia_Flat_UV())
            {
                m_MinX = 0;
                m_MinY = 0;
                m_MaxX = 39.37008f;
                m_MaxY = 39.37008f;
            }

        }

        #endregion Constructor(s)

        #region Public Method(s)
        public void Load()
        {
            byte[] buffer = new byte[8];
            uint length = (uint)buffer.Length;
            ushort b = 0;
            // A zero return counts as failure and throws. On success the reply is read with value
            // 27.
            if (CoreInterface.GetEpsonEP0Cmd(0x7f, buffer, ref length, 27, b) == 0)
            {
                throw new Exception("GetEpsonEP0Cmd fialed! The value is 27");
            }
            // A NaN from the device becomes 0, while every other value, infinities included, is
            // kept as read.
            m_X = float.IsNaN(BitConverter.ToSingle(buffer, 0)) ? 0f : BitConverter.ToSingle(buffer, 0);

            m_Y = float.IsNaN(BitConverter.ToSingle(buffer, 4)) ? 0f : BitConverter.ToSingle(buffer, 4);
        }

        public void Save()
        {
            byte[] buffer = new byte[8];
            // Uses the same layout Load reads and sends it with value 35. X and Y are not checked
            // against the Min and Max bounds before sending.
            byte[] tempArray = BitConverter.GetBytes(m_X);
            Array.Copy(tempArray, 0, buffer, 0, 4);
            tempArray = BitConverter.GetBytes(m_Y);
            Array.Copy(tempArray, 0, buffer, 4, 4);
            uint length = (uint)buffer.Length;
            if (CoreInterface.SetEpsonEP0Cmd(0x7f, buffer, ref length, 35, 0) == 0)
            {
                throw new Exception("SetEpsonEP0Cmd fialed! The value is 35");
            }

        }
        #endregion Public Method(s)

        #region Private Method(s)
        public void Validate()
        {
        }
        #endregion Private Method(s)
    }
}
