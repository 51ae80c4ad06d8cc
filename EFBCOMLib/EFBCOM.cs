namespace EFBCOMLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the engine: its commands and its event source under one name.
    /// </summary>
    [ComImport, Guid("3E1D241C-A638-4BB7-8826-531976CB7FFB"), CoClass(typeof(EFBCOMClass))]
    public interface EFBCOM : IEfbCommands, IEfbComEventSource
    {
    }

    /// <summary>
    /// Managed view of the outgoing IEfbComEvents interface; the provider advises one sink per handler.
    /// </summary>
    [ComEventInterface(typeof(IEfbComEvents), typeof(_DEFBCOMEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IEfbComEventSource
    {
        event EfbComEventHandler EfbComEvent;
    }
}
