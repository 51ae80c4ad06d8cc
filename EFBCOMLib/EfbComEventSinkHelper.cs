/*
 * Receives the COM event callback and passes its XML text to one managed delegate.
 */
namespace EFBCOMLib
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class EfbComEventSinkHelper : IEfbComEvents
    {
        /// <summary>
        /// While this is null, incoming events are dropped without error.
        /// </summary>
        public EfbComEventHandler m_EfbComEventDelegate;
        public int m_dwCookie;

        public void EfbComEvent([In, MarshalAs(UnmanagedType.BStr)] string szXML)
        {
            if (m_EfbComEventDelegate != null)
            {
                m_EfbComEventDelegate(szXML);
                return;
            }
        }

        /// <summary>
        /// Both fields start empty, so a new sink ignores events until a delegate is set.
        /// </summary>
        internal EfbComEventSinkHelper()
        {
            m_dwCookie = 0;
            m_EfbComEventDelegate = null;
        }
    }
}
