/*
 * Receives the extended-state change callback through the COM event interface and forwards its
 * account, key and state unchanged to an optional delegate, which stays null until it is assigned
 * from outside.
 */
namespace RTXCAPILib
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _IRTXCExStateEvents_SinkHelper : _IRTXCExStateEvents
    {
        public _IRTXCExStateEvents_OnExStateChangeEventHandler m_OnExStateChangeDelegate;
        public int m_dwCookie;

        public void OnExStateChange(string account, string key, int state)
        {
            // A null delegate means the event is dropped without error.
            if (this.m_OnExStateChangeDelegate != null)
            {
                this.m_OnExStateChangeDelegate(account, key, state);
            }
        }

        internal _IRTXCExStateEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnExStateChangeDelegate = null;
        }
    }
}
