/*
 * Declares the COM dispatch interface through which a group manager reports groups being added,
 * changed or removed, and buddies being added to or removed from a group. Calls arrive over
 * IDispatch, so the DispId on each member, not its position in the list, decides which method an
 * incoming event reaches.
 */
namespace RTXCAPILib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must match the event interface the COM source exposes, or no sink can bind to it.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("DEE9D53F-41D4-463D-B064-3BAF402F85DD"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IRTXCRTXGroupManagerEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void OnBuddyAdd([In, MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup, [In, MarshalAs(UnmanagedType.Interface)] RTXCRTXBuddy RTXCRTXBuddy);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void OnBuddyRemove([In, MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup, [In, MarshalAs(UnmanagedType.Interface)] RTXCRTXBuddy RTXCRTXBuddy);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void OnGroupAdd([In, MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void OnGroupChange([In, MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void OnGroupRemove([In, MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup);
    }
}
