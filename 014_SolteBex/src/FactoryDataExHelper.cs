/*
 * Builds space-separated text of the ink color order from the extended factory data, with one
 * entry for each real color channel up to GetRealColorNum.
 */
using System;

namespace SolteBex
{
    public class FactoryDataExHelper
    {
         public static string GetColorOrderString(SPrinterProperty sp, EPR_FactoryData_Ex sEPR_FactoryData_Ex)
         {
             //墨盒顺序
             //通用付墨盒顺序设置
             int realColorNum = sp.GetRealColorNum();     //获取真实 总的  打印头通道数
             String COLORORDER = "";
             for (int i = 0; i < realColorNum; i++)
             {
                 bool valid = false;
                 ColorEnum_Short[] vals = (ColorEnum_Short[])Enum.GetValues(typeof(ColorEnum_Short));
                 // Each order byte is checked against every ColorEnum_Short value, and the name of
                 // a match is appended with a trailing space.
                 for (int j = 0; j < vals.Length; j++)
                 {
                     if ((byte)vals[j] == sEPR_FactoryData_Ex.m_nColorOrder[i])
                     {
                         valid = true;
                         COLORORDER += vals[j];
                         COLORORDER = COLORORDER + " ";
                     }
                 }
                 // An unmatched nonzero byte becomes S followed by the char one above it, so byte
                 // 48 gives "S1 ". A zero byte with no match adds nothing.
                 if (valid == false && sEPR_FactoryData_Ex.m_nColorOrder[i] != 0)
                 {
                     COLORORDER = COLORORDER + String.Format("S{0}", ((char)(sEPR_FactoryData_Ex.m_nColorOrder[i] + 1)).ToString());
                     COLORORDER = COLORORDER + " ";
                 }
             }
             return COLORORDER;
         }
    }
}
