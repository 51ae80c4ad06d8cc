using System;
using System.Runtime.InteropServices;

namespace AxDCOCXAOLLib
{
	/// <summary>
	/// Multicast event logic.
	/// </summary>
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	public class AxDCOcxLanravexEventMulticaster : DCOCXAOLLib._DDCOcxLanravexEvents 
	{
		/// <summary>
		/// Parent container.
		/// </summary>
		private AxDCOcxLanravex parent;
		
		/// <summary>
		/// Construct a new event multicaster object.
		/// </summary>
		/// <param name="parent">new containing object</param>
		public AxDCOcxLanravexEventMulticaster(AxDCOcxLanravex parent) 
		{
			this.parent = parent;
		}

		/// <summary>
		/// Handle the OnPathChangedEx event.
		/// </summary>
		/// <param name="path">path</param>
		/// <param name="lType">type</param>
		/// <param name="lAllSize">total size</param>
		/// <param name="lFreeSize">free size</param>
		/// <param name="lWriteType">write type</param>
		public virtual void PathChangedEx(String path, System.Int32 lType, System.Int32 lAllSize, System.Int32 lFreeSize, System.Int32 lWriteType) 
		{
			// Type, sizes and write mode are forwarded exactly as the control sent them,
			// unconverted and unchecked.
			_DDCOcxLanravexEvents_PathChangedExEvent e = new _DDCOcxLanravexEvents_PathChangedExEvent(path, lType, lAllSize, lFreeSize, lWriteType);
			// The host is passed as sender, so subscribers see the control they attached to, not
			// this relay object.
			parent.RaiseOnPathChangedEx(parent, e);
		}

		/// <summary>
		/// Handle the OnRemoteNeedPwd event.
		/// </summary>
		/// <param name="strRemoteName">remote name</param>
		public virtual void RemoteNeedPwd(String strRemoteName) 
		{
			_DDCOcxLanravexEvents_RemoteNeedPwdEvent e = new _DDCOcxLanravexEvents_RemoteNeedPwdEvent(strRemoteName);
			// The host is again the sender; the remote name passes through unchanged.
			parent.RaiseOnRemoteNeedPwd(parent, e);
		}
	}
}
