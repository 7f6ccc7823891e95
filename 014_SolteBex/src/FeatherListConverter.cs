/*
 * Supplies the fixed drop-down choices for Layer.Feather. Depending on global feature flags read
 * on each call, the choices are either eleven percentage strings or localized display names taken
 * from the feather-type enum.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SolteBex
{
    public class FeatherListConverter : TypeConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        /// <summary>
        /// Returning true means the property grid accepts only the listed entries, not typed text.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            List<string> lstvalue = new List<string>();

            // Percentage mode lists "0", then 10% steps up to "100%", which makes eleven entries
            // in all.
            if (Misc.IsSupportFeatherPercent)
            {
                lstvalue.Add("0");
                lstvalue.Add("10%");
                lstvalue.Add("20%");
                lstvalue.Add("30%");
                lstvalue.Add("40%");
                lstvalue.Add("50%");
                lstvalue.Add("60%");
                lstvalue.Add("70%");
                lstvalue.Add("80%");
                lstvalue.Add("90%");
                lstvalue.Add("100%");

            }
            else
            {
                // Enum.GetValues returns members in ascending order of their underlying values, so
                // the list follows that order.
                foreach (EpsonFeatherType type in Enum.GetValues(typeof(EpsonFeatherType)))
                {
                    // Members whose byte value is below 4 are always offered. The two checks below
                    // add Huge only when IsSupportUV() does not return 1, and Custom only when
                    // IsCustomFeather is set.
                    if ((byte)type < 4)
                    {
                        string tmp = ResString.GetEnumDisplayName(typeof(EpsonFeatherType), type);
                        lstvalue.Add(tmp);
                    }

                    if ((CoreInterface.IsSupportUV() != 1) && (type == EpsonFeatherType.Huge))
                    {
                        string tmp = ResString.GetEnumDisplayName(typeof(EpsonFeatherType), type);
                        lstvalue.Add(tmp);
                    }

                    if (Misc.IsCustomFeather && type == EpsonFeatherType.Custom)
                    {
                        string tmp = ResString.GetEnumDisplayName(typeof(EpsonFeatherType), type);
                        lstvalue.Add(tmp);
                    }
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
