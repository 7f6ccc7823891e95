/*
 * Declares an interface with one parameterless OnPreOpenPrinter callback.
 */
namespace SolteBex
{
    public interface ICustomPrintControlDetail
    {
        void OnPreOpenPrinter();
    }
}
