/*
 * Reads and writes the settings of two plug pumps and one interval pump over EP0 command 0x7F.
 * Reads use value 30 for the plug pumps and 33 for the interval pump, and writes use 39 and 41.
 * Load and Save throw on a zero return from either call. The plug pump call runs first, so a
 * failed interval call leaves the plug pump step already done.
 */
using System;
using System.Text;

namespace SolteBex
{
   public class ZensaviaInkPump
    {
         public InkPump m_Pump1 = new InkPump();

         public InkPump m_Pump2 = new InkPump();

         public IntervalInkPump m_IntervalPump = new IntervalInkPump();

        public ZensaviaInkPump()
        {
        }

        public void Load()
        {
            //Plug pump
            byte[] buffer = new byte[19];
            uint length = (uint)buffer.Length;
            ushort destination =0;
            if (CoreInterface.GetEpsonEP0Cmd(0x7f, buffer, ref length,30,destination) == 0)
            {
                throw new Exception("GetEpsonEP0Cmd failed. cmd is 0x7F, value is 30");
            }
            // Reply data starts at byte 2. Byte 2 holds the enable bits, bit 0 for pump 1 and bit
            // 1 for pump 2, and four Int32 times follow at offsets 3, 7, 11 and 15, filling 19
            // bytes.
            byte t = buffer[2];
            m_Pump1.m_Enable = ((t & 0x01) == 0) ? false : true;
            m_Pump2.m_Enable = ((t & 0x02) == 0) ? false : true;
            m_Pump1.m_WorkTime = BitConverter.ToInt32(buffer, 3);
            m_Pump1.m_StopTime = BitConverter.ToInt32(buffer, 7);
            m_Pump2.m_WorkTime = BitConverter.ToInt32(buffer, 11);
            m_Pump2.m_StopTime = BitConverter.ToInt32(buffer, 15);

            //Interval pump
            byte[] inputBuffer = new byte[6];
            uint inputSize = (uint)inputBuffer.Length;
            ushort storage = 0;
            // Same value 33 as InkPumpIntervalSet but with last argument 0 and a 6-byte buffer, so
            // only the work and stop times at offsets 2 and 4 are read.
            if (CoreInterface.GetEpsonEP0Cmd(0x7f, inputBuffer, ref inputSize, 33, storage) == 0)
            {
                throw new Exception("GetEpsonEP0Cmd failed. cmd is 0x7F, value is 33");
            }
            m_IntervalPump.m_WorkTime = BitConverter.ToUInt16(inputBuffer, 2);
            m_IntervalPump.m_StopTime = BitConverter.ToUInt16(inputBuffer, 4);

        }


        public void Save()
        {
            // The write layout has no 2-byte head: flags are at byte 0 and the times at 1, 5, 9
            // and 13, which makes 17 bytes.
            byte[] buffer = new byte[17];
            byte t = 0;
            t = m_Pump1.m_Enable ? (byte)(t | 0x01) : t;
            t = m_Pump2.m_Enable ? (byte)(t | 0x02) : t;
            buffer[0] = t;
            Array.Copy(BitConverter.GetBytes(m_Pump1.m_WorkTime), 0, buffer,
                1, 4);
            Array.Copy(BitConverter.GetBytes(m_Pump1.m_StopTime), 0, buffer,
                5, 4);
            Array.Copy(BitConverter.GetBytes(m_Pump2.m_WorkTime), 0, buffer,
                9, 4);
            Array.Copy(BitConverter.GetBytes(m_Pump2.m_StopTime), 0, buffer,
                13, 4);
            uint length = (uint)buffer.Length;
            int rc = CoreInterface.SetEpsonEP0Cmd(0x7f, buffer, ref length, 39, 0);
            if (rc == 0)
            {
                throw new Exception("SetEpsonEP0Cmd fialed! cmd is 0x7F, value is 39 !");
            }


            //Interval Pump
            byte[] buffer1 = new byte[4];
            Array.Copy(BitConverter.GetBytes(m_IntervalPump.m_WorkTime), 0, buffer1,
                0, 2);
            Array.Copy(BitConverter.GetBytes(m_IntervalPump.m_StopTime), 0, buffer1,
                2, 2);
            uint length1 = (uint)buffer1.Length;
            // Sends the two UInt16 interval times as 4 bytes, and only after the plug pump write
            // has succeeded.
            int rc1 = CoreInterface.SetEpsonEP0Cmd(0x7f, buffer1, ref length1, 41, 0);
            if (rc1 == 0)
            {
                throw new Exception("SetEpsonEP0Cmd fialed! cmd is 0x7F, value is 41 !");
            }
        }

    }
}
