/*
 * Declares the managed wrapper for a COM class. Creating an instance makes the runtime activate
 * the COM object with this GUID, and each extern member runs in that object, not in managed code.
 */
namespace EFBCOMLib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport, Guid("A05E1B81-E655-4EDA-B9F1-C7DA63860086"), ComSourceInterfaces("EFBCOMLib.IEfbComEvents\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    public class EFBCOMClass : IEfbCommands, EFBCOM, IEfbComEventSource
    {
        /// <summary>
        /// PreserveSig keeps the native int as the return value, so a failure code comes back as a
        /// number and is not turned into an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern int OpFunc([In, MarshalAs(UnmanagedType.BStr)] string szXMLPar);

        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string OpFuncIm([In, MarshalAs(UnmanagedType.BStr)] string szXMLPar);

        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Dispatch(uint ulCmd, [In, MarshalAs(UnmanagedType.BStr)] string strCmd);

        /// <summary>
        /// Handlers receive the XML text raised through IEfbComEvents, named in
        /// ComSourceInterfaces.
        /// </summary>
        public virtual extern event EfbComEventHandler EfbComEvent;
    }
}
