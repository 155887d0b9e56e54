/*
 * Receives three module-site callbacks through the COM event interface and relays each one to its
 * own delegate field, passing the arguments straight through. The fields are public and start
 * null, so each event is ignored until a handler is assigned. The cookie is zeroed at construction
 * and is not otherwise touched here.
 */
namespace RTXCAPILib
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _IRTXCModuleSiteEvents_SinkHelper : _IRTXCModuleSiteEvents
    {
        public _IRTXCModuleSiteEvents_OnDataReceivedEventHandler m_OnDataReceivedDelegate;
        public _IRTXCModuleSiteEvents_OnViewDataEventHandler m_OnViewDataDelegate;
        public _IRTXCModuleSiteEvents_OnSendDataResultEventHandler m_OnSendDataResultDelegate;
        public int m_dwCookie;

        public void OnDataReceived(string key)
        {
            if (this.m_OnDataReceivedDelegate != null)
            {
                this.m_OnDataReceivedDelegate(key);
            }
        }

        public void OnViewData(string key)
        {
            if (this.m_OnViewDataDelegate != null)
            {
                this.m_OnViewDataDelegate(key);
            }
        }

        /// <summary>
        /// extraData arrives as an untyped object and is passed on without inspection or
        /// conversion.
        /// </summary>
        public void OnSendDataResult(RTXCMODULEINTERFACELib.RTXC_MODULE_SEND_DATA_RESULT result, object extraData)
        {
            if (this.m_OnSendDataResultDelegate != null)
            {
                this.m_OnSendDataResultDelegate(result, extraData);
            }
        }

        internal _IRTXCModuleSiteEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnDataReceivedDelegate = null;
            this.m_OnViewDataDelegate = null;
            this.m_OnSendDataResultDelegate = null;
        }
    }
}
