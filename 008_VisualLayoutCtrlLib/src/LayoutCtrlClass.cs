/*
 * Declares the creatable COM class for the layout control, so constructing it in managed code asks
 * COM to create the object registered under the class GUID. Every member is an extern stub whose
 * dispatch ID matches ILayoutCtrl, so calls through the class or through the interface reach the
 * same native methods. The class also names the event source interface.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VisualLayoutCtrlLib
{
    [ComImport]
    [Guid("600F74D0-121D-41F6-90BF-4DEBBCB22560")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("VisualLayoutCtrlLib._ILayoutCtrlEvents\0\0")]
    public class LayoutCtrlClass : ILayoutCtrl, LayoutCtrl, _ILayoutCtrlEvents_Event
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Start([In] bool bShow);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Init();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(3)]
        public virtual extern void Close();

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetMode([In] sbyte mode);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(5)]
        public virtual extern void SetLayout([In] ref byte buf, [In] int len);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ShowAll();

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetLayout(out byte buf, out int len);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(8)]
        public virtual extern int GetStatus();

        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern sbyte CheckValid();
    }
}
