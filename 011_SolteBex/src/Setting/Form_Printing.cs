/*
 * Declares three calibration enums with implicit values from 0. CalibrationTitle repeats the four
 * CalibrationDescription steps in the same order.
 */
namespace SolteBex.Setting
{
    #region Clip_Enum

    /// <summary>
    /// Members number from 0, so Step is 0 and All is 5.
    /// </summary>
    public enum CalibrationSubStep
    {
        Step,
        Left,
        Bidirection,
        Right,
        Vertical,
        All
    }

    public enum CalibrationDescription
    {//顺序不能变
        Welcome,//欢迎 
        Mechanical, //请将直线校准画在白纸上，放入机台,确定左右移轴，将光标对准画出的左侧直线 
        Calibration,//现在，将光标切换到右侧直线  
        Finish //完成
    }

    public enum CalibrationTitle
    {
        Welcome,//欢迎 
        Mechanical, //请将直线校准画在白纸上，放入机台,确定左右移轴，将光标对准画出的左侧直线 
        Calibration,//现在，将光标切换到右侧直线  
        Finish //完成
    }
    #endregion
}
