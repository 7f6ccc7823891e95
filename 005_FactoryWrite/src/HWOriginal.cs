/*
 * A form that reads one float from the device over a control request when it loads and shows it
 * multiplied by 25.4 (inch to millimetre). Pressing Set divides the edited value by 25.4 and
 * writes it back with a second request.
 */
using System;
using System.Windows.Forms;

using SolteBex;

namespace FactoryWrite
{
    public partial class HWOriginal : Form
    {
        public HWOriginal()
        {
            InitializeComponent();
        }

        private void GeOriginOffset()
        {
            byte[] pByte = new byte[10];
            uint dwBytes = (uint)pByte.Length;

            // The first two buffer bytes carry the same command and value codes that are passed to
            // the call; the reply is read from byte 2 onward.
            pByte[0] = 0x7F;
            pByte[1] = 0x49;
            if (CoreInterface.GetEpsonEP0Cmd(0x7F, pByte, ref dwBytes, 0x49, 0) == 0)
            {
                MessageBox.Show("GetEpsonEP0Cmd fialed! cmd is 0x7F, value is 73");
            }

            // Four bytes from offset 2 are read in BitConverter's machine byte order. This happens
            // even after the failure message, so it reads whatever the buffer then holds.
            float value = BitConverter.ToSingle(pByte, 2);
            decimal d = (decimal)(value * 25.4f);
            // For example, 1.5 becomes 38.1 and is shown. A result outside the control's 0 to 500
            // range leaves the previous value in place, because assigning it would throw.
            if (d <= m_NumericUpDown_X.Maximum && d >= m_NumericUpDown_X.Minimum)
            {
                m_NumericUpDown_X.Value = d;
            }
        }

        private void SeOriginOffset()
        {
            byte[] pByte = new byte[10];
            uint dwBytes = (uint)pByte.Length;

            float value = (float)m_NumericUpDown_X.Value / 25.4f;
            // Only bytes 0 to 3 carry the float; bytes 4 to 9 stay zero.
            Array.Copy(BitConverter.GetBytes(value), pByte, 4);

            if (CoreInterface.SetEpsonEP0Cmd(0x7F, pByte, ref dwBytes, 0x58, 0) == 0)
            {
                MessageBox.Show("SetEpsonEP0Cmd fialed! cmd is 0x7F, value is 88");
            }
        }

        private void HWOriginal_Load(object sender, EventArgs e)
        {
            GeOriginOffset();
        }


        private void m_Button_Set_Click(object sender, EventArgs e)
        {
            SeOriginOffset();
        }
    }
}
