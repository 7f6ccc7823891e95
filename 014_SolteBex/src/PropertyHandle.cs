/*
 * Attribute classes that look up property display names and categories in ResString resources
 * instead of showing them as written. Two of them translate their text; the head-position variant
 * shows its name unchanged.
 */
using System;
using System.Linq;
using System.ComponentModel;

namespace SolteBex
{
    using Sys = System;
    #region Custom Attribute
    /// <summary>
    /// 自定义描述类别属性
    /// </summary>
    [Sys.AttributeUsage(Sys.AttributeTargets.All)]
    internal sealed class LocalizedCategoryAttribute : CategoryAttribute
    {
        public LocalizedCategoryAttribute(string category)
            : base(category)
        {
        }
        /// <summary>
        /// CategoryAttribute calls this with the category key to get the text it shows.
        /// </summary>
        protected override string GetLocalizedString(string value)
        {
            return ResString.GetResString(value);
        }
    }

    /// <summary>
    /// 自定义描述属性
    /// </summary>
    [Sys.AttributeUsage(Sys.AttributeTargets.All)]
    internal sealed class LocalizedDisplayNameAttribute : DisplayNameAttribute
    {
        public LocalizedDisplayNameAttribute(string Name)
            : base(Name)
        {
        }

        public override string DisplayName
        {
            get
            {
                // Looks up the stored key on every read, so the displayed name follows ResString.
                return ResString.GetResString(this.DisplayNameValue);
            }
        }
    }

    [Sys.AttributeUsage(Sys.AttributeTargets.All)]
    internal sealed class LocalizedDisplayNameAttributeForHeadPosition : DisplayNameAttribute
    {
        public LocalizedDisplayNameAttributeForHeadPosition(string Name)
            : base(Name)
        {
        }

        public override string DisplayName
        {
            get
            {
                // No lookup is done; the name given to the constructor is returned as is.
                return base.DisplayName;
            }
        }
    }
    #endregion
}
