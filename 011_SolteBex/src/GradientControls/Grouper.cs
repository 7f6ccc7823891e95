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

}
