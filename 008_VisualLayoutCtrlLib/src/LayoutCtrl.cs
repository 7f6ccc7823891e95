using System.Runtime.InteropServices;

namespace VisualLayoutCtrlLib
{
    /// <summary>
    /// A dispatch event interface that declares no members, so no events can be received through
    /// it.
    /// </summary>
    [ComImport]
    [Guid("59B49850-C45E-415C-946A-F3DABC3440FD")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _ILayoutCtrlEvents
    {
    }

    [ComVisible(false)]
    [ComEventInterface(typeof(_ILayoutCtrlEvents), typeof(_ILayoutCtrlEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ILayoutCtrlEvents_Event
    {
    }

    /// <summary>
    /// With CoClass, "new LayoutCtrl()" in C# creates a LayoutCtrlClass object.
    /// </summary>
    [ComImport]
    [Guid("35EAC8D0-C8CC-4FDC-BE40-82CE2493B8CC")]
    [CoClass(typeof(LayoutCtrlClass))]
    public interface LayoutCtrl : ILayoutCtrl, _ILayoutCtrlEvents_Event
    {
    }

    internal sealed partial class _ILayoutCtrlEvents_EventProvider
    {
        private void Finalize() { }
    }
}
