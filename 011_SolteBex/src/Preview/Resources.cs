using System.Drawing;

namespace SolteBex.Properties
{
    /// <summary>
    /// Smallest image resources for the print preview's tool bar: blank 16x16 placeholders (the
    /// images are not in the tree).
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap selectall { get { return new Bitmap(16, 16); } }
        internal static Bitmap selectno { get { return new Bitmap(16, 16); } }
        internal static Bitmap AlignLeft { get { return new Bitmap(16, 16); } }
        internal static Bitmap AlignCenter { get { return new Bitmap(16, 16); } }
        internal static Bitmap AlignRight { get { return new Bitmap(16, 16); } }
    }
}
