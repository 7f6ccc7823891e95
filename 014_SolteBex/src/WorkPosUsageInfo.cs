/*
 * Works out the print X/Y origin and tiling across three work positions of equal width with a
 * fixed gap between them, chosen by a three-character mask such as "011". Calculate reads the
 * factory origin offsets, position width and gap from FactoryDataHelper. It sets the tile count,
 * the spacing between tiles and the base X for the mask, adds the job offsets, and then raises
 * ValueChanged. The constructor starts with mask "001" and the disabled flag.
 */
namespace SolteBex
{
    public delegate void WorkPosUsageInfoChanged();

    public class WorkPosUsageInfo
    {
        public event WorkPosUsageInfoChanged ValueChanged;

        public bool m_enabled;

        public float m_printStartXOffsetInWorkPos;

        public float m_printStartYOffsetInWorkPos;

        public string m_workPosUsage;

        public float m_originX;

        public float m_originY;

        public int m_tileCount;

        public float m_space;

        public WorkPosUsageInfo()
        {
            this.m_workPosUsage = "001";
            this.m_enabled = false;

        }

        /// <summary>
        /// The mask argument is used only for the choice here; it is not copied into
        /// m_workPosUsage.
        /// </summary>
        public void Calculate(float jobWidth, float workPosOffsetX, float workPosOffsetY, string workPosUsage)
        {
            float offsetX = FactoryDataHelper.Instance.OriginXOffset;
            float offsetY = FactoryDataHelper.Instance.OriginYOffset;
            float client_width = FactoryDataHelper.Instance.WorkPosWidth;
            float space = FactoryDataHelper.Instance.WorkPosSpace;

            if ("111" == workPosUsage)
            {
                m_tileCount = 3;
                // m_space is the gap from the end of one job to the start of the next. With width
                // 300, gap 20 and a job 250 wide: "111" gives 20 + 50 = 70, so tiles start 320
                // apart. "101" gives 40 + 300 + 50 = 390, so the two tiles start 640 apart.
                m_space = space + (client_width - jobWidth);
                m_originX = offsetX;
            }
            else if ("011" == workPosUsage)
            {
                m_tileCount = 2;
                m_space = space + (client_width - jobWidth);
                m_originX = offsetX;
            }
            else if ("110" == workPosUsage)
            {
                m_tileCount = 2;
                m_space = space + (client_width - jobWidth);
                m_originX = offsetX + client_width + space;
            }
            else if ("101" == workPosUsage)
            {
                m_tileCount = 2;
                m_space = space * 2 + client_width + (client_width - jobWidth);
                m_originX = offsetX;
            }
            else if ("001" == workPosUsage)
            {
                // For a single position, the character set to '1' selects the base X: "001" is
                // offsetX, "010" adds width + gap, and "100" adds twice that.
                m_tileCount = 1;
                m_space = 0;
                m_originX = offsetX;
            }
            else if ("010" == workPosUsage)
            {
                m_tileCount = 1;
                m_space = 0;
                m_originX = offsetX + client_width + space;
            }
            else if ("100" == workPosUsage)
            {
                m_tileCount = 1;
                m_space = 0;
                m_originX = offsetX + client_width * 2 + space * 2;
            }

            // An unlisted mask leaves the tile count, spacing and base X from the previous call (0
            // on a new object), and the X offset is still added to that earlier value.
            m_originX += workPosOffsetX;
            // Y depends only on the factory offset and the job offset, never on the mask.
            m_originY = offsetY + workPosOffsetY;

            // Handlers run synchronously, after all fields for this call are set.
            if (ValueChanged != null)
            {
                ValueChanged();
            }
        }
    }
}
