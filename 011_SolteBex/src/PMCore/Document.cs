/*
 * Declares DocumentChangedHandler, a parameterless void delegate type.
 */
namespace SolteBex.PMCore
{
    public delegate void DocumentChangedHandler();

}
