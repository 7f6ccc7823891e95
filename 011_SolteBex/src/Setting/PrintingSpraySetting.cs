/*
 * A user control that shows one AutoSprayParameter struct in a checkbox and numeric boxes, and
 * moves it to and from the printer. Reading sends an EP0 get command, copies the reply into a
 * buffer the size of the struct, turns it into the struct with PubFunc.BytesToStruct, and fills
 * the controls with setAutoSprayParameter. Saving goes the other way: getAutoSprayParameter builds
 * a struct from the controls, StructToBytes turns it into bytes, and SetEpsonEP0Cmd sends them.
 * Both ways share mAutoSprayParameter. OnPrinterSettingChange and OnGetPrinterSetting do the same
 * work as the Read and Save buttons.
 */
using System;
using System.Windows.Forms;
using EpsonControlLibrary;

namespace SolteBex.Setting
{
    public partial class PrintingSpraySetting : UserControl
    {
        /// <summary>
        /// Holds the struct last given to setAutoSprayParameter or built by getAutoSprayParameter;
        /// in design mode getAutoSprayParameter returns it unchanged.
        /// </summary>
        private AutoSprayParameter mAutoSprayParameter;

        public PrintingSpraySetting()
        {
            // The controls must be created before this control is passed to
            // PubFunc.SetNumricMaxAndMin.
            InitializeComponent();
            // 最小值和最大值
            PubFunc.SetNumricMaxAndMin(this, false);
        }


        #region  //自定义方法

        public void OnPrinterSettingChange()
        {
            byte[] DataBuffer = ReadAutoSprayParameter();
            if (DataBuffer != null && DataBuffer.Length > 0)
            {
                mAutoSprayParameter = (AutoSprayParameter)PubFunc.BytesToStruct(DataBuffer, typeof(AutoSprayParameter));
                setAutoSprayParameter(mAutoSprayParameter);
            }
        }

        public void OnGetPrinterSetting()
        {

            byte[] Cmdbuf = PubFunc.StructToBytes(getAutoSprayParameter());
            uint len = (uint)Cmdbuf.Length;
            // The return value is ignored here, so unlike btnSave_Click a zero result shows no
            // warning.
            CoreInterface.SetEpsonEP0Cmd(0x7F, Cmdbuf, ref len, 0x0046, 0x0000);

        }

        private byte[] ReadAutoSprayParameter()
        {
            // The buffer's size is the marshaled size of the struct, so BytesToStruct gets exactly
            // one struct's bytes.
            byte[] DataBuffer = new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(AutoSprayParameter))];
            byte[] RBuffer = new byte[10];
            uint rlen1 = (uint)RBuffer.Length;
            // 0x0038 is 56, the number named in the warning; a zero result only shows the warning
            // and the copy below still runs.
            if (CoreInterface.GetEpsonEP0Cmd(0x7F, RBuffer, ref rlen1, 0x0038, 0x0000) == 0)
            {
                MessageBox.Show("Unsupported command,cmd=56 get", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The payload starts at offset 2 of the 10-byte reply, so the struct must marshal to
            // at most 8 bytes or BlockCopy throws.
            Buffer.BlockCopy(RBuffer, 2, DataBuffer, 0, DataBuffer.Length);

            return DataBuffer;
        }
        /// <summary>
        ///  设置控件值
        /// </summary>
        /// <param name="value">The value.</param>
        public void setAutoSprayParameter(AutoSprayParameter value)
        {
            try
            {
                mAutoSprayParameter = value;

                if (PubFunc.IsInDesignMode())
                    return;

                bool isAutoSpray = false;
                // Any nonzero value counts as checked.
                if (mAutoSprayParameter.IsAutoSpray == 0)
                {
                    isAutoSpray = false;
                }
                else
                {
                    isAutoSpray = true;
                }
                cbxIsAutoSpray.Checked = isAutoSpray;
                // A value outside a box's Minimum..Maximum throws; the catch shows it, and boxes
                // set before the failing one keep their new values.
                numPassTime.Value = mAutoSprayParameter.PassTime;
                numFlashFreqInterval.Value = mAutoSprayParameter.FlashFreqInterval;
                numFlashTime.Value = mAutoSprayParameter.FlashTime;
                numFlashCycle.Value = mAutoSprayParameter.FlashCycle;
                numFlashIdleInCycle.Value = mAutoSprayParameter.FlashIdleInCycle;
            }
            catch (Exception ex)
            {
                MessageBox.Show("SetAutoSprayParameter Error:" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        ///  获取控件值
        /// </summary>
        /// <returns>AutoSprayParameter.</returns>
        public AutoSprayParameter getAutoSprayParameter()
        {
            try
            {
                if (PubFunc.IsInDesignMode())
                    return mAutoSprayParameter;

                // A new struct is built, so fields not set below keep their default values.
                mAutoSprayParameter = new AutoSprayParameter();

                if (cbxIsAutoSpray.Checked)
                {
                    mAutoSprayParameter.IsAutoSpray = 1;
                }
                else
                {
                    mAutoSprayParameter.IsAutoSpray = 0;
                }
                // Decimal-to-byte casts throw OverflowException above 255 (short above 32767); the
                // catch then shows a message and the partly filled struct is still returned.
                mAutoSprayParameter.PassTime = (byte)numPassTime.Value;
                mAutoSprayParameter.FlashFreqInterval = (short)numFlashFreqInterval.Value;
                mAutoSprayParameter.FlashTime = (byte)numFlashTime.Value;
                mAutoSprayParameter.FlashCycle = (byte)numFlashCycle.Value;
                mAutoSprayParameter.FlashIdleInCycle = (byte)numFlashIdleInCycle.Value;
            }
            catch (Exception ex)
            {
                MessageBox.Show("GetAutoSprayParameter Error:" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return mAutoSprayParameter;
        }


        #endregion

        #region  //控件事件

        private void btnRead_Click(object sender, EventArgs e)
        {
            byte[] DataBuffer = ReadAutoSprayParameter();
            if (DataBuffer != null && DataBuffer.Length > 0)
            {
                mAutoSprayParameter = (AutoSprayParameter)PubFunc.BytesToStruct(DataBuffer, typeof(AutoSprayParameter));
                setAutoSprayParameter(mAutoSprayParameter);
            }

        }

        private void btnSave_Click(object sender, EventArgs e)
        {

            byte[] Cmdbuf = PubFunc.StructToBytes(getAutoSprayParameter());
            uint len = (uint)Cmdbuf.Length;
            // 0x0046 is 70, the number named in the warning; a zero result means the device did
            // not accept the command.
            if (CoreInterface.SetEpsonEP0Cmd(0x7F, Cmdbuf, ref len, 0x0046, 0x0000) == 0)
            {
                MessageBox.Show("Unsupported command,cmd=70 set", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }


        #endregion

    }

}
