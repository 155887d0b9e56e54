/*
 * Connects to the COM object given to the constructor through one connection point, which Init
 * finds by a fixed interface ID, and keeps a list of sink helpers, each with the cookie its Advise
 * call returned. Dispose runs Finalize, which unadvises every listed cookie and releases the
 * connection point. Work on the shared fields happens under a lock on this instance.
 */
namespace RTXCAPILib {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    internal sealed partial class _IRTXCEventCenterEvents_EventProvider : _IRTXCEventCenterEvents_Event, IDisposable {
        
        /// <summary>
        /// Set once in the constructor; Init asks it for the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        private ArrayList m_aEventSinkHelpers;
        
        private IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            IConnectionPoint pICP = null;
            // The Guid(byte[]) constructor needs exactly 16 bytes; the result is the interface ID
            // passed to FindConnectionPoint.
            Guid tmp = new Guid(new byte[] {
                        170,
                        53,
                        137,
                        82,
                        169,
                        116,
                        95,
                        66,
                        166,
                        50,
                        81,
                        196,
                        243,
                        227,
                        228,
                        88});
            // The ComTypes signature returns no HRESULT, so a failed lookup throws and neither
            // field below is assigned.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pICP);
            this.m_ConnectionPoint = pICP;
            this.m_aEventSinkHelpers = new ArrayList();
        }
        public _IRTXCEventCenterEvents_EventProvider(object objectWithEvents) {
            m_ConnectionPointContainer = ((IConnectionPointContainer)(objectWithEvents));
        }
        /// <summary>
        /// Finalize does the cleanup here; the provider has no runtime finalizer, so
        /// SuppressFinalize has nothing to stop.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unadvises every listed sink and releases the connection point; any exception is
        /// swallowed, as cleanup must not throw.
        /// </summary>
        public void Finalize() {
            lock (this) {
                try {
                    if ((this.m_ConnectionPoint != null)) {
                        // A non-null connection point means Init ran, and Init also created this
                        // list.
                        int eventSinkCount = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        while ((index < eventSinkCount)) {
                            _IRTXCEventCenterEvents_SinkHelper helper = ((_IRTXCEventCenterEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Each cookie is unadvised, but the list itself is left as it is.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            index = (index + 1);
                        }
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (Exception) {
                }
            }
        }
    }
}
