/*
 * Holds the printer's UV lamp state, read and written as one packed 32-bit status value, and
 * exposes it as left and right lamps for the UI. The device works with front and back lamps. Every
 * left/right property picks the front or back field by the IsHeadLeft value captured in Load, so
 * Load must run before any property is used. Setters change only the fields; Save repacks them and
 * sends the value. Lamp use times are read in Load and reset by separate device calls.
 */
using System;
using System.Text;
using SolteBex;

namespace SolteBex
{
    public class UVData
    {
        /// <summary>
        /// Copied from FactoryDataHelper in Load; it decides which physical lamp is called left.
        /// </summary>
        bool m_IsHeadLeft;
        /// <summary>
        /// Raw power value from the packed status; in the string properties, 150 appears as "Max".
        /// </summary>
        int m_FrontLightPower;
        int m_BackLightPower;
        /// <summary>
        /// These four flags say whether a lamp may be used on odd or even passes; they occupy bits
        /// 0 to 3 of the status byte.
        /// </summary>
        bool m_FrontLightOddPassAvaialbe;
        bool m_FrontLightEvenPassAvaialbe;
        bool m_BackLightOddPassAvaialbe;
        bool m_BackLightEvenPassAvaialbe;
        bool m_FrontLightOpen;
        bool m_BackLightOpen;

        TimeSpan m_frontLightTotalUsedTime;
        TimeSpan m_backLightTotalUsedTime;
        /// <summary>
        /// Holds the return value of GetUVLightUsedTime and is exposed as SupportTotalTimeUsed.
        /// </summary>
        bool m_supportTotalUsedTime;

        bool m_loaded;

        public UVData()
        {}

        public void Load()
        {
            int stU = 0;
            CoreInterface.GetUVStatus(ref stU);
            // BitConverter splits the int in the machine's byte order: byte 3 is the front power,
            // byte 2 the back power and byte 0 the flag byte; byte 1 is not read.
            byte[] buffer = BitConverter.GetBytes(stU);
            m_FrontLightPower = buffer[3];
            m_BackLightPower = buffer[2];
            m_IsHeadLeft = FactoryDataHelper.Instance.IsHeadLeft;
            byte status = buffer[0];
            // Bits 0 to 5 map in turn to front odd, front even, back odd, back even, front open
            // and back open.
            m_FrontLightOddPassAvaialbe = (status & Convert.ToByte("00000001", 2)) != 0;
            m_FrontLightEvenPassAvaialbe = (status & Convert.ToByte("00000010", 2)) != 0;
            m_BackLightOddPassAvaialbe = (status & Convert.ToByte("00000100", 2)) != 0;
            m_BackLightEvenPassAvaialbe = (status & Convert.ToByte("00001000", 2)) != 0;
            m_FrontLightOpen = (status & Convert.ToByte("00010000", 2)) != 0;
            m_BackLightOpen = (status & Convert.ToByte("00100000", 2)) != 0;

            m_supportTotalUsedTime = EpsonLCD.GetUVLightUsedTime(out m_frontLightTotalUsedTime, out m_backLightTotalUsedTime);
            // Set once every field has been read.
            m_loaded = true;
        }


        public void Save()
        {
            // Rebuilds the flag byte with the same bit layout that Load reads.
            byte status = 0;
            if (m_FrontLightOddPassAvaialbe)
            {
                status |= Convert.ToByte("00000001", 2);
            }

            if (m_FrontLightEvenPassAvaialbe)
            {
                status |= Convert.ToByte("00000010", 2);
            }

            if (m_BackLightOddPassAvaialbe)
            {
                status |= Convert.ToByte("00000100", 2);
            }

            if (m_BackLightEvenPassAvaialbe)
            {
                status |= Convert.ToByte("00001000", 2);
            }

            if (m_FrontLightOpen)
            {
                status |= Convert.ToByte("00010000", 2);
            }

            if (m_BackLightOpen)
            {
                status |= Convert.ToByte("00100000", 2);
            }

            byte[] Fbuffer = BitConverter.GetBytes(m_FrontLightPower);
            byte[] Bbuffer = BitConverter.GetBytes(m_BackLightPower);
            // Only the low byte of each power is sent, and byte 1 is always 0. Example: front 80,
            // back 150 and status 0x33 pack as bytes {0x33, 0, 150, 80}.
            byte[] buffer = {status, 0x00, Bbuffer[0], Fbuffer[0]};
            CoreInterface.SetUVStatus(BitConverter.ToInt32(buffer, 0));
        }


        public string LeftLightPower
        {
            get
            {
                // With the head on the left, the left lamp is the back lamp; otherwise it is the
                // front lamp.
                int value = m_IsHeadLeft ? m_BackLightPower : m_FrontLightPower;
                // On this machine type, power is one of the UVPower steps shown by localized name;
                // an unknown value shows as Close.
                if (Misc.IsGRZQUV)
                {
                    switch (value)
                    {
                        case (int)UVPower.Close:
                            return ResString.GetResString("UVPowerItem_Close");
                        case (int)UVPower.Weak:
                            return ResString.GetResString("UVPowerItem_Weak");
                        case (int)UVPower.Middle:
                            return ResString.GetResString("UVPowerItem_Middle");
                        case (int)UVPower.Strong:
                            return ResString.GetResString("UVPowerItem_Strong");
                        default:
                            return ResString.GetResString("UVPowerItem_Close");
                    }
                }
                // Otherwise 150 shows as "Max" and any other value as a percentage, so 80 becomes
                // "80%".
                if (150 == value)
                {
                    return "Max";
                }
                else
                {
                    return value.ToString() + "%";
                }
            }
            set
            {
                int v = 0;
                // A name that matches no localized step leaves v at 0.
                if (Misc.IsGRZQUV)
                {
                    if (ResString.GetResString("UVPowerItem_Close") == value)
                        v = (int)UVPower.Close;
                    else if (ResString.GetResString("UVPowerItem_Weak") == value)
                        v = (int)UVPower.Weak;
                    else if (ResString.GetResString("UVPowerItem_Middle") == value)
                        v = (int)UVPower.Middle;
                    else if (ResString.GetResString("UVPowerItem_Strong") == value)
                        v = (int)UVPower.Strong;
                }
                else if (value.Trim().ToLower() == "max")
                {
                    v = 150;
                }
                else
                {
                    // Removes the last character, expected to be the percent sign, so "80%" gives
                    // 80; Convert.ToInt32 throws if what remains is not a number.
                    v = Convert.ToInt32(value.Substring(0, value.Length - 1));
                }
                // The parsed value goes to the same physical lamp that the getter reads.
                if (m_IsHeadLeft)
                {
                    m_BackLightPower = v;
                }
                else
                {
                    m_FrontLightPower = v;
                }
            }
        }


        public string RightLightPower
        {
            get
            {
                // Mirror of LeftLightPower: with the head on the left, the right lamp is the front
                // lamp.
                int value = m_IsHeadLeft ? m_FrontLightPower : m_BackLightPower;
                if (Misc.IsGRZQUV)
                {
                    switch (value)
                    {
                        case (int)UVPower.Close:
                            return ResString.GetResString("UVPowerItem_Close");
                        case (int)UVPower.Weak:
                            return ResString.GetResString("UVPowerItem_Weak");
                        case (int)UVPower.Middle:
                            return ResString.GetResString("UVPowerItem_Middle");
                        case (int)UVPower.Strong:
                            return ResString.GetResString("UVPowerItem_Strong");
                        default:
                            return ResString.GetResString("UVPowerItem_Close");
                    }
                }
                if (150 == value)
                {
                    return "Max";
                }
                else
                {
                    return value.ToString() + "%";
                }
            }
            set
            {
                int v = 0;
                if (Misc.IsGRZQUV)
                {
                    if (ResString.GetResString("UVPowerItem_Close") == value)
                        v = (int)UVPower.Close;
                    else if (ResString.GetResString("UVPowerItem_Weak") == value)
                        v = (int)UVPower.Weak;
                    else if (ResString.GetResString("UVPowerItem_Middle") == value)
                        v = (int)UVPower.Middle;
                    else if (ResString.GetResString("UVPowerItem_Strong") == value)
                        v = (int)UVPower.Strong;
                }
                else if (value.Trim().ToLower() == "max")
                {
                    v = 150;
                }
                else
                {
                    v = Convert.ToInt32(value.Substring(0, value.Length - 1));
                }
                if (m_IsHeadLeft)
                {
                    m_FrontLightPower = v;
                }
                else
                {
                    m_BackLightPower = v;
                }
            }
        }


        public bool LeftLightLeftPrintAvailable
        {
            get
            {
                // Pass flags swap with the head position. With the head on the left, this reads
                // the back lamp's even-pass flag; otherwise it reads the front lamp's odd-pass
                // flag.
                return m_IsHeadLeft ? m_BackLightEvenPassAvaialbe : m_FrontLightOddPassAvaialbe;
            }
            set
            {
                if (m_IsHeadLeft)
                {
                    m_BackLightEvenPassAvaialbe = value;
                }
                else
                {
                    m_FrontLightOddPassAvaialbe = value;
                }
            }
        }


        public bool LeftLightRightPrintAvailable
        {
            get
            {
                // Head on the left: back lamp, odd pass; head on the right: front lamp, even pass.
                return m_IsHeadLeft ? m_BackLightOddPassAvaialbe : m_FrontLightEvenPassAvaialbe;
            }
            set
            {
                if (m_IsHeadLeft)
                {
                    m_BackLightOddPassAvaialbe = value;
                }
                else
                {
                    m_FrontLightEvenPassAvaialbe = value;
                }
            }
        }


        public bool RightLightLeftPrintAvailable
        {
            get
            {
                // Head on the left: front lamp, even pass; head on the right: back lamp, odd pass.
                return m_IsHeadLeft ? m_FrontLightEvenPassAvaialbe : m_BackLightOddPassAvaialbe;
            }
            set
            {
                if (m_IsHeadLeft)
                {
                    m_FrontLightEvenPassAvaialbe = value;
                }
                else
                {
                    m_BackLightOddPassAvaialbe = value;
                }
            }
        }


        public bool RightLightRightPrintAvailable
        {
            get
            {
                // Head on the left: front lamp, odd pass; head on the right: back lamp, even pass.
                return m_IsHeadLeft ? m_FrontLightOddPassAvaialbe : m_BackLightEvenPassAvaialbe;
            }
            set
            {
                if (m_IsHeadLeft)
                {
                    m_FrontLightOddPassAvaialbe = value;
                }
                else
                {
                    m_BackLightEvenPassAvaialbe = value;
                }
            }
        }


        public bool LeftLightOpen
        {
            get
            {
                // Uses the same lamp choice as LeftLightPower.
                return m_IsHeadLeft ? m_BackLightOpen : m_FrontLightOpen;
            }
            set
            {
                if (m_IsHeadLeft)
                {
                    m_BackLightOpen = value;
                }
                else
                {
                    m_FrontLightOpen = value;
                }
            }
        }


        public bool RightLightOpen
        {
            get
            {
                return m_IsHeadLeft ? m_FrontLightOpen : m_BackLightOpen;
            }
            set
            {
                if (m_IsHeadLeft)
                {
                    m_FrontLightOpen = value;
                }
                else
                {
                    m_BackLightOpen = value;
                }
            }
        }

        public override string ToString()
        {
            // Returns an empty string instead of the type name.
            return "";
        }


        public TimeSpan LeftLightTotalUsedTime
        {
            // Use times follow the same left/right to front/back mapping as the power properties.
            get { return m_IsHeadLeft ? m_backLightTotalUsedTime : m_frontLightTotalUsedTime; }
        }

        public TimeSpan RightLightTotalUsedTime
        {
            get { return m_IsHeadLeft ? m_frontLightTotalUsedTime : m_backLightTotalUsedTime; }
        }

        public bool SupportTotalTimeUsed
        {
            get { return m_supportTotalUsedTime; }
        }


        public bool ResetLeftLightUsedTime()
        {
            return ResetLightUsedTime(LightPosition.Left);
        }

        public bool ResetRightLightUsedTime()
        {
            return ResetLightUsedTime(LightPosition.Right);
        }

        private bool ResetLightUsedTime(LightPosition posLeftRight)
        {
            // Example: with the head on the left, resetting the left lamp maps to Back and calls
            // ResetUVLightUsedTime(false, true).
            LightPosition posFrontBack = GetFrontBackByLeftRight(posLeftRight);
            return EpsonLCD.ResetUVLightUsedTime(LightPosition.Front == posFrontBack, LightPosition.Back == posFrontBack);
        }

        private LightPosition GetFrontBackByLeftRight(LightPosition pos)
        {
            // Each branch maps Left and Right onto opposite lamps, so each reset passes exactly
            // one true flag.
            if (m_IsHeadLeft)
            {
                return (LightPosition.Left == pos) ? LightPosition.Back : LightPosition.Front;
            }
            else
            {
                return (LightPosition.Left == pos) ? LightPosition.Front : LightPosition.Back;
            }
        }
    }
}
