namespace SolteBex
{
    /// <summary>Smallest UIFunctionOnOff for the print preview: the preview is shown as it is.</summary>
    public static class UIFunctionOnOff
    {
        public static bool PreviewRotate180 = false;
    }
}
