namespace SolteBex
{
    /// <summary>
    /// Ink colour names of the layout colour IDs (CoreInterface.GetLayoutColorID). The tree holds
    /// no table of the IDs; these are the names its callers test for (K, C, M, Y, W, V) and four
    /// spot colours. 0 is no colour: a spot colour slot with ID 0 is unused.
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
