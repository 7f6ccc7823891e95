/*
 * An empty class that holds no data and has only a parameterless constructor.
 */
namespace SolteBex
{
    public class SW_HeadBoard
    {
        public SW_HeadBoard()
        { }
    }
}
