/*
 * Edits the measure-width settings held in an AllParam, starts a width measurement on the board
 * and applies its result. Setting AllParam fills the controls, and OnGetAllParam writes them back.
 * The measure button locks the form and sends a JSON command. The form stays locked until CallBack
 * gets the reply and stores the first measured Start as fXOrigin. A background thread then waits
 * for the board to report Complete before unlocking the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SolteBex;
using Newtonsoft.Json;

namespace SolteBex.Main
{
    public partial class MeasureWidth : Form
    {
        /// <summary>
        /// Both display and conversion of lengths use this unit. Setting AllParam replaces it with
        /// Preference.Unit.
        /// </summary>
        private UILengthUnit m_CurrentUnit = UILengthUnit.CM;
        AllParam _allParam = null;

        public MeasureWidth()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set this before the measure button or CallBack can run, because both read _allParam
        /// without a null check.
        /// </summary>
        public AllParam AllParam
        {
            get
            {
                return _allParam;
            }
            set
            {
                _allParam = value;
                // The unit must be updated before the length clamps below, because those values
                // are shown in this unit.
                m_CurrentUnit = _allParam.Preference.Unit;
                UIPreference.NumericUpDownToolTip(m_CurrentUnit.ToString(), numericUpDown_MeasureXMaxLen, m_ToolTip);
                UIPreference.NumericUpDownToolTip(m_CurrentUnit.ToString(), numericUpDown_Offset, m_ToolTip);
                UIPreference.SetValueAndClampWithMinMax(numericUpDown_MeasureXMaxLen, m_CurrentUnit, _allParam.ExtendedSettings.MeasureWidthMaxLen);
                UIPreference.SetValueAndClampWithMinMax(numericUpDown_Offset, m_CurrentUnit, _allParam.ExtendedSettings.MeasureWidthOffset);
                // Speed has no unit, so it is passed as a plain number.
                UIPreference.SetValueAndClampWithMinMax(numericUpDown_MeasureXSpeed, (float)_allParam.ExtendedSettings.MeasureWidthSpeed);
                checkBox_BackOriginX.Checked = _allParam.ExtendedSettings.BackOriginX;
            }
        }

        /// <summary>
        /// Lengths go back through ToInchLength from the current unit. The cast to int drops any
        /// fraction from the speed.
        /// </summary>
        public void OnGetAllParam(ref AllParam allParam)
        {
            allParam.ExtendedSettings.MeasureWidthMaxLen = UIPreference.ToInchLength(m_CurrentUnit, (Single)numericUpDown_MeasureXMaxLen.Value);
            allParam.ExtendedSettings.MeasureWidthSpeed = (int)numericUpDown_MeasureXSpeed.Value;
            allParam.ExtendedSettings.MeasureWidthOffset = UIPreference.ToInchLength(m_CurrentUnit, (Single)numericUpDown_Offset.Value);
            allParam.ExtendedSettings.BackOriginX = checkBox_BackOriginX.Checked;
        }

        /// <summary>
        /// Locks or unlocks the whole form while a measurement runs. Only the form's direct child
        /// controls are switched.
        /// </summary>
        void EnableControl(bool enable)
        {
            try
            {
                foreach (Control control in Controls)
                {
                    control.Enabled = enable;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void MeasureWidth_Load(object sender, EventArgs e)
        {
        }

        private void button_Measure_Click(object sender, EventArgs e)
        {
            try
            {
                EnableControl(false);
                // The ToInchLength value is scaled by fPulsePerInchX and rounded. For example, 10
                // at 720 per inch gives 7200.
                int MeasureXMaxLen = (int)Math.Round(UIPreference.ToInchLength(m_CurrentUnit, (Single)numericUpDown_MeasureXMaxLen.Value) * _allParam.PrinterProperty.fPulsePerInchX);
                int MeasureXSpeed = (int)numericUpDown_MeasureXSpeed.Value;

                // The two integers are appended as text. With the example above and a speed of 5,
                // the payload is
                // {"MeasureMedium":{"MeasureXMaxLen":7200,"MeasureXSpeed":5,"Func":"AutoMeasure"}}.
                string json = "{\"MeasureMedium\":{\"MeasureXMaxLen\":" + MeasureXMaxLen + ",\"MeasureXSpeed\":" + MeasureXSpeed + ",\"Func\":\"AutoMeasure\"}}";
                byte[] buffer = Encoding.ASCII.GetBytes(json);
                uint bufferLength = (uint)buffer.Length;
                int retval = CoreInterface.SetEpsonEP0Cmd(0xF0, buffer, ref bufferLength, (ushort)bufferLength, 0x00);
                // A zero return is treated as failure. On any other value the controls stay
                // disabled until CallBack's waiting thread enables them again.
                if (retval == 0)
                {
                    MessageBox.Show(ResString.GetResString("SendCmdFailed"));
                    EnableControl(true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                EnableControl(true);
            }
        }

        public void CallBack(Byte[] buffer)
        {
            try
            {
                string json = Encoding.ASCII.GetString(buffer);
                // The reply is cut at the first NUL so that trailing padding in the buffer does
                // not break JSON parsing.
                if (json.Contains("\0"))
                {
                    json = json.Substring(0, json.IndexOf("\0", StringComparison.Ordinal));
                }
                // Only replies that contain MeasureMedium are parsed. A parse failure sets ret to
                // false and leaves the settings unchanged.
                if (json.Contains("MeasureMedium"))
                {
                    MeasureMediumRoot mm = null;
                    bool ret;
                    try
                    {
                        mm = JsonConvert.DeserializeObject<MeasureMediumRoot>(json);
                        ret = true;
                    }
                    catch
                    {
                        ret = false;
                    }

                    if (ret)
                    {
                        // Only the first result's Start is used, and End is ignored. Dividing by
                        // fPulsePerInchX reverses the scaling used for MeasureXMaxLen, so Start
                        // 3600 at 720 gives 5.
                        _allParam.PrinterSetting.sFrequencySetting.fXOrigin = mm.MeasureMedium.MeasureResult[0].Start / _allParam.PrinterProperty.fPulsePerInchX;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {

                // This runs in finally, so every CallBack starts one polling thread, whatever the
                // buffer held. The thread checks GetBoardStatus once a second until it returns
                // Complete or the form is disposed.
                Thread waitThread = new Thread(() =>
                {
                    JetStatusEnum status;
                    do
                    {
                        System.Threading.Thread.Sleep(1000);
                        status = CoreInterface.GetBoardStatus();
                    }
                    while (status != JetStatusEnum.Complete && !this.IsDisposed);

                    if (this.IsDisposed)
                    {
                        return;
                    }

                    try
                    {
                        // Control access is moved to the form's thread. The checkbox is read now,
                        // not when the measurement started.
                        this.BeginInvoke(new Action(() =>
                        {
                            if (checkBox_BackOriginX.Checked)
                            {
                                CoreInterface.SendJetCommand((Byte)JetCommondEnum.BAK_XS, 0);
                            }

                            MessageBox.Show("测宽完成！");
                            EnableControl(true);

                        }));
                    }
                    catch (InvalidOperationException)
                    {
                        // The form was closed while waiting; there is nothing left to update.
                    }
                });
                // It is a background thread so that a poll still waiting does not keep the process
                // alive.
                waitThread.IsBackground = true;
                waitThread.Start();
            }
        }
    }

    /// <summary>
    /// These three classes mirror the reply's JSON shape for JsonConvert: a MeasureMedium object
    /// that holds a MeasureResult list of Start and End pairs.
    /// </summary>
    public class MeasureMediumRoot
    {
        public MeasureMedium MeasureMedium
        {
            get;

            set;
        }
    }

    public class MeasureMedium
    {
        public List<MeasureResult> MeasureResult
        {
            get;

            set;
        }
    }

    public class MeasureResult
    {
        public int Start
        {
            get;

            set;
        }

        public int End
        {
            get;

            set;
        }
    }
}
