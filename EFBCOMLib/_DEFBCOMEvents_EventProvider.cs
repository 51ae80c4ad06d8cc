/*
 * Exposes a COM connection point as a .NET event. Adding a handler looks up the connection point
 * from the container on first use, advises a new sink helper holding the delegate and stores its
 * cookie. Removing a handler unadvises the first helper whose delegate is equal. Removing the last
 * one releases the connection point, so a later add runs Init again. Every access to the shared
 * fields runs under a lock on the instance, and Dispose unadvises all remaining sinks.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace EFBCOMLib {
	internal sealed class _DEFBCOMEvents_EventProvider : IEfbComEventSource, IDisposable {
		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		private void Init() {
			IConnectionPoint connectionPoint = null;
			Guid guid = new Guid(new byte[] { 199, 252, 60, 0x7a, 0x92, 0x9c, 0x1b, 0x47, 0x97, 0x2c, 0xb0, 0xda, 0xdb, 0x33, 0x8c, 0x73 });
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		public event EfbComEventHandler EfbComEvent {
			add {
				lock (this)
				{
					if (m_ConnectionPoint == null) {
						Init();
					}
					EfbComEventSinkHelper sinkHelper = new EfbComEventSinkHelper();
					int pdwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					// Unadvise needs this cookie later to detach this exact sink.
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_EfbComEventDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this)
				{
					if (m_aEventSinkHelpers != null) {
						int count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; index++) {
							EfbComEventSinkHelper helper = (EfbComEventSinkHelper)m_aEventSinkHelpers[index];
							if (helper.m_EfbComEventDelegate != null && helper.m_EfbComEventDelegate.Equals(value)) {
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								// count was taken before the removal, so a value of 1 means the
								// list is now empty.
								if (count <= 1) {
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}

		public _DEFBCOMEvents_EventProvider(object pContainer) {
			m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
		}

		public void Dispose() {
			UnadviseAll();
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Called by Dispose: unadvises every sink and releases the connection point.
		/// </summary>
		private void UnadviseAll() {
			lock (this)
			{
				// Any exception while unadvising or releasing is caught and ignored, so Dispose
				// does not throw.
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
