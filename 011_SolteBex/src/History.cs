/*
 * Appends one CSV row per job to History.csv, resolved against the current directory, recording
 * start time, end time, elapsed seconds, file path, clip/tile flag and printed size in inches.
 * Timing starts when the object is created and ends when Save is called.
 */
using System;
using System.IO;

using SolteBex.JobListView;

namespace SolteBex
{
    public class History
    {
        private DateTime m_startTime;
        private DateTime m_endTime;
        private UIJob m_job;
        public History(UIJob job)
        {
            m_startTime = DateTime.Now;
            m_job = job;
        }
        public void Save()
        {
            m_endTime = DateTime.Now;
            // Checked before the writer opens, because append mode creates the file, so the header
            // is written only once.
            bool fileExist = File.Exists(FileName);
            using (StreamWriter sw = new StreamWriter(FileName, true))
            {
                if (!fileExist)
                    sw.WriteLine("Start,End,Cost,FileName,IsClipOrTile,Width(Inch),Height(Inch)");
                float width = 0, height = 0;
                GetSize(ref width, ref height);
                // Cost is whole seconds, truncated by the int cast, so 90.7 seconds is logged as
                // 90.
                sw.WriteLine("{0},{1},{2},{3},{4},{5},{6}", m_startTime.ToString(), m_endTime.ToString(), (int)m_endTime.Subtract(m_startTime).TotalSeconds, m_job.FileLocation, m_job.IsClipOrTile, width, height);
            }
        }
        private void GetSize(ref float width, ref float height)
        {
            PrtAnalysisHelper prt = new PrtAnalysisHelper();
            prt.Load(m_job.FileLocation);
            if (m_job.IsClipOrTile)
            {
                if (m_job.IsClip)
                {
                    // Pixels divided by dots per inch: a 3000-pixel clip at 300 gives 10 inches.
                    width = m_job.Clips.ClipRect.Width / (float)prt.ImageResolutionX;
                    height = m_job.Clips.ClipRect.Height / (float)prt.ImageResolutionY;
                }
                if (m_job.IsTile)
                {
                    // Scales the clip size by the tile counts; if only IsTile is set, width and
                    // height are still 0 here and stay 0.
                    width = width * m_job.Clips.XCnt;
                    height = height * m_job.Clips.YCnt;

                }
            }
            else
            {
                // Unclipped jobs use the whole image size read from the file.
                width = prt.ImageWidthInch;
                height = prt.ImageHeightInch;
            }
        }
        public static string FileName
        {
            get
            {
                return "History.csv";
            }
        }
    }
}
