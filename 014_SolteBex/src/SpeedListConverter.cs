/*
 * Lists the speed names offered for Layer.Speed, chosen by global flags on each call: either a
 * fixed list of six names or names built from SpeedEnum values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SolteBex
{
    public class SpeedListConverter : TypeConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            List<string> lstvalue = new List<string>();
            // The first fixed name, VSD1_High, is also Layer's default speed when AppSpeed is not
            // 4.
            if (Misc.IsDYSS)
            {
                lstvalue.Add("VSD1_High");
                lstvalue.Add("VSD1_Middle");
                lstvalue.Add("VSD1_Low");
                lstvalue.Add("VSD2_SmallDot");
                lstvalue.Add("VSD2_MiddleDot");
                lstvalue.Add("VSD2_BigDot");
            }
            else
            {
                foreach (SpeedEnum speed in Enum.GetValues(typeof(SpeedEnum)))
                {
                    string name = "";
                    if (SystemCall.AppSpeed == 4)
                    {
                        // With AppSpeed 4, values below 10 are dropped, and when IsXaar1201 is set
                        // so is every value from 13 up. The values left are named by their value
                        // minus 9, so 10 becomes VSD_1 and 12 becomes VSD_3.
                        if ((int)speed < 10 || (SystemCall.IsXaar1201 && (int)speed >= 13))
                        {
                            continue;
                        }
                        name = "VSD_" + ((int)speed - 10 + 1).ToString();
                    }
                    else
                    {
                        // For any other AppSpeed, only values below 10 are kept, under their enum
                        // member names.
                        if ((int)speed >= 10)
                        {
                            continue;
                        }
                        name = speed.ToString();
                    }
                    
                    lstvalue.Add(name);
                    
                }
            }
           

            return new TypeConverter.StandardValuesCollection(lstvalue);
            
        }
        public override string ToString()
        {
            return "Global";
        }
    }
}
