using System;
using System.Runtime.InteropServices;

namespace EFBCOMLib {
	internal sealed partial class _DEFBCOMEvents_EventProvider {
		/// <summary>
		/// Called by Dispose: unadvises every sink and releases the connection point.
		/// </summary>
		private void Finalize() {
			lock (this)
			{
				try {
					if (m_ConnectionPoint != null) {
						foreach (EfbComEventSinkHelper helper in m_aEventSinkHelpers) {
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						}
						Marshal.ReleaseComObject(m_ConnectionPoint);
					}
				}
				catch (Exception) {
				}
			}
		}
	}
}
