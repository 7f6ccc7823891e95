/*
 * A display-name attribute that looks up its stored key through ResString.GetResString each time
 * DisplayName is read.
 */
using System.ComponentModel;

namespace SolteBex
{
    public class SRDisplayNameAttribute : DisplayNameAttribute
    {
        public SRDisplayNameAttribute(string category)
            : base(category)
        { }

        public override string DisplayName
        {
            get
            {
                return ResString.GetResString(DisplayNameValue);
            }
        }
    }
}
