using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SolteBex
{
    /// <summary>Category given as a resource key, shown in the current language.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class SRCategoryAttribute : CategoryAttribute
    {
        public SRCategoryAttribute(string category)
            : base(category)
        {
        }

        /// <summary>
        /// CategoryAttribute looks the text up once, on the first read of Category, and keeps it. A
        /// later language change does not re-translate it.
        /// </summary>
        protected override string GetLocalizedString(string value)
        {
            return ResString.GetResString(value);
        }
    }

    /// <summary>
    /// Offers "Global" followed by the display names of an enum's values, the form the Layer
    /// properties store.
    /// </summary>
    public class EnumDisplayListConverter : TypeConverter
    {
        private readonly Type m_EnumType;

        /// <summary>
        /// Protected: each subclass fixes the enum type and supplies the public parameterless
        /// constructor that a TypeConverter attribute needs.
        /// </summary>
        protected EnumDisplayListConverter(Type enumType)
        {
            m_EnumType = enumType;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // Exclusive: the grid offers only the list and accepts no typed text.
            return true;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            List<string> lstvalue = new List<string>();
            // "Global" always comes first, so list position i + 1 holds the enum value that
            // Enum.GetValues returns at i. Those values are sorted by value, not by declaration
            // order.
            lstvalue.Add("Global");
            foreach (object value in Enum.GetValues(m_EnumType))
                lstvalue.Add(ResString.GetEnumDisplayName(m_EnumType, value));
            return new TypeConverter.StandardValuesCollection(lstvalue);
        }
        public override string ToString()
        {
            return "Global";
        }
    }

    public class MultipleInkListConverter : EnumDisplayListConverter
    {
        public MultipleInkListConverter() : base(typeof(MultipleInkEnum)) { }
    }

    public class PrintModeListConverter : EnumDisplayListConverter
    {
        public PrintModeListConverter() : base(typeof(XResDivMode)) { }
    }

    public class FeatherTypeListConverter : EnumDisplayListConverter
    {
        public FeatherTypeListConverter() : base(typeof(FeatherType)) { }
    }
}
