// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy of that assembly is not
// implemented: Series.Add, ChartAreas.Add and BeginInit throw NotImplementedException): only the
// members WELBEVIO calls. The chart holds its series and paints each Line series as a polyline
// scaled to the first chart area's axes (limits not set are taken from the data); moving the
// mouse over a point raises GetToolTipText and shows the text the handler gives.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Only Line is defined here. The library's enum has many more chart types.
    /// </summary>
    public enum SeriesChartType { Line }

    /// <summary>
    /// Only two values are defined here. The library's enum names many more chart elements, so a
    /// handler sees only these two.
    /// </summary>
    public enum ChartElementType { Nothing, DataPoint }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }
    }

    public class Series
    {
        public string Name { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; } = 1;
        public int ShadowOffset { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        public bool IsValueShownAsLabel { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class Axis
    {
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
    }

    public class ChartArea
    {
        public ChartArea(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public Series Series { get; set; }
        public int PointIndex { get; set; } = -1;
    }

    public class ToolTipEventArgs : EventArgs
    {
        public ToolTipEventArgs(HitTestResult result)
        {
            HitTestResult = result;
        }

        public HitTestResult HitTestResult { get; }
        public string Text { get; set; } = "";
    }

    public class Chart : Control, ISupportInitialize
    {
        private const int Gap = 30;
        private readonly ToolTip m_ToolTip = new ToolTip();

        public Chart()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            Series = new ChartCollection<Series>(this);
            ChartAreas = new ChartCollection<ChartArea>(this);
        }

        public Collection<Series> Series { get; }
        public Collection<ChartArea> ChartAreas { get; }

        public event EventHandler<ToolTipEventArgs> GetToolTipText;

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>Axis limits: those set on the first chart area, the rest from the data.</summary>
        private RectangleF Limits()
        {
            List<DataPoint> points = Series.SelectMany(s => s.Points).ToList();
            double xMin = points.Count > 0 ? points.Min(p => p.XValue) : 0, xMax = points.Count > 0 ? points.Max(p => p.XValue) : 1;
            double yMin = points.Count > 0 ? points.Min(p => p.YValues[0]) : 0, yMax = points.Count > 0 ? points.Max(p => p.YValues[0]) : 1;
            if (ChartAreas.Count > 0)
            {
                ChartArea area = ChartAreas[0];
                xMin = double.IsNaN(area.AxisX.Minimum) ? xMin : area.AxisX.Minimum;
                xMax = double.IsNaN(area.AxisX.Maximum) ? xMax : area.AxisX.Maximum;
                yMin = double.IsNaN(area.AxisY.Minimum) ? yMin : area.AxisY.Minimum;
                yMax = double.IsNaN(area.AxisY.Maximum) ? yMax : area.AxisY.Maximum;
            }
            return new RectangleF((float)xMin, (float)yMin, (float)Math.Max(xMax - xMin, 1e-6), (float)Math.Max(yMax - yMin, 1e-6));
        }

        private PointF ToScreen(DataPoint p, RectangleF limits)
        {
            float w = Math.Max(Width - 2 * Gap, 1), h = Math.Max(Height - 2 * Gap, 1);
            return new PointF(Gap + (float)(p.XValue - limits.X) / limits.Width * w,
                Height - Gap - (float)(p.YValues[0] - limits.Y) / limits.Height * h);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            RectangleF limits = Limits();
            e.Graphics.DrawRectangle(Pens.Gray, Gap, Gap, Width - 2 * Gap, Height - 2 * Gap);
            e.Graphics.DrawString(limits.Left.ToString("G4"), Font, Brushes.Black, Gap, Height - Gap + 2);
            e.Graphics.DrawString(limits.Right.ToString("G4"), Font, Brushes.Black, Width - 2 * Gap, Height - Gap + 2);
            e.Graphics.DrawString(limits.Top.ToString("G4"), Font, Brushes.Black, 0, Height - Gap - Font.Height);
            e.Graphics.DrawString(limits.Bottom.ToString("G4"), Font, Brushes.Black, 0, Gap);
            foreach (Series series in Series.Where(s => s.ChartType == SeriesChartType.Line && s.Points.Count > 1))
                using (Pen pen = new Pen(series.Color.IsEmpty ? ForeColor : series.Color, series.BorderWidth))
                    e.Graphics.DrawLines(pen, series.Points.Select(p => ToScreen(p, limits)).ToArray());
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (GetToolTipText == null)
                return;
            RectangleF limits = Limits();
            HitTestResult result = new HitTestResult();
            foreach (Series series in Series)
                for (int i = 0; i < series.Points.Count; i++)
                {
                    PointF p = ToScreen(series.Points[i], limits);
                    if (Math.Abs(p.X - e.X) <= 4 && Math.Abs(p.Y - e.Y) <= 4)
                        result = new HitTestResult { ChartElementType = ChartElementType.DataPoint, Series = series, PointIndex = i };
                }
            ToolTipEventArgs args = new ToolTipEventArgs(result);
            GetToolTipText(this, args);
            if (args.Text != m_ToolTip.GetToolTip(this))
                m_ToolTip.SetToolTip(this, args.Text);
        }

        /// <summary>A chart's collection: a change repaints the chart.</summary>
        private class ChartCollection<T> : Collection<T>
        {
            private readonly Control m_Owner;

            public ChartCollection(Control owner)
            {
                m_Owner = owner;
            }

            protected override void InsertItem(int index, T item) { base.InsertItem(index, item); m_Owner.Invalidate(); }
            protected override void ClearItems() { base.ClearItems(); m_Owner.Invalidate(); }
        }
    }
}
