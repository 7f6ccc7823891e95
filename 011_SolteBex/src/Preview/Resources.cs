using System.Drawing;

namespace SolteBex.Properties
{
    /// <summary>
    /// Smallest image resources for the print preview's tool bar: blank 16x16 placeholders, white
    /// in a grey frame (the images are not in the tree).
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap selectall { get { return Blank(); } }
        internal static Bitmap selectno { get { return Blank(); } }
        internal static Bitmap AlignLeft { get { return Blank(); } }
        internal static Bitmap AlignCenter { get { return Blank(); } }
        internal static Bitmap AlignRight { get { return Blank(); } }

        private static Bitmap Blank()
        {
            Bitmap bm = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bm))
            {
                g.Clear(Color.White);
                g.DrawRectangle(Pens.Gray, 0, 0, 15, 15);
            }
            return bm;
        }
    }
}
