/*
 * Keeps the print start origin in two forms: the actual origin stored on the device, and a
 * displayed origin equal to the actual origin minus a correction offset kept in factory data. Load
 * reads the origins, offsets and media limits, raises the origins up to the offsets and writes any
 * change back. Save stores the offsets in factory data and the origins on the device. The display
 * and offset setters raise ValueChanged only when the value differs, while the actual-origin
 * setters raise nothing.
 */
namespace SolteBex
{
    public delegate void PrintStartPosChanged();
    public class PrintStartPosHelper
    {
        public event PrintStartPosChanged ValueChanged;
        private float m_displayOriginX = 0;
        private float m_displayOriginY = 0;
        private float m_actualOriginX;
        private float m_actualOriginY;
        private float m_originXOffset;
        private float m_originYOffset;
        private float m_maxOriginX = 0;
        private float m_maxOriginY = 0;

        /// <summary>
        /// Reading derives the value from the actual origin, and setting moves the actual origin.
        /// For example, with an offset of 5, setting the display value to 10 gives an actual origin
        /// of 15.
        /// </summary>
        public float DisplayOriginX
        {
            get { return (m_actualOriginX - m_originXOffset); }
            set
            {
                if (DisplayOriginX != value)
                {
                    m_displayOriginX = value;
                    m_actualOriginX = m_displayOriginX + m_originXOffset;
                    if (this.ValueChanged != null)
                        this.ValueChanged();
                }
            }
        }
        public float DisplayOriginY
        {
            get { return (m_actualOriginY - m_originYOffset); }
            set
            {
                if (DisplayOriginY != value)
                {
                    m_displayOriginY = value;
                    m_actualOriginY = m_displayOriginY + m_originYOffset;
                    if (this.ValueChanged != null)
                        this.ValueChanged();
                }
            }
        }

        public float ActualOriginX
        {
            get { return m_actualOriginX; }
            set { m_actualOriginX = value; }
        }
        public float ActualOriginY
        {
            get { return m_actualOriginY; }
            set { m_actualOriginY = value; }
        }
        /// <summary>
        /// 出膜时X方向距离额外增加的长度
        /// </summary>
        public float OriginXCorrect
        {
            get { return this.m_originXOffset; }
            set
            {
                // Changing the offset leaves the actual origin in place, so the displayed origin
                // moves the other way: with an actual origin of 15, raising the offset from 5 to 8
                // makes the display read 7.
                if (m_originXOffset != value)
                {
                    m_originXOffset = value;
                    if (this.ValueChanged != null)
                        this.ValueChanged();
                }
            }
        }
        /// <summary>
        /// 出膜时Y方向距离额外增加的长度
        /// </summary>
        public float OriginYCorrect
        {
            get { return m_originYOffset; }
            set
            {
                if (m_originYOffset != value)
                {
                    this.m_originYOffset = value;
                    if (this.ValueChanged != null)
                        this.ValueChanged();
                }
            }
        }
        public float MaxOriginX { get { return m_maxOriginX; } }
        public float MaxOriginY { get { return m_maxOriginY; } }
        public float MaxDisplayOriginX { get { return (MaxOriginX - OriginXCorrect); } }
        public float MaxDisplayOriginY { get { return (MaxOriginY - OriginYCorrect); } }

        public PrintStartPosHelper()
        { }
        public void Load()
        {
            USB_RPT_MainUI_Param mainUI = new USB_RPT_MainUI_Param();
            EpsonLCD.GetMainUI_Param(ref mainUI);
            m_actualOriginX = mainUI.PrintOrigin;
            m_actualOriginY = mainUI.PrintYOrigin;
            // The offsets must be loaded before Correct runs, because Correct compares against
            // OriginXCorrect and OriginYCorrect, which return these fields.
            m_originXOffset = FactoryDataHelper.Instance.OriginXOffset;
            m_originYOffset = FactoryDataHelper.Instance.OriginYOffset;
            USB_RPT_Media_Info mediaInfo = new USB_RPT_Media_Info();
            EpsonLCD.GetMedia_Info(ref mediaInfo);
            // The X limit adds the origin as read from the device, before any correction, to the
            // media width; the Y limit is the media height alone.
            m_maxOriginX = (mediaInfo.MediaWidth + mainUI.PrintOrigin);
            m_maxOriginY = mediaInfo.MediaHeight;
            // The corrected record is written back only when an origin was raised, but
            // ValueChanged fires once either way.
            if (Correct(ref mainUI))
            {
                m_actualOriginX = mainUI.PrintOrigin;
                m_actualOriginY = mainUI.PrintYOrigin;
                EpsonLCD.SetMainUI_Param(mainUI);
            }

            if (this.ValueChanged != null)
                this.ValueChanged();
        }
        public void Save()
        {
            FactoryDataHelper.Instance.OriginXOffset = m_originXOffset;
            FactoryDataHelper.Instance.OriginYOffset = m_originYOffset;

            // Reading the current record first and changing only the two origins keeps the
            // device's other main-UI settings as they were.
            USB_RPT_MainUI_Param mainUI = new USB_RPT_MainUI_Param();
            EpsonLCD.GetMainUI_Param(ref mainUI);
            mainUI.PrintOrigin = m_actualOriginX;
            mainUI.PrintYOrigin = m_actualOriginY;
            EpsonLCD.SetMainUI_Param(mainUI);
        }
        /// <summary>
        /// Raises each origin that lies below its offset up to that offset and reports whether it
        /// changed anything. For example, PrintOrigin 2 with an offset of 5 becomes 5 and returns
        /// true, while a value equal to its offset is left alone.
        /// </summary>
        public bool Correct(ref USB_RPT_MainUI_Param sUSB_RPT_MainUI_Param)
        {
            bool flag = false;
            if (sUSB_RPT_MainUI_Param.PrintOrigin < OriginXCorrect)
            {
                sUSB_RPT_MainUI_Param.PrintOrigin = OriginXCorrect;
                flag = true;
            }
            if (sUSB_RPT_MainUI_Param.PrintYOrigin < OriginYCorrect)
            {
                sUSB_RPT_MainUI_Param.PrintYOrigin = OriginYCorrect;
                flag = true;
            }
            return flag;
        }
    }
}
