/*
 * Hosts a COM ActiveX control, named by its CLSID, as a Windows Forms control. AxHost calls
 * AttachInterfaces to store the control's ILayoutCtrl interface in a field, CreateSink to connect
 * an event receiver, and DetachSink to disconnect it. Each public method forwards to that
 * interface, but throws InvalidActiveXStateException while the field is null. The field is null
 * before the interface is fetched, or if fetching it failed. The receiver class implements the
 * event interface and keeps a reference back to the wrapper.
 */
namespace AxVisualLayoutCtrlLib
{
    [System.Windows.Forms.AxHost.ClsidAttribute("{600f74d0-121d-41f6-90bf-4debbcb22560}")]
    [System.ComponentModel.DesignTimeVisible(true)]
    public class AxLayoutCtrl : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Set only in AttachInterfaces, and left null if the cast there throws.
        /// </summary>
        private VisualLayoutCtrlLib.ILayoutCtrl ocx = null;
        private AxVisualLayoutCtrlLib.AxLayoutCtrlEventMulticaster eventMulticaster = null;
        /// <summary>
        /// Returned by the connection set up in CreateSink and disconnected in DetachSink; it stays
        /// null if CreateSink failed, and the exception DetachSink then hits is swallowed.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie = null;

        /// <summary>
        /// The base constructor gets the same CLSID as the attribute above, written without braces.
        /// </summary>
        public AxLayoutCtrl() : 
                base("600f74d0-121d-41f6-90bf-4debbcb22560")
        {
        }

        public virtual void Start(bool bShow)
        {
            // The same null check guards every forwarding method; the exception names the method
            // and marks the call as a method invocation.
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Start", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Start(bShow);
        }

        public virtual void Init()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Init", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Init();
        }

        public virtual void Close()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Close", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Close();
        }

        public virtual void SetMode(sbyte mode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetMode(mode);
        }

        /// <summary>
        /// A single managed byte is passed by reference together with len; the wrapper neither
        /// checks len nor copies a buffer, leaving both to the COM method.
        /// </summary>
        public virtual void SetLayout(ref byte buf, int len)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetLayout", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetLayout(ref buf, len);
        }

        public virtual void ShowAll()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowAll", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowAll();
        }

        /// <summary>
        /// Both the byte and the length come straight from the COM call through out parameters,
        /// with no checking here.
        /// </summary>
        public virtual void GetLayout(out byte buf, out int len)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLayout", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetLayout(out buf, out len);
        }

        public virtual int GetStatus()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetStatus();
            return retVal;
        }

        public virtual sbyte CheckValid()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CheckValid", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            sbyte retVal = this.ocx.CheckValid();
            return retVal;
        }

        /// <summary>
        /// The receiver must exist before the cookie, because the connection point is advised with
        /// it; any failure, such as a null ocx, is swallowed, so the control still works but raises
        /// no events.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxLayoutCtrlEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(VisualLayoutCtrlLib._ILayoutCtrlEvents));
            }
            catch (System.Exception )
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception )
            {
            }
        }

        /// <summary>
        /// Casting the object from GetOcx can throw; the exception is discarded, so later calls
        /// report InvalidActiveXStateException instead.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((VisualLayoutCtrlLib.ILayoutCtrl)(this.GetOcx()));
            }
            catch (System.Exception )
            {
            }
        }
    }

    /// <summary>
    /// With ClassInterfaceType.None, COM sees only the implemented _ILayoutCtrlEvents interface,
    /// not a generated class interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxLayoutCtrlEventMulticaster : VisualLayoutCtrlLib._ILayoutCtrlEvents
    {
        private AxLayoutCtrl parent;

        public AxLayoutCtrlEventMulticaster(AxLayoutCtrl parent)
        {
            this.parent = parent;
        }
    }
}
