using System.Collections.Generic;

namespace SolteBex
{
    /// <summary>Process-wide values and the registered window messages.</summary>
    public static class SystemCall
    {
        private static readonly Dictionary<string, uint> m_Messages = new Dictionary<string, uint>();

        /// <summary>Speed scheme of the print speeds (4 or 6); set by Misc.GetAppSpeed.</summary>
        public static int AppSpeed { get; set; }

        /// <summary>The head list holds no Xaar 1201 head.</summary>
        public static bool IsXaar1201
        {
            get { return false; }
        }

        /// <summary>Encoder pulses per inch on X, as the board reports them.</summary>
        public static ushort XEncoderDPI
        {
            get
            {
                SPrinterProperty sp = new SPrinterProperty();
                CoreInterface.GetSPrinterProperty(ref sp);
                return (ushort)sp.fPulsePerInchX;
            }
        }

        /// <summary>
        /// One id per name in the registered-message range 0xC000-0xFFFF; the same name always
        /// gets the same id.
        /// </summary>
        public static uint RegisterWindowMessage(string name)
        {
            lock (m_Messages)
            {
                uint id;
                if (!m_Messages.TryGetValue(name, out id))
                {
                    id = (uint)(0xC000 + m_Messages.Count);
                    m_Messages.Add(name, id);
                }
                return id;
            }
        }

        /// <summary>The ids of every name registered so far.</summary>
        public static uint[] RegisteredMessages
        {
            get { lock (m_Messages) return new List<uint>(m_Messages.Values).ToArray(); }
        }
    }
}
