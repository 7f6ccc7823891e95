using System.Windows.Forms;

namespace DividerPanel
{
    ///<summary>
    ///A panel drawn with a 3D edge on the side BorderSide names.
    ///</summary>
    public class DividerPanel : Panel
    {
        public Border3DSide BorderSide { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Etched, BorderSide);
        }
    }
}
