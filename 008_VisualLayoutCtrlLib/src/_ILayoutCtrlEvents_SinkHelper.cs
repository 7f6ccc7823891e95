/*
 * Minimal event sink whose public integer field is set to zero when it is constructed.
 */
using System.Runtime.InteropServices;

namespace VisualLayoutCtrlLib
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ILayoutCtrlEvents_SinkHelper : _ILayoutCtrlEvents
    {
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only code in this assembly can create it.
        /// </summary>
        internal _ILayoutCtrlEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
}
