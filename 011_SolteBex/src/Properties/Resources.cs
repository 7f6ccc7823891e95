using System.Drawing;

namespace SolteBex.Properties
{
    /// <summary>
    /// The program's button images; the tree holds none, so each is a blank 16x16 placeholder.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap foward { get { return Blank(); } }
        internal static Bitmap back { get { return Blank(); } }
        internal static Bitmap light { get { return Blank(); } }
        internal static Bitmap selectall { get { return Blank(); } }
        internal static Bitmap selectno { get { return Blank(); } }
        internal static Bitmap AlignLeft { get { return Blank(); } }
        internal static Bitmap AlignCenter { get { return Blank(); } }
        internal static Bitmap AlignRight { get { return Blank(); } }
    }
}
