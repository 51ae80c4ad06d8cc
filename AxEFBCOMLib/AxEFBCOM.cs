using System;
namespace AxEFBCOMLib
{
	
	
	
	[System.ComponentModel.DesignTimeVisible(true), System.ComponentModel.DefaultEvent("EfbComEvent"), System.Windows.Forms.AxHost.ClsidAttribute("{a05e1b81-e655-4eda-b9f1-c7da63860086}")]
	public class AxEFBCOM : System.Windows.Forms.AxHost
	{
		
		private EFBCOMLib.IEfbCommands ocx;
		
		private AxEFBCOMEventMulticaster eventMulticaster;
		
		private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
		
		private AxEFBCOMLib._DEFBCOMEvents_EfbComEventEventHandler efbComEventHandler;
		
		public event AxEFBCOMLib._DEFBCOMEvents_EfbComEventEventHandler EfbComEvent
		{
			// Synchronized locks on this instance so concurrent subscribe and unsubscribe cannot
			// lose a handler from the combined delegate.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.efbComEventHandler += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.efbComEventHandler -= value;
			}
		}
		
		/// <summary>
		/// The CLSID string must match the ClsidAttribute above, since the base class creates the
		/// component from it.
		/// </summary>
		public AxEFBCOM() : 
				base("a05e1b81-e655-4eda-b9f1-c7da63860086")
		{
		}
		
		public virtual int OpFunc(string szXMLPar)
		{
			// ocx is null until AttachInterfaces has run, i.e. before the control's handle and
			// component exist.
			if ((this.ocx == null))
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpFunc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.OpFunc(szXMLPar);
			return retVal;
		}
		
		public virtual string OpFuncIm(string szXMLPar)
		{
			if ((this.ocx == null))
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpFuncIm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string retVal = this.ocx.OpFuncIm(szXMLPar);
			return retVal;
		}
		
		/// <summary>
		/// Both arguments are passed through unchanged; the meaning of ulCmd is defined by the
		/// component.
		/// </summary>
		public virtual string Dispatch(uint ulCmd, string strCmd)
		{
			if ((this.ocx == null))
			{
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Dispatch", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string retVal = this.ocx.Dispatch(ulCmd, strCmd);
			return retVal;
		}

		/// <summary>
		/// Any failure while connecting is swallowed; the control still works but EfbComEvent then
		/// never fires.
		/// </summary>
		protected override void CreateSink()
		{
			try
			{
				// Create a new instance of our event multicaster class
				// that can funnel events to the parent AxHost control.
				this.eventMulticaster = new AxEFBCOMEventMulticaster(this);
				// Create a connection point to listen for events from the actual OCX.
				cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(EFBCOMLib.IEfbComEvents));
			}
			catch (System.Exception )
			{
			}
		}
		
		protected override void DetachSink()
		{
			try
			{
				// Throws NullReferenceException, swallowed here, if CreateSink failed before the
				// cookie was assigned.
				this.cookie.Disconnect();
			}
			catch (System.Exception )
			{
			}
		}
		
		protected override void AttachInterfaces()
		{
			try
			{
				// A failed cast is swallowed, leaving ocx null so every wrapper method throws
				// InvalidActiveXStateException instead of calling the component.
				this.ocx = ((EFBCOMLib.IEfbCommands)(this.GetOcx()));
			}
			catch (System.Exception )
			{
			}
		}
		
		/// <summary>
		/// Runs on whatever thread the component raises its notification on; with no subscribers
		/// the notification is dropped.
		/// </summary>
		internal void RaiseOnEfbComEvent(object sender, AxEFBCOMLib._DEFBCOMEvents_EfbComEventEvent e)
		{
			if ((this.efbComEventHandler != null))
			{
				this.efbComEventHandler(sender, e);
			}
		}
	}
	
	/// <summary>
	/// Event Argument class for the EfbComEvent.
	///</summary>
	public class _DEFBCOMEvents_EfbComEventEvent
	{
		public string szXML;
		
		public _DEFBCOMEvents_EfbComEventEvent(string szXML)
		{
			this.szXML = szXML;
		}
	}
	
	/// <summary>
	/// This class funnels events from the actual activeX control to the
	/// representing AxHost control. The reason we can not handle the events
	/// directly is that we need to be able to fire the events even when a client
	/// has attached to the event directly using the ActiveX control's
	/// Connection Point.
	///</summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AxEFBCOMEventMulticaster : EFBCOMLib.IEfbComEvents
	{
		
		private AxEFBCOM parent;
		
		public AxEFBCOMEventMulticaster(AxEFBCOM parent)
		{
			this.parent = parent;
		}
		
		public virtual void EfbComEvent(string szXML)
		{
			AxEFBCOMLib._DEFBCOMEvents_EfbComEventEvent e = new AxEFBCOMLib._DEFBCOMEvents_EfbComEventEvent(szXML);
			// The wrapper control, not the multicaster, is passed as sender so handlers see the
			// form's control.
			this.parent.RaiseOnEfbComEvent(this.parent, e);
		}
	}
	
	public delegate void _DEFBCOMEvents_EfbComEventEventHandler(object sender, AxEFBCOMLib._DEFBCOMEvents_EfbComEventEvent e);
}
