using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace SolteBex.GradientControls
{
    ///<summary>
    ///Defines the animation speed of the Grouper container
    ///</summary>
    public enum AnimationSpeed
    {
        /// <summary>
        /// Zero, so an unset AnimationSpeed means no animation. Values rise as the named speed
        /// drops.
        /// </summary>
        NoAnimation = 0,
        High = 1,
        Medium = 2,
        Low = 3
    }
    ///<summary>
    ///Defines the Grouper's title style
    ///</summary>
    public enum TitleStyles
    {
        /// <summary>
        /// Zero, so an unset TitleStyles is Default. Both group boxes in the settings panel set
        /// XPStyle.
        /// </summary>
        Default = 0,
        XPStyle = 1,
        Standard = 2
    }

    ///<summary>
    ///Defines the Vorders gradient mode
    ///</summary>
    public enum GroupBoxGradientMode
    {
        ///<summary>No Gradient</summary>
        None = 4,
        ///<summary>Backward Diagonal</summary>
        BackwardDiagonal = 3,
        ///<summary>Forward Diagonal</summary>
        ForwardDiagonal = 2,
        ///<summary>Horizontal</summary>
        Horizontal = 0,
        ///<summary>Vertical</summary>
        Vertical = 1
    }

    ///<summary>
    ///Defines the hot track style of the Grouper container
    ///</summary>
    public enum HotTrackStyle
    {
        ///<summary>Hot tracks with both lines and filling</summary>
        Both = 0,

        ///<summary>Hot tracks with lines only</summary>
        LinesOnly = 1,

        ///<summary>Hot tracks with filling only</summary>
        FillingOnly = 2,

        ///<summary>Disables hot tracking</summary>
        None = 3
    }

    ///<summary>
    ///Two colours of a gradient.
    ///</summary>
    public class Style
    {
        public Color Color1 { get; set; }
        public Color Color2 { get; set; }
    }

    ///<summary>
    ///A group box with the look settings the pages give it; CloneGrouperStyle copies them from a
    ///sample grouper.
    ///</summary>
    public class Grouper : GroupBox
    {
        public GroupBoxGradientMode BackgroundGradientMode { get; set; }
        public float BorderThickness { get; set; }
        public Style GradientColors { get; set; }
        public Style TitleGradientColors { get; set; }
        public Image GroupImage { get; set; }
        public bool PaintGroupBox { get; set; }
        public int RoundCorners { get; set; }
        public Color ShadowColor { get; set; }
        public bool ShadowControl { get; set; }
        public int ShadowThickness { get; set; }
        public TitleStyles TitleStyle { get; set; }
        public Color TitleTextColor { get; set; }

        public void CloneGrouperStyle(Grouper sample)
        {
            BackgroundGradientMode = sample.BackgroundGradientMode;
            BorderThickness = sample.BorderThickness;
            GradientColors = sample.GradientColors;
            TitleGradientColors = sample.TitleGradientColors;
            PaintGroupBox = sample.PaintGroupBox;
            RoundCorners = sample.RoundCorners;
            ShadowColor = sample.ShadowColor;
            ShadowControl = sample.ShadowControl;
            ShadowThickness = sample.ShadowThickness;
            TitleStyle = sample.TitleStyle;
            TitleTextColor = sample.TitleTextColor;
        }
    }

    ///<summary>
    ///A label with the gradient settings the screens give it.
    ///</summary>
    public class CrystalLabel : Label
    {
        public Style GradientColors { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public bool TransparentMode { get; set; }
    }
}
