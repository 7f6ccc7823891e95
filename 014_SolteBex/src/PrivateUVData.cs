/*
 * Holds one settings record for a left and a right light: two power values kept as strings and six
 * on/off flags. Each value sits behind a read-write property over its own field, with no checks,
 * conversion or links between values, so callers set and read them directly.
 */
#region Using directives

using System.IO.Ports;
using System.Xml.Serialization;

#endregion

namespace SolteBex
{
    public class PrivateUVData
    {
        private bool m_IsHeadLeft;
        /// <summary>
        /// Power is kept as text exactly as given; it is null until set and is never parsed or
        /// range-checked here.
        /// </summary>
        private string m_LeftLightPower;
        private string m_RightLightPower;
        private bool m_LeftLightLeftPrint;
        private bool m_LeftLightRightPrint;
        private bool m_RightLightLeftPrint;
        private bool m_RightLightRightPrint;
        private bool m_LeftLightOpen;
        private bool m_RightLightOpen;

        public string LeftLightPower
        {
            set { this.m_LeftLightPower = value; }
            get { return this.m_LeftLightPower; }
        }

        public string RightLightPower
        {
            set { this.m_RightLightPower = value; }
            get { return this.m_RightLightPower; }
        }

        /// <summary>
        /// The four print flags are independent, one per light-and-side pairing, so any combination
        /// of them, including all true, can be stored.
        /// </summary>
        public bool LeftLightLeftPrint
        {
            set { this.m_LeftLightLeftPrint = value; }
            get { return this.m_LeftLightLeftPrint; }
        }

        public bool LeftLightRightPrint
        {
            set { this.m_LeftLightRightPrint = value; }
            get { return this.m_LeftLightRightPrint; }
        }

        public bool RightLightLeftPrint
        {
            set { this.m_RightLightLeftPrint = value; }
            get { return this.m_RightLightLeftPrint; }
        }

        public bool RightLightRightPrint
        {
            set { this.m_RightLightRightPrint = value; }
            get { return this.m_RightLightRightPrint; }
        }

        public bool LeftLightOpen
        {
            set { this.m_LeftLightOpen = value; }
            get { return this.m_LeftLightOpen; }
        }

        public bool RightLightOpen
        {
            set { this.m_RightLightOpen = value; }
            get { return this.m_RightLightOpen; }
        }

        /// <summary>
        /// Leaves every field at its default: all flags false and both power strings null.
        /// </summary>
        public PrivateUVData()
        {
        }

        /// <summary>
        /// Always returns an empty string, so printing or logging an instance shows none of its
        /// values.
        /// </summary>
        public override string ToString()
        {
            return "";
        }
    }
}
