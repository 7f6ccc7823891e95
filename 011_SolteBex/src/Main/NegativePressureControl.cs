/*
 * Shows a pressure reading for each of up to ten groups, two readings per group, on a panel of
 * paired caption and value labels. While the status passed to OnPrinterStatusChanged is anything
 * but PowerOff, each timer tick first asks the device how many groups exist and shows only those
 * label pairs. It then reads all twenty values on a background task and writes them back to the
 * labels on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SolteBex.Main
{
    public partial class NegativePressureControl : UserControl
    {
        /// <summary>
        /// Paired by index with labelValues; entries 2k and 2k+1 belong to group k+1.
        /// </summary>
        private List<Label> labelTexts = new List<Label>();
        private List<Label> labelValues = new List<Label>();
        /// <summary>
        /// Starts at -1, which no byte equals, so the first ReLoadUi always applies visibility.
        /// </summary>
        private int Num = -1;

        public NegativePressureControl()
        {
            InitializeComponent();
            labelTexts.Add(label_B1P1);
            labelTexts.Add(label_B1P2);
            labelTexts.Add(label_B2P1);
            labelTexts.Add(label_B2P2);
            labelTexts.Add(label_B3P1);
            labelTexts.Add(label_B3P2);
            labelTexts.Add(label_B4P1);
            labelTexts.Add(label_B4P2);
            labelTexts.Add(label_B5P1);
            labelTexts.Add(label_B5P2);
            labelTexts.Add(label_B6P1);
            labelTexts.Add(label_B6P2);
            labelTexts.Add(label_B7P1);
            labelTexts.Add(label_B7P2);
            labelTexts.Add(label_B8P1);
            labelTexts.Add(label_B8P2);
            labelTexts.Add(label_B9P1);
            labelTexts.Add(label_B9P2);
            labelTexts.Add(label_B10P1);
            labelTexts.Add(label_B10P2);

            labelValues.Add(label_B1NP1);
            labelValues.Add(label_B1NP2);
            labelValues.Add(label_B2NP1);
            labelValues.Add(label_B2NP2);
            labelValues.Add(label_B3NP1);
            labelValues.Add(label_B3NP2);
            labelValues.Add(label_B4NP1);
            labelValues.Add(label_B4NP2);
            labelValues.Add(label_B5NP1);
            labelValues.Add(label_B5NP2);
            labelValues.Add(label_B6NP1);
            labelValues.Add(label_B6NP2);
            labelValues.Add(label_B7NP1);
            labelValues.Add(label_B7NP2);
            labelValues.Add(label_B8NP1);
            labelValues.Add(label_B8NP2);
            labelValues.Add(label_B9NP1);
            labelValues.Add(label_B9NP2);
            labelValues.Add(label_B10NP1);
            labelValues.Add(label_B10NP2);
        }

        private void NegativePressureControl_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 改变状态
        /// </summary>
        public void OnPrinterStatusChanged(JetStatusEnum status)
        {

            if (status == JetStatusEnum.PowerOff)
            {
                timer1.Enabled = false;
            }
            else
            {
                timer1.Enabled = true;
            }
        }

        private void ReLoadUi()
        {
            byte num = GetNum();

            // Skips the hide-and-show pass when the group count is unchanged, so labels do not
            // flicker every second.
            if (Num.Equals(num))
            {
                return;
            }
            Num = num;
            for (int i = 0; i < labelTexts.Count; i++)
            {
                labelTexts[i].Visible = false;
                labelValues[i].Visible = false;
            }
            // A count of 0 (also returned when the read fails) or above 10 leaves every label
            // hidden; for example, Num = 3 shows indices 0 to 5.
            if (Num > 0 && Num <= 10)
            {
                for (int i = 0; i < Num; i++)
                {
                    labelTexts[i * 2].Visible = true;
                    labelValues[i * 2].Visible = true;
                    labelTexts[i * 2 + 1].Visible = true;
                    labelValues[i * 2 + 1].Visible = true;
                }
            }
        }

        private byte GetNum()
        {
            byte retNum = 0;
            byte[] buf = new byte[3];
            UInt32 bufLen = (UInt32)buf.Length;
            int ret = CoreInterface.GetEpsonEP0Cmd(0x92, buf, ref bufLen, 0x0000, 0xF2);
            // The count is taken from the third byte only when the call returns nonzero; otherwise
            // it stays 0.
            if (ret != 0)
            {
                retNum = buf[2];
            }
            return retNum;
        }

        private void GetData()
        {
          
            // The device read runs off the UI thread, so label updates must go through
            // BeginInvoke.
            Task.Factory.StartNew(() => {
                byte[] buf = new byte[42];
                uint bufLen = (UInt32)buf.Length;
                int ret = CoreInterface.GetEpsonEP0Cmd(0x92, buf, ref bufLen, 0x0000, 0xF1);
                if (ret != 0)
                {
                    for (int i = 0; i < labelValues.Count; i++)
                    {
                        // Copies i because the lambda runs later, after the shared loop variable
                        // has moved on.
                        int x = i;
                        this.BeginInvoke(new Action<int>((o) => {
                            // Value i is the 16-bit word at bytes 2i+2 and 2i+3, so i = 19 uses
                            // the last two of the 42 bytes; a raw 1234 is shown as 12.34 Kpa.
                            labelValues[x].Text = " " + ((BitConverter.ToUInt16(buf, x * 2 + 2) * 0.01)).ToString() + "Kpa" + " ";
                        }),i);
                    }
                }
            });
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Visibility is updated synchronously before the asynchronous value read starts.
            ReLoadUi();
            GetData();
        }
    }
}
