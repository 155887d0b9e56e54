/*
 * Three sealed classes receive calls on COM event interfaces and pass each one to a matching
 * delegate field. Each interface method checks its own delegate and, if one is stored, invokes it
 * with the same arguments; with no delegate the call is ignored. Apart from these delegates, each
 * class holds only an integer cookie field that starts at zero. Their constructors are internal,
 * so only code in this assembly creates them and assigns the public delegate fields that decide
 * which events reach handlers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using RTXCMODULEINTERFACELib;

namespace RTXCAPILib
{
	/// <summary>
	/// FHidden keeps this sink out of type library browsers, and ClassInterfaceType.None exposes
	/// only the implemented event interface to COM.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IRTXCRTXBuddyManagerEvents_SinkHelper : _IRTXCRTXBuddyManagerEvents
	{
		/// <summary>
		/// Integer cookie, zero after construction and not read or written anywhere else in this
		/// class.
		/// </summary>
		public int m_dwCookie;

		public _IRTXCRTXBuddyManagerEvents_OnBuddyProfileChangeEventHandler m_OnBuddyProfileChangeDelegate;

		public _IRTXCRTXBuddyManagerEvents_OnQueryExistenceEventHandler m_OnQueryExistenceDelegate;

		/// <summary>
		/// Forwards the buddy object as received; with a null delegate the call does nothing.
		/// </summary>
		public void OnBuddyProfileChange(RTXCRTXBuddy buddy)
		{
			if (m_OnBuddyProfileChangeDelegate != null)
			{
				m_OnBuddyProfileChangeDelegate(buddy);
				return;
			}
		}

		public void OnQueryExistence(string account, bool exists)
		{
			if (m_OnQueryExistenceDelegate != null)
			{
				m_OnQueryExistenceDelegate(account, exists);
				return;
			}
		}

		/// <summary>
		/// Starts with no handlers, so every event is dropped until a delegate field is assigned.
		/// </summary>
		internal _IRTXCRTXBuddyManagerEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnBuddyProfileChangeDelegate = null;
			m_OnQueryExistenceDelegate = null;
		}
	}

	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IRTXCMFCSupportEvents_SinkHelper : _IRTXCMFCSupportEvents
	{
		public int m_dwCookie;

		public _IRTXCMFCSupportEvents_OnPreTranslateMessageEventHandler m_OnPreTranslateMessageDelegate;

		public _IRTXCMFCSupportEvents_OnIdleEventHandler m_OnIdleDelegate;

		public bool OnPreTranslateMessage(int message)
		{
			// Because of the short-circuit, an unset delegate yields false; otherwise the
			// handler's result is returned as is, so a handler returning true for message 15 makes
			// this method return true.
			return m_OnPreTranslateMessageDelegate != null && m_OnPreTranslateMessageDelegate(message);
		}

		/// <summary>
		/// Passes the count through unchanged; nothing happens when no handler is stored.
		/// </summary>
		public void OnIdle(int count)
		{
			if (m_OnIdleDelegate != null)
			{
				m_OnIdleDelegate(count);
				return;
			}
		}

		internal _IRTXCMFCSupportEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnPreTranslateMessageDelegate = null;
			m_OnIdleDelegate = null;
		}
	}

	/// <summary>
	/// Each of the seven callbacks maps to its own delegate field, so assigning one field leaves
	/// the other events unhandled.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IRTXCRootEvents_SinkHelper : _IRTXCRootEvents
	{
		public int m_dwCookie;

		public _IRTXCRootEvents_OnLoginResultEventHandler m_OnLoginResultDelegate;

		public _IRTXCRootEvents_OnMyPresenceChangeEventHandler m_OnMyPresenceChangeDelegate;

		public _IRTXCRootEvents_OnLogoutResultEventHandler m_OnLogoutResultDelegate;

		public _IRTXCRootEvents_OnAccountChangeEventHandler m_OnAccountChangeDelegate;

		public _IRTXCRootEvents_OnPackageComeEventHandler m_OnPackageComeDelegate;

		public _IRTXCRootEvents_OnModifyPasswordEventHandler m_OnModifyPasswordDelegate;

		public _IRTXCRootEvents_OnMsgCountChangeEventHandler m_OnMsgCountChangeDelegate;

		public void OnLoginResult(RTXC_LOGIN_RESULT result)
		{
			if (m_OnLoginResultDelegate != null)
			{
				m_OnLoginResultDelegate(result);
				return;
			}
		}

		public void OnMyPresenceChange(RTXC_RESULT result, RTX_PRESENCE presence)
		{
			if (m_OnMyPresenceChangeDelegate != null)
			{
				m_OnMyPresenceChangeDelegate(result, presence);
				return;
			}
		}

		public void OnLogoutResult(RTXC_RESULT result)
		{
			if (m_OnLogoutResultDelegate != null)
			{
				m_OnLogoutResultDelegate(result);
				return;
			}
		}

		public void OnAccountChange()
		{
			if (m_OnAccountChangeDelegate != null)
			{
				m_OnAccountChangeDelegate();
				return;
			}
		}

		public void OnPackageCome(int package)
		{
			if (m_OnPackageComeDelegate != null)
			{
				m_OnPackageComeDelegate(package);
				return;
			}
		}

		public void OnModifyPassword(RTXC_MODIFY_PWD_RESULT result)
		{
			if (m_OnModifyPasswordDelegate != null)
			{
				m_OnModifyPasswordDelegate(result);
				return;
			}
		}

		/// <summary>
		/// All four arguments reach the handler in the same order, with no checks on the strings.
		/// </summary>
		public void OnMsgCountChange(int count, string identifier, string key, string sender)
		{
			if (m_OnMsgCountChangeDelegate != null)
			{
				m_OnMsgCountChangeDelegate(count, identifier, key, sender);
				return;
			}
		}

		/// <summary>
		/// Clears the cookie and all seven delegates, so a new sink reacts to no event.
		/// </summary>
		internal _IRTXCRootEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnLoginResultDelegate = null;
			m_OnMyPresenceChangeDelegate = null;
			m_OnLogoutResultDelegate = null;
			m_OnAccountChangeDelegate = null;
			m_OnPackageComeDelegate = null;
			m_OnModifyPasswordDelegate = null;
			m_OnMsgCountChangeDelegate = null;
		}
	}
}
