/*
 * Relays presence change callbacks from the COM event interface to a single optional delegate,
 * passing the account and presence value through unchanged.
 */
namespace RTXCAPILib
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _IRTXCPresenceEvents_SinkHelper : _IRTXCPresenceEvents
    {
        public _IRTXCPresenceEvents_OnPresenceChangeEventHandler m_OnPresenceChangeDelegate;
        public int m_dwCookie;

        public void OnPresenceChange(string account, RTX_PRESENCE presence)
        {
            // Without this check, an event that arrives before a handler is set would throw
            // NullReferenceException.
            if (this.m_OnPresenceChangeDelegate != null)
            {
                this.m_OnPresenceChangeDelegate(account, presence);
            }
        }

        internal _IRTXCPresenceEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnPresenceChangeDelegate = null;
        }
    }
}
