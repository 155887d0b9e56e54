namespace RTXCAPILib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///IRTXCMFCSupportEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate bool _IRTXCMFCSupportEvents_OnPreTranslateMessageEventHandler([InAttribute()] [MarshalAs(UnmanagedType.I4)] int MSGPointer);
    
    /// <summary>
    ///IRTXCMFCSupportEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCMFCSupportEvents_OnIdleEventHandler([InAttribute()] [MarshalAs(UnmanagedType.I4)] int Count);
    
    /// <summary>
    ///IRTXCMDSessionManagerEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCMDSessionManagerEvents_OnCancelEventHandler([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCMDSession Session);
    
    /// <summary>
    ///IRTXCExtBuddyManagerEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCExtBuddyManagerEvents_OnExtBuddyChangeEventHandler([MarshalAs(UnmanagedType.Interface)] RTXCExtBuddy RTXCExtBuddy);
    
    /// <summary>
    ///IRTXCExtBuddyManagerEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCExtBuddyManagerEvents_OnAddNewExtBuddyEventHandler([MarshalAs(UnmanagedType.BStr)] string Account);
    
    /// <summary>
    ///IRTXCExtGroupManagerEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCExtGroupManagerEvents_OnGroupChangeEventHandler([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup);
    
    /// <summary>
    ///IRTXCExtGroupManagerEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCExtGroupManagerEvents_OnGroupAddEventHandler([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup);
    
    /// <summary>
    ///IRTXCExtGroupManagerEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCExtGroupManagerEvents_OnGroupRemoveEventHandler([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup);
    
    /// <summary>
    ///IRTXCRTXBuddyManagerEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCRTXBuddyManagerEvents_OnBuddyProfileChangeEventHandler([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXBuddy RTXCRTXBuddy);
    
    /// <summary>
    ///IRTXCRTXBuddyEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCRTXBuddyEvents_OnModifyProfileEventHandler([MarshalAs(UnmanagedType.VariantBool)] bool Success);
    
    /// <summary>
    ///_IRTXCExStateEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCExStateEvents_OnExStateChangeEventHandler([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bstrAccount, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bstrExStateName, int lExState);
    
    /// <summary>
    /// Dispatch-only interface: calls bind by DispId, so the numbers must stay as declared, while
    /// method order and names can change without breaking binding.
    /// </summary>
    [ComImport]
    [GuidAttribute("BC0AC144-423E-40D5-B369-9C5DD05360A1")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _DRTXOrg {
        
        // Methods:
        [DispId(1)]
        [PreserveSig]
        void SetShowStyle(int lstyle);
        
        /// <summary>
        /// InitCtrl returns a one-byte signed value under PreserveSig, so the raw result comes back
        /// to the caller unchanged and no exception is raised from an HRESULT.
        /// </summary>
        [DispId(2)]
        [PreserveSig]
        sbyte InitCtrl([MarshalAs(UnmanagedType.IDispatch)] object pModule);
        
        /// <summary>
        /// RemoveUsers returns an int under PreserveSig; the caller receives it unchanged and must
        /// interpret it.
        /// </summary>
        [DispId(3)]
        [PreserveSig]
        int RemoveUsers(int lDeptID);
        
        [DispId(4)]
        [PreserveSig]
        sbyte StartAnimate([MarshalAs(UnmanagedType.BStr)] string pszUserName);
        
        /// <summary>
        /// SetState takes the state as a 16-bit short, not an int; widening it here would shift the
        /// dispatch argument type the control receives.
        /// </summary>
        [DispId(5)]
        [PreserveSig]
        sbyte SetState([MarshalAs(UnmanagedType.BStr)] string pszUserName, short nState);
    }
    
    /// <summary>
    /// Event source for the organisation-chart control; LClickEvent receives Val as a VARIANT, so
    /// its runtime type depends on nType.
    /// </summary>
    [ComImport]
    [GuidAttribute("7AEFD014-CD49-40A4-8593-EBA23BC4C6A3")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _DRTXOrgEvents {
        
        // Methods:
        [DispId(1)]
        [PreserveSig]
        void LClickEvent([MarshalAs(UnmanagedType.Struct)] object Val, [MarshalAs(UnmanagedType.I4)] int nType);
    }
    
    /// <summary>
    /// Outgoing events for module data exchange; a handler is matched to the incoming call only by
    /// the DispId on each member.
    /// </summary>
    [ComImport]
    [GuidAttribute("E32DC330-3889-4D94-BFD6-39FC3A5432BD")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _IRTXCModuleSiteEvents {
        
        // Methods:
        [DispId(1)]
        void OnDataReceived([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Key);
        
        [DispId(2)]
        void OnViewData([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Key);
        
        /// <summary>
        /// Result uses an enum from a separate interop assembly, so both assemblies must agree on
        /// its values.
        /// </summary>
        [DispId(3)]
        void OnSendDataResult([InAttribute()] RTXCMODULEINTERFACELib.RTXC_MODULE_SEND_DATA_RESULT Result, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object Extra);
    }
    
    /// <summary>
    /// OnPreTranslateMessage returns a VARIANT_BOOL, so the managed bool is sent back as the 16-bit
    /// COM boolean instead of a 4-byte BOOL.
    /// </summary>
    [ComImport]
    [GuidAttribute("7C96E265-9231-431A-91E0-15A5846FF59A")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _IRTXCMFCSupportEvents {
        
        // Methods:
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool OnPreTranslateMessage([InAttribute()] [MarshalAs(UnmanagedType.I4)] int MSGPointer);
        
        /// <summary>
        /// Count arrives as a 32-bit int, matching the I4 marshalling on the delegate of the same
        /// name above.
        /// </summary>
        [DispId(2)]
        void OnIdle([InAttribute()] [MarshalAs(UnmanagedType.I4)] int Count);
    }
    
    /// <summary>
    /// OnInvite and OnCancel both pass the same session interface type, so a handler can match a
    /// cancel to an earlier invite through that session.
    /// </summary>
    [ComImport]
    [GuidAttribute("277CDFBB-5EF6-449E-B09F-5B984C1EBDCF")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _IRTXCMDSessionManagerEvents {
        
        // Methods:
        [DispId(1)]
        void OnInvite([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCMDSession Session, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string VerifyString);
        
        [DispId(2)]
        void OnCancel([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCMDSession Session);
    }
    
    /// <summary>
    /// OnExtBuddyChange and OnAddNewExtBuddy omit InAttribute, unlike the other event parameters;
    /// the marshalling is still set by MarshalAs.
    /// </summary>
    [ComImport]
    [GuidAttribute("8FF094D3-E84C-40EA-AFEE-34B06B3F2AC5")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _IRTXCExtBuddyManagerEvents {
        
        // Methods:
        [DispId(1)]
        void OnExtBuddyChange([MarshalAs(UnmanagedType.Interface)] RTXCExtBuddy RTXCExtBuddy);
        
        [DispId(2)]
        void OnAddNewExtBuddy([MarshalAs(UnmanagedType.BStr)] string Account);
    }
    
    /// <summary>
    /// OnBuddyAdd and OnBuddyRemove pass the group first and the buddy second; the argument order
    /// follows the DispId signature and must not be swapped.
    /// </summary>
    [ComImport]
    [GuidAttribute("C69ED89F-4024-45E9-BE5E-CD27700E5EF5")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _IRTXCExtGroupManagerEvents {
        
        // Methods:
        [DispId(1)]
        void OnGroupChange([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup);
        
        [DispId(2)]
        void OnGroupAdd([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup);
        
        [DispId(3)]
        void OnGroupRemove([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup);
        
        [DispId(4)]
        void OnBuddyAdd([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup, [InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXBuddy RTXCRTXBuddy);
        
        [DispId(5)]
        void OnBuddyRemove([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup, [InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXBuddy RTXCRTXBuddy);
    }
    
    [ComImport]
    [GuidAttribute("A3C821FE-D270-470E-8535-F5797993A1BA")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _IRTXCRTXBuddyManagerEvents {
        
        // Methods:
        [DispId(1)]
        void OnBuddyProfileChange([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXBuddy RTXCRTXBuddy);
        
        /// <summary>
        /// Existence is a VARIANT_BOOL and tells whether the queried Account exists.
        /// </summary>
        [DispId(2)]
        void OnQueryExistence([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Account, [InAttribute()] [MarshalAs(UnmanagedType.VariantBool)] bool Existence);
    }
    
    /// <summary>
    /// OnModifyProfile carries only a success flag and no account, so the handler has to know which
    /// buddy it was attached to.
    /// </summary>
    [ComImport]
    [GuidAttribute("DE015F73-C0EA-46DE-9E9D-3374F3D0E209")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _IRTXCRTXBuddyEvents {
        
        // Methods:
        [DispId(1)]
        void OnModifyProfile([MarshalAs(UnmanagedType.VariantBool)] bool Success);
    }
    
    /// <summary>
    /// lExState is an int with no enum given here; it arrives together with the state name in
    /// bstrExStateName.
    /// </summary>
    [ComImport]
    [GuidAttribute("45846CFE-5908-458D-A6BC-BFEF97CD39F6")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _IRTXCExStateEvents {
        
        // Methods:
        [DispId(1)]
        void OnExStateChange([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bstrAccount, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bstrExStateName, int lExState);
    }
    
    /// <summary>
    /// RTXPresence is marshalled as the RTX_PRESENCE enum below, whose values are 0, 1 and 2.
    /// </summary>
    [ComImport]
    [GuidAttribute("EB354242-29F3-4FA5-A5E6-B3599973589D")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _IRTXCPresenceEvents {
        
        // Methods:
        [DispId(1)]
        void OnPresenceChange([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Account, [InAttribute()] RTX_PRESENCE RTXPresence);
    }
    
    /// <summary>
    /// Zero marks an invalid group type; the other members run from 1 to 6.
    /// </summary>
    public enum RTX_GROUP_TYPE {
        
        RTX_GROUP_TYPE_INVALID = 0,
        
        RTX_GROUP_TYPE_ORGSTRUCT = 1,
        
        RTX_GROUP_TYPE_MY_CONTACTS = 2,
        
        RTX_GROUP_TYPE_RECENT_CONTACTS = 3,
        
        RTX_GROUP_TYPE_USER_DEFINED = 4,
        
        RTX_GROUP_TYPE_MOBILE = 5,
        
        RTX_GROUP_TYPE_EXTBUDDY = 6,
    }
    
    /// <summary>
    /// Item types start at zero, so a default-initialised value reads as RTX_ITEM_TYPE_RTX_BUDDY
    /// rather than as an invalid value.
    /// </summary>
    public enum RTX_ITEM_TYPE {
        
        RTX_ITEM_TYPE_RTX_BUDDY = 0,
        
        RTX_ITEM_TYPE_RTX_GROUP = 1,
        
        RTX_ITEM_TYPE_MOBILE_BUDDY = 2,
        
        RTX_ITEM_TYPE_MOBILE_GROUP = 3,
        
        RTX_ITEM_TYPE_MOBILE = 4,
    }
    
    public enum RTX_PRESENCE {
        
        RTX_PRESENCE_OFFLINE = 0,
        
        RTX_PRESENCE_ONLINE = 1,
        
        RTX_PRESENCE_AWAY = 2,
    }
    
    /// <summary>
    /// Server types are grouped in bands: 0 to 3 for the base servers, 10 to 12 for WAN, 100 to 103
    /// for the info server and 200 to 203 for info server WAN. Each chained member is its
    /// predecessor plus one, so RST_HTTP_SVR is 3 and RST_INFOSERVER_MAINFRAME_WAN is 203.
    /// </summary>
    public enum RTX_SERVER_TYPE {
        
        RST_MAIN_SVR = 0,
        
        RST_FILE_SVR = RST_MAIN_SVR + 1,
        
        RST_SESSION_SVR = RST_FILE_SVR + 1,
        
        RST_HTTP_SVR = RST_SESSION_SVR + 1,
        
        /// <summary>
        /// The WAN band lists HTTP before file, unlike the base band, so the order of the two bands
        /// differs: RST_FILE_SVR_WAN is 12, but RST_FILE_SVR is 1.
        /// </summary>
        RST_SESSION_SVR_WAN = 10,
        
        RST_HTTP_SVR_WAN = RST_SESSION_SVR_WAN + 1,
        
        RST_FILE_SVR_WAN = RST_HTTP_SVR_WAN + 1,
        
        RST_INFOSERVER = 100,
        
        RST_INFOSERVER_PHOTO = RST_INFOSERVER + 1,
        
        RST_INFOSERVER_ORGSTRUCT = RST_INFOSERVER_PHOTO + 1,
        
        RST_INFOSERVER_MAINFRAME = RST_INFOSERVER_ORGSTRUCT + 1,
        
        RST_INFOSERVER_WAN = 200,
        
        RST_INFOSERVER_PHOTO_WAN = RST_INFOSERVER_WAN + 1,
        
        RST_INFOSERVER_ORGSTRUCT_WAN = RST_INFOSERVER_PHOTO_WAN + 1,
        
        RST_INFOSERVER_MAINFRAME_WAN = RST_INFOSERVER_ORGSTRUCT_WAN + 1,
    }
    
    /// <summary>
    /// Only the invalid value, zero, is named here.
    /// </summary>
    public enum RTX_UIN {
        
        RTX_UIN_INVALID = 0,
    }
}
