namespace SolteBex
{
    /// <summary>
    /// Screen functions switched on or off for the whole program; all off unless set.
    /// </summary>
    public static class UIFunctionOnOff
    {
        public static bool PreviewRotate180;
        public static bool SupportRalvezoUVSegPowerControl;
    }
}
