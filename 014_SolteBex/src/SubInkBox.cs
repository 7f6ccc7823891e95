/*
 * Reads and writes sub ink box temperatures on the device through EP0 commands. The constructor
 * fixes the channel count and picks query indices and a scaling factor by whether the device
 * reports the new temperature interface. The getters read one byte per channel, starting at offset
 * 2 of the reply, and divide it by that factor; the target setter multiplies and truncates back to
 * bytes. TemperNames yields one label per channel in the same order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolteBex
{
    public class SubInkBox
    {
        public int ColorNum
        {
            get
            {
                return m_ColorNum;
            }
        }

        public SubInkBox(int ColorNum, int WhiteInkNum, int VarnishInkNum)
        {
            m_OriginalColorNum = ColorNum;
            m_WhiteInkNum = WhiteInkNum;
            m_VarnishInkNum = VarnishInkNum;
            // Example: 4 colors with white 2 and varnish 0 give 4 + 1 + 0 = 5 channels; white and
            // varnish each add one channel, whatever their count.
            m_ColorNum = m_OriginalColorNum + ((0 == m_WhiteInkNum) ? 0 : 1) + ((0 == m_VarnishInkNum) ? 0 : 1);

            m_isNewTemperatureInterface = CoreInterface.IsNewTemperatureInterface() == 1;
            // The indices select which device values the temperature queries address, and they
            // differ between the two interfaces.
            m_targetTemperatureIndex = (ushort)(m_isNewTemperatureInterface ? 19 : 9);
            m_actualTemperatureIndex = (ushort)(m_isNewTemperatureInterface ? 17 : 7);
            if (!m_isNewTemperatureInterface)
            {
                // With the new interface the factor stays 1, so raw bytes are taken as
                // temperatures directly.
                m_correct = (Misc.IsDYSS ? 2.0f : 5.0f);
            }
        }

        public static bool IsValidColorNum(int ColorNum, int WhiteInkNum, int VarnishInkNum)
        {
            // Example: 4 colors with one white and one varnish give 6, which is valid; with white
            // only the total is 5, which is rejected. Only totals of 4, 6 and 8 pass.
            int nNewColorNum = ColorNum + ((0 == WhiteInkNum) ? 0 : 1) + ((0 == VarnishInkNum) ? 0 : 1);
            switch (nNewColorNum)
            {
                case 4:
                case 6:
                case 8:
                    return true;
                default:
                    return false;
            }
        }

        public static bool IsSupport()
        {
            byte[] result = new byte[11];
            uint uiLen = (uint)result.Length;
            // A nonzero return counts as success here, so any answer to this query marks the box
            // as supported.
            if (0 != CoreInterface.GetEpsonEP0Cmd((int)EP0CmdID.EpsonCore_InBuiltC0CmdParseID, result, ref uiLen, 0, 7))
            {
                return true;
            }
            return false;
        }

        public List<float> ActualTemper
        {
            get
            {
                List<float> actual = new List<float>();
                byte[] result = new byte[11];
                uint uiLen = (uint)result.Length;
                if (0 == CoreInterface.GetEpsonEP0Cmd((int)EP0CmdID.EpsonCore_InBuiltC0CmdParseID, result, ref uiLen, 0, m_actualTemperatureIndex))
                {
                    // The warning shows once per run of failures; a later successful read clears
                    // the flag, so the next failure warns again.
                    if (!b_WarningDisFlag)
                    {
                        MessageBox.Show("Fail to get actual temperature of sub ink box！", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        b_WarningDisFlag = true;
                    }
                }
                else
                {
                    b_WarningDisFlag = false;
                }
                for (int i = 0; i < m_ColorNum; ++i)
                {
                    // Example: a raw byte of 100 with factor 5 gives 20.0; with factor 1 it stays
                    // 100.
                    int t = result[2 + i];
                    actual.Add(t / m_correct);
                }
                return actual;
            }
        }

        public List<float> TargetTemper
        {
            get
            {
                List<float> target = new List<float>();
                byte[] result = new byte[11];
                uint uiLen = (uint)result.Length;
                if (0 == CoreInterface.GetEpsonEP0Cmd((int)EP0CmdID.EpsonCore_InBuiltC0CmdParseID, result, ref uiLen, 0, m_targetTemperatureIndex))
                {
                    // Unlike ActualTemper, a failed target read throws instead of warning.
                    throw new Exception("Fail to get target temperature of sub ink box.");
                }
                for (int i = 0; i < m_ColorNum; ++i)
                {
                    int t = result[2 + i];
                    target.Add(t / m_correct);
                }
                return target;
            }
            set
            {
                byte[] final = new byte[8];
                uint n = (uint)final.Length;
                List<float> target = value;
                for (int i = 0; i < m_ColorNum; ++i)
                {
                    // Scaled and cast to byte, which drops the fraction: 20.3 with factor 5 gives
                    // 101. The list must hold at least ColorNum values.
                    final[i] = (byte)(target[i] * m_correct);
                }
                if (0 == CoreInterface.SetEpsonEP0Cmd((int)EP0CmdID.EpsonCore_InBuiltC0CmdParseID, final, ref n, 0, m_targetTemperatureIndex))
                {
                    throw new Exception("Fail to set target temperature of sub ink box.");
                }
            }
        }

        /// <summary>The highest target the board's byte holds: 255 over the factor.</summary>
        public float MaxTargetTemper
        {
            get
            {
                return byte.MaxValue / m_correct;
            }
        }

        public List<string> TemperNames
        {
            get
            {
                List<string> names = new List<string>();
                names.Add("K");
                names.Add("C");
                names.Add("M");
                names.Add("Y");
                if (0 != m_WhiteInkNum)
                    names.Add("W");
                if (0 != m_VarnishInkNum)
                    names.Add("V");
                // Example: 8 channels with white and no varnish give K, C, M, Y, W, then S1 to S3.
                int left = m_ColorNum - names.Count;
                for (int i = 1; i <= left; i++)
                {
                    names.Add(string.Format("S{0}", i));
                }
                return names;
            }
        }

        private int m_ColorNum;
        /// <summary>
        /// Divisor applied to raw bytes; only the constructor changes it.
        /// </summary>
        float m_correct = 1.0f;
        private int m_OriginalColorNum;
        private int m_WhiteInkNum;
        private int m_VarnishInkNum;
        /// <summary>
        /// True after a failed actual-temperature read has been reported.
        /// </summary>
        private bool b_WarningDisFlag = false;

        private bool m_isNewTemperatureInterface;
        private ushort m_targetTemperatureIndex;
        private ushort m_actualTemperatureIndex;
    }
}
