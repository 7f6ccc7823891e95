/*
 * Reads and writes device parameter blocks over the EP0 command calls, and groups raw temperature
 * readings under color labels. PrintSpeed and MoveSpeed each map one block, a flag byte followed
 * by 32-bit speeds in BitConverter's byte order. Load parses a GetEpsonEP0Cmd reply with code
 * 0x1C, and Save sends the same layout with code 0x24, at index 0x40 for print speed and 0x60 for
 * move speed. StartPositionCorrect does the same for two floats, using codes 0x1B and 0x23 at
 * index 0. Calling Load before Save matters, because Save sends whatever the fields hold,
 * including the flag byte.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace SolteBex
{
    /// <summary>
    /// Builds one PrintSpeed and one MoveSpeed, but exposes neither and never calls their Load or
    /// Save.
    /// </summary>
    public class Speed
    {
        private PrintSpeed m_PrintSpeed;
        private MoveSpeed m_MoveSpeed;

        public Speed()
        {
            m_PrintSpeed = new PrintSpeed();
            m_MoveSpeed = new MoveSpeed();
        }

    }
    public class PrintSpeed
    {
        /// <summary>
        /// Has no property; its only path is from the byte Load reads to the byte Save writes, so
        /// it is 0 unless Load succeeded first.
        /// </summary>
        private byte m_Flag;
        private UInt32 m_VSD1_LOW_SPEED;
        private UInt32 m_VSD1_MIDDLE_SPEED;
        private UInt32 m_VSD1_HIGH_SPEED;
        private UInt32 m_VSD2_LOW_SPEED;
        private UInt32 m_VSD2_MIDDLE_SPEED;
        private UInt32 m_VSD2_HIGH_SPEED;


        public UInt32 VSD1_LOW_SPEED
        {
            get { return m_VSD1_LOW_SPEED; }
            set { m_VSD1_LOW_SPEED = value; }
        }
        public UInt32 VSD1_MIDDLE_SPEED
        {
            get { return m_VSD1_MIDDLE_SPEED; }
            set { m_VSD1_MIDDLE_SPEED = value; }
        }
        public UInt32 VSD1_HIGH_SPEED
        {
            get { return m_VSD1_HIGH_SPEED; }
            set { m_VSD1_HIGH_SPEED = value; }
        }
        public UInt32 VSD2_LOW_SPEED
        {
            get { return m_VSD2_LOW_SPEED; }
            set { m_VSD2_LOW_SPEED = value; }
        }
        public UInt32 VSD2_MIDDLE_SPEED
        {
            get { return m_VSD2_MIDDLE_SPEED; }
            set { m_VSD2_MIDDLE_SPEED = value; }
        }
        public UInt32 VSD2_HIGH_SPEED
        {
            get { return m_VSD2_HIGH_SPEED; }
            set { m_VSD2_HIGH_SPEED = value; }
        }

        public void Load()
        {
            byte[] data = new byte[64];
            uint length = (uint)data.Length;
            // A nonzero return counts as success. On failure every field keeps its earlier value.
            // The fields use offsets 0 (flag), 1, 5, 9, 13, 17 and 21, which ends at byte 25;
            // bytes 25 to 63 are ignored.
            if (CoreInterface.GetEpsonEP0Cmd(0x7f, data, ref length, 0x001C, 0x0040) != 0)
            {
                int i = 0;
                m_Flag = data[i++];
                m_VSD1_LOW_SPEED = BitConverter.ToUInt32(data, i); i += 4;
                m_VSD1_MIDDLE_SPEED = BitConverter.ToUInt32(data, i); i += 4;
                m_VSD1_HIGH_SPEED = BitConverter.ToUInt32(data, i); i += 4;
                m_VSD2_LOW_SPEED = BitConverter.ToUInt32(data, i); i += 4;
                m_VSD2_MIDDLE_SPEED = BitConverter.ToUInt32(data, i); i += 4;
                m_VSD2_HIGH_SPEED = BitConverter.ToUInt32(data, i); i += 4;

            }
        }

        public void Save()
        {
            // Fills the same offsets as Load; bytes 25 to 63 of the 64-byte buffer are sent as
            // zeros.
            byte[] data = new byte[0x40];
            uint length = (uint)data.Length;
            int i = 0;
            data[i++] = m_Flag;
            byte[] buf = BitConverter.GetBytes(m_VSD1_LOW_SPEED);
            Array.Copy(buf, 0, data, i, 4); i += 4;
            buf = BitConverter.GetBytes(m_VSD1_MIDDLE_SPEED);
            Array.Copy(buf, 0, data, i, 4); i += 4;
            buf = BitConverter.GetBytes(m_VSD1_HIGH_SPEED);
            Array.Copy(buf, 0, data, i, 4); i += 4;
            buf = BitConverter.GetBytes(m_VSD2_LOW_SPEED);
            Array.Copy(buf, 0, data, i, 4); i += 4;
            buf = BitConverter.GetBytes(m_VSD2_MIDDLE_SPEED);
            Array.Copy(buf, 0, data, i, 4); i += 4;
            buf = BitConverter.GetBytes(m_VSD2_HIGH_SPEED);
            Array.Copy(buf, 0, data, i, 4); i += 4;

            // A return of 0 is raised as an exception here, while StartPositionCorrect only shows
            // a message box on the same result.
            int result = CoreInterface.SetEpsonEP0Cmd(0x7f, data, ref length, 0x0024, 0x40);
            if (result == 0)
            {
                throw new Exception("Fail to SetEpsonEP0Cmd, the value is 36, the index is 64");
            }
        }
    }
    public class MoveSpeed
    {
        private byte m_Flag;
        private UInt32 m_X_PRT_BACK_SPEED;
        private UInt32 m_Y_PRT_STEP_SPEED;
        private UInt32 m_X_MOVE_SPEED;
        private UInt32 m_Y_MOVE_SPEED;
        private UInt32 m_Z_MOVE_SPEED;
        public UInt32 X_PRT_BACK_SPEED
        {
            get { return m_X_PRT_BACK_SPEED; }
            set { m_X_PRT_BACK_SPEED = value; }
        }
        public UInt32 Y_PRT_STEP_SPEED
        {
            get { return m_Y_PRT_STEP_SPEED; }
            set { m_Y_PRT_STEP_SPEED = value; }
        }
        public UInt32 X_MOVE_SPEED
        {
            get { return m_X_MOVE_SPEED; }
            set { m_X_MOVE_SPEED = value; }
        }
        public UInt32 Y_MOVE_SPEED
        {
            get { return m_Y_MOVE_SPEED; }
            set { m_Y_MOVE_SPEED = value; }
        }
        public UInt32 Z_MOVE_SPEED
        {
            get { return m_Z_MOVE_SPEED; }
            set { m_Z_MOVE_SPEED = value; }
        }

        public void Load()
        {
            // Exactly 21 bytes: the flag at 0, then five UInt32 values at offsets 1, 5, 9, 13 and
            // 17.
            byte[] data = new byte[21];
            uint length = (uint)data.Length;
            // As with PrintSpeed, a zero return leaves every field at its previous value.
            if (CoreInterface.GetEpsonEP0Cmd(0x7f, data, ref length, 0x001C, 0x0060) != 0)
            {
                int i = 0;
                m_Flag = data[i++];
                m_X_PRT_BACK_SPEED = BitConverter.ToUInt32(data, i); i += 4;
                m_Y_PRT_STEP_SPEED = BitConverter.ToUInt32(data, i); i += 4;
                m_X_MOVE_SPEED = BitConverter.ToUInt32(data, i); i += 4;
                m_Y_MOVE_SPEED = BitConverter.ToUInt32(data, i); i += 4;
                m_Z_MOVE_SPEED = BitConverter.ToUInt32(data, i); i += 4;

            }
        }

        public void Save()
        {
            byte[] data = new byte[0x15];
            uint length = (uint)data.Length;
            int i = 0;
            data[i++] = m_Flag;
            byte[] buf = BitConverter.GetBytes(m_X_PRT_BACK_SPEED);
            Array.Copy(buf, 0, data, i, 4); i += 4;
            buf = BitConverter.GetBytes(m_Y_PRT_STEP_SPEED);
            Array.Copy(buf, 0, data, i, 4); i += 4;
            buf = BitConverter.GetBytes(m_X_MOVE_SPEED);
            Array.Copy(buf, 0, data, i, 4); i += 4;
            buf = BitConverter.GetBytes(m_Y_MOVE_SPEED);
            Array.Copy(buf, 0, data, i, 4); i += 4;
            buf = BitConverter.GetBytes(m_Z_MOVE_SPEED);
            Array.Copy(buf, 0, data, i, 4); i += 4;

            // MoveSpeed's block is index 0x60; a zero return throws.
            int result = CoreInterface.SetEpsonEP0Cmd(0x7f, data, ref length, 0x0024, 0x0060);
            if (result == 0)
            {
                throw new Exception("Fail to SetEpsonEP0Cmd, the value is 36, the index is 96");
            }
        }
    }

    /// <summary>
    /// Build it with the counts, call Read once, then use Units and TemperaturePerColor. A second
    /// Read appends to the same list rather than replacing it.
    /// </summary>
    public class TemperatureUnitGenerator
    {
        int m_GetTempChannelNum;
        int m_MaxHeadNum;
        int m_UsedHeadNum;
        int m_GroupNum;
        int m_ColorNum;
        int m_TemperaturePerColor;
        List<TemperatureUnit> m_Units = new List<TemperatureUnit>();
        public TemperatureUnitGenerator(int GetTempChannelNum, int MaxHeadNum, int UsedHeadNum, int GroupNum, int ColorNum)
        {
            m_GetTempChannelNum = GetTempChannelNum;
            m_MaxHeadNum = MaxHeadNum;
            m_UsedHeadNum = UsedHeadNum;
            m_GroupNum = GroupNum;
            m_ColorNum = ColorNum;
        }

        public void Read(float[] Temperatures)
        {
            // Scales the channel count by the share of heads in use and divides by groups times
            // colors. For 16 channels, 4 of 8 heads, 1 group and 4 colors: number = 8 and total =
            // 2, so each color gets two readings. For 8 channels, 4 of 8 heads, 2 groups and 4
            // colors: number = 4 and total = 0.5, so the else branch runs.
            float number = m_GetTempChannelNum * ((float)m_UsedHeadNum / (float)m_MaxHeadNum);
            float total = number / (m_GroupNum * m_ColorNum);
            SPrinterProperty sp = new SPrinterProperty();
            CoreInterface.GetSPrinterProperty(ref sp);
            int index = 0;
            // Any fraction is dropped: a total of 2.5 gives each color 2 readings.
            if ((int)total >= 1)
            {
                m_TemperaturePerColor = (int)total;
                for (int i = 0; i < m_GroupNum; i++)
                {
                    for (int j = 0; j < m_ColorNum; j++)
                    {
                        string ColorTemp = GetColorName(j, sp);
                        // The "(i)" group suffix is added only when there is more than one group,
                        // so single-group labels are just K, C, M, Y or Sn.
                        if (m_GroupNum > 1)
                        {
                            ColorTemp += string.Format("({0})", i.ToString());
                        }
                        TemperatureUnit u = new TemperatureUnit(ColorTemp);

                        for (int k = 0; k < (int)total; k++)
                        {
                            // index runs group-major, then by color, across all units, so
                            // Temperatures needs at least GroupNum × ColorNum × (int)total
                            // entries.
                            u.AddTemperature(Temperatures[index]);
                            index++;
                        }

                        m_Units.Add(u);
                    }
                }
            }
            else
            {
                // The number of colors that share one reading: a total of 0.5 gives 2, and 0.3
                // gives 3 (1/0.3 ≈ 3.33).
                int groupt = (int)(1 / total);

                m_TemperaturePerColor = 1;

                // The counter is not reset between groups, so one unit can join labels from two
                // groups, such as "Y(0),K(1)". Labels still pending after the last full set
                // produce no unit.
                int tempcount = 0;
                string oneline = string.Empty;

                for (int i = 0; i < m_GroupNum; i++)
                {
                    for (int j = 0; j < m_ColorNum; j++)
                    {
                        oneline += GetColorName(j, sp);
                        if (m_GroupNum > 1)
                        {
                            oneline += string.Format("({0})", i.ToString());
                        }
                        tempcount++;

                        // A comma follows each label until groupt labels are collected; the unit
                        // then takes its name, e.g. "K,C", and the next single reading.
                        if (groupt != tempcount)
                        {
                            oneline += ",";
                        }
                        else
                        {
                            TemperatureUnit u = new TemperatureUnit(oneline);
                            u.AddTemperature(Temperatures[index]);
                            index++;

                            m_Units.Add(u);

                            tempcount = 0;
                            oneline = string.Empty;
                        }
                    }
                }
            }
        }

        string GetColorName(int i, SPrinterProperty sp)
        {
            // Reads the entry at position i of the printer's color order. Black, Cyan, Magenta and
            // Yellow map to letters; any other value v becomes "S" followed by v − 48 + 1, so 48
            // gives "S1" and 50 gives "S3".
            ColorEnum colorName = (ColorEnum)sp.eColorOrder[i];

            if (ColorEnum.Black == colorName)
            {
                return "K";
            }
            else if (ColorEnum.Cyan == colorName)
            {
                return "C";
            }
            else if (ColorEnum.Magenta == colorName)
            {
                return "M";
            }
            else if (ColorEnum.Yellow == colorName)
            {
                return "Y";
            }
            else
            {
                return string.Format("S{0}", sp.eColorOrder[i] - 48 + 1);
            }
        }

        public List<TemperatureUnit> Units { get { return m_Units; } }

        /// <summary>
        /// (int)total in the first branch of Read, 1 in the second, and 0 before Read runs.
        /// </summary>
        public int TemperaturePerColor { get { return m_TemperaturePerColor; } }
    }
    /// <summary>
    /// Holds a start position X/Y together with limits given as millimetre figures divided by 25.4.
    /// The X and Y setters do not check those limits.
    /// </summary>
    public class StartPositionCorrect
    {
        float m_MinX;
        float m_MaxX;

        float m_MinY;
        float m_MaxY;

        float m_X;
        float m_Y;

        public float MinX { get { return m_MinX; } }

        public float MaxX { get { return m_MaxX; } }

        public float MinY { get { return m_MinY; } }

        public float MaxY { get { return m_MaxY; } }

        public float X
        {
            get { return m_X; }
            set { m_X = value; }
        }


        public float Y
        {
            get { return m_Y; }
            set { m_Y = value; }
        }

        public StartPositionCorrect(int BaseStepValue)
        {
            m_MinX = 0;
            m_MaxX = 300.0f / 25.4f;
            // RENLAVEL allows X up to 1200 mm, other models up to 500 mm. Both use the same
            // minimums and Y maximum.
            if (Misc.IsDYSS)
            {
                // These give about −19.69 for both minimums, 47.24 for MaxX and 78.74 for MaxY.
                // The else branch differs only in MaxX, which is about 19.69.
                m_MinX = -500f / 25.4f;
                m_MinY = -500f / 25.4f;
                m_MaxX = 1200f / 25.4f;
                m_MaxY = 2000f / 25.4f;
            }
            else
            {
                m_MinX = -500f / 25.4f;
                m_MinY = -500f / 25.4f;
                m_MaxX = 500f / 25.4f;
                m_MaxY = 2000f / 25.4f;
            }
        }

        public void Load()
        {
            byte[] data = new byte[8];
            uint length = (uint)data.Length;
            ushort index = 0;

            if (CoreInterface.GetEpsonEP0Cmd
                 (0x7f, data, ref length, 0x1b, index) == 0)
            {
                // The message box does not stop the method, so the buffer is still parsed after a
                // failed read.
                MessageBox.Show("Failed to get platform parameters");
            }

            // X comes from bytes 0–3 and Y from bytes 4–7. Both must be non-NaN; if either is NaN,
            // neither is updated and the earlier values remain.
            if (!float.IsNaN(BitConverter.ToSingle(data, 0)))
            {
                if (!float.IsNaN(BitConverter.ToSingle(data, 4)))
                {
                    m_X = BitConverter.ToSingle(data, 0);
                    m_Y = BitConverter.ToSingle(data, 4);
                }
            }
        }

        /// <summary>
        /// Sends the 8-byte layout that Load reads. A zero return only shows a message box, and
        /// callers get no result or exception.
        /// </summary>
        public void Save()
        {
            byte[] data = new byte[8];
            byte[] buf = BitConverter.GetBytes(m_X);

            Array.Copy(buf, 0, data, 0, 4);

            buf = BitConverter.GetBytes(m_Y);

            Array.Copy(buf, 0, data, 4, 4);

            uint length = (uint)data.Length;
            ushort index = 0;

            if (CoreInterface.SetEpsonEP0Cmd
                (0x7f, data, ref length, 0x23, index) == 0)
            {
                MessageBox.Show("Failed to save platform parameters");
            }
        }

        public void Validate()
        {
        }

    }
}
