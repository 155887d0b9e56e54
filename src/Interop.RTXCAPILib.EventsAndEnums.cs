/*
 * Declares the .NET COM interop surface for a set of dispatch-based native components: delegate
 * types for the events they raise, the IDispatch source interfaces those events arrive on, the
 * _Event interfaces a managed client attaches handlers through, and the enums used in their
 * arguments. A native source calls a sink method by its DispId. The event provider type named in
 * each ComEventInterfaceAttribute turns that call into an invocation of the delegates added
 * through the matching _Event interface's add_ method. So each delegate's parameters mirror, in
 * order and marshaling, the source method of the same name. _DRTXOrg differs: managed code calls
 * it outward.
 */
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
    ///IRTXCRootEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCRootEvents_OnMsgCountChangeEventHandler([InAttribute()] int Count, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Identifier, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Key, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Sender);
    
    /// <summary>
    ///IRTXCSessionEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCSessionEvents_OnParticipantChangeEventHandler([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Participant);
    
    /// <summary>
    ///IRTXCSessionEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCSessionEvents_OnTopicChangeEventHandler([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Topic);
    
    /// <summary>
    ///IRTXCSessionEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCSessionEvents_OnRequestInitiatorEventHandler([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Participant);
    
    /// <summary>
    ///IRTXCSessionEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCSessionEvents_OnInitiatorChangeEventHandler([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Initiator);
    
    /// <summary>
    ///IRTXCSessionEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCSessionEvents_OnParticipantChangeStateEventHandler([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Participant, [InAttribute()] RTXC_SESSION_STATE State);
    
    /// <summary>
    ///IRTXCSessionManagerEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCSessionManagerEvents_OnRequestInitiatorEventHandler([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCSession Session, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Participant);
    
    /// <summary>
    ///IRTXCMDSessionEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCMDSessionEvents_OnAddParticipantCompleteEventHandler([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string SessionName, [InAttribute()] [MarshalAs(UnmanagedType.I4)] int Result);
    
    /// <summary>
    ///IRTXCMDSessionEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCMDSessionEvents_OnConnectCompleteEventHandler([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string SessionName, [InAttribute()] [MarshalAs(UnmanagedType.I4)] int Result);
    
    /// <summary>
    ///IRTXCMDSessionEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCMDSessionEvents_OnParticipantChangeEventHandler([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string SessionName);
    
    /// <summary>
    ///IRTXCMDSessionEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCMDSessionEvents_OnDisConnectEventHandler([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string SessionName);
    
    /// <summary>
    ///IRTXCMDSessionEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCMDSessionEvents_OnByeEventHandler([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string SessionName);
    
    /// <summary>
    ///IRTXCMDSessionEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCMDSessionEvents_OnRecvDataEventHandler([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string SessionName, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object Data);
    
    /// <summary>
    ///IRTXCMDSessionEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCMDSessionEvents_OnKickoutEventHandler([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string SessionName);
    
    /// <summary>
    ///IRTXCMDSessionManagerEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCMDSessionManagerEvents_OnInviteEventHandler([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCMDSession Session, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string VerifyString);
    
    /// <summary>
    ///IRTXCModuleSiteEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCModuleSiteEvents_OnDataReceivedEventHandler([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Key);
    
    /// <summary>
    ///IRTXCModuleSiteEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCModuleSiteEvents_OnViewDataEventHandler([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Key);
    
    /// <summary>
    ///IRTXCModuleSiteEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCModuleSiteEvents_OnSendDataResultEventHandler([InAttribute()] RTXCMODULEINTERFACELib.RTXC_MODULE_SEND_DATA_RESULT Result, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object Extra);
    
    /// <summary>
    ///IRTXCPresenceEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCPresenceEvents_OnPresenceChangeEventHandler([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Account, [InAttribute()] RTX_PRESENCE RTXPresence);
    
    /// <summary>
    ///IRTXCRTXBuddyManagerEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCRTXBuddyManagerEvents_OnQueryExistenceEventHandler([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Account, [InAttribute()] [MarshalAs(UnmanagedType.VariantBool)] bool Existence);
    
    /// <summary>
    ///IRTXCRTXGroupManagerEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCRTXGroupManagerEvents_OnBuddyAddEventHandler([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup, [InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXBuddy RTXCRTXBuddy);
    
    /// <summary>
    ///IRTXCRTXGroupManagerEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCRTXGroupManagerEvents_OnBuddyRemoveEventHandler([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup, [InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXBuddy RTXCRTXBuddy);
    
    /// <summary>
    ///IRTXCExtGroupManagerEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCExtGroupManagerEvents_OnBuddyAddEventHandler([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup, [InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXBuddy RTXCRTXBuddy);
    
    /// <summary>
    ///IRTXCExtGroupManagerEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCExtGroupManagerEvents_OnBuddyRemoveEventHandler([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup, [InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXBuddy RTXCRTXBuddy);
    
    /// <summary>
    ///IRTXCLicenseEvents
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void _IRTXCLicenseEvents_OnConfigChangedEventHandler([MarshalAs(UnmanagedType.VariantBool)] bool a, [MarshalAs(UnmanagedType.BStr)] string b, [MarshalAs(UnmanagedType.Struct)] object c);
    
    /// <summary>
    /// Calls on this interface go through IDispatch::Invoke with the DispIds below, so the DispId,
    /// not the order of declaration, picks the native member; renumbering one would silently call a
    /// different native method. FHidden marks the type as one that type-library browsers should not
    /// show, and nothing here raises events.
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
        /// InitCtrl hands pModule over as an IDispatch pointer, so any object passed must be
        /// reachable through IDispatch. Its result is a one-byte signed value, and no constant in
        /// this library names its meanings.
        /// </summary>
        [DispId(2)]
        [PreserveSig]
        sbyte InitCtrl([MarshalAs(UnmanagedType.IDispatch)] object pModule);
        
        /// <summary>
        /// RemoveUsers takes lDeptID as a 4-byte int and returns an int; like the other results of
        /// this interface, the returned number has no named values here.
        /// </summary>
        [DispId(3)]
        [PreserveSig]
        int RemoveUsers(int lDeptID);
        
        /// <summary>
        /// The user name travels as a BSTR, so a null string arrives on the native side as a null
        /// BSTR and an empty string as an empty one; nothing on the managed side checks either case
        /// first.
        /// </summary>
        [DispId(4)]
        [PreserveSig]
        sbyte StartAnimate([MarshalAs(UnmanagedType.BStr)] string pszUserName);
        
        /// <summary>
        /// SetState's nState is a 2-byte short, narrower than the 4-byte ints used elsewhere, so
        /// only -32768 to 32767 can be passed. An int of 40000 needs an explicit cast, which in an
        /// unchecked context wraps it to 40000 - 65536 = -25536.
        /// </summary>
        [DispId(5)]
        [PreserveSig]
        sbyte SetState([MarshalAs(UnmanagedType.BStr)] string pszUserName, short nState);
    }
    
    /// <summary>
    /// Source interface for the click notification: Val is a VARIANT that becomes whatever managed
    /// type matches its variant type, with an empty VARIANT arriving as null. A handler must
    /// therefore test its type before use, while nType is a plain 4-byte int.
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
    /// The first two module-site events carry only a Key BSTR and no payload; OnSendDataResult
    /// pairs a result enum from RTXCMODULEINTERFACELib with a VARIANT Extra, and its delegate above
    /// mirrors that pair.
    /// </summary>
    [ComImport]
    [GuidAttribute("E32DC330-3889-4D94-BFD6-39FC3A5432BD")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _IRTXCModuleSiteEvents {
        
        // Methods:
        [DispId(1)]
        void OnDataReceived([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Key);
        
        /// <summary>
        /// OnViewData has exactly the same single-BSTR signature as OnDataReceived, so only DispId
        /// 2 versus 1 tells the source which to call; swapping the ids would route each
        /// notification to the other handler.
        /// </summary>
        [DispId(2)]
        void OnViewData([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Key);
        
        /// <summary>
        /// Result's enum type lives in RTXCMODULEINTERFACELib, not this namespace, so this
        /// declaration and its delegate need that library referenced. Extra is a VARIANT, so it may
        /// hold any type, and an empty one arrives as null.
        /// </summary>
        [DispId(3)]
        void OnSendDataResult([InAttribute()] RTXCMODULEINTERFACELib.RTXC_MODULE_SEND_DATA_RESULT Result, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object Extra);
    }
    
    /// <summary>
    /// The only event interface declared here whose sink returns a value: OnPreTranslateMessage
    /// hands a VARIANT_BOOL back to the source. That is why its delegate returns bool while every
    /// other delegate in this namespace returns void.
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
        /// OnIdle's Count and OnPreTranslateMessage's MSGPointer both travel as I4, so each handler
        /// receives a 32-bit int rather than an IntPtr, whatever the process bitness.
        /// </summary>
        [DispId(2)]
        void OnIdle([InAttribute()] [MarshalAs(UnmanagedType.I4)] int Count);
    }
    
    /// <summary>
    /// Both media-session-manager events pass an RTXCMDSession interface pointer, which reaches
    /// managed code as a runtime callable wrapper; holding on to it past the handler keeps the
    /// native object referenced until the wrapper is released. OnInvite additionally passes
    /// VerifyString.
    /// </summary>
    [ComImport]
    [GuidAttribute("277CDFBB-5EF6-449E-B09F-5B984C1EBDCF")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _IRTXCMDSessionManagerEvents {
        
        // Methods:
        [DispId(1)]
        void OnInvite([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCMDSession Session, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string VerifyString);
        
        /// <summary>
        /// OnCancel carries the session and nothing else, so a handler that pairs it with an
        /// earlier OnInvite can match the two only through the session object.
        /// </summary>
        [DispId(2)]
        void OnCancel([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCMDSession Session);
    }
    
    /// <summary>
    /// The two ext-buddy manager events pass different things: OnExtBuddyChange gives the
    /// RTXCExtBuddy object itself, while OnAddNewExtBuddy gives only the Account string, leaving
    /// any lookup of the new buddy to the handler.
    /// </summary>
    [ComImport]
    [GuidAttribute("8FF094D3-E84C-40EA-AFEE-34B06B3F2AC5")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _IRTXCExtBuddyManagerEvents {
        
        // Methods:
        [DispId(1)]
        void OnExtBuddyChange([MarshalAs(UnmanagedType.Interface)] RTXCExtBuddy RTXCExtBuddy);
        
        /// <summary>
        /// Unlike most parameters here, these two carry no InAttribute; for a by-value BSTR or
        /// interface pointer the default marshaling direction is already in, so the behavior
        /// matches the attributed ones.
        /// </summary>
        [DispId(2)]
        void OnAddNewExtBuddy([MarshalAs(UnmanagedType.BStr)] string Account);
    }
    
    /// <summary>
    /// Every event here passes an RTXCRTXGroup, and the two buddy events also pass an RTXCRTXBuddy.
    /// These are the same types the RTX group manager's events use, not RTXCExtBuddy.
    /// </summary>
    [ComImport]
    [GuidAttribute("C69ED89F-4024-45E9-BE5E-CD27700E5EF5")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _IRTXCExtGroupManagerEvents {
        
        // Methods:
        [DispId(1)]
        void OnGroupChange([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup);
        
        /// <summary>
        /// OnGroupAdd and OnGroupRemove share OnGroupChange's one-argument signature; DispIds 1, 2
        /// and 3 alone tell the three apart.
        /// </summary>
        [DispId(2)]
        void OnGroupAdd([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup);
        
        [DispId(3)]
        void OnGroupRemove([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup);
        
        /// <summary>
        /// Both buddy events pass the group first and the buddy second. A handler that swaps the
        /// parameter order would not match the delegate, because the two types differ.
        /// </summary>
        [DispId(4)]
        void OnBuddyAdd([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup, [InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXBuddy RTXCRTXBuddy);
        
        /// <summary>
        /// OnBuddyRemove's DispId 5 follows OnBuddyAdd's 4; the source addresses each by its
        /// number, so the ids must keep matching the native interface.
        /// </summary>
        [DispId(5)]
        void OnBuddyRemove([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup, [InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXBuddy RTXCRTXBuddy);
    }
    
    /// <summary>
    /// OnBuddyProfileChange passes the changed buddy object. OnQueryExistence answers a query by
    /// account, with Existence marshaled from VARIANT_BOOL so that 0 becomes false and VARIANT_TRUE
    /// (-1) becomes true.
    /// </summary>
    [ComImport]
    [GuidAttribute("A3C821FE-D270-470E-8535-F5797993A1BA")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _IRTXCRTXBuddyManagerEvents {
        
        // Methods:
        [DispId(1)]
        void OnBuddyProfileChange([InAttribute()] [MarshalAs(UnmanagedType.Interface)] RTXCRTXBuddy RTXCRTXBuddy);
        
        /// <summary>
        /// The answer arrives as an event carrying only Account and Existence, so a caller that
        /// issued several queries must match each answer to its query by the Account string.
        /// </summary>
        [DispId(2)]
        void OnQueryExistence([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Account, [InAttribute()] [MarshalAs(UnmanagedType.VariantBool)] bool Existence);
    }
    
    /// <summary>
    /// OnModifyProfile reports only a Success flag, with no account or buddy argument; a handler
    /// learns which object it concerns only from the object whose events it was attached to.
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
    /// OnExStateChange passes the account, the state name and lExState. lExState has neither
    /// MarshalAs nor InAttribute, and a by-value int marshals as a 4-byte integer either way.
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
    /// RTXPresence is typed as the RTX_PRESENCE enum below, so it arrives as a 4-byte int read as
    /// that enum. A number other than 0, 1 or 2 still arrives, as an unnamed enum value that
    /// matches no member.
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
    /// Events of one media session; each names the session it concerns, and OnRecvData passes its data as a VARIANT.
    /// </summary>
    [ComImport]
    [GuidAttribute("8244EED1-C5AC-4648-9606-DF81E3891744")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _IRTXCMDSessionEvents {
        
        // Methods:
        [DispId(1)]
        void OnAddParticipantComplete([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string SessionName, [InAttribute()] [MarshalAs(UnmanagedType.I4)] int Result);
        
        /// <summary>
        /// OnConnectComplete, like OnAddParticipantComplete, reports an I4 Result alongside the
        /// session name; no constant in this library names the values of Result.
        /// </summary>
        [DispId(2)]
        void OnConnectComplete([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string SessionName, [InAttribute()] [MarshalAs(UnmanagedType.I4)] int Result);
        
        /// <summary>
        /// OnParticipantChange here passes only the session's name, not the participant, so a
        /// handler that needs the participant list must obtain it some other way.
        /// </summary>
        [DispId(3)]
        void OnParticipantChange([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string SessionName);
        
        /// <summary>
        /// OnDisConnect, OnBye and OnKickout (DispIds 4, 5 and 7) share OnParticipantChange's
        /// single-string signature, so a handler can tell them apart only by which event it was
        /// attached to.
        /// </summary>
        [DispId(4)]
        void OnDisConnect([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string SessionName);
        
        /// <summary>
        /// OnBye's DispId 5 sits between OnDisConnect and OnRecvData; the source calls by these
        /// numbers, so the ids must keep matching the native interface.
        /// </summary>
        [DispId(5)]
        void OnBye([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string SessionName);
        
        /// <summary>
        /// Data is a VARIANT whose managed type depends on its variant type; for example, a
        /// SAFEARRAY of unsigned bytes becomes byte[]. The handler must therefore test the type
        /// before casting.
        /// </summary>
        [DispId(6)]
        void OnRecvData([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string SessionName, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object Data);
        
        /// <summary>
        /// OnKickout has DispId 7, the last of the seven; it carries only the session name, like
        /// OnDisConnect and OnBye.
        /// </summary>
        [DispId(7)]
        void OnKickout([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string SessionName);
    }
    
    /// <summary>
    /// OnConfigChanged passes a VARIANT_BOOL, a BSTR and a VARIANT in that order; its delegate
    /// above repeats the same three marshaling settings, and the two must stay in step.
    /// </summary>
    [ComImport]
    [GuidAttribute("5E6697F9-A328-4B68-9C8F-36DD4C8AC009")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _IRTXCLicenseEvents {
        
        // Methods:
        [DispId(1)]
        void OnConfigChanged([MarshalAs(UnmanagedType.VariantBool)] bool a, [MarshalAs(UnmanagedType.BStr)] string b, [MarshalAs(UnmanagedType.Struct)] object c);
    }
    
    /// <summary>
    /// Declares no events, nor do the three interfaces below; their sinks only hold a cookie.
    /// </summary>
    [ComImport]
    [GuidAttribute("31955751-57A1-4067-8F6D-0E4118C955FB")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _IRTXCExtGroupEvents {
    }
    
    [ComImport]
    [GuidAttribute("CDF6A4E0-0068-4C51-A3FF-8640DF5ABD0B")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _IRTXCExtBuddyEvents {
    }
    
    [ComImport]
    [GuidAttribute("528935AA-74A9-425F-A632-51C4F3E3E458")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _IRTXCEventCenterEvents {
    }
    
    [ComImport]
    [GuidAttribute("E1F89F78-2BBE-41D9-B91D-DB379938145D")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _IRTXCExtGroupCollectionEvents {
    }
    
    /// <summary>
    ///IRTXCRootEvents
    ///</summary>
    [ComEventInterfaceAttribute(typeof(_IRTXCRootEvents), typeof(_IRTXCRootEvents_EventProvider))]
    [ComVisibleAttribute(false)]
    public interface _IRTXCRootEvents_Event {
        
        /// <summary>
        /// Each event is attached with add_ and detached with remove_, both taking the same
        /// delegate type. Detaching passes the handler that was given to add_, and a handler that
        /// is never removed goes on being called whenever the source raises that event.
        /// </summary>
        void add_OnLoginResult(_IRTXCRootEvents_OnLoginResultEventHandler handler);
        
        void remove_OnLoginResult(_IRTXCRootEvents_OnLoginResultEventHandler handler);
        
        /// <summary>
        /// OnMyPresenceChange, like the other Root events, is attached independently; adding a
        /// handler for one event does not subscribe to any other.
        /// </summary>
        void add_OnMyPresenceChange(_IRTXCRootEvents_OnMyPresenceChangeEventHandler handler);
        
        void remove_OnMyPresenceChange(_IRTXCRootEvents_OnMyPresenceChangeEventHandler handler);
        
        void add_OnLogoutResult(_IRTXCRootEvents_OnLogoutResultEventHandler handler);
        
        void remove_OnLogoutResult(_IRTXCRootEvents_OnLogoutResultEventHandler handler);
        
        void add_OnAccountChange(_IRTXCRootEvents_OnAccountChangeEventHandler handler);
        
        void remove_OnAccountChange(_IRTXCRootEvents_OnAccountChangeEventHandler handler);
        
        void add_OnPackageCome(_IRTXCRootEvents_OnPackageComeEventHandler handler);
        
        void remove_OnPackageCome(_IRTXCRootEvents_OnPackageComeEventHandler handler);
        
        void add_OnModifyPassword(_IRTXCRootEvents_OnModifyPasswordEventHandler handler);
        
        void remove_OnModifyPassword(_IRTXCRootEvents_OnModifyPasswordEventHandler handler);
        
        /// <summary>
        /// OnMsgCountChange's delegate, declared at the top, receives Count, Identifier, Key and
        /// Sender in that order. Because all three strings are BSTRs, a handler that mixes up their
        /// order still compiles.
        /// </summary>
        void add_OnMsgCountChange(_IRTXCRootEvents_OnMsgCountChangeEventHandler handler);
        
        void remove_OnMsgCountChange(_IRTXCRootEvents_OnMsgCountChangeEventHandler handler);
    }
    
    /// <summary>
    ///IRTXCSessionEvents
    ///</summary>
    [ComEventInterfaceAttribute(typeof(_IRTXCSessionEvents), typeof(_IRTXCSessionEvents_EventProvider))]
    [ComVisibleAttribute(false)]
    public interface _IRTXCSessionEvents_Event {
        
        /// <summary>
        /// Both this interface and _IRTXCMDSessionEvents_Event have add_OnParticipantChange, and
        /// both delegates take one string. One method can therefore serve either, but its argument
        /// is a Participant here and a SessionName there.
        /// </summary>
        void add_OnParticipantChange(_IRTXCSessionEvents_OnParticipantChangeEventHandler handler);
        
        void remove_OnParticipantChange(_IRTXCSessionEvents_OnParticipantChangeEventHandler handler);
        
        void add_OnTopicChange(_IRTXCSessionEvents_OnTopicChangeEventHandler handler);
        
        void remove_OnTopicChange(_IRTXCSessionEvents_OnTopicChangeEventHandler handler);
        
        void add_OnMessageCountChange(_IRTXCSessionEvents_OnMessageCountChangeEventHandler handler);
        
        void remove_OnMessageCountChange(_IRTXCSessionEvents_OnMessageCountChangeEventHandler handler);
        
        /// <summary>
        /// OnRequestInitiator here passes only the Participant; the session manager's event of the
        /// same name also passes the RTXCSession it concerns.
        /// </summary>
        void add_OnRequestInitiator(_IRTXCSessionEvents_OnRequestInitiatorEventHandler handler);
        
        void remove_OnRequestInitiator(_IRTXCSessionEvents_OnRequestInitiatorEventHandler handler);
        
        void add_OnRequestInitiatorComplete(_IRTXCSessionEvents_OnRequestInitiatorCompleteEventHandler handler);
        
        void remove_OnRequestInitiatorComplete(_IRTXCSessionEvents_OnRequestInitiatorCompleteEventHandler handler);
        
        void add_OnInitiatorChange(_IRTXCSessionEvents_OnInitiatorChangeEventHandler handler);
        
        void remove_OnInitiatorChange(_IRTXCSessionEvents_OnInitiatorChangeEventHandler handler);
        
        void add_OnStateChange(_IRTXCSessionEvents_OnStateChangeEventHandler handler);
        
        void remove_OnStateChange(_IRTXCSessionEvents_OnStateChangeEventHandler handler);
        
        /// <summary>
        /// OnParticipantChangeState pairs the participant with an RTXC_SESSION_STATE, so a handler
        /// compares the state only against numbers.
        /// </summary>
        void add_OnParticipantChangeState(_IRTXCSessionEvents_OnParticipantChangeStateEventHandler handler);
        
        void remove_OnParticipantChangeState(_IRTXCSessionEvents_OnParticipantChangeStateEventHandler handler);
    }
    
    /// <summary>
    ///IRTXCSessionManagerEvents
    ///</summary>
    [ComEventInterfaceAttribute(typeof(_IRTXCSessionManagerEvents), typeof(_IRTXCSessionManagerEvents_EventProvider))]
    [ComVisibleAttribute(false)]
    public interface _IRTXCSessionManagerEvents_Event {
        
        /// <summary>
        /// The session-manager events are attached separately from those of any one session; a
        /// handler added here is not also added to the per-session interface above.
        /// </summary>
        void add_OnQuerySessionInfoComplete(_IRTXCSessionManagerEvents_OnQuerySessionInfoCompleteEventHandler handler);
        
        void remove_OnQuerySessionInfoComplete(_IRTXCSessionManagerEvents_OnQuerySessionInfoCompleteEventHandler handler);
        
        void add_OnSessionAdd(_IRTXCSessionManagerEvents_OnSessionAddEventHandler handler);
        
        void remove_OnSessionAdd(_IRTXCSessionManagerEvents_OnSessionAddEventHandler handler);
        
        /// <summary>
        /// Because this form of OnRequestInitiator receives the RTXCSession with the participant,
        /// one handler attached here can serve requests from different sessions.
        /// </summary>
        void add_OnRequestInitiator(_IRTXCSessionManagerEvents_OnRequestInitiatorEventHandler handler);
        
        void remove_OnRequestInitiator(_IRTXCSessionManagerEvents_OnRequestInitiatorEventHandler handler);
        
        void add_OnRegisterSession(_IRTXCSessionManagerEvents_OnRegisterSessionEventHandler handler);
        
        void remove_OnRegisterSession(_IRTXCSessionManagerEvents_OnRegisterSessionEventHandler handler);
    }
    
    /// <summary>
    ///IRTXCMDSessionEvents
    ///</summary>
    [ComEventInterfaceAttribute(typeof(_IRTXCMDSessionEvents), typeof(_IRTXCMDSessionEvents_EventProvider))]
    [ComVisibleAttribute(false)]
    public interface _IRTXCMDSessionEvents_Event {
        
        /// <summary>
        /// Each of the seven pairs attaches only its own event. For example, adding
        /// OnConnectComplete does not add OnDisConnect, OnBye or OnKickout, so each of those must
        /// be attached separately.
        /// </summary>
        void add_OnAddParticipantComplete(_IRTXCMDSessionEvents_OnAddParticipantCompleteEventHandler handler);
        
        void remove_OnAddParticipantComplete(_IRTXCMDSessionEvents_OnAddParticipantCompleteEventHandler handler);
        
        void add_OnConnectComplete(_IRTXCMDSessionEvents_OnConnectCompleteEventHandler handler);
        
        void remove_OnConnectComplete(_IRTXCMDSessionEvents_OnConnectCompleteEventHandler handler);
        
        void add_OnParticipantChange(_IRTXCMDSessionEvents_OnParticipantChangeEventHandler handler);
        
        void remove_OnParticipantChange(_IRTXCMDSessionEvents_OnParticipantChangeEventHandler handler);
        
        void add_OnDisConnect(_IRTXCMDSessionEvents_OnDisConnectEventHandler handler);
        
        void remove_OnDisConnect(_IRTXCMDSessionEvents_OnDisConnectEventHandler handler);
        
        void add_OnBye(_IRTXCMDSessionEvents_OnByeEventHandler handler);
        
        void remove_OnBye(_IRTXCMDSessionEvents_OnByeEventHandler handler);
        
        /// <summary>
        /// The OnRecvData handler receives the session name and the VARIANT data; see the note on
        /// the source method for testing the data's type.
        /// </summary>
        void add_OnRecvData(_IRTXCMDSessionEvents_OnRecvDataEventHandler handler);
        
        void remove_OnRecvData(_IRTXCMDSessionEvents_OnRecvDataEventHandler handler);
        
        void add_OnKickout(_IRTXCMDSessionEvents_OnKickoutEventHandler handler);
        
        void remove_OnKickout(_IRTXCMDSessionEvents_OnKickoutEventHandler handler);
    }
    
    /// <summary>
    ///IRTXCMDSessionManagerEvents
    ///</summary>
    [ComEventInterfaceAttribute(typeof(_IRTXCMDSessionManagerEvents), typeof(_IRTXCMDSessionManagerEvents_EventProvider))]
    [ComVisibleAttribute(false)]
    public interface _IRTXCMDSessionManagerEvents_Event {
        
        /// <summary>
        /// OnInvite and OnCancel attach independently; OnInvite's handler also receives
        /// VerifyString, and OnCancel's receives the session alone.
        /// </summary>
        void add_OnInvite(_IRTXCMDSessionManagerEvents_OnInviteEventHandler handler);
        
        void remove_OnInvite(_IRTXCMDSessionManagerEvents_OnInviteEventHandler handler);
        
        void add_OnCancel(_IRTXCMDSessionManagerEvents_OnCancelEventHandler handler);
        
        void remove_OnCancel(_IRTXCMDSessionManagerEvents_OnCancelEventHandler handler);
    }
    
    /// <summary>
    ///IRTXCPresenceEvents
    ///</summary>
    [ComEventInterfaceAttribute(typeof(_IRTXCPresenceEvents), typeof(_IRTXCPresenceEvents_EventProvider))]
    [ComVisibleAttribute(false)]
    public interface _IRTXCPresenceEvents_Event {
        
        /// <summary>
        /// OnPresenceChange reports an account together with its RTX_PRESENCE, so one handler sees
        /// changes for every account the source reports and tells them apart by Account.
        /// </summary>
        void add_OnPresenceChange(_IRTXCPresenceEvents_OnPresenceChangeEventHandler handler);
        
        void remove_OnPresenceChange(_IRTXCPresenceEvents_OnPresenceChangeEventHandler handler);
    }
    
    /// <summary>
    ///IRTXCExStateEvents
    ///</summary>
    [ComEventInterfaceAttribute(typeof(_IRTXCExStateEvents), typeof(_IRTXCExStateEvents_EventProvider))]
    [ComVisibleAttribute(false)]
    public interface _IRTXCExStateEvents_Event {
        
        /// <summary>
        /// OnExStateChange's handler receives the account, the state name and lExState as delivered
        /// by the source, with no translation on the managed side.
        /// </summary>
        void add_OnExStateChange(_IRTXCExStateEvents_OnExStateChangeEventHandler handler);
        
        void remove_OnExStateChange(_IRTXCExStateEvents_OnExStateChangeEventHandler handler);
    }
    
    /// <summary>
    ///IRTXCModuleSiteEvents
    ///</summary>
    [ComEventInterfaceAttribute(typeof(_IRTXCModuleSiteEvents), typeof(_IRTXCModuleSiteEvents_EventProvider))]
    [ComVisibleAttribute(false)]
    public interface _IRTXCModuleSiteEvents_Event {
        
        /// <summary>
        /// The three module-site events attach independently; OnSendDataResult's handler receives
        /// the module-interface result enum and the VARIANT Extra.
        /// </summary>
        void add_OnDataReceived(_IRTXCModuleSiteEvents_OnDataReceivedEventHandler handler);
        
        void remove_OnDataReceived(_IRTXCModuleSiteEvents_OnDataReceivedEventHandler handler);
        
        void add_OnViewData(_IRTXCModuleSiteEvents_OnViewDataEventHandler handler);
        
        void remove_OnViewData(_IRTXCModuleSiteEvents_OnViewDataEventHandler handler);
        
        void add_OnSendDataResult(_IRTXCModuleSiteEvents_OnSendDataResultEventHandler handler);
        
        void remove_OnSendDataResult(_IRTXCModuleSiteEvents_OnSendDataResultEventHandler handler);
    }
    
    /// <summary>
    ///IRTXCMFCSupportEvents
    ///</summary>
    [ComEventInterfaceAttribute(typeof(_IRTXCMFCSupportEvents), typeof(_IRTXCMFCSupportEvents_EventProvider))]
    [ComVisibleAttribute(false)]
    public interface _IRTXCMFCSupportEvents_Event {
        
        /// <summary>
        /// Adding more than one bool-returning handler combines delegates; when a combined delegate
        /// is invoked, only the last handler's return value comes back.
        /// </summary>
        void add_OnPreTranslateMessage(_IRTXCMFCSupportEvents_OnPreTranslateMessageEventHandler handler);
        
        void remove_OnPreTranslateMessage(_IRTXCMFCSupportEvents_OnPreTranslateMessageEventHandler handler);
        
        void add_OnIdle(_IRTXCMFCSupportEvents_OnIdleEventHandler handler);
        
        void remove_OnIdle(_IRTXCMFCSupportEvents_OnIdleEventHandler handler);
    }
    
    /// <summary>
    ///IRTXCExtBuddyManagerEvents
    ///</summary>
    [ComEventInterfaceAttribute(typeof(_IRTXCExtBuddyManagerEvents), typeof(_IRTXCExtBuddyManagerEvents_EventProvider))]
    [ComVisibleAttribute(false)]
    public interface _IRTXCExtBuddyManagerEvents_Event {
        
        /// <summary>
        /// OnExtBuddyChange's handler receives the RTXCExtBuddy object, while OnAddNewExtBuddy's
        /// receives only an account string.
        /// </summary>
        void add_OnExtBuddyChange(_IRTXCExtBuddyManagerEvents_OnExtBuddyChangeEventHandler handler);
        
        void remove_OnExtBuddyChange(_IRTXCExtBuddyManagerEvents_OnExtBuddyChangeEventHandler handler);
        
        void add_OnAddNewExtBuddy(_IRTXCExtBuddyManagerEvents_OnAddNewExtBuddyEventHandler handler);
        
        void remove_OnAddNewExtBuddy(_IRTXCExtBuddyManagerEvents_OnAddNewExtBuddyEventHandler handler);
    }
    
    /// <summary>
    ///IRTXCExtGroupManagerEvents
    ///</summary>
    [ComEventInterfaceAttribute(typeof(_IRTXCExtGroupManagerEvents), typeof(_IRTXCExtGroupManagerEvents_EventProvider))]
    [ComVisibleAttribute(false)]
    public interface _IRTXCExtGroupManagerEvents_Event {
        
        /// <summary>
        /// The group-manager events attach one at a time; OnGroupChange, OnGroupAdd and
        /// OnGroupRemove each need their own add_ call.
        /// </summary>
        void add_OnGroupChange(_IRTXCExtGroupManagerEvents_OnGroupChangeEventHandler handler);
        
        void remove_OnGroupChange(_IRTXCExtGroupManagerEvents_OnGroupChangeEventHandler handler);
        
        void add_OnGroupAdd(_IRTXCExtGroupManagerEvents_OnGroupAddEventHandler handler);
        
        void remove_OnGroupAdd(_IRTXCExtGroupManagerEvents_OnGroupAddEventHandler handler);
        
        void add_OnGroupRemove(_IRTXCExtGroupManagerEvents_OnGroupRemoveEventHandler handler);
        
        void remove_OnGroupRemove(_IRTXCExtGroupManagerEvents_OnGroupRemoveEventHandler handler);
        
        /// <summary>
        /// This OnBuddyAdd delegate and the RTX group manager's have identical signatures but are
        /// distinct types. An instance of one cannot be passed to the other's add_, although a
        /// method group converts to either.
        /// </summary>
        void add_OnBuddyAdd(_IRTXCExtGroupManagerEvents_OnBuddyAddEventHandler handler);
        
        void remove_OnBuddyAdd(_IRTXCExtGroupManagerEvents_OnBuddyAddEventHandler handler);
        
        void add_OnBuddyRemove(_IRTXCExtGroupManagerEvents_OnBuddyRemoveEventHandler handler);
        
        void remove_OnBuddyRemove(_IRTXCExtGroupManagerEvents_OnBuddyRemoveEventHandler handler);
    }
    
    /// <summary>
    ///IRTXCRTXBuddyManagerEvents
    ///</summary>
    [ComEventInterfaceAttribute(typeof(_IRTXCRTXBuddyManagerEvents), typeof(_IRTXCRTXBuddyManagerEvents_EventProvider))]
    [ComVisibleAttribute(false)]
    public interface _IRTXCRTXBuddyManagerEvents_Event {
        
        /// <summary>
        /// OnQueryExistence answers arrive through the handler added here, so it must be attached
        /// before a query is issued for the answer to be seen.
        /// </summary>
        void add_OnBuddyProfileChange(_IRTXCRTXBuddyManagerEvents_OnBuddyProfileChangeEventHandler handler);
        
        void remove_OnBuddyProfileChange(_IRTXCRTXBuddyManagerEvents_OnBuddyProfileChangeEventHandler handler);
        
        void add_OnQueryExistence(_IRTXCRTXBuddyManagerEvents_OnQueryExistenceEventHandler handler);
        
        void remove_OnQueryExistence(_IRTXCRTXBuddyManagerEvents_OnQueryExistenceEventHandler handler);
    }
    
    /// <summary>
    ///IRTXCRTXGroupManagerEvents
    ///</summary>
    [ComEventInterfaceAttribute(typeof(_IRTXCRTXGroupManagerEvents), typeof(_IRTXCRTXGroupManagerEvents_EventProvider))]
    [ComVisibleAttribute(false)]
    public interface _IRTXCRTXGroupManagerEvents_Event {
        
        /// <summary>
        /// The same five event names appear on the ext group manager; each interface needs its own
        /// handlers, with delegates of its own types.
        /// </summary>
        void add_OnGroupChange(_IRTXCRTXGroupManagerEvents_OnGroupChangeEventHandler handler);
        
        void remove_OnGroupChange(_IRTXCRTXGroupManagerEvents_OnGroupChangeEventHandler handler);
        
        void add_OnGroupAdd(_IRTXCRTXGroupManagerEvents_OnGroupAddEventHandler handler);
        
        void remove_OnGroupAdd(_IRTXCRTXGroupManagerEvents_OnGroupAddEventHandler handler);
        
        void add_OnGroupRemove(_IRTXCRTXGroupManagerEvents_OnGroupRemoveEventHandler handler);
        
        void remove_OnGroupRemove(_IRTXCRTXGroupManagerEvents_OnGroupRemoveEventHandler handler);
        
        void add_OnBuddyAdd(_IRTXCRTXGroupManagerEvents_OnBuddyAddEventHandler handler);
        
        void remove_OnBuddyAdd(_IRTXCRTXGroupManagerEvents_OnBuddyAddEventHandler handler);
        
        void add_OnBuddyRemove(_IRTXCRTXGroupManagerEvents_OnBuddyRemoveEventHandler handler);
        
        void remove_OnBuddyRemove(_IRTXCRTXGroupManagerEvents_OnBuddyRemoveEventHandler handler);
    }
    
    /// <summary>
    ///IRTXCRTXBuddyEvents
    ///</summary>
    [ComEventInterfaceAttribute(typeof(_IRTXCRTXBuddyEvents), typeof(_IRTXCRTXBuddyEvents_EventProvider))]
    [ComVisibleAttribute(false)]
    public interface _IRTXCRTXBuddyEvents_Event {
        
        /// <summary>
        /// The handler added here receives only the Success flag of a profile modification on the
        /// object this interface was obtained from.
        /// </summary>
        void add_OnModifyProfile(_IRTXCRTXBuddyEvents_OnModifyProfileEventHandler handler);
        
        void remove_OnModifyProfile(_IRTXCRTXBuddyEvents_OnModifyProfileEventHandler handler);
    }
    
    /// <summary>
    ///IRTXCLicenseEvents
    ///</summary>
    [ComEventInterfaceAttribute(typeof(_IRTXCLicenseEvents), typeof(_IRTXCLicenseEvents_EventProvider))]
    [ComVisibleAttribute(false)]
    public interface _IRTXCLicenseEvents_Event {
        
        /// <summary>
        /// The handler added here receives the three values of OnConfigChanged unchanged, in the
        /// order of the source method.
        /// </summary>
        void add_OnConfigChanged(_IRTXCLicenseEvents_OnConfigChangedEventHandler handler);
        
        void remove_OnConfigChanged(_IRTXCLicenseEvents_OnConfigChangedEventHandler handler);
    }
    
    /// <summary>
    ///IRTXCExtGroupEvents
    ///</summary>
    [ComEventInterfaceAttribute(typeof(_IRTXCExtGroupEvents), typeof(_IRTXCExtGroupEvents_EventProvider))]
    [ComVisibleAttribute(false)]
    public interface _IRTXCExtGroupEvents_Event {
    }
    
    /// <summary>
    ///IRTXCExtBuddyEvents
    ///</summary>
    [ComEventInterfaceAttribute(typeof(_IRTXCExtBuddyEvents), typeof(_IRTXCExtBuddyEvents_EventProvider))]
    [ComVisibleAttribute(false)]
    public interface _IRTXCExtBuddyEvents_Event {
    }
    
    /// <summary>
    ///IRTXCEventCenterEvents
    ///</summary>
    [ComEventInterfaceAttribute(typeof(_IRTXCEventCenterEvents), typeof(_IRTXCEventCenterEvents_EventProvider))]
    [ComVisibleAttribute(false)]
    public interface _IRTXCEventCenterEvents_Event {
    }
    
    /// <summary>
    ///IRTXCExtGroupCollectionEvents
    ///</summary>
    [ComEventInterfaceAttribute(typeof(_IRTXCExtGroupCollectionEvents), typeof(_IRTXCExtGroupCollectionEvents_EventProvider))]
    [ComVisibleAttribute(false)]
    public interface _IRTXCExtGroupCollectionEvents_Event {
    }
    
    /// <summary>
    /// Zero is RTX_GROUP_TYPE_INVALID, which is also default(RTX_GROUP_TYPE), so an unset field
    /// reads as invalid rather than as a real group type. The values run from 0 to 6 with no gaps.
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
    /// This enum has no invalid member: 0 is RTX_ITEM_TYPE_RTX_BUDDY, so default(RTX_ITEM_TYPE) or
    /// an unset field reads as an RTX buddy.
    /// </summary>
    public enum RTX_ITEM_TYPE {
        
        RTX_ITEM_TYPE_RTX_BUDDY = 0,
        
        RTX_ITEM_TYPE_RTX_GROUP = 1,
        
        RTX_ITEM_TYPE_MOBILE_BUDDY = 2,
        
        RTX_ITEM_TYPE_MOBILE_GROUP = 3,
        
        RTX_ITEM_TYPE_MOBILE = 4,
    }
    
    /// <summary>
    /// Passed to OnPresenceChange as a 4-byte int; default(RTX_PRESENCE) is RTX_PRESENCE_OFFLINE,
    /// and AWAY is 2.
    /// </summary>
    public enum RTX_PRESENCE {
        
        RTX_PRESENCE_OFFLINE = 0,
        
        RTX_PRESENCE_ONLINE = 1,
        
        RTX_PRESENCE_AWAY = 2,
    }
    
    /// <summary>
    /// Values come in four blocks, chained by + 1 within each block. Inserting a member inside a
    /// chain shifts every later member of that block and changes numbers the native side expects.
    /// </summary>
    public enum RTX_SERVER_TYPE {
        
        RST_MAIN_SVR = 0,
        
        /// <summary>
        /// The chain gives RST_FILE_SVR = 0 + 1 = 1, RST_SESSION_SVR = 2 and RST_HTTP_SVR = 3.
        /// </summary>
        RST_FILE_SVR = RST_MAIN_SVR + 1,
        
        RST_SESSION_SVR = RST_FILE_SVR + 1,
        
        RST_HTTP_SVR = RST_SESSION_SVR + 1,
        
        /// <summary>
        /// The WAN block restarts at 10 in a different order: session 10, HTTP 11, file 12. The
        /// offset from each local value is therefore not uniform: +8 for session (2 to 10) and HTTP
        /// (3 to 11), but +11 for file (1 to 12).
        /// </summary>
        RST_SESSION_SVR_WAN = 10,
        
        RST_HTTP_SVR_WAN = RST_SESSION_SVR_WAN + 1,
        
        RST_FILE_SVR_WAN = RST_HTTP_SVR_WAN + 1,
        
        /// <summary>
        /// The info-server block runs 100 to 103: photo is 101, org-struct 102 and mainframe 103.
        /// </summary>
        RST_INFOSERVER = 100,
        
        RST_INFOSERVER_PHOTO = RST_INFOSERVER + 1,
        
        RST_INFOSERVER_ORGSTRUCT = RST_INFOSERVER_PHOTO + 1,
        
        RST_INFOSERVER_MAINFRAME = RST_INFOSERVER_ORGSTRUCT + 1,
        
        /// <summary>
        /// This block runs 200 to 203 in the same order as the 100 block, so each of these four WAN
        /// values is its local value plus 100, for example 102 + 100 = 202.
        /// </summary>
        RST_INFOSERVER_WAN = 200,
        
        RST_INFOSERVER_PHOTO_WAN = RST_INFOSERVER_WAN + 1,
        
        RST_INFOSERVER_ORGSTRUCT_WAN = RST_INFOSERVER_PHOTO_WAN + 1,
        
        RST_INFOSERVER_MAINFRAME_WAN = RST_INFOSERVER_ORGSTRUCT_WAN + 1,
    }
    
    /// <summary>
    /// Only 0 is named, as RTX_UIN_INVALID, which is also the default; every other value is an int
    /// cast to this type.
    /// </summary>
    public enum RTX_UIN {
        
        RTX_UIN_INVALID = 0,
    }
    
    /// <summary>
    /// No member is named by this library, here and in the four enums below; values pass through
    /// as numbers.
    /// </summary>
    public enum RTXC_LOGIN_RESULT {
    }
    
    public enum RTXC_RESULT {
    }
    
    public enum RTXC_MODIFY_PWD_RESULT {
    }
    
    /// <summary>
    /// OnParticipantChangeState uses this type, and default(RTXC_SESSION_STATE) is 0.
    /// </summary>
    public enum RTXC_SESSION_STATE {
    }
    
    public enum RTXC_SEND_DATA_FLAG {
    }
}
