/*
 * Declares the dispatch-only command interface that EFBCOMClass implements, so calls are made
 * through IDispatch by ID. FHidden keeps it out of type library browsers.
 */
namespace EFBCOMLib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("3E1D241C-A638-4BB7-8826-531976CB7FFB"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEfbCommands
    {
        /// <summary>
        /// The dispatch IDs 1 to 3 must match those on EFBCOMClass, or calls reach the wrong
        /// method.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int OpFunc([In, MarshalAs(UnmanagedType.BStr)] string szXMLPar);
        
        /// <summary>
        /// The returned BSTR is converted to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)][return: MarshalAs(UnmanagedType.BStr)]
        string OpFuncIm([In, MarshalAs(UnmanagedType.BStr)] string szXMLPar);

        /// <summary>
        /// Takes a numeric command code with command text.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        string Dispatch(uint ulCmd, [In, MarshalAs(UnmanagedType.BStr)] string strCmd);
    }
}
