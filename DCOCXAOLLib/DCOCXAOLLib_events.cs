/*
 * Exposes the control's COM events as .NET events. The event interface declares them, the coclass
 * interface combines them with the dispatch interface, and the provider forwards add and remove to
 * its own methods. UnadviseAll undoes every advise and releases the connection point while holding
 * a lock on the provider instance.
 */
namespace DCOCXAOLLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    /// <summary>
    /// Managed view of the control's outgoing events; the provider advises one sink per handler.
    /// </summary>
    [ComEventInterface(typeof(_DDCOcxLanravexEvents), typeof(_DDCOcxLanravexEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DDCOcxLanravexEvents_Event
    {
        event _DDCOcxLanravexEvents_PathChangedExEventHandler PathChangedEx;
        event _DDCOcxLanravexEvents_RemoteNeedPwdEventHandler RemoteNeedPwd;
    }

    /// <summary>
    /// Coclass interface of the folder browser control.
    /// </summary>
    [ComImport, Guid("72DC4523-CBEB-4A05-8B82-54CD478A52CD"), CoClass(typeof(DCOcxLanravexClass))]
    public interface DCOcxLanravex : _DDCOcxLanravex, _DDCOcxLanravexEvents_Event
    {
    }

    internal sealed partial class _DDCOcxLanravexEvents_EventProvider
    {
        /// <summary>
        /// Explicit interface implementations, so these events are reachable only through the
        /// interface; each forwards to the provider's add_ or remove_ method.
        /// </summary>
        event _DDCOcxLanravexEvents_PathChangedExEventHandler _DDCOcxLanravexEvents_Event.PathChangedEx
        {
            add { this.add_PathChangedEx(value); }
            remove { this.remove_PathChangedEx(value); }
        }

        event _DDCOcxLanravexEvents_RemoteNeedPwdEventHandler _DDCOcxLanravexEvents_Event.RemoteNeedPwd
        {
            add { this.add_RemoteNeedPwd(value); }
            remove { this.remove_RemoteNeedPwd(value); }
        }

        /// <summary>
        /// Called by Dispose: unadvises every sink and releases the connection point.
        /// </summary>
        private void UnadviseAll()
        {
            // The monitor is held for the whole loop and release, and finally always exits it,
            // even when Unadvise throws.
            Monitor.Enter(this);
            try
            {
                // With no connection point nothing was advised, so there is nothing to undo or
                // release.
                if (this.m_ConnectionPoint != null)
                {
                    foreach (_DDCOcxLanravexEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                    {
                        // Each sink is unadvised with the cookie it was given when it was advised.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
