/*
 * Load reads a 10-byte reply and takes the four times from offsets 2, 4, 6 and 8. Save sends them
 * at offsets 0, 2, 4 and 6 in an 8-byte block with no head.
 */
using System;
using System.Text;

namespace SolteBex
{
    /// <summary>
    /// Reads and writes the interval pump with four UInt16 times. It uses the same 0x7F command
    /// numbers as ZensaviaInkPump, but the last argument is 1.
    /// </summary>
    public class InkPumpIntervalSet
    {
        public IntervalInkPump m_IntervalPump = new IntervalInkPump();
        
        public InkPumpIntervalSet()
        {
        }
      
        public void Load()
        {
            byte[] buffer = new byte[10];
            uint length = (uint)buffer.Length;
            ushort b = 1;
            if (CoreInterface.GetEpsonEP0Cmd(0x7f, buffer, ref length, 33,b) == 0)
            {
                // A failed read returns quietly and keeps the times already held.
                return;
            }

            m_IntervalPump.m_WorkTime = BitConverter.ToUInt16(buffer, 2);
            m_IntervalPump.m_StopTime = BitConverter.ToUInt16(buffer, 4);
            m_IntervalPump.m_LoopWorkTime = BitConverter.ToUInt16(buffer, 6);
            m_IntervalPump.m_LoopStopTime = BitConverter.ToUInt16(buffer, 8);

        }


        public void Save()     
        {
            byte[] buffer = new byte[8];
            Array.Copy(BitConverter.GetBytes(m_IntervalPump.m_WorkTime), 0, buffer, 0, 2);
            Array.Copy(BitConverter.GetBytes(m_IntervalPump.m_StopTime), 0, buffer, 2, 2);
            Array.Copy(BitConverter.GetBytes(m_IntervalPump.m_LoopWorkTime), 0, buffer, 4, 2);
            Array.Copy(BitConverter.GetBytes(m_IntervalPump.m_LoopStopTime), 0, buffer, 6, 2);
            uint length = (uint)buffer.Length;
            ushort c = 1;
            int rc = CoreInterface.SetEpsonEP0Cmd(0x7f,buffer, ref length , 41 , c);
        }
    }
}
