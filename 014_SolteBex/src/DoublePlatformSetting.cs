/*
 * Holds the settings of a two-platform machine, as pairs of properties with C and W suffixes plus
 * shared platform geometry, and moves them to and from an XML file. Save wraps the XML that
 * PubFunc produces from this object in a root element named after the class. Load opens the file,
 * takes the first child of the root with that same name and converts it back through PubFunc. Load
 * returns null when the file or that element is missing, so callers must handle null.
 */
using System.Xml;
using System.IO;
using EpsonControlLibrary;

namespace SolteBex
{
    /// <summary>
    /// For Two Platform User
    /// </summary>
    public class DoublePlatformSetting
    {
        /// <summary>
        /// Unit: Inch
        /// </summary>
        public float OriginXC { get; set; }
        public float OriginYC { get; set; }

        /// <summary>
        /// Unit: Inch
        /// </summary>
        public float OriginXW { get; set; }
        public float OriginYW { get; set; }

        public float YMaxLength { get; set; }
        public float PlatformWidth { get; set; }
        public float PlatformHeight { get; set; }

        public int AdjustStepC { get; set; }
        public int AdjustStepW { get; set; }
        public int PassC { get; set; }
        public int PassW { get; set; }
        public int SpeedC { get; set; }
        public int SpeedW { get; set; }
        public bool BidirectionC { get; set; }
        public bool BidirectionW { get; set; }
        public bool YBackHomeC{get;set;}
        public bool YBackHomeW{get;set;}

        /// <summary>
        /// Offset distance of X origin
        /// </summary>
        public float XOriginOffset { get; set; }

        public float APlatformPos { get; set; }
        public float BPlatformPos { get; set; }

        public bool UseFileSettingC { get; set; }
        public bool UseFileSettingW { get; set; }

        public static DoublePlatformSetting Load(string path)
        {
            // A missing file is not an error; null tells the caller that no settings exist yet.
            if (!File.Exists(path))
                return null;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(path);

            XmlElement root = xmlDoc.DocumentElement;

            XmlElement itemNode = PubFunc.GetFirstChildByName(root, typeof(DoublePlatformSetting).Name);
            if (itemNode != null)
            {
                DoublePlatformSetting obj = new DoublePlatformSetting();
                // The converted object replaces the freshly created one, and only its values reach
                // the caller.
                obj = (DoublePlatformSetting)PubFunc.SystemConvertFromXml(itemNode.OuterXml, typeof(DoublePlatformSetting));

                // A width or height of zero or less is replaced by a fixed default before
                // returning; every other value is returned as read.
                if (obj.PlatformWidth <= 0.0f)
                    obj.PlatformWidth = 19.68504f;

                if (obj.PlatformHeight <= 0.0f)
                    obj.PlatformHeight = 15.748032f;

                return obj;
            }

            return null;
        }

        public void Save(string path)
        {
            XmlDocument xmlDoc = new XmlDocument();

            XmlElement root;
            // The root takes the class name, and the XML placed inside it must hold an element of
            // the same name for Load to find it.
            root = xmlDoc.CreateElement("", typeof(DoublePlatformSetting).Name, "");
            xmlDoc.AppendChild(root);

            string innerXml = PubFunc.SystemConvertToXml(this, this.GetType());
            root.InnerXml = innerXml;

            // Any existing file at path is overwritten.
            xmlDoc.Save(path);
        }
    }
}
