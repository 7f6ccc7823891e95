/*
 * Mirrors the work-position offsets and sizes kept by FactoryDataHelper for editing. Load copies
 * the four values in and raises ValueChanged so listeners refresh. The setters change only the
 * local copies, and Save writes all four back to FactoryDataHelper.
 */
using System.Windows.Forms;

namespace SolteBex
{
    /// <summary>
    /// Signature of the handlers notified after Load.
    /// </summary>
    public delegate void WorkPosBasicInfoChanged();
    public class WorkPosBasicInfo
    {
        public event WorkPosBasicInfoChanged ValueChanged;

        private float m_offsetXToPos1;
        public float OffsetXToPos1
        {
            get { return m_offsetXToPos1; }
            // The setters do not raise ValueChanged; only Load does.
            set
            {
                m_offsetXToPos1 = value;
            }
        }

        private float m_offsetYToPos1;
        public float OffsetYToPos1
        {
            get { return m_offsetYToPos1; }
            set
            {
                m_offsetYToPos1 = value;
            }
        }

        private float m_workPosWidth;
        public float WorkPosWidth
        {
            get { return m_workPosWidth; }
            set
            {
                m_workPosWidth = value;
            }
        }

        private float m_workPosSpace;
        public float WorkPosSpace
        {
            get { return m_workPosSpace; }
            set
            {
                m_workPosSpace = value;
            }
        }

        public void Load()
        {
            m_offsetXToPos1 = FactoryDataHelper.Instance.OriginXOffset;
            m_offsetYToPos1 = FactoryDataHelper.Instance.OriginYOffset;
            m_workPosWidth = FactoryDataHelper.Instance.WorkPosWidth;
            m_workPosSpace = FactoryDataHelper.Instance.WorkPosSpace;
            // Raised after all four values are copied, and only when at least one handler is
            // attached.
            if (ValueChanged != null)
            {
                ValueChanged();
            }
        }

        public void Save()
        {
            // Writes back all four values, including any that were not changed.
            FactoryDataHelper.Instance.OriginXOffset = m_offsetXToPos1;
            FactoryDataHelper.Instance.OriginYOffset = m_offsetYToPos1;
            FactoryDataHelper.Instance.WorkPosWidth = m_workPosWidth;
            FactoryDataHelper.Instance.WorkPosSpace = m_workPosSpace;
        }
    }
}
