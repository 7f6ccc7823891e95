/*
 * Declares the dual COM interface through which managed code calls the native layout control. Each
 * method carries a fixed dispatch ID, so a call works through the vtable or through IDispatch late
 * binding with the same number. The runtime forwards each call to the COM object instead of
 * running managed code.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VisualLayoutCtrlLib
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("35EAC8D0-C8CC-4FDC-BE40-82CE2493B8CC")]
    public interface ILayoutCtrl
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Start([In] bool bShow);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Init();

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Close();

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetMode([In] sbyte mode);

        /// <summary>
        /// buf is passed by reference as a single byte, and len is passed as a separate argument,
        /// so the caller must keep the two consistent.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetLayout([In] ref byte buf, [In] int len);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ShowAll();

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetLayout(out byte buf, out int len);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int GetStatus();

        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        sbyte CheckValid();
    }
}
