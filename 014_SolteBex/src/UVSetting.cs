/*
 * Exposes the device's EPR_UVSetting record for editing in a property grid. Load reads the record,
 * turns its 13 power bytes into a bit string, and builds from it the semicolon-separated list of
 * selectable powers. The distance and length properties read and write fields of the loaded record
 * directly, and Save sends the record back. Edits have no effect on the device until Save.
 */
using System;
using System.Collections.Generic;


namespace SolteBex
{
    public class UVSetting
    {
        /// <summary>
        /// Filled by Load and sent by Save; the properties edit it in between.
        /// </summary>
        private EPR_UVSetting m_Setting;
        private List<string> m_Percent;
        /// <summary>
        /// One character per power bit, with the least significant bit of each byte first; 13 bytes
        /// give 104 characters.
        /// </summary>
        string m_Power = string.Empty;

        string m_AvailablePowers = string.Empty;

        public UVSetting()
        { }

        public void Load()
        {
            m_Setting = new EPR_UVSetting();
            // Cleared so that a repeated Load does not append to the old text.
            m_Power = m_AvailablePowers = string.Empty;
            EpsonLCD.GetEPR_UVSetting(ref m_Setting);
            for (int i = 0; i < 13; i++)
            {
                char[] buffer = Convert.ToString(m_Setting.Power[i], 2).PadLeft(8, '0').ToCharArray();
                // Reversing puts bit 0 first. Example: byte 0x05 becomes "00000101", reversed to
                // "10100000", so characters 0 and 2 are set.
                Array.Reverse(buffer);
                m_Power += new string(buffer);
            }
            if (Misc.IsGRZQUV)
            {
                m_AvailablePowers += ResString.GetResString("UVPowerItem_Close") + ";";
                m_AvailablePowers += ResString.GetResString("UVPowerItem_Weak") + ";";
                m_AvailablePowers += ResString.GetResString("UVPowerItem_Middle") + ";";
                m_AvailablePowers += ResString.GetResString("UVPowerItem_Strong") + "";
            }
            else
            {
                // Only the first 100 bits are read; a set bit i offers power i + 1, so the example
                // above yields "1%;3%".
                for (int i = 0; i < 100; i++)
                {
                    char flag = m_Power[i];
                    if ('1' == flag)
                    {
                        // A separator goes only between items, so the list has no leading
                        // semicolon.
                        if (m_AvailablePowers != string.Empty)
                        {
                            m_AvailablePowers += ";";
                        }
                        m_AvailablePowers += string.Format("{0}%", (i + 1));
                    }
                }
            }

            if (Misc.IsDYSS)
            {
                // Appended after the other items, so when they exist the list ends in ";Max".
                m_AvailablePowers += ";Max";
            }
        }

        public bool Save()
        {
            // A result of zero or less from the device is reported as failure.
            if (EpsonLCD.SetEPR_UVSetting(m_Setting) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// The attribute arguments are ResString keys, which the localized attributes turn into the
        /// displayed name and category.
        /// </summary>
        [LocalizedDisplayName("AvailablePowers"), LocalizedCategory("Misc")]
        public string AvailablePowers
        {
            get
            {
                return m_AvailablePowers;
            }
        }

        public enum Position
        {
            Left,
            Right
        }

        [LocalizedDisplayName("HeadPosition"), LocalizedCategory("Misc")]
        public Position HeadPosition
        {
            get
            {
                // Read from FactoryDataHelper on every access, not from the loaded record; there
                // is no setter, so it is display only.
                return FactoryDataHelper.Instance.IsHeadLeft ? Position.Left : Position.Right;
            }
        }

        [LocalizedDisplayName("Front_Light_Head0_Length"), LocalizedCategory("Distance")]
        public float Front_Light_Head0_Length
        {
            get
            {
                return m_Setting.Front_Light_Head0_Length;
            }
            set
            {
                m_Setting.Front_Light_Head0_Length = value;
            }
        }

        [LocalizedDisplayName("Back_Light_Head0_Length"), LocalizedCategory("Distance")]
        public float Back_Light_Head0_Length
        {
            get
            {
                return m_Setting.Back_Light_Head0_Length;
            }
            set
            {
                m_Setting.Back_Light_Head0_Length = value;
            }
        }

        [LocalizedDisplayName("Head_Region_length"), LocalizedCategory("Length")]
        public float Head_Region_length
        {
            get
            {
                return m_Setting.Head_Region_length;
            }
            set
            {
                m_Setting.Head_Region_length = value;
            }
        }

        [LocalizedDisplayName("UV_Light_Length"), LocalizedCategory("Length")]
        public float UV_Light_Length
        {
            get
            {
                return m_Setting.UV_Light_Length;
            }
            set
            {
                m_Setting.UV_Light_Length = value;
            }
        }

        [LocalizedDisplayName("Advance_Open_Length"), LocalizedCategory("Distance")]
        public float Advance_Open_Length
        {
            get
            {
                return m_Setting.Advance_Open_Length;
            }
            set
            {
                m_Setting.Advance_Open_Length = value;
            }
        }

        [LocalizedDisplayName("Delay_Close_Length"), LocalizedCategory("Distance")]
        public float Delay_Close_Length
        {
            get
            {
                return m_Setting.Delay_Close_Length;
            }
            set
            {
                m_Setting.Delay_Close_Length = value;
            }
        }
    }
}
