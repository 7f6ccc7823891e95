using System.Runtime.InteropServices;

namespace PrintCtrlLib {
    [ComImport]
    [Guid("753558A4-40C8-42D9-9478-31D8CBE15613")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _DPrintCtrlEvents {
    }

    /// <summary>
    /// Marked not COM-visible; the provider type named here turns .NET event hookups into
    /// connection-point advice on the _DPrintCtrlEvents dispatch interface.
    /// </summary>
    [ComVisible(false)]
    [ComEventInterface(typeof(_DPrintCtrlEvents), typeof(_DPrintCtrlEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DPrintCtrlEvents_Event {
    }

    [ComImport]
    [Guid("25F2350D-3B8C-41C9-81E0-C4D718BEF14A")]
    [CoClass(typeof(PrintCtrlClass))]
    public interface PrintCtrl : _DPrintCtrl, _DPrintCtrlEvents_Event {
    }

    internal sealed partial class _DPrintCtrlEvents_EventProvider {
        private void Finalize() { }
    }
}
