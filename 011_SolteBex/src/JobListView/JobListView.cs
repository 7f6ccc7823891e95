/*
 * Declares CallbackWorkingJobFinished, a delegate taking one finished UIJob, and ClipCaseEnum,
 * which names the combinations of clip, tile and note, with Default as 0.
 */
using System;
using System.Resources;
using System.Windows.Forms;


using SolteBex.Preview;
using SolteBex.Main;
using SolteBex.PMCore;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;


namespace SolteBex.JobListView
{
    public delegate void CallbackWorkingJobFinished(UIJob job);


    #region JobView Enum..
    public enum ClipCaseEnum
    {
        Default = 0,
        OnlyClip = 1,
        OnlyTile = 2,
        OnlyClipAndNote = 3,
        OnlyTileAndNote = 4,
        OnlyClipAndTile = 5,
        ClipAndTileAndNote = 6,
    }
    #endregion

}
