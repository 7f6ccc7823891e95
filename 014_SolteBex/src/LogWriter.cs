using System;
using System.IO;
using System.Windows.Forms;

namespace SolteBex
{
    /// <summary>
    /// Appends timestamped lines to Logs/log-yyyy-MM-dd.txt under the program folder, the file the
    /// log window reads.
    /// </summary>
    public static class LogWriter
    {
        private static readonly object m_Lock = new object();

        /// <summary>Writes the lines when enabled is true.</summary>
        public static void WriteLog(string[] lines, bool enabled)
        {
            if (!enabled)
                return;
            string dir = Path.Combine(Application.StartupPath, "Logs");
            string stamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            lock (m_Lock)
            {
                Directory.CreateDirectory(dir);
                using (StreamWriter sw = File.AppendText(Path.Combine(dir, "log-" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt")))
                {
                    foreach (string line in lines)
                        sw.WriteLine(stamp + " " + line);
                }
            }
        }

        public static void WriteTcpIPLog(string text, bool enabled)
        {
            WriteLog(new string[] { "TcpIP: " + text }, enabled);
        }
    }
}
