/*
 * Shows two values from EP0 request 122 in spinners and writes them back; Read runs on a setting
 * change and on Get, and Save runs on Save.
 */
using SolteBex;
using System;
using System.Text;
using System.Windows.Forms;

namespace SolteBex.Setting
{
    /// <summary>
    /// 双Y轴设置
    /// </summary>
    public partial class DoubleYAxle : FENRORAUserControl
    {
        public DoubleYAxle()
        {
            InitializeComponent();
        }

        public void OnPrinterSettingChange()
        {
            Read();
        }
        public  void Read()
        {
            byte[] data = new byte[10];
            uint len = (uint)data.Length;
            data[0] = 122;
            data[1] = 1;
            // The reply holds a uint at offset 2 and a float at offset 6; the float is multiplied
            // by 25.4, so 0.5 shows as 12.7.
            int nRet = CoreInterface.GetEpsonEP0Cmd(122, data, ref len, 1, 0);
            if (nRet != 0)
            {
                UInt32 nYBMFBL = BitConverter.ToUInt32(data, 2);
                float fRCZ = BitConverter.ToSingle(data, 6);
                fRCZ = fRCZ *25.4f;
                // Out-of-range values are reported and the spinners are left unchanged, since
                // NumericUpDown throws when Value exceeds Maximum.
                if ((nYBMFBL > numYBMFBL.Maximum)||(fRCZ>(float)numRCZ.Maximum))
                {
                    MessageBox.Show("双Y轴参数越界:"+nYBMFBL.ToString()+"&"+fRCZ.ToString());
                    return;
                }
                this.numYBMFBL.Value = nYBMFBL;
                this.numRCZ.Value = (decimal)fRCZ;
            }
        }
        public void Save()
        {
            byte[] data = new byte[8];
            uint len = (uint)data.Length;
            // Writes the uint at offset 0 and the float, divided back by 25.4, at offset 4.
            byte[] x = BitConverter.GetBytes((uint)this.numYBMFBL.Value);
             Buffer.BlockCopy(x, 0, data, 0, x.Length);
            x = BitConverter.GetBytes((float)((double)this.numRCZ.Value / 25.4));
             Buffer.BlockCopy(x, 0, data, 4, x.Length);
            CoreInterface.SetEpsonEP0Cmd(122, data, ref len, 1, 0);
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            Read();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }
    }
}
