/*
 * Saves and restores the flatbed print origin (X, Y, Z) and print mode as an XML fragment.
 * ExtraInfomation.Collect reads the origins from the device's main-UI parameter block and the mode
 * from the preferences, and Apply writes them back; both do nothing unless GetIsRIPSTAR_FLAT
 * returns 1. ExtraInfoationSerializer.InnerXml takes a fresh snapshot, serializes it and strips
 * the root element. Deserialize puts the root back, parses with DTDs prohibited and no resolver,
 * and applies the result at once. A fragment therefore round-trips only while the class keeps its
 * name, since that name is the default root element.
 */
using System.Text;
using System.IO;

namespace SolteBex
{
    public class ExtraInfomation
    {
        public float m_originX;
        public float m_originY;
        public float m_originZ;
        public PrintMode5P m_printMode;

        /// <summary>
        /// On other models the fields keep their defaults (zero origins, default print mode), and
        /// those defaults are what InnerXml serializes.
        /// </summary>
        public void Collect(IPrinterChange printerChange)
        {
            if (1 == CoreInterface.GetIsRIPSTAR_FLAT())
            {
                USB_RPT_MainUI_Param MainUIParam = new USB_RPT_MainUI_Param();
                EpsonLCD.GetMainUI_Param(ref MainUIParam);
                m_originX = MainUIParam.PrintOrigin;
                m_originY = MainUIParam.PrintYOrigin;
                m_originZ = MainUIParam.PrintZOrigin;

                m_printMode = printerChange.GetAllParam().Preference.PrintModeSetting;
            }
        }

        /// <summary>
        /// Reads the current main-UI block first, so writing it back changes only the three origin
        /// values; the stored mode then goes through OnPreferenceChange.
        /// </summary>
        public void Apply(IPrinterChange printerChange)
        {
            if (1 == CoreInterface.GetIsRIPSTAR_FLAT())
            {
                USB_RPT_MainUI_Param MainUIParam = new USB_RPT_MainUI_Param();
                EpsonLCD.GetMainUI_Param(ref MainUIParam);

                MainUIParam.PrintOrigin = m_originX;
                MainUIParam.PrintYOrigin = m_originY;
                MainUIParam.PrintZOrigin = m_originZ;

                EpsonLCD.SetMainUI_Param(MainUIParam);

                UIPreference pref = printerChange.GetAllParam().Preference;
                pref.PrintModeSetting = m_printMode;

                printerChange.OnPreferenceChange(pref);
            }
        }
    }

    public class ExtraInfoationSerializer
    {
        IPrinterChange m_printerChange;

        public ExtraInfoationSerializer(IPrinterChange printerChange)
        {
            m_printerChange = printerChange;
        }

        public string InnerXml
        {
            get
            {
                string xml = string.Empty;

                ExtraInfomation ei = new ExtraInfomation();
                ei.Collect(m_printerChange);

                using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
                {
                    System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(ei.GetType());
                    xs.Serialize(stream, ei);

                    byte[] buffer = stream.ToArray();
                    char[] cbuff = new char[buffer.Length];

                    // Each byte becomes the char with the same code, so the string matches the
                    // serialized text only where every byte is below 128.
                    for (int i = 0; i < buffer.Length; i++)
                    {
                        cbuff[i] = (char)buffer[i];
                    }

                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.LoadXml(new string(cbuff));

                    // Only the children of the root are returned: no XML declaration and no
                    // ExtraInfomation tags, which Deserialize adds back.
                    xml = doc.DocumentElement.InnerXml;
                }

                return xml;
            }
        }

        public void Deserialize(string xml)
        {
            // The fragment is wrapped in an ExtraInfomation element because XmlSerializer expects
            // the class name as the document root.
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream(System.Text.Encoding.Default.GetBytes("<ExtraInfomation>" + xml + "</ExtraInfomation>")))
            {
                ExtraInfomation ei = new ExtraInfomation();

                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(ei.GetType());

                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(stream, settings))
                {
                    ei = (ExtraInfomation)xs.Deserialize(reader);
                }

                // Parsing and applying happen in one call, so every successful Deserialize also
                // changes the live printer settings.
                ei.Apply(m_printerChange);
            }
        }
    }
}
