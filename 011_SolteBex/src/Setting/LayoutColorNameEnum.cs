namespace SolteBex
{
    /// <summary>
    /// Ink colour names of the layout colour IDs (CoreInterface.GetLayoutColorID); 0 is no colour.
    /// </summary>
    public enum LayoutColorNameEnum
    {
        None,
        Y,
        M,
        C,
        K,
        W,
        V,
        S1,
        S2,
        S3,
        S4
    }
}
