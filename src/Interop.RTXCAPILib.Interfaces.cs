/*
 * Declares the .NET side of a client's COM automation interfaces, so managed code can call them
 * through runtime callable wrappers. They cover collections of RTXCData, extended states, external
 * buddies and groups, module sites that pass RTXCData objects, and message-loop hooks. Each
 * ComImport interface is bound to its COM counterpart by its Guid. As a dual interface, its
 * early-bound calls go through the vtable in declaration order, so members must keep their order
 * and signatures. Collections return their items through DispId -4, which a custom marshaler turns
 * into an IEnumerator for foreach.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace RTXCAPILib
{

    #region Interfaces

    [ComImport, Guid("DB69C2A9-C6E4-4200-B418-61C1ED532499"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface IRTXCDataCollection : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enum member. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, and new hides IEnumerable.GetEnumerator, so foreach over
        /// the collection walks the COM enumerator.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// The RTXCData object crosses as a COM interface pointer rather than as a copied value.
        /// </summary>
        [DispId(2)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] RTXCData RTXCData);
        [DispId(3)]
        void Remove([In] int Index);
    }

    [ComImport, Guid("E4373FD6-6ADD-408B-ACF2-E66D796AC608"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRTXCExState
    {
        /// <summary>
        /// This is the property getter for MyExState, declared as a plain method. It shares DispId
        /// 2 with set_MyExState, and both take the state name, so callers pass the name on every
        /// call instead of using C# property syntax. Keep the getter before the setter, because the
        /// vtable follows this order.
        /// </summary>
        [DispId(2)]
        int get_MyExState([In][MarshalAs(UnmanagedType.BStr)] string bstrExStateName);

        [DispId(2)]
        void set_MyExState([In][MarshalAs(UnmanagedType.BStr)] string bstrExStateName, [In] int pVal);

        /// <summary>
        /// MarshalAs Struct sends the object as a VARIANT, so a managed array passed here crosses
        /// as a SAFEARRAY inside it. QueryUsersExState2 takes its accounts the same way.
        /// </summary>
        [DispId(3)]
        void QueryUsersExState([In][MarshalAs(UnmanagedType.Struct)] object varArrUin);
        
        [DispId(4)]
        void QueryUsersExState2([In][MarshalAs(UnmanagedType.Struct)] object varArrAccounts);
    }

    [ComImport, Guid("9D70436E-E766-4025-9FB5-2343D8D1D493"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRTXCExtBuddyCollection : IEnumerable
    {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    [ComImport, Guid("BD43582C-4CDB-4168-8D12-02BA2E73E19A"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRTXCExtBuddyManager
    {

        /// <summary>
        /// This takes an LPWStr, a null-terminated UTF-16 pointer, unlike the BStr strings the
        /// other members use. DeleteBuddy takes its account the same way.
        /// </summary>
        [DispId(2)]
        void RemoveBuddy([MarshalAs(UnmanagedType.LPWStr)] string lpszAccount);

        [DispId(3)]
        void DeleteBuddy([MarshalAs(UnmanagedType.LPWStr)] string lpszAccount);
        /// <summary>
        /// The result comes back as a VARIANT unwrapped to object, so callers must test or cast its
        /// runtime type before use.
        /// </summary>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Phones([In][MarshalAs(UnmanagedType.BStr)] string Account);
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Username([In][MarshalAs(UnmanagedType.BStr)] string bstrPhone);
        [DispId(7)]
        void ImportExtBuddy([MarshalAs(UnmanagedType.BStr)] string bstrFilename);
        [DispId(8)]
        void ExportExtBuddy([MarshalAs(UnmanagedType.BStr)] string bstrFilename);
        /// <summary>
        /// The ref parameter lets the COM side write the created buddy back into ppVal. Pass a
        /// variable and read the new buddy from it after the call.
        /// </summary>
        [DispId(9)]
        void CreateRTXCExtBuddy([MarshalAs(UnmanagedType.BStr)] string Account, [MarshalAs(UnmanagedType.Interface)] ref RTXCExtBuddy ppVal);
    }

    [ComImport, Guid("524BA3C7-4AC8-4BFC-84B4-63DCFFCCE845"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRTXCExtGroup
    {
        [DispId(7)]
        void AddBuddy([In][MarshalAs(UnmanagedType.Interface)] RTXCExtBuddy Buddy);

        [DispId(8)]
        void RemoveBuddy([In][MarshalAs(UnmanagedType.Interface)] RTXCExtBuddy Buddy);
    }

    [ComImport, Guid("814EEE2C-097C-41D3-907D-043B5F96921B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRTXCExtGroupCollection : IEnumerable
    {

        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    [ComImport, Guid("552B2C18-C977-4850-BF82-46E8BC4C9C70"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRTXCExtGroupManager
    {

        /// <summary>
        /// The new group is returned typed as RTXCExtGroup. Because that type extends
        /// IRTXCExtGroup, callers can call AddBuddy or RemoveBuddy on it directly.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RTXCExtGroup AddGroup([In][MarshalAs(UnmanagedType.Interface)] RTXCExtGroup Parent, [In][MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(4)]
        void RemoveGroup([In][MarshalAs(UnmanagedType.Interface)] RTXCExtGroup Group);
    }

    [ComImport, Guid("19EC1A99-03E4-463B-A643-93B887B31356"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRTXCMFCSupport
    {
        [DispId(1)]
        void PreTranslateMessage([In] int MSGPointer);

        [DispId(2)]
        void OnIdle([In] int Count);
    }

    [ComImport, Guid("2CB3B961-DC69-49D2-AF3C-7CD73C9BFBBA"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRTXCModuleCollection : IEnumerable
    {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    [ComImport, Guid("7BAC8791-6182-45E0-A067-30A040F36553"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRTXCModuleSite
    {
        /// <summary>
        /// With COM interop's default marshaling, the Remove flag crosses as a VARIANT_BOOL.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RTXCData GetData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In] bool Remove);

        [DispId(5)]
        void ViewData([In][MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(6)]
        void ReceiveData([In][MarshalAs(UnmanagedType.Interface)] RTXCData RTXCData);
        /// <summary>
        /// The DispIds here run 1, 5, 6, 3 and only steer late-bound IDispatch calls. Early-bound
        /// calls follow declaration order, so reordering these members would send calls to the
        /// wrong slot.
        /// </summary>
        [DispId(3)]
        void SendData([In][MarshalAs(UnmanagedType.BStr)] string Receiver, [In][MarshalAs(UnmanagedType.Interface)] RTXCData RTXCData, [In] RTXC_SEND_DATA_FLAG Flags);
    }

    /// <summary>
    /// Coclass types of the client, passed as event arguments and as parameters above; no member
    /// is called on them here.
    /// </summary>
    public interface RTXCData
    {
    }

    public interface RTXCExtBuddy
    {
    }

    public interface RTXCMDSession
    {
    }

    public interface RTXCRTXBuddy
    {
    }

    public interface RTXCRTXGroup
    {
    }

    public interface RTXCSession
    {
    }

    /// <summary>
    /// The group object that IRTXCExtGroup describes, as AddGroup returns it.
    /// </summary>
    public interface RTXCExtGroup : IRTXCExtGroup
    {
    }

    #endregion
}
