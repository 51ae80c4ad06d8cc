/*
 * Describes the event side: a dispatch-only interface whose single callback, ID 1, carries an XML
 * string.
 */
namespace EFBCOMLib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("7A3CFCC7-9C92-471B-972C-B0DADB338C73")]
    public interface IEfbComEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EfbComEvent([In, MarshalAs(UnmanagedType.BStr)] string szXML);
    }
    /// <summary>
    /// This managed handler type, with the same signature, is hidden from COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void EfbComEventHandler([In, MarshalAs(UnmanagedType.BStr)] string szXML);
}
