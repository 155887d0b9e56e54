using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace RTXCAPILib
{
	/// <summary>
	/// Forwards contact group changes and contact additions and removals to the registered
	/// delegates.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class _IRTXCExtGroupManagerEvents_SinkHelper : _IRTXCExtGroupManagerEvents
	{
		public _IRTXCExtGroupManagerEvents_OnGroupChangeEventHandler m_OnGroupChangeDelegate;

		public _IRTXCExtGroupManagerEvents_OnGroupAddEventHandler m_OnGroupAddDelegate;

		public _IRTXCExtGroupManagerEvents_OnGroupRemoveEventHandler m_OnGroupRemoveDelegate;

		public _IRTXCExtGroupManagerEvents_OnBuddyAddEventHandler m_OnBuddyAddDelegate;

		public _IRTXCExtGroupManagerEvents_OnBuddyRemoveEventHandler m_OnBuddyRemoveDelegate;

		public int m_dwCookie;

		public void OnGroupChange([In] RTXCRTXGroup pRTXGroup)
		{
			// Each callback reads its delegate into a local once, so a handler removed mid-call
			// never causes a null invocation; with no handler the event is dropped.
			_IRTXCExtGroupManagerEvents_OnGroupChangeEventHandler oGCD = m_OnGroupChangeDelegate;
			if (oGCD != null)
				oGCD(pRTXGroup);
		}

		public void OnGroupAdd([In] RTXCRTXGroup pRTXGroup)
		{
			_IRTXCExtGroupManagerEvents_OnGroupAddEventHandler oGAD = m_OnGroupAddDelegate;
			if (oGAD != null)
				oGAD(pRTXGroup);
		}

		public void OnGroupRemove([In] RTXCRTXGroup pRTXGroup)
		{
			_IRTXCExtGroupManagerEvents_OnGroupRemoveEventHandler oGRD = m_OnGroupRemoveDelegate;
			if (oGRD != null)
				oGRD(pRTXGroup);
		}

		/// <summary>
		/// Contact events carry both the group and the contact, in that order, to the handler.
		/// </summary>
		public void OnBuddyAdd([In] RTXCRTXGroup pRTXGroup, [In] RTXCRTXBuddy pRTXBuddy)
		{
			_IRTXCExtGroupManagerEvents_OnBuddyAddEventHandler oBAD = m_OnBuddyAddDelegate;
			if (oBAD != null)
				oBAD(pRTXGroup, pRTXBuddy);
		}

		public void OnBuddyRemove([In] RTXCRTXGroup pRTXGroup, [In] RTXCRTXBuddy pRTXBuddy)
		{
			_IRTXCExtGroupManagerEvents_OnBuddyRemoveEventHandler oBRD = m_OnBuddyRemoveDelegate;
			if (oBRD != null)
				oBRD(pRTXGroup, pRTXBuddy);
		}

		/// <summary>
		/// The cookie starts at 0, meaning not yet connected, and no handler is set.
		/// </summary>
		internal _IRTXCExtGroupManagerEvents_SinkHelper()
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
