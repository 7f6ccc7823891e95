/*
 * Keeps an IxdazaCleanParameter alongside six bindable copies of its fields and moves values
 * between them in both directions. Assigning CleanParameter unpacks the record into the properties
 * and turns the byte head mask into a HeadMaskEnum. Each property setter raises PropertyChanged,
 * so bound controls follow every change. Reading CleanParameter packs the current property values
 * back into the stored record and returns it. Two private converters move the head mask between
 * its byte and enum forms.
 */
using System;
using SolteBex;
using System.ComponentModel;

namespace FactoryWrite
{
    /// <summary>
    /// Wraps an IxdazaCleanParameter so that each field can be bound as a property that raises
    /// PropertyChanged. The head mask is shown as a HeadMaskEnum instead of a raw byte.
    /// </summary>
    public class IxdazaCleanParameterEx : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Stored record. Only the head mask and the five ushort fields are overwritten when
        /// CleanParameter is read, so any other members keep what the last assigned record carried.
        /// </summary>
        IxdazaCleanParameter m_IxdazaCleanParameter;
        HeadMaskEnum m_HeadMask;
        ushort m_Carriage_X_SuckPos;
        ushort m_HeadBox_Z_SuckPos;
        ushort m_SuckInkTime;
        ushort m_InputAirTime;
        ushort m_SuckWasteInkTime;

        public IxdazaCleanParameter CleanParameter
        {
            get
            {
                // The record is refreshed from the properties on every read, so edits made through
                // bindings are included. A mask that came in as 0x0F goes out as 0x07, because All
                // always converts back to 0x07.
                m_IxdazaCleanParameter.HeadMask = HeadMaskEnumToByte(this.HeadMask);
                m_IxdazaCleanParameter.Carriage_X_SuckPos = this.Carriage_X_SuckPos;
                m_IxdazaCleanParameter.HeadBox_Z_SuckPos = this.HeadBox_Z_SuckPos;
                m_IxdazaCleanParameter.SuckInkTime = this.SuckInkTime;
                m_IxdazaCleanParameter.InputAirTime = this.InputAirTime;
                m_IxdazaCleanParameter.SuckWasteInkTime = this.SuckWasteInkTime;
                return m_IxdazaCleanParameter;
            }
            set
            {
                // The record is stored before unpacking. If the head mask byte is unsupported, the
                // next line throws: the new record stays stored while all six properties keep
                // their previous values.
                m_IxdazaCleanParameter = value;
                // Each assignment below goes through a property setter, so a binding receives six
                // PropertyChanged events in this order.
                this.HeadMask = ByteToHeadMaskEnum(m_IxdazaCleanParameter.HeadMask);
                this.Carriage_X_SuckPos = m_IxdazaCleanParameter.Carriage_X_SuckPos;
                this.HeadBox_Z_SuckPos = m_IxdazaCleanParameter.HeadBox_Z_SuckPos;
                this.SuckInkTime= m_IxdazaCleanParameter.SuckInkTime;
                this.InputAirTime = m_IxdazaCleanParameter.InputAirTime;
                this.SuckWasteInkTime = m_IxdazaCleanParameter.SuckWasteInkTime;
            }
        }


        /// <summary>
        /// Accepts only 0x01, 0x02, 0x04, 0x07 and 0x0F, and maps both 0x07 and 0x0F to All. For
        /// example, 0x04 gives Three, while 0x03 reaches the final else and throws.
        /// </summary>
        private HeadMaskEnum ByteToHeadMaskEnum(byte HeadMask)
        {
            HeadMaskEnum enumHeadMask = HeadMaskEnum.One;

            if (0x01 == HeadMask)
            {
                enumHeadMask = HeadMaskEnum.One;
            }
            else if (0x02 == HeadMask)
            {
                enumHeadMask = HeadMaskEnum.Two;
            }
            else if (0x04 == HeadMask)
            {
                enumHeadMask = HeadMaskEnum.Three;
            }
            else if (0x07 == HeadMask)
            {
                enumHeadMask = HeadMaskEnum.All;
            }
            else if (0x0F == HeadMask)
            {
                enumHeadMask = HeadMaskEnum.All;
            }
            else
            {
                // The byte is formatted in decimal, so a mask of 0x0C is reported as 12.
                throw new Exception(string.Format("Unsupportted HeadMask:{0}",HeadMask));
            }
            return enumHeadMask;
        }

        /// <summary>
        /// Reverses ByteToHeadMaskEnum for the four named values. An enum value outside them
        /// matches no case and keeps the 0x01 start value.
        /// </summary>
        private byte HeadMaskEnumToByte(HeadMaskEnum HeadMask)
        {
            byte byteHeadMask = 0x01;
            switch (HeadMask)
            {
                case HeadMaskEnum.One:
                    byteHeadMask = 0x01;
                    break;
                case HeadMaskEnum.Two:
                    byteHeadMask = 0x02;
                    break;
                case HeadMaskEnum.Three:
                    byteHeadMask = 0x04;
                    break;
                case HeadMaskEnum.All:
                    byteHeadMask = 0x07;
                    break;
            }
            return byteHeadMask;
        }

        public HeadMaskEnum HeadMask
        {
            get
            {
                return m_HeadMask;
            }
            set
            {
                this.m_HeadMask = value;
                // The event is raised on every assignment, even when the value is unchanged, and
                // only when a handler is subscribed. The other five setters follow the same
                // pattern.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("HeadMask"));
                }
            }
        }

        public ushort Carriage_X_SuckPos
        {
            get
            {
                return m_Carriage_X_SuckPos;
            }
            set
            {
                m_Carriage_X_SuckPos = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Carriage_X_SuckPos"));
                }
            }
        }

        public ushort HeadBox_Z_SuckPos
        {
            get
            {
                return m_HeadBox_Z_SuckPos;
            }
            set
            {
                m_HeadBox_Z_SuckPos = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("HeadBox_Z_SuckPos"));
                }
            }
        }

        public ushort SuckInkTime
        {
            get
            {
                return m_SuckInkTime;
            }
            set
            {
                m_SuckInkTime = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("SuckInkTime"));
                }
            }
        }
        
        public ushort InputAirTime
        {
            get
            {
                return m_InputAirTime;
            }
            set
            {
                m_InputAirTime = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("InputAirTime"));
                }
            }
        }

        public ushort SuckWasteInkTime
        {
            get
            {
                return m_SuckWasteInkTime;
            }
            set
            {
                m_SuckWasteInkTime = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("SuckWasteInkTime"));
                }
            }
        }
    }
}
