/*
 * Declares managed COM interop types for a licensed ActiveX print control, so .NET code can create
 * the control and call it. The coclass and the dispatch interface expose the same three methods
 * under matching DispIds, and the runtime routes each call to the native object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrintCtrlLib {
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DPrintCtrlEvents_SinkHelper : _DPrintCtrlEvents {
        /// <summary>
        /// Public cookie field, set to zero by the internal constructor, so only this assembly
        /// creates helpers.
        /// </summary>
        public int m_dwCookie;

        internal _DPrintCtrlEvents_SinkHelper() { 
            m_dwCookie = 0;
        }
    }

    /// <summary>
    /// With ComImport and this Guid, new PrintCtrlClass() creates the registered COM object; the
    /// event-source string ends in two nulls, which closes the list.
    /// </summary>
    [ComImport]
    [ComSourceInterfaces("PrintCtrlLib._DPrintCtrlEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B82347BB-E350-41EE-A8AF-B64EEECFF549")]
    public class PrintCtrlClass : _DPrintCtrl, PrintCtrl, _DPrintCtrlEvents_Event {
        /// <summary>
        /// These extern members have no managed body; PreserveSig returns the native result without
        /// turning HRESULTs into exceptions.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
        [DispId(-556)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int HelloWord();
        [DispId(-557)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern byte GetBoardStatus();
    }

    /// <summary>
    /// Calls go through IDispatch::Invoke by DispId, so these ids must match those on
    /// PrintCtrlClass.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("25F2350D-3B8C-41C9-81E0-C4D718BEF14A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DPrintCtrl {
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
        [DispId(-556)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int HelloWord();
        [DispId(-557)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        byte GetBoardStatus();
    }
}
