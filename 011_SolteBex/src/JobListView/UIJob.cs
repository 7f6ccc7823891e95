using System;
using System.Drawing;

namespace SolteBex.JobListView
{
    /// <summary>Where a job sits across the material in the strip preview.</summary>
    public enum AlignType
    {
        Left,
        Center,
        Right
    }

    /// <summary>
    /// Clip and tile of a job: the clipped part of the image (pixels) and its copies, XCnt across
    /// and YCnt down, XDis pixels apart; W is the width of the whole tiled row.
    /// </summary>
    public class JobClips
    {
        public Rectangle ClipRect;
        public int XCnt = 1;
        public int YCnt = 1;
        public int XDis;
        public int W;

        /// <summary>A small picture of the tiled layout: one grey box per copy, gaps to scale.</summary>
        public Image CreateClipsMiniature()
        {
            int cw = Math.Max(1, ClipRect.Width), ch = Math.Max(1, ClipRect.Height);
            int w = XCnt * cw + (XCnt - 1) * XDis, h = YCnt * ch;
            float scale = 64f / Math.Max(w, h);
            Bitmap bm = new Bitmap(Math.Max(1, (int)(w * scale)), Math.Max(1, (int)(h * scale)));
            using (Graphics g = Graphics.FromImage(bm))
            {
                g.Clear(Color.White);
                for (int x = 0; x < XCnt; x++)
                    for (int y = 0; y < YCnt; y++)
                        g.FillRectangle(Brushes.Gray, (x * (cw + XDis)) * scale, y * ch * scale, cw * scale - 1, ch * scale - 1);
            }
            return bm;
        }
    }

    /// <summary>A print job in the job list: its file, preview, size and placement, clip/tile and QR code settings.</summary>
    public class UIJob
    {
        public string FileLocation { get; set; }
        public string PreViewFile { get; set; }
        public string TilePreViewFile { get; set; }
        public Image Miniature { get; set; }
        /// <summary>Size of the printed job, in the unit of the material width.</summary>
        public SizeF JobSize { get; set; }
        public int ResolutionX { get; set; }
        public AlignType Align { get; set; }
        public float Margin { get; set; }
        public bool IsClip { get; set; }
        public bool IsTile { get; set; }
        public bool IsClipOrTile { get { return IsClip || IsTile; } }
        public JobClips Clips { get; set; } = new JobClips();
        public WorkPosUsageInfo WorkPosUsage { get; set; } = new WorkPosUsageInfo();

        public int QRSize { get; set; }
        public int QRAngle { get; set; }
        public int QRTextAngle { get; set; }
        public int QRFontHeight { get; set; }
        public int QRInkQuantity { get; set; }
        public int QRTextInkQuantity { get; set; }
        /// <summary>QR code and text margins, in inches.</summary>
        public float QRPaddingTop { get; set; }
        public float QRPaddingLeft { get; set; }
        public float QRTextPaddingTop { get; set; }
        public float QRTextPaddingLeft { get; set; }
    }
}
