namespace RTXCAPILib
{
using System.Runtime.InteropServices;

[TypeLibType(TypeLibTypeFlags.FHidden)]
[ClassInterface(ClassInterfaceType.None)]
public sealed class _IRTXCRTXGroupManagerEvents_SinkHelper : _IRTXCRTXGroupManagerEvents
{
  public _IRTXCRTXGroupManagerEvents_OnGroupChangeEventHandler m_OnGroupChangeDelegate;
  public _IRTXCRTXGroupManagerEvents_OnGroupAddEventHandler m_OnGroupAddDelegate;
  public _IRTXCRTXGroupManagerEvents_OnGroupRemoveEventHandler m_OnGroupRemoveDelegate;
  public _IRTXCRTXGroupManagerEvents_OnBuddyAddEventHandler m_OnBuddyAddDelegate;
  public _IRTXCRTXGroupManagerEvents_OnBuddyRemoveEventHandler m_OnBuddyRemoveDelegate;
  public int m_dwCookie;


  public void OnGroupChange(RTXCRTXGroup group)
  {
    if (m_OnGroupChangeDelegate != null)
      m_OnGroupChangeDelegate(group);
  }


  public void OnGroupAdd(RTXCRTXGroup group)
  {
    if (m_OnGroupAddDelegate != null)
      m_OnGroupAddDelegate(group);
  }


  public void OnGroupRemove(RTXCRTXGroup group)
  {
    if (m_OnGroupRemoveDelegate != null)
      m_OnGroupRemoveDelegate(group);
  }


  public void OnBuddyAdd(RTXCRTXGroup group, RTXCRTXBuddy buddy)
  {
    if (m_OnBuddyAddDelegate != null)
      m_OnBuddyAddDelegate(group, buddy);
  }


  public void OnBuddyRemove(RTXCRTXGroup group, RTXCRTXBuddy buddy)
  {
    if (m_OnBuddyRemoveDelegate != null)
      m_OnBuddyRemoveDelegate(group, buddy);
  }


  internal _IRTXCRTXGroupManagerEvents_SinkHelper()
  {
    m_dwCookie = 0;
    m_OnGroupChangeDelegate = null;
    m_OnGroupAddDelegate = null;
    m_OnGroupRemoveDelegate = null;
    m_OnBuddyAddDelegate = null;
    m_OnBuddyRemoveDelegate = null;
  }
}

}
