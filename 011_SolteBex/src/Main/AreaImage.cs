/*
 * Declares two enums: Head_Type, whose values equal the numbers in their names, and AREA_Type,
 * numbered 0 to 3.
 */
using System.Drawing.Imaging;
using System.Resources;
using System.Windows.Forms;
using SolteBex.Preview;

namespace SolteBex.Main
{
    #region 相关枚举

    public enum Head_Type
    {
        Head_9 = 9,
        Head_12 = 12,
        Reserve = 13
    }

    public enum AREA_Type
    {
        none = 0,
        map1 = 1,
        map2 = 2,
        Reserve = 3
    }

    #endregion
}
