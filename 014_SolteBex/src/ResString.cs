using System;
using System.Resources;

namespace SolteBex
{
    /// <summary>
    /// The program's display strings, read from ResString.resx by key. A key the table lacks is
    /// shown as itself.
    /// </summary>
    public static class ResString
    {
        private static readonly ResourceManager m_Res = new ResourceManager(typeof(ResString));

        public static string GetResString(string key)
        {
            return m_Res.GetString(key) ?? key;
        }

        /// <summary>Key "Type_Value", e.g. "EpsonFeatherType_None"; the value's name when absent.</summary>
        public static string GetEnumDisplayName(Type type, object value)
        {
            string name = Enum.GetName(type, value) ?? value.ToString();
            return m_Res.GetString(type.Name + "_" + name) ?? name;
        }

        public static string GetProductName()
        {
            return GetResString("ProductName");
        }

        public static string GetUnitSuffixDispName(UILengthUnit unit)
        {
            return GetResString("UnitSuffix_" + unit);
        }

        /// <summary>The word after a pass count, as in "4 Pass".</summary>
        public static string GetDisplayPass()
        {
            return GetResString("Pass");
        }
    }
}
