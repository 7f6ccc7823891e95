/*
 * Offers the pass-count choices for Layer.Pass: "Global", then "1" through "108", each followed by
 * the localized pass word from ResString, which makes 109 entries.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace SolteBex
{
    public class PassListConverter : TypeConverter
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
            string tmp = ResString.GetDisplayPass();
            List<string> lstvalue = new List<string>();
            lstvalue.Add("Global");
            // The loop counts from 0, so i + 1 gives labels 1 to 108; Layer's default "4 " plus
            // the same word matches the fifth entry.
            for (int i = 0; i < 108; i++)
            {
                string pass = (i + 1).ToString() + " " + tmp;
                lstvalue.Add(pass);
            }

            return new TypeConverter.StandardValuesCollection(lstvalue);
        }
        public override string ToString()
        {
            return "Global";
        }
    }
}
