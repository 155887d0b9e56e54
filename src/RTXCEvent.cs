/*
 * Turns incoming calls on event interfaces into .NET delegate calls. Each sealed helper class
 * implements one interface. Each of its event methods checks the matching public delegate field
 * and, if it is set, calls it with the same arguments; otherwise it returns without effect. Every
 * helper also holds a public integer m_dwCookie, which the constructor sets to 0 and which no code
 * here reads or changes, so outside code owns its value. Constructors are internal, so only code
 * in the same assembly can create helpers and then assign the delegate fields.
 */
namespace RTXCAPILib {
 [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
 [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
 public sealed class _IRTXCExtGroupEvents_SinkHelper : _IRTXCExtGroupEvents {
  /// <summary>
  /// This helper carries only the cookie and forwards no events itself.
  /// </summary>
  public int m_dwCookie;
  internal _IRTXCExtGroupEvents_SinkHelper()
  {
   this.m_dwCookie = 0;
  }
 }
 [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
 [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
 public sealed class _IRTXCRTXBuddyEvents_SinkHelper : _IRTXCRTXBuddyEvents {
  /// <summary>Delegate storage.</summary>
  public _IRTXCRTXBuddyEvents_OnModifyProfileEventHandler m_OnModifyProfileDelegate;
  public int m_dwCookie;
  /// <summary>
  /// Example: while m_OnModifyProfileDelegate is null, OnModifyProfile(true) does nothing; once it
  /// is assigned, the same call passes true straight to the handler. Nothing catches exceptions, so
  /// a handler's exception reaches the caller.
  /// </summary>
  public void OnModifyProfile(System.Boolean Success)
  {
   if ((this.m_OnModifyProfileDelegate != null))
    {
      this.m_OnModifyProfileDelegate(Success);
      return;
    }
   return;
  }
  internal _IRTXCRTXBuddyEvents_SinkHelper()
  {
   this.m_dwCookie = 0;
   this.m_OnModifyProfileDelegate = null;
  }
 }
 [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
 [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
 public sealed class _IRTXCExtBuddyEvents_SinkHelper : _IRTXCExtBuddyEvents {
  public int m_dwCookie;
  internal _IRTXCExtBuddyEvents_SinkHelper()
  {
   this.m_dwCookie = 0;
  }
 }
 [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
 [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
 public sealed class _IRTXCLicenseEvents_SinkHelper : _IRTXCLicenseEvents {
  /// <summary>Delegate storage.</summary>
  public _IRTXCLicenseEvents_OnConfigChangedEventHandler m_OnConfigChangedDelegate;
  public int m_dwCookie;
  /// <summary>
  /// a, b and c are passed on unchanged and in order; with no delegate set, the notification is
  /// dropped.
  /// </summary>
  public void OnConfigChanged(System.Boolean a, System.String b, System.Object c)
  {
   if ((this.m_OnConfigChangedDelegate != null))
    {
      this.m_OnConfigChangedDelegate(a, b, c);
      return;
    }
   return;
  }
  internal _IRTXCLicenseEvents_SinkHelper()
  {
   this.m_dwCookie = 0;
   this.m_OnConfigChangedDelegate = null;
  }
 }
 [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
 [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
 public sealed class _IRTXCExtBuddyManagerEvents_SinkHelper : _IRTXCExtBuddyManagerEvents {
  /// <summary>Delegate storage.</summary>
  public _IRTXCExtBuddyManagerEvents_OnExtBuddyChangeEventHandler m_OnExtBuddyChangeDelegate;
  /// <summary>Delegate storage.</summary>
  public _IRTXCExtBuddyManagerEvents_OnAddNewExtBuddyEventHandler m_OnAddNewExtBuddyDelegate;
  public int m_dwCookie;
  /// <summary>
  /// The two delegates are independent: setting only one leaves the other event dropped while its
  /// field stays null.
  /// </summary>
  public void OnExtBuddyChange(RTXCExtBuddy RTXCExtBuddy)
  {
   if ((this.m_OnExtBuddyChangeDelegate != null))
    {
      this.m_OnExtBuddyChangeDelegate(RTXCExtBuddy);
      return;
    }
   return;
  }
  public void OnAddNewExtBuddy(System.String Account)
  {
   if ((this.m_OnAddNewExtBuddyDelegate != null))
    {
      this.m_OnAddNewExtBuddyDelegate(Account);
      return;
    }
   return;
  }
  /// <summary>
  /// Both delegates start null, so neither event reaches a handler until its field is assigned.
  /// </summary>
  internal _IRTXCExtBuddyManagerEvents_SinkHelper()
  {
   this.m_dwCookie = 0;
   this.m_OnExtBuddyChangeDelegate = null;
   this.m_OnAddNewExtBuddyDelegate = null;
  }
 }
}
