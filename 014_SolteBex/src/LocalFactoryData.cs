/*
 * Keeps the head height in LocalFactoryData.xml, a relative name resolved against the current
 * working directory, by running XmlSerializer on this class itself.
 */
using System.IO;
using System.Xml.Serialization;

namespace SolteBex
{
    public class LocalFactoryData
    {
        private float m_HeadHeight;

        public float HeadHeight
        {
            get
            {
                return m_HeadHeight;
            }
            set
            {
                m_HeadHeight = value;
            }
        }

        public void Load()
        {
            // With no file present, Load leaves the current head height unchanged.
            if (!File.Exists("LocalFactoryData.xml"))
                return;

            using (FileStream fs = new FileStream("LocalFactoryData.xml", FileMode.Open))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(LocalFactoryData));
                // Deserializes a whole temporary instance but copies only HeadHeight, so callers
                // holding this object see the loaded value.
                LocalFactoryData obj = (LocalFactoryData)serializer.Deserialize(fs);
                m_HeadHeight = obj.HeadHeight;
            }
        }

        public void Save()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(LocalFactoryData));
            // StreamWriter creates the file or overwrites it.
            using(StreamWriter sw = new StreamWriter("LocalFactoryData.xml"))
            {
                serializer.Serialize(sw,this);
            }
        }
    }
}
