namespace SolteBex.Setting2
{
    /// <summary>
    /// A setting page that writes its values to the printer.
    /// </summary>
    public interface ISetting
    {
        void Save();
    }
}
