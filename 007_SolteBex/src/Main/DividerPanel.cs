using System.Windows.Forms;

namespace DividerPanel
{
    /// <summary>Smallest DividerPanel for the About box: a panel with a 3D line on its BorderSide.</summary>
    public class DividerPanel : Panel
    {
        private Border3DSide m_BorderSide = Border3DSide.Top;

        public Border3DSide BorderSide
        {
            get { return m_BorderSide; }
            set { m_BorderSide = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Etched, m_BorderSide);
        }
    }
}
