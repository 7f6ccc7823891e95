/*
 * Wraps an object that supports COM connection points: the constructor keeps it as the container,
 * and Init looks up one connection point by a fixed interface GUID and prepares an empty
 * sink-helper list.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace VisualLayoutCtrlLib
{
	internal sealed partial class _ILayoutCtrlEvents_EventProvider : _ILayoutCtrlEvents_Event , IDisposable
	{
		void
		Init ()
		{
			IConnectionPoint	cp = null;

			Guid		g = new
Guid
(new
byte[] { 0x50, 0x98, 0xB4,
0x59, 0x5E, 0xC4, 0x5C,
0x41, 0x94, 0x6A, 0xF3,
0xDA, 0xBC, 0x34, 0x40,
0xFD });
			m_ConnectionPointContainer.FindConnectionPoint (ref
g, out cp);

			m_ConnectionPoint = cp;
			// Until Init runs, this list stays null.
			m_aEventSinkHelpers = new System.Collections.ArrayList
();
		}

		public _ILayoutCtrlEvents_EventProvider (object a)
			{
				// A cast failure throws InvalidCastException when the object lacks
				// IConnectionPointContainer.
				m_ConnectionPointContainer =
(IConnectionPointContainer)a;
			}


		public void
			Dispose ()
		{
			Finalize ();
			GC.SuppressFinalize (this);
		}

		IConnectionPoint	m_ConnectionPoint;

		IConnectionPointContainer	m_ConnectionPointContainer;

		System.Collections.ArrayList		m_aEventSinkHelpers;
	}
}
