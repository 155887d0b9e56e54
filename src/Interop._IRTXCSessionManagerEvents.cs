/*
 * Declares the IDispatch event interface for the session manager. The manager hands sessions to
 * the sink as COM interface references when they are added or registered, when a session info
 * query completes, or when a participant asks to become initiator.
 */
namespace RTXCAPILib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDispatchable), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("84525E5C-A868-41B2-B01F-A42B7B12D7B0")]
    public interface _IRTXCSessionManagerEvents
    {
        /// <summary>
        /// Cookie arrives as a plain int beside the session, so a handler can use it to tell
        /// separate query completions apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void OnQuerySessionInfoComplete([In, MarshalAs(UnmanagedType.Interface)] RTXCSession Session, [In] int Cookie);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void OnRequestInitiator([In, MarshalAs(UnmanagedType.Interface)] RTXCSession Session, [In, MarshalAs(UnmanagedType.BStr)] string Participant);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void OnRegisterSession([In, MarshalAs(UnmanagedType.Interface)] RTXCSession Session);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void OnSessionAdd([In, MarshalAs(UnmanagedType.Interface)] RTXCSession Session);
    }
}
