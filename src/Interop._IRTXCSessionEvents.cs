/*
 * Declares the IDispatch event interface for a single session, reporting changes to participants,
 * topic, initiator, message count and state. Participant names, topics and initiators arrive as
 * BSTRs that are marshaled to managed strings, while states carry an RTXC_SESSION_STATE value.
 * DispIds, not member order, route each incoming call.
 */
namespace RTXCAPILib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("08191316-5140-48FD-8AE7-17F07F149BE0"), TypeLibType(TypeLibTypeFlags.FDispatchable), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IRTXCSessionEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void OnInitiatorChange([In, MarshalAs(UnmanagedType.BStr)] string Initiator);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void OnMessageCountChange([In] int MsgCount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void OnRequestInitiator([In, MarshalAs(UnmanagedType.BStr)] string Participant);
        /// <summary>
        /// nResult is a raw int, and this declaration gives it no fixed meaning.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void OnRequestInitiatorComplete([In] int nResult);
        /// <summary>
        /// This reports the state of the session as a whole.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void OnStateChange([In] RTXC_SESSION_STATE State);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void OnParticipantChange([In, MarshalAs(UnmanagedType.BStr)] string Participant);
        /// <summary>
        /// Unlike OnStateChange, this one pairs a state with the participant it belongs to.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void OnParticipantChangeState([In, MarshalAs(UnmanagedType.BStr)] string Participant, [In] RTXC_SESSION_STATE State);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void OnTopicChange([In, MarshalAs(UnmanagedType.BStr)] string Topic);
    }
}
