/*
 * Hosts an ActiveX control in Windows Forms and forwards calls to it. AxHost calls
 * AttachInterfaces to cache the control's dispatch interface, then CreateSink to connect an event
 * sink through a connection point, and DetachSink to disconnect it. Public methods call through
 * the cached interface and throw InvalidActiveXStateException while it is unset.
 */
namespace AxPrintCtrlLib
{
	[System.Windows.Forms.AxHost.ClsidAttribute("{b82347bb-e350-41ee-a8af-b64eeecff549}")]
	[System.ComponentModel.DesignTimeVisible(true)]
	public class AxPrintCtrl : System.Windows.Forms.AxHost
	{
		/// <summary>
		/// Stays null until AttachInterfaces succeeds; each forwarding method checks it first.
		/// </summary>
		private PrintCtrlLib._DPrintCtrl ocx;
		private AxPrintCtrlEventMulticaster eventMulticaster;
		/// <summary>
		/// Connection handle set in CreateSink and released through Disconnect in DetachSink.
		/// </summary>
		private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

		public AxPrintCtrl() : base("b82347bb-e350-41ee-a8af-b64eeecff549")
		{
			// Registers AboutBox so the host's about-box request reaches the control.
			SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(AboutBox));
		}

		public virtual void AboutBox()
		{
			if (this.ocx == null) 
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			this.ocx.AboutBox();
		}

		/// <summary>
		/// 调用板卡测试函数
		/// </summary>
		public virtual int HelloWord()
		{
			if (this.ocx == null) 
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HelloWord", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int returnValue = this.ocx.HelloWord();
			return returnValue;
		}

		/// <summary>
		/// 检查板卡状态
		/// </summary>
		public virtual byte GetBoardStatus()
		{
			if (this.ocx == null) 
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBoardStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			byte returnValue = this.ocx.GetBoardStatus();
			return returnValue;
		}

		protected override void CreateSink()
		{
			// Create the event multicaster
			try 
			{
				this.eventMulticaster = new AxPrintCtrlEventMulticaster(this);
				// Subscribes the multicaster to the control's event interface; any failure is
				// swallowed, so no events arrive.
				this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(PrintCtrlLib._DPrintCtrlEvents));
			}
			catch (System.Exception)
			{
			}
		}

		protected override void DetachSink()
		{
			try 
			{
				// If CreateSink failed, cookie is null and the resulting exception is swallowed
				// here.
				this.cookie.Disconnect();
			}
			catch (System.Exception)
			{
			}
		}

		protected override void AttachInterfaces()
		{
			try 
			{
				// A failed cast leaves ocx null, so later method calls throw
				// InvalidActiveXStateException.
				this.ocx = (PrintCtrlLib._DPrintCtrl)this.GetOcx();
			}
			catch (System.Exception)
			{
			}
		}
	}
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AxPrintCtrlEventMulticaster : PrintCtrlLib._DPrintCtrlEvents
	{
		private AxPrintCtrl parent;

		public AxPrintCtrlEventMulticaster(AxPrintCtrl parent)
		{
			this.parent = parent;
		}
	}
}
