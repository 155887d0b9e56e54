/*
 * Receives group-manager event calls through the interface it implements and forwards each to the
 * matching public delegate field when one is set. Callers attach handlers by assigning those
 * fields directly; an event whose field is null is dropped without error.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace RTXCAPILib
{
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
			// Copying the field to a local first means another thread clearing it between the
			// check and the call cannot cause a NullReferenceException; every event method here
			// repeats this.
			_IRTXCExtGroupManagerEvents_OnGroupChangeEventHandler handler = m_OnGroupChangeDelegate;
			if (handler != null)
				handler(pRTXGroup);
		}

		public void OnGroupAdd([In] RTXCRTXGroup pRTXGroup)
		{
			_IRTXCExtGroupManagerEvents_OnGroupAddEventHandler handler = m_OnGroupAddDelegate;
			if (handler != null)
				handler(pRTXGroup);
		}

		public void OnGroupRemove([In] RTXCRTXGroup pRTXGroup)
		{
			_IRTXCExtGroupManagerEvents_OnGroupRemoveEventHandler handler = m_OnGroupRemoveDelegate;
			if (handler != null)
				handler(pRTXGroup);
		}

		/// <summary>
		/// Buddy events pass the group first, then the buddy.
		/// </summary>
		public void OnBuddyAdd([In] RTXCRTXGroup pRTXGroup, [In] RTXCRTXBuddy pRTXBuddy)
		{
			_IRTXCExtGroupManagerEvents_OnBuddyAddEventHandler handler = m_OnBuddyAddDelegate;
			if (handler != null)
				handler(pRTXGroup, pRTXBuddy);
		}

		public void OnBuddyRemove([In] RTXCRTXGroup pRTXGroup, [In] RTXCRTXBuddy pRTXBuddy)
		{
			_IRTXCExtGroupManagerEvents_OnBuddyRemoveEventHandler handler = m_OnBuddyRemoveDelegate;
			if (handler != null)
				handler(pRTXGroup, pRTXBuddy);
		}

		/// <summary>
		/// The constructor is internal, so only this assembly creates sinks; handlers start null,
		/// so early events do nothing.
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
