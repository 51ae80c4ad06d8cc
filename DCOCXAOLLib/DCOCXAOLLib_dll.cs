/*
 * Declares the managed interop surface for a COM ActiveX control: a dispatch interface of control
 * methods, a dispatch interface of two events, and a creatable class that binds both to the COM
 * object. Calls on DCOcxLanravexClass reach the control through IDispatch by DispId, so the
 * DispIds on the interface and on the class must stay in step. Events flow the other way: each
 * handler added through _DDCOcxLanravexEvents_EventProvider gets its own
 * _DDCOcxLanravexEvents_SinkHelper, which is advised on the control's connection point and
 * forwards the control's calls to that one delegate. The provider looks up the connection point
 * lazily on the first add and releases it when the last sink is removed, all under a lock on
 * itself.
 */
namespace DCOCXAOLLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    /// <summary>
    /// Calls through this interface go through IDispatch::Invoke using each member's DispId rather
    /// than a vtable slot, so member order does not matter but every DispId must match the
    /// control's. The FHidden flag keeps it out of type-library browsers; DCOcxLanravexClass
    /// implements it.
    /// </summary>
    [ComImport, Guid("72DC4523-CBEB-4A05-8B82-54CD478A52CD"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    public interface _DDCOcxLanravex
    {
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(1)]
        int InitOcxUIEx();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetCurrentPathEX();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(3)]
        int SetTypeEx(int lProductType);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        int SelectAllEx();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        int UnSelectAllEx();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        int CheckPathCanWriteEx([In, MarshalAs(UnmanagedType.BStr)] string lpFolderPath, [MarshalAs(UnmanagedType.BStr), In] string lpUserName, [In, MarshalAs(UnmanagedType.BStr)] string lpPassword, [In, MarshalAs(UnmanagedType.I4)] int bMount);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(7)]
        int ExpandPathEx([MarshalAs(UnmanagedType.BStr), In] string szPath, [MarshalAs(UnmanagedType.BStr), In] string szUser, [MarshalAs(UnmanagedType.BStr), In] string szPsw);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(8)]
        int CancelEnterPwdEx();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(9)]
        int CreateNewFolderEx([In, MarshalAs(UnmanagedType.BStr)] string szFolderName);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(10)]
        int DeleteCurSelectFolderEx();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(11)]
        int SelectParentFolderEx();
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void EnableWindowEx(sbyte bEnable);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(13)]
        int SetNetUserPassWordEx([MarshalAs(UnmanagedType.BStr), In] string strUserName, [MarshalAs(UnmanagedType.BStr), In] string strPassWord);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(14)]
        int CheckImagExistEx([In, MarshalAs(UnmanagedType.BStr)] string strPath, [In, MarshalAs(UnmanagedType.BStr)] string strUser, [In, MarshalAs(UnmanagedType.BStr)] string strPsw);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        int SaveSelectedItemEx();
        /// <summary>
        /// DispIds 0x10 through 0x15 are 16 to 21, with 20 written in decimal, so the numbering
        /// runs unbroken from 1 to 21.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CheckPathType([In, MarshalAs(UnmanagedType.BStr)] string strCheckPath, [MarshalAs(UnmanagedType.BStr), In] string strUser, [In, MarshalAs(UnmanagedType.BStr)] string strPassWord);
        /// <summary>
        /// The result comes back as a double and is not converted to bool here, so the caller
        /// interprets the number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x11)]
        double CheckSelectedPathIsImage();
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        double GetComputerIDEX([MarshalAs(UnmanagedType.BStr), In] string strComputerID, [In] sbyte bSetID);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x13)]
        double IsNetEdition(double dwServerEdition);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        int DisDVDDriveEX(int dwDisplayDVDDrive);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x15)]
        void SetPartitionFilter([In, MarshalAs(UnmanagedType.BStr)] string strFilter);
    }

    /// <summary>
    /// The control calls these methods on every advised sink; the sink helper implements this
    /// interface, and the event provider finds the connection point for it.
    /// </summary>
    [ComImport, Guid("D753A0EC-3A2F-4511-8B04-4498C951ADCD"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DDCOcxLanravexEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(1)]
        void PathChangedEx([MarshalAs(UnmanagedType.BStr), In] string path, [In, MarshalAs(UnmanagedType.I4)] int lType, [MarshalAs(UnmanagedType.I4), In] int lAllSize, [MarshalAs(UnmanagedType.I4), In] int lFreeSize, [In, MarshalAs(UnmanagedType.I4)] int lWriteType);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void RemoteNeedPwd([In, MarshalAs(UnmanagedType.BStr)] string strRemoteName);
    }

    /// <summary>
    /// The delegate signatures mirror the event methods one to one, so a sink can forward the
    /// arguments unchanged; ComVisible(false) keeps the delegates out of what COM sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DDCOcxLanravexEvents_PathChangedExEventHandler([MarshalAs(UnmanagedType.BStr), In] string path, [MarshalAs(UnmanagedType.I4), In] int lType, [In, MarshalAs(UnmanagedType.I4)] int lAllSize, [In, MarshalAs(UnmanagedType.I4)] int lFreeSize, [MarshalAs(UnmanagedType.I4), In] int lWriteType);

    [ComVisible(false)]
    public delegate void _DDCOcxLanravexEvents_RemoteNeedPwdEventHandler([MarshalAs(UnmanagedType.BStr), In] string strRemoteName);

    /// <summary>
    /// One sink object exists per subscribed handler. ClassInterface None means COM sees it only
    /// through _DDCOcxLanravexEvents, which is the interface the connection point calls. The
    /// provider sets only one of the two delegate fields, so a sink advised for one event still
    /// receives calls for the other and ignores them through the null checks.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DDCOcxLanravexEvents_SinkHelper : _DDCOcxLanravexEvents
    {
        public _DDCOcxLanravexEvents_PathChangedExEventHandler m_PathChangedExDelegate;
        public _DDCOcxLanravexEvents_RemoteNeedPwdEventHandler m_RemoteNeedPwdDelegate;
        /// <summary>
        /// Cookie returned by Advise; the provider passes it to Unadvise to detach exactly this
        /// sink and no other.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only code in this assembly creates sinks; the fields start empty and the
        /// provider fills them after Advise succeeds.
        /// </summary>
        internal _DDCOcxLanravexEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_PathChangedExDelegate = null;
            this.m_RemoteNeedPwdDelegate = null;
        }

        /// <summary>
        /// Called by the control, and it forwards the arguments unchanged. The null check matters
        /// because a sink created for RemoteNeedPwd leaves this delegate null while still being
        /// advised for both events.
        /// </summary>
        public void PathChangedEx(string path, int lType, int lAllSize, int lFreeSize, int lWriteType)
        {
            if (this.m_PathChangedExDelegate != null)
            {
                this.m_PathChangedExDelegate(path, lType, lAllSize, lFreeSize, lWriteType);
            }
        }

        /// <summary>
        /// Same pattern as PathChangedEx: a sink created for PathChangedEx reaches this method with
        /// a null delegate and does nothing.
        /// </summary>
        public void RemoteNeedPwd(string strRemoteName)
        {
            if (this.m_RemoteNeedPwdDelegate != null)
            {
                this.m_RemoteNeedPwdDelegate(strRemoteName);
            }
        }
    }

    internal sealed partial class _DDCOcxLanravexEvents_EventProvider : _DDCOcxLanravexEvents_Event, IDisposable
    {
        /// <summary>
        /// Supplied at construction and used only in Init to find the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sinks advised so far, in the order their handlers were added. It is null until Init runs
        /// and becomes null again after the last sink is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Also serves as the initialised flag: the add_ methods run Init when it is null, and the
        /// remove_ methods set it back to null after releasing it.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// The cast throws InvalidCastException if container does not implement
        /// IConnectionPointContainer; no COM call happens until the first handler is added.
        /// </summary>
        public _DDCOcxLanravexEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        /// <summary>
        /// Runs under a lock on this provider so that concurrent adds and removes see a consistent
        /// list and connection point. Adding the same handler twice creates two sinks and two
        /// advisories, so the control would then call it twice.
        /// </summary>
        public void add_PathChangedEx(_DDCOcxLanravexEvents_PathChangedExEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DDCOcxLanravexEvents_SinkHelper helper = new _DDCOcxLanravexEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the sink is recorded. If it throws, the sink is dropped, the
                // list is left unchanged and the finally block still releases the lock.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_PathChangedExDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same sequence as add_PathChangedEx, except that the sink carries only the RemoteNeedPwd
        /// delegate.
        /// </summary>
        public void add_RemoteNeedPwd(_DDCOcxLanravexEvents_RemoteNeedPwdEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DDCOcxLanravexEvents_SinkHelper helper = new _DDCOcxLanravexEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_RemoteNeedPwdDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Detaching the sinks is left to UnadviseAll; SuppressFinalize then tells the GC that this
        /// instance needs no finalization.
        /// </summary>
        public void Dispose()
        {
            this.UnadviseAll();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Called only from the add_ methods, under the lock, when no connection point is held. It
        /// looks up the connection point for the events interface by its IID and starts a fresh,
        /// empty sink list. A failed lookup surfaces as an exception before either field is
        /// assigned, so both fields keep their earlier values.
        /// </summary>
        private void Init()
        {
            Guid guid;
            IConnectionPoint connectionPoint = null;
            guid = new Guid(new byte[] { 0xec, 0xa0, 0x53, 0xd7, 0x2f, 0x3a, 0x11, 0x45, 0x8b, 4, 0x44, 0x98, 0xc9, 0x51, 0xad, 0xcd });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Removes only the first sink whose delegate equals handler, where delegate equality
        /// compares target and method. An unknown handler, or a call made before any add, changes
        /// nothing.
        /// </summary>
        public void remove_PathChangedEx(_DDCOcxLanravexEvents_PathChangedExEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            _DDCOcxLanravexEvents_SinkHelper helper = (_DDCOcxLanravexEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_PathChangedExDelegate != null) && helper.m_PathChangedExDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count is the list size taken before RemoveAt, so count <= 1
                                // means the list is now empty. For example, with two handlers
                                // added, count is 2: removing one leaves one sink and keeps the
                                // connection point. Removing the other then sees count 1, drops
                                // the list and releases the connection point, so the next add runs
                                // Init again.
                                if (count <= 1)
                                {
                                    this.m_aEventSinkHelpers = null;
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    return;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Mirrors remove_PathChangedEx but matches on the RemoteNeedPwd delegate. Both events
        /// share one list and one connection point, so removing the last handler of either kind
        /// tears down the connection for both.
        /// </summary>
        public void remove_RemoteNeedPwd(_DDCOcxLanravexEvents_RemoteNeedPwdEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            _DDCOcxLanravexEvents_SinkHelper helper = (_DDCOcxLanravexEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_RemoteNeedPwdDelegate != null) && helper.m_RemoteNeedPwdDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    this.m_aEventSinkHelpers = null;
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    return;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }

    /// <summary>
    /// ComImport class: constructing it creates the COM object from the class GUID, and its extern
    /// members have no managed bodies. ComSourceInterfaces names the events interface in a
    /// null-separated list that ends in a double null. FControl marks the coclass as a control.
    /// </summary>
    [
        ComImport, Guid("66043874-8B5A-415B-963E-6360C52B5B12"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("DCOCXAOLLib._DDCOcxLanravexEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)
    ]
    public class DCOcxLanravexClass : _DDCOcxLanravex, DCOcxLanravex, _DDCOcxLanravexEvents_Event
    {
        /// <summary>
        /// Each extern method is dispatched by its DispId, which must equal the DispId that
        /// _DDCOcxLanravex gives the same member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(1)]
        public virtual extern int InitOcxUIEx();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCurrentPathEX();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(3)]
        public virtual extern int SetTypeEx(int lProductType);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(4)]
        public virtual extern int SelectAllEx();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(5)]
        public virtual extern int UnSelectAllEx();
        /// <summary>
        /// Unlike the interface declaration, bMount has no explicit I4 attribute here; an int
        /// marshals as a 4-byte integer either way.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int CheckPathCanWriteEx([MarshalAs(UnmanagedType.BStr), In] string lpFolderPath, [In, MarshalAs(UnmanagedType.BStr)] string lpUserName, [In, MarshalAs(UnmanagedType.BStr)] string lpPassword, int bMount);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int ExpandPathEx([MarshalAs(UnmanagedType.BStr), In] string szPath, [MarshalAs(UnmanagedType.BStr), In] string szUser, [In, MarshalAs(UnmanagedType.BStr)] string szPsw);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int CancelEnterPwdEx();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(9)]
        public virtual extern int CreateNewFolderEx([In, MarshalAs(UnmanagedType.BStr)] string szFolderName);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(10)]
        public virtual extern int DeleteCurSelectFolderEx();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(11)]
        public virtual extern int SelectParentFolderEx();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(12)]
        public virtual extern void EnableWindowEx(sbyte bEnable);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(13)]
        public virtual extern int SetNetUserPassWordEx([MarshalAs(UnmanagedType.BStr), In] string strUserName, [In, MarshalAs(UnmanagedType.BStr)] string strPassWord);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int CheckImagExistEx([MarshalAs(UnmanagedType.BStr), In] string strPath, [In, MarshalAs(UnmanagedType.BStr)] string strUser, [In, MarshalAs(UnmanagedType.BStr)] string strPsw);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int SaveSelectedItemEx();
        /// <summary>
        /// The returned BSTR arrives as a managed string. The other members return an int, a double
        /// or nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string CheckPathType([In, MarshalAs(UnmanagedType.BStr)] string strCheckPath, [MarshalAs(UnmanagedType.BStr), In] string strUser, [MarshalAs(UnmanagedType.BStr), In] string strPassWord);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x11)]
        public virtual extern double CheckSelectedPathIsImage();
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern double GetComputerIDEX([MarshalAs(UnmanagedType.BStr), In] string strComputerID, [In] sbyte bSetID);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x13)]
        public virtual extern double IsNetEdition(double dwServerEdition);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int DisDVDDriveEX(int dwDisplayDVDDrive);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x15)]
        public virtual extern void SetPartitionFilter([In, MarshalAs(UnmanagedType.BStr)] string strFilter);

        /// <summary>
        /// Extern events with no managed accessors: the runtime supplies add and remove, hooking
        /// handlers to the control's events through the source interface named on the class.
        /// </summary>
        public virtual extern event _DDCOcxLanravexEvents_PathChangedExEventHandler PathChangedEx;
        public virtual extern event _DDCOcxLanravexEvents_RemoteNeedPwdEventHandler RemoteNeedPwd;
    }
}
