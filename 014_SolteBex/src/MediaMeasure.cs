/*
 * Measures media thickness through a handshake with the device. Start sends the init command and
 * blocks, while device notifications passed to HandleEP6Cmd on another thread continue the
 * measurement and finally release Start with the platform height. Start then derives the expected
 * Z origin from factory data. If asked, it pushes that origin to the device and moves there, which
 * blocks again until HandleEp6CmdEpson_MainUI_Param signals that the parameters were accepted.
 */
using System.Threading;

namespace SolteBex
{
    public class MediaMeasure
    {
        /// <summary>
        /// Set when a platform height arrives or power is lost; Start waits on it.
        /// </summary>
        private ManualResetEvent m_measureComplete;
        /// <summary>
        /// Set when the device confirms the main UI parameters; MoveToExpectedZOrigin waits on it.
        /// </summary>
        private ManualResetEvent m_setZOriginComplete;
        private float m_latestPlatformHeight;
        private float m_expectedZOrigin;
        /// <summary>
        /// True only while Start runs, so device notifications outside a measurement are ignored.
        /// </summary>
        private bool m_startMeasure;
        private bool m_powerOff;

        public MediaMeasure()
        {
            m_measureComplete = new ManualResetEvent(false);
            m_setZOriginComplete = new ManualResetEvent(false);
        }

        public void HandlePowerOff()
        {
            // Setting the event releases a Start that is waiting, so power loss does not hang it;
            // Start then returns without computing a new Z origin.
            m_powerOff = true;
            m_measureComplete.Set();
        }

        public void HandleEP6Cmd(Ep6Cmd cmd)
        {
            if( !m_startMeasure )
                return;

            switch( cmd )
            {
                //Measure Last Media Height
                case Ep6Cmd.EP6_CMD_T_MEDIA_HIGH:
                    // The height is stored before the event is set, so Start reads the new value
                    // once it wakes.
                    m_latestPlatformHeight = EpsonLCD.GetPlatformHeight();
                    m_measureComplete.Set();
                    break;
                //Continue to measure thickness
                case Ep6Cmd.EP6_CMD_T_MEDIA_INIT_OVER:
                    // After init completes, the actual measurement is started; its result arrives
                    // later as EP6_CMD_T_MEDIA_HIGH.
                    EpsonLCD.StartMediaMeasure();
                    break;
            }
        }

        public void Start(UIPreference up,bool MoveToNewZOrigin)
        {
            m_startMeasure = true;
            m_powerOff = false;
            // Reset before init is sent, so a signal left over from an earlier run cannot release
            // the wait early.
            m_measureComplete.Reset();

            EpsonLCD.MediaMeasureInit(up.fallDistance,up.bProtectHead);
            // There is no timeout: Start blocks until a height notification or a power-off
            // arrives.
            m_measureComplete.WaitOne();
            if( m_powerOff )
            {
                m_startMeasure = false;
                return;
            }

            // Example: a sensor height of 3.0 and a platform height of 2.5 give 0.5 of media. With
            // Offset 1.0, HeadHeight 2.0 and head2Media 0.1, the Z origin is 1.0 + 2.0 - 0.5 - 0.1
            // = 2.4 inch, logged as 6.096 cm.
            float fMediaHeightFromPanel = FactoryDataHelper.Instance.MediaSensorHeight - m_latestPlatformHeight;

            m_expectedZOrigin = FactoryDataHelper.Instance.Offset 
                + FactoryDataHelper.Instance.HeadHeight 
                - fMediaHeightFromPanel
                - up.head2Media;   

            CoreInterface.WriteLogNormal(string.Format("MediaHeight:{0}cm ZOrigin:{1}cm",
                fMediaHeightFromPanel * 2.54f,m_expectedZOrigin * 2.54f));

            if( MoveToNewZOrigin )
            {
                USB_RPT_MainUI_Param param = new USB_RPT_MainUI_Param();
                // The current parameters are read first, so only PrintZOrigin changes.
                EpsonLCD.GetMainUI_Param(ref param);
                param.PrintZOrigin = GetExpectZOrigin();
                MoveToExpectedZOrigin(param);
            }

            m_startMeasure = false;
        }

        //Unit: Inch
        public float GetExpectZOrigin()
        {
            return m_expectedZOrigin;
        }

        public void MoveToExpectedZOrigin(USB_RPT_MainUI_Param param)
        {
            // Reset before sending, so only the confirmation of this write releases the wait; the
            // move starts only after that confirmation.
            m_setZOriginComplete.Reset();
            EpsonLCD.SetMainUI_Param(param);
            m_setZOriginComplete.WaitOne();
            EpsonLCD.MoveToZOrigin();
        }

        public void HandleEp6CmdEpson_MainUI_Param()
        {
            m_setZOriginComplete.Set();
        }
    }
}
