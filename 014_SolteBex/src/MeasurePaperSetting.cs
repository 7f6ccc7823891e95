/*
 * Holds the paper-measure sensor offset: Load reads it from the device into the public field, and
 * Save writes that field back.
 */
namespace SolteBex
{
    public class MeasurePaperSetting
    {
        public float m_sensorOffset;

        public MeasurePaperSetting()
        {
        }

        public void Load()
        {
            EpsonLCD.GetMeasurePaperSensorOffset(ref m_sensorOffset);
        }

        public void Save()
        {
            EpsonLCD.SetMeasurePaperSensorOffset(m_sensorOffset);
        }
    }
}
