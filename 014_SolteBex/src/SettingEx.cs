/*
 * A lazily created singleton that holds extra print settings (a size-limit flag, a maximum length
 * and a maximum width) and persists them as XML in SettingEx.xml. The relative name resolves
 * against the process's current directory. The first access to Instance builds a default object
 * and replaces it with the file's contents when the file exists. Save overwrites the file with the
 * current state.
 */
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace SolteBex
{
    public class SettingEx
    {
        private static SettingEx m_Instance = null;
        private static string fileName = "SettingEx.xml";

        public PrtSettingInfo PrtSetting;

        private SettingEx()
        {
            PrtSetting = new PrtSettingInfo();
        }

        public static SettingEx Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    // The default object is assigned before deserializing. If reading the file
                    // throws, that default stays cached, and later accesses return it without
                    // reading the file again.
                    m_Instance = new SettingEx();
                    if (File.Exists(fileName))
                    {
                        XmlSerializer s1 = new XmlSerializer(m_Instance.GetType());
                        using (Stream stream = new FileStream(fileName, FileMode.Open))
                        {
                            m_Instance = (SettingEx)s1.Deserialize(stream);
                        }
                    }
                }

                return m_Instance;
            }
        }

        public void Save()
        {
            XmlSerializer s1 = new XmlSerializer(this.GetType());
            // FileMode.Create truncates an existing file, so Save replaces the whole file rather
            // than merging into it.
            using (Stream stream = new FileStream(fileName, FileMode.Create))
            {
                s1.Serialize(stream, this);
            }
        }
    }

    /// <summary>
    /// Serialized as the PrtSetting child of SettingEx through its three public read/write
    /// properties; nothing here checks ranges or signs.
    /// </summary>
    public class PrtSettingInfo
    {


        private bool m_enableSizeLimitation;

        private float m_maxLength;

        private float m_maxWidth;

        public bool EnableSizeLimit
        {
            get
            {
                return m_enableSizeLimitation;
            }

            set
            {
                m_enableSizeLimitation = value;
            }
        }

        public float MaxLength
        {
            get
            {
                return m_maxLength;
            }

            set
            {
                m_maxLength = value;
            }
        }

        public float MaxWidth
        {
            get
            {
                return m_maxWidth;
            }

            set
            {
                m_maxWidth = value;
            }
        }
    }



}
