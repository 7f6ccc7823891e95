/*
 * Lazily creates a single helper over the firmware factory data struct. The first Instance access
 * reads the struct from the device and throws if that read fails, so Instance never returns an
 * unloaded helper. Properties decode 4-byte floats at fixed offsets in m_nReserve, and most
 * setters write the bytes and then Save the whole struct at once. Several properties share
 * offsets: 0 is shared by HeadHeight, OriginXOffset and SpotColorOffset, 4 by MediaSensorHeight
 * and OriginYOffset, and 8 by Offset and WorkPosWidth. Setting one of these changes what the
 * others read.
 */
using System;

namespace SolteBex
{
    public class FactoryDataHelper
    {
        private static FactoryDataHelper m_Instance;
        private bool m_Loaded = false;
        public bool Loaded { get { return m_Loaded; } }

        private SFWFactoryData m_fwData = new SFWFactoryData();

        private FactoryDataHelper()
        {
        }

        public static FactoryDataHelper Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    FactoryDataHelper helper = new FactoryDataHelper();
                    // Load runs before m_Instance is assigned, so a throwing Load leaves
                    // m_Instance null and the next access tries again.
                    helper.Load();
                    m_Instance = helper;
                }
                return m_Instance;

            }
        }

        private void Load()
        {
            if (!m_Loaded)
            {
                // Only a return greater than zero counts as loaded.
                m_Loaded = CoreInterface.GetFWFactoryData(ref m_fwData) > 0;
                if (!m_Loaded)
                    throw new Exception("Fail to Get Factory Data");

            }
        }
        
        public void Save()
        {
            // Here only a return of exactly 0 is treated as failure.
            if (CoreInterface.SetFWFactoryData(ref m_fwData) == 0)
                throw new Exception("Fail to Set Factory Data");
        }

        /// <summary>
        /// A clear bit 0 reads as head left, and a set bit reads as false.
        /// </summary>
        public bool IsHeadLeft { get { return (m_fwData.m_nBitFlag & 0x1) == 0; } }
        
        /// <summary>
        /// Reads bytes 0-3, the same bytes that OriginXOffset and SpotColorOffset use.
        /// </summary>
        public float HeadHeight { get { byte[] temp = new byte[4]; Array.Copy(m_fwData.m_nReserve, 0, temp, 0, 4); return BitConverter.ToSingle(temp, 0); } }
        public float MediaSensorHeight
        {
            get { byte[] temp = new byte[4]; Array.Copy(m_fwData.m_nReserve, 4, temp, 0, 4); return BitConverter.ToSingle(temp, 0); }
            set
            {
                // Writes bytes 4-7, which OriginYOffset also reads, and sends the whole struct to
                // the device right away.
                byte[] temp = BitConverter.GetBytes(value);
                Array.Copy(temp, 0, m_fwData.m_nReserve, 4, 4);
                Save();
            }
        }
        /// <summary>
        /// Reads bytes 8-11, the same bytes as WorkPosWidth.
        /// </summary>
        public float Offset { get { byte[] temp = new byte[4]; Array.Copy(m_fwData.m_nReserve, 8, temp, 0, 4); return BitConverter.ToSingle(temp, 0); } }

        #region FLAT MACHINE STUFF
        private float m_originXOffset = 0;
        public float OriginXOffset
        {
            get
            {
                byte[] temp = new byte[4];
                Array.Copy(m_fwData.m_nReserve, 0, temp, 0, 4);
                // The backing field is refreshed from the bytes on each get, so the reserve array
                // stays the only real source.
                m_originXOffset = BitConverter.ToSingle(temp, 0);
                return m_originXOffset;
            }
            set
            {
                m_originXOffset = value;
                byte[] temp = BitConverter.GetBytes(m_originXOffset);
                Array.Copy(temp, 0, m_fwData.m_nReserve, 0, 4);
                Save();
            }
        }
        private float m_originYOffset = 0;
        public float OriginYOffset
        {
            get
            {
                byte[] temp = new byte[4];
                Array.Copy(m_fwData.m_nReserve, 4, temp, 0, 4);
                m_originYOffset = BitConverter.ToSingle(temp, 0);
                return m_originYOffset;
            }
            set
            {
                m_originYOffset = value;
                byte[] temp = BitConverter.GetBytes(m_originYOffset);
                Array.Copy(temp, 0, m_fwData.m_nReserve, 4, 4);
                Save();
            }
        }

        
        private float m_workPosWidth = 0;
        public float WorkPosWidth
        {
            get
            {
                byte[] temp = new byte[4];
                Array.Copy(m_fwData.m_nReserve, 8, temp, 0, 4);
                m_workPosWidth = BitConverter.ToSingle(temp, 0);
                return m_workPosWidth;
            }
            set
            {
                m_workPosWidth = value;
                byte[] temp = BitConverter.GetBytes(m_workPosWidth);
                Array.Copy(temp, 0, m_fwData.m_nReserve, 8, 4);
                Save();
            }
        }
        /// <summary>
        /// Uses bytes 12-15, the one offset no other property reads.
        /// </summary>
        private float m_workPosSpace = 0;
        public float WorkPosSpace
        {
            get
            {
                byte[] temp = new byte[4];
                Array.Copy(m_fwData.m_nReserve, 12, temp, 0, 4);
                m_workPosSpace = BitConverter.ToSingle(temp, 0);
                return m_workPosSpace;
            }
            set
            {
                m_workPosSpace = value;
                byte[] temp = BitConverter.GetBytes(m_workPosSpace);
                Array.Copy(temp, 0, m_fwData.m_nReserve, 12, 4);
                Save();
            }
        }
        private float m_spotColorOffset = 0;
        public float SpotColorOffset
        {
            get
            {
                byte[] temp = new byte[4];
                Array.Copy(m_fwData.m_nReserve, 0, temp, 0, 4);
                m_spotColorOffset = BitConverter.ToSingle(temp, 0);
                return m_spotColorOffset;
            }
            set
            {
                m_spotColorOffset = value;
                byte[] temp = BitConverter.GetBytes(m_spotColorOffset);
                // Unlike the other setters, this one changes only the in-memory bytes. They reach
                // the device on the next Save, whether it is called directly or through another
                // setter.
                Array.Copy(temp, 0, m_fwData.m_nReserve, 0, 4);
            }
        }
        #endregion FLAT MACHINE STUFF

        private void CheckLoaded()
        {
            if(!Loaded)
                throw new Exception("Fail to Get Factory Data");
        }
    }
}
