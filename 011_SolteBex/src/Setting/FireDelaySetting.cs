/*
 * Lets the user edit a forward and a backward fire delay for each channel and sends them to the
 * printer. OnPrinterPropertyChange picks 8 or 16 channels from the head board type and calls
 * BuildControl. BuildControl lays out one row of spinners per channel, starting from the CH1 and
 * CH9 designer controls, and fills ForwardNumericList and BackwardNumericList.
 * OnPrinterSettingChange copies stored delays into those spinners, and OnGetPrinterSetting copies
 * them back and pushes them to the device through SetDataToFW. Until OnPrinterPropertyChange has
 * run, both lists are empty, so the other two methods copy nothing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace SolteBex.Setting
{
    public class FireDelaySetting : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelCh1;
        private System.Windows.Forms.Label labelForward;
        private System.Windows.Forms.Label labelBackward;
        private System.Windows.Forms.NumericUpDown numericUpDownForward1;
        private System.Windows.Forms.NumericUpDown numericUpDownBackward1;
        private System.Windows.Forms.NumericUpDown numericUpDownBackward9;
        private System.Windows.Forms.NumericUpDown numericUpDownForward9;
        private System.Windows.Forms.Label labelBackward2;
        private System.Windows.Forms.Label labelForward2;
        private System.Windows.Forms.Label labelCh9;

        /// <summary>
        /// The spinner for channel i+1 sits at index i. Only BuildControl fills this list, and it
        /// shares its indexes with BackwardNumericList.
        /// </summary>
        List<NumericUpDown> ForwardNumericList = new List<NumericUpDown>();

        List<NumericUpDown> BackwardNumericList = new List<NumericUpDown>();

        /// <summary>
        /// Holds only controls made at run time, so a rebuild disposes them while the designer
        /// controls for CH1 and CH9 are kept and reused.
        /// </summary>
        List<Control> GeneratedControlList = new List<Control>();

        /// <summary>
        /// Number of channel rows; it stays 16 until OnPrinterPropertyChange sets it from the head
        /// board type.
        /// </summary>
        int chCount = 16;

        public FireDelaySetting()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FireDelaySetting));
            this.labelCh1 = new System.Windows.Forms.Label();
            this.labelForward = new System.Windows.Forms.Label();
            this.labelBackward = new System.Windows.Forms.Label();
            this.numericUpDownForward1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownBackward1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownBackward9 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownForward9 = new System.Windows.Forms.NumericUpDown();
            this.labelBackward2 = new System.Windows.Forms.Label();
            this.labelForward2 = new System.Windows.Forms.Label();
            this.labelCh9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownForward1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBackward1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBackward9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownForward9)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCh1
            // 
            resources.ApplyResources(this.labelCh1, "labelCh1");
            this.labelCh1.Name = "labelCh1";
            // 
            // labelForward
            // 
            resources.ApplyResources(this.labelForward, "labelForward");
            this.labelForward.Name = "labelForward";
            // 
            // labelBackward
            // 
            resources.ApplyResources(this.labelBackward, "labelBackward");
            this.labelBackward.Name = "labelBackward";
            // 
            // numericUpDownForward1
            // 
            resources.ApplyResources(this.numericUpDownForward1, "numericUpDownForward1");
            this.numericUpDownForward1.Name = "numericUpDownForward1";
            // 
            // numericUpDownBackward1
            // 
            resources.ApplyResources(this.numericUpDownBackward1, "numericUpDownBackward1");
            this.numericUpDownBackward1.Name = "numericUpDownBackward1";
            // 
            // numericUpDownBackward9
            // 
            resources.ApplyResources(this.numericUpDownBackward9, "numericUpDownBackward9");
            this.numericUpDownBackward9.Name = "numericUpDownBackward9";
            // 
            // numericUpDownForward9
            // 
            resources.ApplyResources(this.numericUpDownForward9, "numericUpDownForward9");
            this.numericUpDownForward9.Name = "numericUpDownForward9";
            // 
            // labelBackward2
            // 
            resources.ApplyResources(this.labelBackward2, "labelBackward2");
            this.labelBackward2.Name = "labelBackward2";
            // 
            // labelForward2
            // 
            resources.ApplyResources(this.labelForward2, "labelForward2");
            this.labelForward2.Name = "labelForward2";
            // 
            // labelCh9
            // 
            resources.ApplyResources(this.labelCh9, "labelCh9");
            this.labelCh9.Name = "labelCh9";
            // 
            // FireDelaySetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numericUpDownBackward9);
            this.Controls.Add(this.numericUpDownForward9);
            this.Controls.Add(this.labelBackward2);
            this.Controls.Add(this.labelForward2);
            this.Controls.Add(this.labelCh9);
            this.Controls.Add(this.numericUpDownBackward1);
            this.Controls.Add(this.numericUpDownForward1);
            this.Controls.Add(this.labelBackward);
            this.Controls.Add(this.labelForward);
            this.Controls.Add(this.labelCh1);
            this.Name = "FireDelaySetting";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownForward1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBackward1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBackward9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownForward9)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Rebuilds every row on each call, so values typed into generated spinners are lost, while
        /// the CH1 and CH9 spinners keep theirs.
        /// </summary>
        public void OnPrinterPropertyChange()
        {
            if (SPrinterProperty.Is16CHHeadBoard())
            {
                chCount = 16;
            }
            else
            {
                chCount = 8;
            }
            BuildControl();
        }

        public void OnPrinterSettingChange(AllParam ss)
        {
            // Both arrays must exist. The loop is bounded by the forward array and the spinner
            // count, so 8 spinners with 16 stored values copy only the first 8. A value outside a
            // spinner's Minimum to Maximum range makes NumericUpDown throw, and that is not caught
            // here.
            if (ss.ExtendedSettings.ForwardFireDelayList != null &&  ss.ExtendedSettings.BackwardFireDelayList!=null)
            {
                for (int i = 0; i < ss.ExtendedSettings.ForwardFireDelayList.Length && i < ForwardNumericList.Count; i++)
                {
                    ForwardNumericList[i].Value = ss.ExtendedSettings.ForwardFireDelayList[i];
                    BackwardNumericList[i].Value = ss.ExtendedSettings.BackwardFireDelayList[i];
                }
            }
        }

        public void OnGetPrinterSetting(ref AllParam ss)
        {
            // Missing arrays are created as 16 zeros, so channels without a spinner are sent as 0.
            if (ss.ExtendedSettings.ForwardFireDelayList == null)
            {
                ss.ExtendedSettings.ForwardFireDelayList = new int[16];
            }
            if (ss.ExtendedSettings.BackwardFireDelayList == null)
            {
                ss.ExtendedSettings.BackwardFireDelayList = new int[16];
            }

            for (int i = 0; i < ss.ExtendedSettings.ForwardFireDelayList.Length && i < ForwardNumericList.Count; i++)
            {
                ss.ExtendedSettings.ForwardFireDelayList[i] = (int)ForwardNumericList[i].Value;
                ss.ExtendedSettings.BackwardFireDelayList[i] = (int)BackwardNumericList[i].Value;
            }

            // The full arrays go to SetDataToFW, not just chCount entries of them.
            SetDataToFW(ss.ExtendedSettings.ForwardFireDelayList, ss.ExtendedSettings.BackwardFireDelayList);
        }

        private void BuildControl()
        {
            int leftCH = 0;
            int topCH = 0;

            int leftForward = 0;
            int topForward = 0;

            int leftBackward = 0;
            int topBackward = 0;

           
            // Each generated column sits spaceX + spaceY = 70 pixels right of the previous one, so
            // CH3 starts 140 pixels right of CH1 and CH11 starts 140 pixels right of CH9.
            int spaceX = 55;
            int spaceY = 15;

            // Only generated controls are disposed. The lists are cleared so that the loop below
            // refills them in channel order.
            foreach (Control c in GeneratedControlList)
            {
                c.Dispose();
            }
            GeneratedControlList.Clear();
            ForwardNumericList.Clear();
            BackwardNumericList.Clear();
            for (int i = 1; i <= chCount; i++)
            {
                // Channels 1 and 9 reuse the designer controls and reset the running positions to
                // their locations. Rows 2 to 8 therefore follow CH1, and rows 10 to 16 follow CH9
                // on the row the designer placed it.
                if (i == 1)
                {
                    leftCH = labelCh1.Location.X;
                    topCH = labelCh1.Location.Y;

                    leftForward = numericUpDownForward1.Location.X;
                    topForward = numericUpDownForward1.Location.Y;

                    leftBackward = numericUpDownBackward1.Location.X;
                    topBackward = numericUpDownBackward1.Location.Y;

                    ForwardNumericList.Add(numericUpDownForward1);
                    BackwardNumericList.Add(numericUpDownBackward1);
                }
                else if (i==9)
                {
                    leftCH = labelCh9.Location.X;
                    topCH = labelCh9.Location.Y;

                    leftForward = numericUpDownForward9.Location.X;
                    topForward = numericUpDownForward9.Location.Y;

                    leftBackward = numericUpDownBackward9.Location.X;
                    topBackward = numericUpDownBackward9.Location.Y;

                    ForwardNumericList.Add(numericUpDownForward9);
                    BackwardNumericList.Add(numericUpDownBackward9);
                }
                else
                {
                    leftCH = leftCH + spaceX + spaceY;
                    leftForward = leftForward + spaceX + spaceY;
                    leftBackward = leftBackward + spaceX + spaceY;

                    Label ch = new Label();
                    ch.Text = "CH" + (i);
                    ch.Width = spaceX;
                    ch.Location = new Point(leftCH, topCH);
                    this.Controls.Add(ch);
                    GeneratedControlList.Add(ch);

                    // Generated controls take the range the resources give CH1, not the
                    // NumericUpDown default range of 0 to 100.
                    NumericUpDown forward = new NumericUpDown();
                    NumericUpDown backward = new NumericUpDown();
                    forward.Minimum = numericUpDownForward1.Minimum;
                    forward.Maximum = numericUpDownForward1.Maximum;
                    backward.Minimum = numericUpDownBackward1.Minimum;
                    backward.Maximum = numericUpDownBackward1.Maximum;
                    forward.Width = spaceX;
                    backward.Width = spaceX;
                    forward.Location = new Point(leftForward, topForward);
                    backward.Location = new Point(leftBackward, topBackward);
                    this.Controls.Add(forward);
                    this.Controls.Add(backward);
                    GeneratedControlList.Add(forward);
                    GeneratedControlList.Add(backward);

                    ForwardNumericList.Add(forward);
                    BackwardNumericList.Add(backward);
                }
            }
        }

        /// <summary>
        /// On a 16-channel board, sends one short command per array entry, each carrying the
        /// channel index and its forward and backward delay, with a 100 ms pause after each, so 16
        /// entries take at least 1.6 seconds. Otherwise sends one packet holding all chCount
        /// forward values followed by all backward values.
        /// </summary>
        private void SetDataToFW(int[] forwardDataList, int[] backwardDataList)
        {
            if(SPrinterProperty.Is16CHHeadBoard())
            {
                byte[] data2 = new byte[6];
                uint uiLen2 = (uint)data2.Length;

                data2[0] = 0xf1;
                for (int i = 0; i < forwardDataList.Length; i++)
                {
                    data2[1] = (byte)i;
                    data2[2] = 0x04;
                    data2[3] = 0x6d;
                    // Each delay travels as a single byte, here and in the packet below.
                    data2[4] = (byte)(forwardDataList[i]);
                    data2[5] = (byte)(backwardDataList[i]);
                    CoreInterface.SetEpsonEP0Cmd(0x80, data2, ref uiLen2, 0, 0);
                    System.Threading.Thread.Sleep(100);
                }
            }
            else
            {
                // The packet is two header bytes and then two bytes per channel. With 8 channels
                // it is 18 bytes, with forward delays at 2 to 9 and backward delays at 10 to 17.
                byte[] data = new byte[2 + this.chCount * 2];
                uint uiLen = (uint)data.Length;

                data[0] = 0xC5;
                data[1] = 0x6D;
                for (int i = 0; i < chCount; i++)
                {
                    data[2 + i] = (byte)forwardDataList[i];
                }
                for (int i = 0; i < chCount; i++)
                {
                    data[2 + chCount + i] = (byte)backwardDataList[i];
                }

                CoreInterface.SetEpsonEP0Cmd(0x80, data, ref uiLen, 0, 0);
            }
            
        }


    }
}
