/*
 * Shows a margin-white X position read from the printer on load and writes it back on Save, as a
 * 4-byte float through EP0 commands with values 0x92 and 0x71.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SolteBex.Setting2
{
    public partial class MarginWhiteXLocation : UserControl, ISetting
    {
        public MarginWhiteXLocation()
        {
            InitializeComponent();
        }

        private void MarginWhiteXLocation_Load(object sender, EventArgs e)
        {
            byte[] outData = new byte[6];
            uint lenData = (uint)outData.Length;
            Int32 count = CoreInterface.GetEpsonEP0Cmd(0x92, outData, ref lenData, 0, 0x71);
            if (count == 0)
            {
                MessageBox.Show("Get margin white x fialed!");
                return;
            }

            // The float sits in bytes 2 to 5 of the reply, in BitConverter's machine byte order;
            // it is clamped to the box's range because setting Value outside Minimum and Maximum
            // throws.
            float fPitch = BitConverter.ToSingle(outData, 2);
            if (fPitch > (float)this.m_XPosition.Maximum)
            {
                fPitch = (float)this.m_XPosition.Maximum;
            }
            if (fPitch < (float)this.m_XPosition.Minimum)
            {
                fPitch = (float)this.m_XPosition.Minimum;
            }
            this.m_XPosition.Value = (decimal)fPitch;
        }
    
       

        public void Save()
        {
            float f = (float)m_XPosition.Value;
            byte[] data = new byte[4];
            data = BitConverter.GetBytes(f);
            uint lenData = (uint)data.Length;
            if (CoreInterface.SetEpsonEP0Cmd(0x92, data, ref lenData, 0, 0x71) == 0)
            {
                MessageBox.Show("Set margin white x fialed!");
            }
        }
    }
   
     
}
