namespace SolteBex
{
    /// <summary>Questions asked before an action; the text is ResString's Confirm_&lt;name&gt;.</summary>
    public enum Confirm
    {
        NEW_DOCUMENT,
        OPEN_DOCUMENT,
        CLOSE_DOCUMENT,
        CLOSE
    }
}
