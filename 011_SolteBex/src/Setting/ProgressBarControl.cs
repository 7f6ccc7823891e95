/*
 * Draws a vertical progress bar as a user control. A foreground-coloured block fills it from the
 * bottom up in proportion to a value from 0 to 100, and a docked, transparent label shows that
 * value as a percentage. Setting Val clamps the number, updates the label and invalidates the
 * control, so the next paint redraws the fill.
 */
using System.Drawing;
using System.Windows.Forms;
namespace SolteBex.Setting
{
    public class ProgressBarControl : UserControl
    {
        #region Prop
        private Color pBackgroundColor = Color.FromArgb(217,218,219);

        private Color pForegroundColor = Color.Green;

        private int val = 0;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label_Percent;

        public int Val
        {
            get { return val; }
            set
            {
                // Out-of-range values are clamped rather than rejected, so -5 stores 0 and 250
                // stores 100.
                if (value < 0)
                    value = 0;

                if (value > 100)
                    value = 100;
                val = value;

                this.label_Percent.Text = val + "%";
                this.Invalidate();
            }
        }


        public Color PBackgroundColor
        {
            get
            {
                return pBackgroundColor;
            }
            set
            {
                // The colour is also copied to BackColor, so the unfilled area shows it.
                this.BackColor = (pBackgroundColor = value);
            }
        }


        public Color PForegroundColor
        {
            get
            {
                return pForegroundColor;
            }
            set
            {
                pForegroundColor = value;
            }
        }

        #endregion
        public ProgressBarControl()
        {
            InitializeComponent();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            SolidBrush brush = new SolidBrush(pForegroundColor);
            float percent = (float)val / 100;
            Rectangle rectangle = ClientRectangle;
            int height = rectangle.Height;
            rectangle.Width = this.Width;
            // Fill height is the client height scaled by the fraction and truncated; for example,
            // height 61 at Val 50 gives 30, and the next line puts its top at 31 so it rests on
            // the bottom edge.
            rectangle.Height = (int)(rectangle.Height * percent);
            rectangle.Location = new Point(rectangle.Location.X, height - rectangle.Height);
            g.FillRectangle(brush, rectangle);
            brush.Dispose();
        }


        private void InitializeComponent()
        {
            this.label_Percent = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // label_Percent
            //
            this.label_Percent.BackColor = System.Drawing.Color.Transparent;
            this.label_Percent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Percent.Location = new System.Drawing.Point(0, 0);
            this.label_Percent.Name = "label_Percent";
            this.label_Percent.Size = new System.Drawing.Size(29, 61);
            this.label_Percent.TabIndex = 0;
            this.label_Percent.Text = "100%";
            this.label_Percent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ProgressBarControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_Percent);
            this.Name = "ProgressBarControl";
            this.Size = new System.Drawing.Size(29, 61);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
