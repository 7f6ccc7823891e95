/*
 * Lets the user enter a Z origin by hand, read it from the device, or derive it from a
 * semi-automatic media measurement. Two radio buttons show one of two group boxes that sit in the
 * same place. In the semi-automatic path, a button starts a device measurement and device
 * notifications arrive through OnNotify, which uses m_Status to decide the next step. The measured
 * media height goes into a read-only control, and that control's change handler recomputes the Z
 * origin. Fields hold lengths converted by ToInchLength, and controls show them in m_CurrentUnit.
 * The host exchanges values through the OnPrinterSetting and OnPreference method pairs and
 * validates through Check and CanClose.
 */
using System;
using System.Windows.Forms;
using EpsonControlLibrary;

namespace SolteBex.Setting
{
    public partial class ZOriginSetting : FENRORAUserControl
    {
        /// <summary>
        /// Steps of the measurement sequence. The shown code assigns only None (the default),
        /// MeasureMediaSensor and MeasureMedia; OnNotify reads the value to choose what to do with
        /// each device reply.
        /// </summary>
        private enum MeasureStatus
        {
            None,
            MeasureInit,
            MeasureMediaSensor,
            MeasureMediaSensorEnd,
            MeasureMedia,
            MeasureMediaEnd,
        }

        private
        MeasureStatus m_Status;
        private UILengthUnit m_CurrentUnit;
        private float m_ZOrigin;
        private AutoMeasureForm m_MeasureForm;
        /// <summary>
        /// Set by the Leave handler and the manual Z origin handler, and returned by CanClose, so
        /// leaving the control with a negative Z origin blocks closing.
        /// </summary>
        private bool m_CanAccept = true;
        private bool m_StartMeasureInit;
        private float m_PlatformHeightAfterMeasureInit;
        private float m_fallDistance;
        private bool m_protectHead;
        private bool m_measureBeforePrint;
        private float m_head2Media;
        /// <summary>
        /// Becomes true only at the end of OnLoad; until then Check accepts without testing
        /// m_ZOrigin.
        /// </summary>
        private bool m_loaded;

        public ZOriginSetting()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Moves the semi-automatic group onto the manual group's position so the two overlap,
            // and ShowOperationGroup shows only one of them at a time.
            m_groupBoxSemiautomatic.Location = m_groupBoxManual.Location;
            // The designer leaves both radio buttons unchecked, so this raises CheckedChanged and
            // the manual group becomes the visible one at start.
            m_radioButtonManul.Checked = true;

            if (!PubFunc.IsInDesignMode())
            {
                // If this changes the checkbox, its CheckedChanged handler passes the value
                // straight back to SetMediaSensorEnable.
                m_cbEnableMediaSensor.Checked = EpsonLCD.IsEnableMediaSensor();
                UIPreference.SetValueAndClampWithMinMax(m_numericUpDownOffset, m_CurrentUnit, FactoryDataHelper.Instance.Offset);
                // Offset is shown for reference only; it comes from factory data and is used in
                // CalculateZOrigin.
                m_numericUpDownOffset.Enabled = false;
                UIPreference.SetValueAndClampWithMinMax(m_numericUpDownHeadHeight, m_CurrentUnit, FactoryDataHelper.Instance.HeadHeight);

            }

            m_loaded = true;
        }

        private void m_radioButtonManul_CheckedChanged(object sender, EventArgs e)
        {
            ShowOperationGroup();
        }

        /// <summary>
        /// Both radio handlers call this, so a switch fires it twice: once for the button that
        /// clears and once for the one that sets. The result is the same because it reads both
        /// states each time.
        /// </summary>
        private void ShowOperationGroup()
        {
            m_groupBoxSemiautomatic.Visible = this.m_radioButtonSemiautomatic.Checked;
            m_groupBoxManual.Visible = this.m_radioButtonManul.Checked;
        }

        private void m_radioButtonSemiautomatic_CheckedChanged(object sender, EventArgs e)
        {
            ShowOperationGroup();
        }

        /// <summary>
        /// The media height control is read-only, so this fires when OnNotify writes a measured
        /// height.
        /// </summary>
        private void m_numericUpDownMediaHeight_ValueChanged(object sender, EventArgs e)
        {
            CalculateZOrigin();
        }

        private void m_numericUpDownHead2Media_ValueChanged(object sender, EventArgs e)
        {
            m_head2Media = UIPreference.ToInchLength(m_CurrentUnit, (float)m_numericUpDownHead2Media.Value);
            CalculateZOrigin();
        }

        /// <summary>
        /// Z origin = Offset + HeadHeight - media height - head-to-media gap. For example, 0.2 +
        /// 3.0 - 0.5 - 0.1 = 2.6. A negative result is shown as 0, but m_ZOrigin keeps the negative
        /// value, so Check and the Leave handler still reject it.
        /// </summary>
        void CalculateZOrigin()
        {
            m_ZOrigin = FactoryDataHelper.Instance.Offset
                + FactoryDataHelper.Instance.HeadHeight
                - UIPreference.ToInchLength(m_CurrentUnit, (float)this.m_numericUpDownMediaHeight.Value)
                - m_head2Media;

            UIPreference.SetValueAndClampWithMinMax(m_numericUpDownCalculatedZOrigin, m_CurrentUnit, (m_ZOrigin > 0f ? m_ZOrigin : 0f));
        }

        /// <summary>
        /// Fills info from a 64-byte debug block. Fields start at byte 4 as consecutive
        /// little-endian 32-bit integers, lowest byte first. Returns false and leaves info at its
        /// defaults when GetDebugInfo returns 0.
        /// </summary>
        private bool GetXAndYPos(out MotionDebugInfo info)
        {
            byte[] buffer = new byte[64];
            info = new MotionDebugInfo();

            if (0 != CoreInterface.GetDebugInfo(buffer, 64))
            {
                int pos = 4;
                // Bytes 4..7 with values 0x10,0x00,0x00,0x00 give 16; the << 24 term makes a top
                // byte of 0x80 or more produce a negative int.
                info.xPos = (buffer[pos + 3] << 24) + (buffer[pos + 2] << 16) + (buffer[pos + 1] << 8) + buffer[pos];
                pos += 4;
                info.yPos = (buffer[pos + 3] << 24) + (buffer[pos + 2] << 16) + (buffer[pos + 1] << 8) + buffer[pos];
                pos += 4;
                info.nDebugInt1 = (buffer[pos + 3] << 24) + (buffer[pos + 2] << 16) + (buffer[pos + 1] << 8) + buffer[pos];
                pos += 4;
                info.nDebugInt2 = (buffer[pos + 3] << 24) + (buffer[pos + 2] << 16) + (buffer[pos + 1] << 8) + buffer[pos];
                pos += 4;
                info.nDebugInt3 = (buffer[pos + 3] << 24) + (buffer[pos + 2] << 16) + (buffer[pos + 1] << 8) + buffer[pos];
                pos += 4;
                info.nDebugInt4 = (buffer[pos + 3] << 24) + (buffer[pos + 2] << 16) + (buffer[pos + 1] << 8) + buffer[pos];
                return true;
            }

            return false;
        }

        private void m_buttonGet_Click(object sender, EventArgs e)
        {
            MotionDebugInfo info;
            bool ret = GetXAndYPos(out info);
            if (ret)
            {
                // Uses the third integer of the debug block (nDebugInt1), not xPos or yPos, and
                // divides it by 600 before placing it in the manual Z origin control.
                float yAxisPosition = info.nDebugInt1 / 600f;
                UIPreference.SetValueAndClampWithMinMax(m_numericUpDownZOrigin, m_CurrentUnit, yAxisPosition);
            }
        }

        /// <summary>
        /// Loads the Z origin from the printer parameters only when Misc.IsDYSS is true; otherwise
        /// it sets 0. Both the manual and calculated controls then show that value.
        /// </summary>
        public void OnPrinterSettingChange(USB_RPT_MainUI_Param Para)
        {
            if (Misc.IsDYSS)
            {
                m_ZOrigin = Para.PrintZOrigin;
            }
            else
            {
                m_ZOrigin = 0f;
            }

            UIPreference.SetValueAndClampWithMinMax(m_numericUpDownZOrigin, m_CurrentUnit, m_ZOrigin);
            UIPreference.SetValueAndClampWithMinMax(m_numericUpDownCalculatedZOrigin, m_CurrentUnit, m_ZOrigin);
            UIPreference.SetValueAndClampWithMinMax(m_numericUpDownHeadHeight, m_CurrentUnit, FactoryDataHelper.Instance.HeadHeight);


            if (null != m_MeasureForm)
            {
                m_MeasureForm.OnPrinterSettingChange();
            }
        }

        /// <summary>
        /// Writes m_ZOrigin back only when Misc.IsDYSS is true; otherwise Para is left unchanged.
        /// </summary>
        public void OnGetPrinterSetting(ref USB_RPT_MainUI_Param Para)
        {
            if (Misc.IsDYSS)
            {
                Para.PrintZOrigin = m_ZOrigin;
            }
        }

        public void OnPreferenceChange(UIPreference up)
        {
            // m_CurrentUnit changes before the controls are redrawn in the new unit, so their
            // ValueChanged handlers convert with the new unit. The stored values stay in inches.
            if (m_CurrentUnit != up.Unit)
            {
                m_CurrentUnit = up.Unit;
                OnUnitChange(up.Unit);
                if (null != m_MeasureForm)
                {
                    m_MeasureForm.OnPreferenceChange(up);
                }
            }

            // These fields are stored before the controls are set. The control handlers that run
            // next then read up-to-date m_protectHead and m_fallDistance when they call
            // SetFallDistance.
            m_fallDistance = up.fallDistance;
            m_protectHead = up.bProtectHead;
            m_measureBeforePrint = up.bAutoMeasureBeforePrint;
            m_head2Media = up.head2Media;

            UIPreference.SetValueAndClampWithMinMax(m_numericUpDownFallDistance, m_CurrentUnit, m_fallDistance);
            m_checkBoxProtectHead.Checked = m_protectHead;
            checkBoxMeasureBeforePrint.Checked = m_measureBeforePrint;
            UIPreference.SetValueAndClampWithMinMax(m_numericUpDownHead2Media, m_CurrentUnit, m_head2Media);
        }

        /// <summary>
        /// Returns the field values, not the control values. The fields change only through the
        /// handlers and OnPreferenceChange.
        /// </summary>
        public void OnGetPreference(ref UIPreference up)
        {
            up.fallDistance = m_fallDistance;
            up.bProtectHead = m_protectHead;
            up.bAutoMeasureBeforePrint = m_measureBeforePrint;
            up.head2Media = m_head2Media;
        }


        /// <summary>
        /// Redisplays the inch-based Z origin and head height in the new unit; it does not change
        /// m_ZOrigin.
        /// </summary>
        void OnUnitChange(UILengthUnit newUnit)
        {
            UIPreference.SetValueAndClampWithMinMax(m_numericUpDownZOrigin, newUnit, m_ZOrigin);
            UIPreference.SetValueAndClampWithMinMax(m_numericUpDownCalculatedZOrigin, newUnit, m_ZOrigin);
            UIPreference.SetValueAndClampWithMinMax(m_numericUpDownHeadHeight, newUnit, FactoryDataHelper.Instance.HeadHeight);

        }

        private void ZOriginSetting_Leave(object sender, EventArgs e)
        {
            if (m_ZOrigin < 0f)
            {
                MessageBox.Show("ZOrigin cannot less than 0.");
                m_CanAccept = false;
                return;
            }
            m_CanAccept = true;
        }

        /// <summary>
        /// Called by the host before accepting settings. It shows the same message as the Leave
        /// handler but does not touch m_CanAccept.
        /// </summary>
        public bool Check()
        {
            if (m_loaded)
            {
                if (m_ZOrigin < 0f)
                {
                    MessageBox.Show("ZOrigin cannot less than 0.");
                    return false;
                }
                return true;
            }
            else
            {
                return true;
            }
        }

        public bool CanClose()
        {
            return m_CanAccept;
        }

        private void m_numericUpDownZOrigin_ValueChanged(object sender, EventArgs e)
        {
            // Converts the typed value to inches. The control's Minimum is negative, so m_ZOrigin
            // can go below 0 here and is caught later by Leave or Check.
            m_ZOrigin = UIPreference.ToInchLength(m_CurrentUnit, (float)m_numericUpDownZOrigin.Value);
            m_CanAccept = true;
        }

        /// <summary>
        /// Checks the inputs first and stops on the first failure. It then picks the sequence: if
        /// the sensor is enabled and the user agrees, the sensor is calibrated before the media,
        /// otherwise only the media is measured. After a confirmation it asks the device to
        /// initialise; the rest of the sequence continues in OnNotify.
        /// </summary>
        private void m_buttonAutoMeasure_Click(object sender, EventArgs e)
        {
            // An exact 0 head height is rejected because CalculateZOrigin would produce a Z origin
            // without it.
            if (0f == FactoryDataHelper.Instance.HeadHeight)
            {
                MessageBox.Show("Head Height is 0, This is invalid, please measure it and input it in FactoryWrite", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (0 == m_numericUpDownHead2Media.Value)
            {
                MessageBox.Show("Media to Head cannot be 0", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The control value is converted to inches before it is compared against Offset,
            // which the formula in CalculateZOrigin treats as inches.
            if (UIPreference.ToInchLength(m_CurrentUnit, (float)m_numericUpDownHead2Media.Value) <= FactoryDataHelper.Instance.Offset)
            {
                MessageBox.Show("Media to Head cannot <= Offset", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if ((float)m_numericUpDownHead2Media.Value <= 0.1)
            {
                MessageBox.Show("Media to Head cannot less than 1mm", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string message;
            if (m_cbEnableMediaSensor.Checked)
            {
                message = string.Format("Current Media Sensor Height is {0}, do you want to calibrate?", UIPreference.ToDisplayLength(m_CurrentUnit, FactoryDataHelper.Instance.MediaSensorHeight));
                if (DialogResult.Yes == MessageBox.Show(message, "", MessageBoxButtons.YesNo))
                {
                    m_Status = MeasureStatus.MeasureMediaSensor;
                }
                else
                {
                    m_Status = MeasureStatus.MeasureMedia;
                }
            }
            else
            {
                m_Status = MeasureStatus.MeasureMedia;
            }

            string info = string.Empty;
            if (MeasureStatus.MeasureMedia == m_Status)
            {
                info = string.Format("Media Measure will start, please confirm the media had been put on platform correctly. Click 'Yes' to continue.");
            }
            else
            {
                info = string.Format("Media Sensor Measure will start, please confirm there no media on platform. Click 'Yes' to continue.");

            }

            if (DialogResult.Yes == MessageBox.Show(info, "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
            {
                // The device answers with EP6_CMD_T_MEDIA_INIT_OVER, handled in OnNotify according
                // to the m_Status set above.
                EpsonLCD.MediaMeasureInit(m_fallDistance, m_protectHead);
            }
        }

        public void OnPrinterSettingChange()
        {
        }

        /// <summary>
        /// Advances the measurement on device notifications. When initialisation finishes, the
        /// sensor path starts measuring at once, while the media path first asks the user. When a
        /// height arrives, the sensor path stores the platform height as MediaSensorHeight,
        /// switches to MeasureMedia and initialises again. The media path subtracts the platform
        /// height from the sensor height. Other commands are ignored.
        /// </summary>
        public void OnNotify(Ep6Cmd Cmd)
        {
            string msg;
            switch (Cmd)
            {
                case Ep6Cmd.EP6_CMD_T_MEDIA_INIT_OVER:
                    {
                        msg = string.Format("EP6_CMD_T_MEDIA_INIT_OVER current status is {0}", m_Status);
                        LogWriter.WriteLog(new string[] { msg }, true);
                        if (MeasureStatus.MeasureMediaSensor == m_Status)
                        {
                            EpsonLCD.StartMediaMeasure();
                        }
                        else if (MeasureStatus.MeasureMedia == m_Status)
                        {
                            if (DialogResult.Yes == MessageBox.Show(string.Format("Current Media Sensor Height is {0}. Please put material on platform and calibration",
                                UIPreference.ToDisplayLength(m_CurrentUnit, FactoryDataHelper.Instance.MediaSensorHeight)), "", MessageBoxButtons.YesNo))
                            {
                                EpsonLCD.StartMediaMeasure();
                            }
                        }
                        break;
                    }
                case Ep6Cmd.EP6_CMD_T_MEDIA_HIGH:
                    {
                        msg = string.Format("EP6_CMD_T_MEDIA_HIGH current status is {0} PlatformHeight is {1}", m_Status, EpsonLCD.GetPlatformHeight());
                        LogWriter.WriteLog(new string[] { msg }, true);
                        try
                        {
                            if (MeasureStatus.MeasureMediaSensor == m_Status)
                            {
                                FactoryDataHelper.Instance.MediaSensorHeight = EpsonLCD.GetPlatformHeight();
                                m_Status = MeasureStatus.MeasureMedia;

                                EpsonLCD.MediaMeasureInit(m_fallDistance, m_protectHead);
                            }
                            else if (MeasureStatus.MeasureMedia == m_Status)
                            {
                                // The media height would be zero or negative here, so the result
                                // is reported and the control is left unchanged.
                                if (EpsonLCD.GetPlatformHeight() >= FactoryDataHelper.Instance.MediaSensorHeight)
                                {
                                    string info = string.Format("Current platform height({0}) higher than or equal to Media Sensor Height({1}). It is unexpected. Please confirm.",
                                        UIPreference.ToDisplayLength(m_CurrentUnit, EpsonLCD.GetPlatformHeight()),
                                        UIPreference.ToDisplayLength(m_CurrentUnit, FactoryDataHelper.Instance.MediaSensorHeight));
                                    MessageBox.Show(info, "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                }
                                else
                                {
                                    // For example, a sensor height of 2.0 and a platform height of
                                    // 1.5 give a media height of 0.5. Writing it raises the
                                    // control's ValueChanged, which runs CalculateZOrigin.
                                    // m_Status stays MeasureMedia, so a later height notification
                                    // is handled the same way.
                                    float mediaHeight = FactoryDataHelper.Instance.MediaSensorHeight - EpsonLCD.GetPlatformHeight();
                                    UIPreference.SetValueAndClampWithMinMax(m_numericUpDownMediaHeight, m_CurrentUnit, mediaHeight);

                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        break;
                    }
                default:
                    break;
            }
        }


        private void m_cbEnableMediaSensor_CheckedChanged(object sender, EventArgs e)
        {
            EpsonLCD.SetMediaSensorEnable(m_cbEnableMediaSensor.Checked);
        }

        /// <summary>
        /// Values above 1 cm in inches are refused with a message and the control is reset to the
        /// limit. Accepted values are sent to the device together with the current protect-head
        /// flag.
        /// </summary>
        private void m_numericUpDownFallDistance_ValueChanged(object sender, EventArgs e)
        {
            float fallDis = UIPreference.ToInchLength(m_CurrentUnit, (float)m_numericUpDownFallDistance.Value);
            if (fallDis > 0.393700787f) // 1cm
            {
                MessageBox.Show("The fall distance must less than 1 cm.");
                UIPreference.SetValueAndClampWithMinMax(m_numericUpDownFallDistance, m_CurrentUnit, 0.39370079331436747);
                return;
            }
            m_fallDistance = fallDis;
            EpsonLCD.SetFallDistance(m_fallDistance, m_protectHead);
        }

        private void m_checkBoxProtectHead_CheckedChanged(object sender, EventArgs e)
        {
            // The device call always takes both settings, so the stored fall distance is sent
            // again with the new flag.
            m_protectHead = m_checkBoxProtectHead.Checked;
            EpsonLCD.SetFallDistance(m_fallDistance, m_protectHead);
        }

        private void checkBoxMeasureBeforePrint_CheckedChanged(object sender, EventArgs e)
        {
            // Only stored here; OnGetPreference passes it to the host, and no device call is made.
            m_measureBeforePrint = checkBoxMeasureBeforePrint.Checked;
        }
    }
}
