/*
 * Spraying settings whose setters clamp only from above: both intensities are capped at 5 and both
 * times at 65500. Nothing clamps from below, so negative values are stored as given. IsOpenBefore
 * is a plain flag.
 */
namespace SolteBex
{
    public class SprayingInfo
    {
        private bool _isOpenBefore;
        private int _intensityBefore;
        private int _intensityHand;
        private int _timeBefore;
        private int _timeHand;
        private ushort _ASF;

        public bool IsOpenBefore
        {
            get { return _isOpenBefore; }
            set { _isOpenBefore = value; }
        }

        public int IntensityBefore
        {
            get { return _intensityBefore; }
            set
            {
                // For example, setting 8 stores 5, while -3 is stored as -3.
                if (value > 5)
                {
                    value = 5;
                }
                _intensityBefore = value;
            }
        }

        public int IntensityHand
        {
            get { return _intensityHand; }
            set
            {
                if (value > 5)
                {
                    value = 5;
                }
                _intensityHand = value;
            }
        }

        public int TimeBefore
        {
            get { return _timeBefore; }
            set
            {
                // For example, 70000 is stored as 65500 and 65499 is stored unchanged; TimeHand
                // applies the same rule.
                if (value > 65500)
                {
                    value = 65500;
                }
                _timeBefore = value;
            }
        }

        public int TimeHand
        {
            get { return _timeHand; }
            set
            {
                if (value > 65500)
                {
                    value = 65500;
                }
                _timeHand = value;
            }
        }

        public ushort ASF
        {
            get { return _ASF; }
            set
            {
                if (value > 65535)
                {
                    value = 65535;
                }
                _ASF = value;
            }
        }
    }
}
