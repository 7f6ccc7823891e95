// Stand-in for the visual layout ActiveX control (the OCX behind VisualLayoutCtrlLib.ILayoutCtrl)
// and for COM creating it inside AxLayoutCtrl, neither of which exists here: a managed control
// that keeps its state (closed, initialised, started; shown; mode) and the layout bytes set on it.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using AxVisualLayoutCtrlLib;
using VisualLayoutCtrlLib;

namespace Stubs
{
    public class LayoutCtrlStandIn : ILayoutCtrl
    {
        public const int Closed = 0, Initialised = 1, Started = 2;

        public int State = Closed;
        public bool Shown;
        public sbyte Mode;
        private byte[] layout = new byte[0];

        public void Start(bool bShow)
        {
            State = Started;
            Shown = bShow;
        }

        public void Init()
        {
            State = Initialised;
        }

        public void Close()
        {
            State = Closed;
            Shown = false;
        }

        public void SetMode(sbyte mode)
        {
            Mode = mode;
        }

        // Reads len bytes from buf on, as the native control does with the caller's array.
        public unsafe void SetLayout(ref byte buf, int len)
        {
            layout = new byte[len];
            fixed (byte* p = &buf)
            {
                Marshal.Copy((IntPtr)p, layout, 0, len);
            }
        }

        public void ShowAll()
        {
            Shown = true;
        }

        // Only the first byte fits through buf; len tells the stored length.
        public void GetLayout(out byte buf, out int len)
        {
            buf = layout.Length > 0 ? layout[0] : (byte)0;
            len = layout.Length;
        }

        public int GetStatus()
        {
            return State;
        }

        // Valid once started with a layout set.
        public sbyte CheckValid()
        {
            return (sbyte)(State == Started && layout.Length > 0 ? 1 : 0);
        }

        // Puts this control where COM would: the wrapper's ocx field, which AttachInterfaces fills
        // from GetOcx() once the real control is created.
        public void AttachTo(AxLayoutCtrl host)
        {
            typeof(AxLayoutCtrl).GetField("ocx", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(host, this);
        }
    }
}
