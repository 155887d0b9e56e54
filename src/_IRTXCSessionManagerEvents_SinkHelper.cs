/*
 * Dispatches session-manager event calls to four optional public delegate fields, one per event,
 * skipping any event whose field is null. Handlers are attached by assigning the fields; each call
 * copies its field to a local before testing it, so a handler cleared from another thread is not
 * invoked through a null reference.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace RTXCAPILib
{
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class _IRTXCSessionManagerEvents_SinkHelper : _IRTXCSessionManagerEvents
	{
		public _IRTXCSessionManagerEvents_OnQuerySessionInfoCompleteEventHandler m_OnQuerySessionInfoCompleteDelegate;

		public _IRTXCSessionManagerEvents_OnSessionAddEventHandler m_OnSessionAddDelegate;

		public _IRTXCSessionManagerEvents_OnRequestInitiatorEventHandler m_OnRequestInitiatorDelegate;

		public _IRTXCSessionManagerEvents_OnRegisterSessionEventHandler m_OnRegisterSessionDelegate;

		public int m_dwCookie;

		/// <summary>
		/// The integer status code reaches the handler exactly as received; this class does not
		/// interpret it.
		/// </summary>
		public void OnQuerySessionInfoComplete([In] RTXCSession pSession, [In] int dwStatusCode)
		{
			_IRTXCSessionManagerEvents_OnQuerySessionInfoCompleteEventHandler handler = m_OnQuerySessionInfoCompleteDelegate;
			if (handler != null)
				handler(pSession, dwStatusCode);
		}

		public void OnSessionAdd([In] RTXCSession pSession)
		{
			_IRTXCSessionManagerEvents_OnSessionAddEventHandler handler = m_OnSessionAddDelegate;
			if (handler != null)
				handler(pSession);
		}

		/// <summary>
		/// The initiator arrives as a COM BSTR, marshalled to a managed string before the handler
		/// sees it.
		/// </summary>
		public void OnRequestInitiator([In] RTXCSession pSession, [In][MarshalAs(UnmanagedType.BStr)] string bstrInitiator)
		{
			_IRTXCSessionManagerEvents_OnRequestInitiatorEventHandler handler = m_OnRequestInitiatorDelegate;
			if (handler != null)
				handler(pSession, bstrInitiator);
		}

		public void OnRegisterSession([In] RTXCSession pSession)
		{
			_IRTXCSessionManagerEvents_OnRegisterSessionEventHandler handler = m_OnRegisterSessionDelegate;
			if (handler != null)
				handler(pSession);
		}

		internal _IRTXCSessionManagerEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnQuerySessionInfoCompleteDelegate = null;
			m_OnSessionAddDelegate = null;
			m_OnRequestInitiatorDelegate = null;
			m_OnRegisterSessionDelegate = null;
		}
	}
}
