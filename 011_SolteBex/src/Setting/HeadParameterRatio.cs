/*
 * Builds a user control with one numeric input for each channel. On Load it reads the channel
 * count, names and bytes from EpsonLCD and clones the hidden designer label and spinner into a
 * wrapping grid. It keeps the spinners in m_Inputs in channel order. OnApplySetting, which needs
 * Load to have run first, packs them into one byte array for CoreInterface.SetEpsonEP0Cmd.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolteBex.Model;

namespace SolteBex.Setting
{
    public partial class HeadParameterRatio : System.Windows.Forms.UserControl
    {
        public HeadParameterRatio()
        {
            InitializeComponent();
        }
        private void HeadParameterRatio_Load(object sender, EventArgs e)
        {
            // Both widths follow the control's own width, so the wrap test below measures against
            // the current size.
            grouperChanel.Width = panel1.Width = this.Width;
            int nChannelNum = EpsonLCD.GetChannelNum();
            m_Inputs = new NumericUpDown[nChannelNum];

            // Indexed by i - 1 below, so it must hold at least nChannelNum bytes.
            byte[] byValues = EpsonLCD.GetChanneParamValue(nChannelNum);

            List<ChannelInfo> channels = new List<ChannelInfo>();

            // Channel ids run from 1 to nChannelNum, while byte and input indices are one lower.
            for (int i = 1; i <= nChannelNum; i++)
            {
                ChannelInfo channel = new ChannelInfo();
                channel.Id = i;
                channel.Name = EpsonLCD.GetChannelName(i);
                channel.OriginalName = EpsonLCD.GetChannelNameDebug(i);
                // This is the byte as hex text, so 10 becomes "0A".
                channel.OriginalValue = BitConverter.ToString(byValues, i - 1, 1);
                channel.Value = byValues[i - 1];
                channels.Add(channel);
            }
            LayoutRatioInputCtrls(channels);
        }

        private void ProduceNextCtrlsPerGroup(ref int x, ref int y)
        {
            // With the 51-wide designer spinner and x = 21, the test is 21 + 51 + 30 + 60 = 162.
            // If the panel is at least that wide, the next pair moves 200 to the right; otherwise
            // it wraps to the first column, 35 lower.
            if (x + numericUpDown_ratio.Width + nEdgeFilterX + nSpaceLabelAndNumericUpDown <=
                panel1.Width)        ////右侧边距
            {
                x = x + nSpaceX;
            }
            else
            {
                x = label1.Location.X;
                y = y + nSpaceY;
            }
        }

        private void LayoutRatioInputCtrls(List<ChannelInfo> channels)
        {
            if (channels != null)
            {
                int x = label1.Location.X;
                int y = label1.Location.Y;
                for (int i = 0; i < channels.Count; ++i)
                {
                    ChannelInfo channel = channels[i];

                    //////////刷新公共界面
                    Label labelNext = new Label();
                    // Both templates are hidden in the designer, so each clone is made visible.
                    ControlClone.LabelClone(labelNext, label1);
                    labelNext.Visible = true;
                    labelNext.Location = new Point(x, y);
                    labelNext.Text = channel.Name;
                    this.grouperChanel.Controls.Add(labelNext);

                    NumericUpDown numericUpDown_ratioNext = new NumericUpDown();
                    ControlClone.NumericUpDownClone(numericUpDown_ratioNext, numericUpDown_ratio);
                    numericUpDown_ratioNext.Visible = true;
                    numericUpDown_ratioNext.Location = new Point(x + nSpaceLabelAndNumericUpDown, y);
                    UIPreference.SetValueAndClampWithMinMax(numericUpDown_ratioNext, channel.Value);
                    grouperChanel.Controls.Add(numericUpDown_ratioNext);
                    // Slot i holds channel id i + 1, and OnApplySetting reads the slots in this
                    // order.
                    this.m_Inputs[i] = numericUpDown_ratioNext;

                    this.ProduceNextCtrlsPerGroup(ref x, ref y);
                }
            }
        }
        public void OnApplySetting()
        {
            List<byte> values = new List<byte>(this.m_Inputs.Length);
            for (int i = 0; i < m_Inputs.Length; i++)
            {
                // The decimal-to-byte conversion is checked: a value outside 0 to 255 throws
                // OverflowException, and fractions are truncated.
                values.Add((byte)m_Inputs[i].Value);
            }

            uint veLen = (uint)values.Count;
            ushort wLen = (ushort)values.Count;
            CoreInterface.SetEpsonEP0Cmd(0x7F, values.ToArray(), ref veLen, wLen, 0x21);
        }   
    }
}
