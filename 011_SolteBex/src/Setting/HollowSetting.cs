/*
 * Edits a hollow pattern setting: a shape sized and placed in centimetres on a canvas, optionally
 * centred. SetHollowDataSetting loads a setting into the controls and shows a preview.
 * GetHollowDataSetting copies the controls back, but when SaveData is true it copies only the
 * enabled flag until Apply has run. BuildPattern turns centimetres into pixels and draws the
 * shape, either as a 32-bit preview at 600 DPI or as a 1-bit image made by BitmapTo1Bpp. Apply
 * writes that 1-bit image to a file and sets the flag that unlocks the full copy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;

namespace SolteBex.Setting
    {
    public partial class HollowSetting : UserControl
    {
        /// <summary>
        /// Set only by a successful Apply. Until then a saving GetHollowDataSetting leaves every
        /// field but bEnabled untouched in the caller's setting.
        /// </summary>
        private bool bApply = false;
        private IContainer components;
        /// <summary>
        /// GetHollowDataSetting copies Rx and Ry into ResolutionX and ResolutionY, so they become
        /// the DPI of the applied 1-bit pattern.
        /// </summary>
        private int Rx = 360;
        private int Ry = 600;

        public HollowSetting()
        {
            this.InitializeComponent();

            // With a floor of zero, a negative value passed to SetHollowDataSetting throws there,
            // and its catch skips every later assignment.
            this.numericUpDownCanvasWidth.Minimum = 0;
            this.numericUpDownCanvasWidth.Maximum = int.MaxValue;
            this.numericUpDownCanvasHeight.Minimum = 0;
            this.numericUpDownCanvasHeight.Maximum = int.MaxValue;

            this.numericUpDownTop.Minimum = 0;
            this.numericUpDownTop.Maximum = int.MaxValue;
            this.numericUpDownLeft.Minimum = 0;
            this.numericUpDownLeft.Maximum = int.MaxValue;
            this.numericUpDownSide1.Minimum = 0;
            this.numericUpDownSide1.Maximum = int.MaxValue;
            this.numericUpDownSide2.Minimum = 0;
            this.numericUpDownSide2.Maximum = int.MaxValue;


            // Items are added in Enum.GetValues order, so list index and enum value map to each
            // other as long as the enum values run 0, 1, 2 in that order.
            this.listShape.Items.Clear();
            foreach (PatternShape type in Enum.GetValues(typeof(PatternShape)))
            {
                this.listShape.Items.Add(ResString.GetEnumDisplayName(typeof(PatternShape), type));
            }
        }

        public void SetHollowDataSetting(HollowDataSetting ss)
        {
            try
            {
                // Order matters here: an assignment that throws stops the rest, which leaves later
                // controls and the preview unchanged.
                this.numericUpDownCanvasWidth.Value = (decimal)ss.CanvasWidth;
                this.numericUpDownCanvasHeight.Value = (decimal)ss.CanvasHeight;

                this.checkBoxCenter.Checked = ss.bCenter;
                this.listShape.SelectedIndex = (int)ss.Shape;
                this.numericUpDownTop.Value = (decimal)ss.Top;
                this.numericUpDownLeft.Value = (decimal)ss.Left;
                this.numericUpDownSide1.Value = (decimal)ss.Side1;
                this.numericUpDownSide2.Value = (decimal)ss.Side2;
                this.checkBoxEnabled.Checked = ss.bEnabled;

                // Type 1 yields the white-on-black 600 DPI preview.
                Bitmap bm = BuildPattern(ss, 1);
                this.pictureBox1.Image = bm;
            }
            catch
            { }
        }

        public void GetHollowDataSetting(ref HollowDataSetting ss, bool SaveData = true)
        {
            try
            {
                // This is copied before the early return, so the enabled flag is saved even when
                // nothing has been applied.
                ss.bEnabled = this.checkBoxEnabled.Checked;

                if (SaveData && bApply == false)
                {
                    return;
                }
                ss.CanvasWidth = (float)this.numericUpDownCanvasWidth.Value;
                ss.CanvasHeight = (float)this.numericUpDownCanvasHeight.Value;

                ss.bCenter = this.checkBoxCenter.Checked;
                ss.Shape = (PatternShape)this.listShape.SelectedIndex;
                ss.Top = (float)this.numericUpDownTop.Value;
                ss.Left = (float)this.numericUpDownLeft.Value;
                ss.Side1 = (float)this.numericUpDownSide1.Value;
                ss.Side2 = (float)this.numericUpDownSide2.Value;
                // Rx and Ry come from fields, not controls, so the user cannot change them in this
                // control.
                ss.ResolutionX = Rx;
                ss.ResolutionY = Ry;
            }
            catch
            { }
        }


        /// <summary>
        /// Type 1 draws white on black at 600 DPI and returns the 32-bit bitmap. Any other type is
        /// converted to 1 bpp, and type 2 also uses the setting's own resolution and draws black on
        /// white.
        /// </summary>
        public Bitmap BuildPattern(HollowDataSetting data, int type)
        {
            Bitmap bm;
            Color colorBk = Color.Black;
            Color colorDrw = Color.White;
            int DPIX = 600;
            int DPIY = 600;
            if (type == 2)
            {
                DPIX = data.ResolutionX;
                DPIY = data.ResolutionY;
                colorBk = Color.White;
                colorDrw = Color.Black;
            }
            // Centimetres to pixels: 5 cm at 600 DPI is 5 / 2.54 * 600 = 1181.1, truncated to
            // 1181, then rounded up to the next multiple of 32, which is 1184.
            int bmW = (int)((data.CanvasWidth / 2.54) * DPIX);
            int bmH = (int)((data.CanvasHeight / 2.54) * DPIY);
            if (bmW % 32 != 0)
            {
                bmW = ((bmW + 31) / 32) * 32;
            }
            Bitmap bmTmp = new Bitmap(bmW, bmH, PixelFormat.Format32bppArgb);
            Graphics gp = Graphics.FromImage(bmTmp);
            gp.Clear(colorBk);
            SolidBrush brush = new SolidBrush(colorDrw);

            // Top and Side2 scale by vertical DPI and Left and Side1 by horizontal DPI, so Side1
            // is the shape's width and Side2 its height.
            int top = (int)((data.Top / 2.54) * DPIY);
            int left = (int)((data.Left/ 2.54) * DPIX);
            int s1 = (int)((data.Side1 / 2.54) * DPIX);
            int s2 = (int)((data.Side2 / 2.54) * DPIY);
            switch (data.Shape)
            {
                case PatternShape.Cricle:
                    {
                        if (data.bCenter)
                        {
                            // Example: bmH 1000 and s2 300 give top 350, so the shape sits 350
                            // pixels from both the top and the bottom edge.
                            top = bmH / 2 - s2 / 2;
                            left = bmW / 2 - s1 / 2;
                        }
                        gp.FillEllipse(brush, left, top, s1, s2);
                        break;
                    }
                case PatternShape.Rect:
                    {
                        if (data.bCenter)
                        {
                            top = bmH / 2 - s2 / 2;
                            left = bmW / 2 - s1 / 2;
                        }
                        gp.FillRectangle(brush, left, top, s1, s2);
                        break;
                    }
                case PatternShape.Triangle:
                    {
                        // This draws an equilateral triangle of side s1 with its base at the
                        // bottom and its apex at the top centre, and Side2 is ignored. For s1 600
                        // the height is 600 * 0.866 = 519.
                        int Length = s1;
                        int Length2 = (int)(Length * Math.Sqrt(3) / 2);
                        if (data.bCenter)
                        {
                            top = bmH / 2 - Length2 / 2;
                            left = bmW / 2 - Length / 2;
                        }
                        Point[] pnts = new Point[3];
                        pnts[0] = new Point(left, top + Length2);
                        pnts[1] = new Point(left + Length, top + Length2);
                        pnts[2] = new Point(left + Length / 2, top);
                        GraphicsPath p = new GraphicsPath();
                        p.AddLines(pnts);
                        // Anti-aliasing is switched on only for the slanted triangle edges.
                        gp.SmoothingMode = SmoothingMode.AntiAlias;
                        gp.FillPath(brush, p);
                        gp.SmoothingMode = SmoothingMode.Default;
                        break;
                    }
            }
            if (type == 1)
            {
                bm = bmTmp;
            }
            else
            {
                // The 32-bit image is replaced by its 1-bit conversion, which is then tagged with
                // the setting's DPI.
                bm = BitmapTo1Bpp(bmTmp);
                bm.SetResolution(data.ResolutionX, data.ResolutionY);
            }
            return bm;
        }

        /// <summary>
        /// Each pixel is thresholded on HSL brightness: 0.5 or more sets its bit, and anything
        /// darker leaves it clear. Bits are packed most significant first, so x 10 lands in byte 1
        /// with mask 0x80 &gt;&gt; 2 = 0x20.
        /// </summary>
        public static Bitmap BitmapTo1Bpp(Bitmap img)
        {
            int w = img.Width;
            int h = img.Height;

            Bitmap bmp = new Bitmap(w, h, PixelFormat.Format1bppIndexed);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadWrite, PixelFormat.Format1bppIndexed);
            for (int y = 0; y < h; y++)
            {
                // One row holds (w + 7) / 8 bytes, so 1184 pixels give 148. Only these bytes are
                // copied, and any stride padding beyond them keeps what LockBits returned.
                byte[] scan = new byte[(w + 7) / 8];
                for (int x = 0; x < w; x++)
                {
                    if (img.GetPixel(x, y).GetBrightness() >= 0.5)
                    {
                        scan[x / 8] |= (byte)(0x80 >> (x % 8));
                    }
                }
                // Each row is written at Scan0 plus y strides, because the stride can exceed the
                // packed row length.
                Marshal.Copy(scan, 0, (IntPtr)((long)data.Scan0 + data.Stride * y), scan.Length);
            }
            bmp.UnlockBits(data);

            return bmp;
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {

            HollowDataSetting ss = new HollowDataSetting();
            // Passing false reads every control, even before Apply has run.
            this.GetHollowDataSetting(ref ss , false);
            // A zero canvas makes no bitmap, so nothing is built.
            if (ss.CanvasWidth <= 0 || ss.CanvasHeight <= 0)
            {
                return;
            }
            Bitmap bm = BuildPattern(ss, 1);
            this.pictureBox1.Image = bm;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            HollowDataSetting ss = new HollowDataSetting();
            this.GetHollowDataSetting(ref ss , false);
            if (ss.CanvasWidth <= 0 || ss.CanvasHeight <= 0)
            {
                return;
            }

            Bitmap bm = BuildPattern(ss, 2);
            // The path is relative, so the file lands in the process's current working directory,
            // and an existing file is deleted first.
            string path = "hollowPattern.bmp";
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            bm.Save(path, ImageFormat.Bmp);
            // This is set only after Save returns, so an exception above leaves bApply as it was.
            bApply = true;
        }
    }
}
