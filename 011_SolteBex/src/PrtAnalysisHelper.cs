using System;
using System.IO;
using System.Runtime.InteropServices;
using SolteBex.Preview;

namespace SolteBex
{
    /// <summary>Reads the image size and resolution from the header of a print (.prt) file.</summary>
    public class PrtAnalysisHelper
    {
        private Clip_SPrtImageInfo m_Info;

        public void Load(string fileName)
        {
            // The buffer is sized to one marshalled Clip_SPrtImageInfo. A file shorter than that
            // leaves the remaining bytes zero.
            byte[] header = new byte[Marshal.SizeOf(typeof(Clip_SPrtImageInfo))];
            using (FileStream fs = File.OpenRead(fileName))
                fs.Read(header, 0, header.Length);
            m_Info = (Clip_SPrtImageInfo)EpsonLCD.BytesToStruct(header, typeof(Clip_SPrtImageInfo));
        }

        public int ImageWidth { get { return m_Info.nImageWidth; } }
        public int ImageHeight { get { return m_Info.nImageHeight; } }
        public int ImageResolutionX { get { return m_Info.nImageResolutionX; } }
        public int ImageResolutionY { get { return m_Info.nImageResolutionY; } }
        /// <summary>
        /// Inches are pixels over dots per inch, e.g. 7200 px at 720 dpi gives 10.0. This is float
        /// division, so a resolution of 0 gives infinity or NaN instead of throwing.
        /// </summary>
        public float ImageWidthInch { get { return m_Info.nImageWidth / (float)m_Info.nImageResolutionX; } }
        public float ImageHeightInch { get { return m_Info.nImageHeight / (float)m_Info.nImageResolutionY; } }
    }
}
