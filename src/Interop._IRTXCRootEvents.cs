/*
 * Declares the IDispatch event interface for the root client object, covering login, logout,
 * presence, password, account, message count and package notifications. Every member returns void,
 * so outcomes reach the sink only as enum or int arguments. The runtime matches each incoming call
 * to a member by its DispId.
 */
namespace RTXCAPILib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The attributes bind this interface to the source's event dispatch interface by Guid.
    /// </summary>
    [Guid("8295917F-7481-438F-9BAD-6AFD6EF7AC7B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), ComImport]
    public interface _IRTXCRootEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void OnAccountChange();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void OnLoginResult([In] RTXC_LOGIN_RESULT Result);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void OnLogoutResult([In] RTXC_RESULT Result);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void OnModifyPassword([In] RTXC_MODIFY_PWD_RESULT Result);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void OnMyPresenceChange([In] RTXC_RESULT Result, [In] RTX_PRESENCE RTXPresence);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void OnMsgCountChange([In] int Count, [In, MarshalAs(UnmanagedType.BStr)] string Identifier, [In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.BStr)] string Sender);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void OnPackageCome([In] int Reserved);
    }
}
