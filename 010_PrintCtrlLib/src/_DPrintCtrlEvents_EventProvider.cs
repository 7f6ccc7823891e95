/*
 * Connects .NET event handlers to a COM object's connection point. The constructor only stores the
 * container, and Init later looks up the connection point and creates the sink list, so both stay
 * null until Init runs.
 */
using System.Runtime.InteropServices;
namespace PrintCtrlLib {
    internal sealed partial class _DPrintCtrlEvents_EventProvider : _DPrintCtrlEvents_Event, System.IDisposable {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint loc_icp;
            System.Guid guid;
            guid = new System.Guid(new byte[] { 0xa4, 0x58, 0x35, 0x75, 0xc8, 0x40, 0xd9, 0x42, 0x94, 0x78, 0x31, 0xd8, 0xcb, 0xe1, 0x56, 0x13 });
            // The connection point is looked up by the fixed interface ID built above.
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out loc_icp);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)loc_icp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// The cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public _DPrintCtrlEvents_EventProvider(object container) { m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container; }
        public void Dispose() {
            // SuppressFinalize afterwards stops the garbage collector from running this cleanup
            // again.
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
