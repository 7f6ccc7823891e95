/*
 * Plain data holders for ink-pump timing: one work/stop pair with an enable flag, and an interval
 * form with an extra loop work/stop pair.
 */
namespace SolteBex
{
    public class InkPump
    {
        public bool m_Enable;

        public int m_WorkTime;

        public int m_StopTime;
    }

    public class IntervalInkPump
    {
        public int m_WorkTime;

        public int m_StopTime;

        public int m_LoopWorkTime;

        public int m_LoopStopTime;

    }
}
