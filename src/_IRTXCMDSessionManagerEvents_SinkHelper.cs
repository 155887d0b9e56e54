/*
 * Forwards media-session invite and cancel calls to optional public delegate fields, dropping any
 * call whose delegate is unset.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace RTXCAPILib
{
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class _IRTXCMDSessionManagerEvents_SinkHelper : _IRTXCMDSessionManagerEvents
	{
		public _IRTXCMDSessionManagerEvents_OnInviteEventHandler m_OnInviteDelegate;

		public _IRTXCMDSessionManagerEvents_OnCancelEventHandler m_OnCancelDelegate;

		public int m_dwCookie;

		/// <summary>
		/// The SDP text arrives marshalled from a COM BSTR into a managed string and is passed to
		/// the handler unchanged.
		/// </summary>
		public void OnInvite([In] RTXCMDSession pMDSession, [In][MarshalAs(UnmanagedType.BStr)] string bstrSDP)
		{
			_IRTXCMDSessionManagerEvents_OnInviteEventHandler handler = m_OnInviteDelegate;
			if (handler != null)
				handler(pMDSession, bstrSDP);
		}

		public void OnCancel([In] RTXCMDSession pMDSession)
		{
			_IRTXCMDSessionManagerEvents_OnCancelEventHandler handler = m_OnCancelDelegate;
			if (handler != null)
				handler(pMDSession);
		}

		internal _IRTXCMDSessionManagerEvents_SinkHelper()
		{
			// The cookie starts at zero and is not read anywhere in this class.
			m_dwCookie = 0;
			m_OnInviteDelegate = null;
			m_OnCancelDelegate = null;
		}
	}
}
