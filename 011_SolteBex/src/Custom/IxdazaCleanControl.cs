using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using EpsonControlLibrary;
using SolteBex.GradientControls;

namespace SolteBex.Setting
{
    /// <summary>
    /// The parameters of one clean mode, read from and written to the board as an
    /// IxdazaCleanParameter block (EP0 request 0x7F, value 3 reads and 2 writes, the mode in the
    /// high byte of the index).
    /// </summary>
    public class IxdazaCleanControl : UserControl
    {
        private int m_CurrentMode;
        private IxdazaCleanParameter m_CleanParameter;
        private GroupBox m_groupBox;
        private NumericUpDown m_numCarriage_X_SuckPos;
        private NumericUpDown m_numHeadBox_Z_SuckPos;
        private NumericUpDown m_numSuckInkTime;
        private NumericUpDown m_numInputAirTime;
        private NumericUpDown m_numSuckWasteInkTime;
        private Button m_buttonRead;
        private Button m_buttonWrite;

        public IxdazaCleanControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The title style of the SolteBex pages' Grouper; the forms only clear it.
        /// </summary>
        public Grouper GrouperTitleStyle { get; set; }

        public void HideButton()
        {
            m_buttonRead.Visible = m_buttonWrite.Visible = false;
        }

        public void SetCurrentMode(int mode)
        {
            m_CurrentMode = mode;
            m_groupBox.Text = "Clean mode " + mode;
        }

        public void Read()
        {
            m_CleanParameter = (IxdazaCleanParameter)PubFunc.BytesToStruct(ReadIxdaZaCleanParameter(), typeof(IxdazaCleanParameter));
            ShowCleanParameter();
        }

        /// <summary>
        /// HeadMask is kept from the board's current block; the other fields come from the panel.
        /// </summary>
        public bool SetIxdaZaCleanParameter()
        {
            IxdazaCleanParameter para = GetCleanParameter();
            IxdazaCleanParameter tempPara = (IxdazaCleanParameter)PubFunc.BytesToStruct(ReadIxdaZaCleanParameter(), typeof(IxdazaCleanParameter));
            para.HeadMask = tempPara.HeadMask;
            byte[] ParamBytes = PubFunc.StructToBytes(para);
            uint buffLen = (uint)ParamBytes.Length;
            if (CoreInterface.SetEpsonEP0Cmd(0x7F, ParamBytes, ref buffLen, 2, (ushort)(m_CurrentMode << 8)) == 0)
            {
                MessageBox.Show("Set the clear parameter failure", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        public IxdazaCleanParameter GetCleanParameter()
        {
            m_CleanParameter.Carriage_X_SuckPos = (ushort)m_numCarriage_X_SuckPos.Value;
            m_CleanParameter.HeadBox_Z_SuckPos = (ushort)m_numHeadBox_Z_SuckPos.Value;
            m_CleanParameter.SuckInkTime = (ushort)m_numSuckInkTime.Value;
            m_CleanParameter.InputAirTime = (ushort)m_numInputAirTime.Value;
            m_CleanParameter.SuckWasteInkTime = (ushort)m_numSuckWasteInkTime.Value;
            return m_CleanParameter;
        }

        /// <summary>
        /// node is one IxdazaCleanParameter element as the export writes it.
        /// </summary>
        public void Import(XmlNode node)
        {
            m_CleanParameter = (IxdazaCleanParameter)PubFunc.SystemConvertFromXml(node.OuterXml, typeof(IxdazaCleanParameter));
            ShowCleanParameter();
        }

        /// <summary>
        /// A failed read shows the message and gives a zeroed block.
        /// </summary>
        private byte[] ReadIxdaZaCleanParameter()
        {
            byte[] ParamBuffer = new byte[Marshal.SizeOf(typeof(IxdazaCleanParameter))];
            uint buffLength = (uint)ParamBuffer.Length;
            if (CoreInterface.GetEpsonEP0Cmd(0x7F, ParamBuffer, ref buffLength, 3, (ushort)(m_CurrentMode << 8)) == 0)
            {
                MessageBox.Show("Get the clear parameter failure!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return ParamBuffer;
        }

        private void ShowCleanParameter()
        {
            m_numCarriage_X_SuckPos.Value = m_CleanParameter.Carriage_X_SuckPos;
            m_numHeadBox_Z_SuckPos.Value = m_CleanParameter.HeadBox_Z_SuckPos;
            m_numSuckInkTime.Value = m_CleanParameter.SuckInkTime;
            m_numInputAirTime.Value = m_CleanParameter.InputAirTime;
            m_numSuckWasteInkTime.Value = m_CleanParameter.SuckWasteInkTime;
        }

        private NumericUpDown AddField(string text, int row)
        {
            Label label = new Label();
            label.Text = text;
            label.Location = new Point(15, 30 + row * 35);
            label.Size = new Size(180, 20);
            NumericUpDown num = new NumericUpDown();
            num.Maximum = ushort.MaxValue;
            num.Location = new Point(200, 28 + row * 35);
            num.Size = new Size(100, 21);
            m_groupBox.Controls.Add(label);
            m_groupBox.Controls.Add(num);
            return num;
        }

        private void InitializeComponent()
        {
            this.m_groupBox = new GroupBox();
            this.m_groupBox.Dock = DockStyle.Fill;
            this.m_numCarriage_X_SuckPos = AddField("Carriage_X_SuckPos:", 0);
            this.m_numHeadBox_Z_SuckPos = AddField("HeadBox_Z_SuckPos:", 1);
            this.m_numSuckInkTime = AddField("SuckInkTime:", 2);
            this.m_numInputAirTime = AddField("InputAirTime:", 3);
            this.m_numSuckWasteInkTime = AddField("SuckWasteInkTime:", 4);
            this.m_buttonRead = new Button();
            this.m_buttonRead.Text = "Read";
            this.m_buttonRead.Location = new Point(15, 210);
            this.m_buttonRead.Click += delegate { Read(); };
            this.m_buttonWrite = new Button();
            this.m_buttonWrite.Text = "Write";
            this.m_buttonWrite.Location = new Point(100, 210);
            this.m_buttonWrite.Click += delegate { SetIxdaZaCleanParameter(); };
            this.m_groupBox.Controls.Add(this.m_buttonRead);
            this.m_groupBox.Controls.Add(this.m_buttonWrite);
            this.Controls.Add(this.m_groupBox);
            this.Size = new Size(697, 359);
        }
    }
}

namespace SolteBex
{
    /// <summary>
    /// One clean mode's parameter block as the board holds it (EP0 request 0x7F, value 3 reads,
    /// value 2 writes, mode in the high byte of the index). Also the element of the exported XML.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IxdazaCleanParameter
    {
        public byte HeadMask;
        public ushort Carriage_X_SuckPos;
        public ushort HeadBox_Z_SuckPos;
        public ushort SuckInkTime;
        public ushort InputAirTime;
        public ushort SuckWasteInkTime;
    }
}
