namespace RTXCAPILib {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    internal sealed partial class _IRTXCModuleSiteEvents_EventProvider : _IRTXCModuleSiteEvents_Event, IDisposable {
        
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        private ArrayList m_aEventSinkHelpers;
        
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up this event interface's connection point by its IID and starts an empty sink
        /// list. Any of the three add methods calls this when the connection point is null,
        /// including after the last handler was removed.
        /// </summary>
        private void Init() {
            IConnectionPoint pICP = null;
            Guid tmp = new Guid(new byte[] {
                        48,
                        195,
                        45,
                        227,
                        137,
                        56,
                        148,
                        77,
                        191,
                        214,
                        57,
                        252,
                        58,
                        84,
                        50,
                        189});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pICP);
            this.m_ConnectionPoint = pICP;
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <SUMMARY>
        ///Adds an event handler for event OnDataReceived.
        ///</SUMMARY>
        public void add_OnDataReceived(_IRTXCModuleSiteEvents_OnDataReceivedEventHandler handler) {
            // Locking this instance keeps Init, Advise and changes to the list from interleaving.
            // All three events lock the same object.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IRTXCModuleSiteEvents_SinkHelper newSink = new _IRTXCModuleSiteEvents_SinkHelper();
                int cookie = 0;
                // Each handler gets its own sink and cookie. The cookie is kept so remove can
                // Unadvise that sink alone.
                this.m_ConnectionPoint.Advise(newSink, out cookie);
                newSink.m_dwCookie = cookie;
                newSink.m_OnDataReceivedDelegate = handler;
                // All three events share this list and one connection point. A sink has only the
                // delegate of the event it was added for set.
                this.m_aEventSinkHelpers.Add(newSink);
            }
        }
        
        /// <SUMMARY>
        ///Removes an event handler from event OnDataReceived.
        ///</SUMMARY>
        public void remove_OnDataReceived(_IRTXCModuleSiteEvents_OnDataReceivedEventHandler handler) {
            lock (this) {
                // Null if no handler of any event was ever added or the last one was removed, so
                // removing does nothing.
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int eventSinkCount = this.m_aEventSinkHelpers.Count;
                int index = 0;
                
                // Find the right sink
                while ((index < eventSinkCount)) {
                    _IRTXCModuleSiteEvents_SinkHelper helper = ((_IRTXCModuleSiteEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    // Sinks added for the other two events have a null delegate here and are
                    // skipped. Only the first equal match is removed, so duplicates need one
                    // remove each.
                    if ((((helper.m_OnDataReceivedDelegate != null) 
                                && (helper.m_OnDataReceivedDelegate.Equals(handler)))))
                            {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // The count is taken before RemoveAt and includes sinks of all three
                        // events. For example, one OnDataReceived and one OnViewData sink give 2,
                        // so the connection point stays open.
                        if ((eventSinkCount > 1)) {
                            break;
                        }
                        // No sink of any event remains: release the connection point and clear
                        // both fields so the next add calls Init again.
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                    index = (index + 1);
                }
            }
        }
        
        /// <SUMMARY>
        ///Adds an event handler for event OnViewData.
        ///</SUMMARY>
        public void add_OnViewData(_IRTXCModuleSiteEvents_OnViewDataEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IRTXCModuleSiteEvents_SinkHelper newSink = new _IRTXCModuleSiteEvents_SinkHelper();
                int cookie = 0;
                // Same one-sink-per-handler scheme as OnDataReceived, sharing the same list.
                this.m_ConnectionPoint.Advise(newSink, out cookie);
                newSink.m_dwCookie = cookie;
                newSink.m_OnViewDataDelegate = handler;
                this.m_aEventSinkHelpers.Add(newSink);
            }
        }
        
        /// <SUMMARY>
        ///Removes an event handler from event OnViewData.
        ///</SUMMARY>
        public void remove_OnViewData(_IRTXCModuleSiteEvents_OnViewDataEventHandler handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int eventSinkCount = this.m_aEventSinkHelpers.Count;
                int index = 0;
                
                // Find the right sink
                while ((index < eventSinkCount)) {
                    _IRTXCModuleSiteEvents_SinkHelper helper = ((_IRTXCModuleSiteEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    // Skips sinks of other events. The release below also happens only when the
                    // whole shared list becomes empty.
                    if ((((helper.m_OnViewDataDelegate != null) 
                                && (helper.m_OnViewDataDelegate.Equals(handler)))))
                            {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((eventSinkCount > 1)) {
                            break;
                        }
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                    index = (index + 1);
                }
            }
        }
        
        /// <SUMMARY>
        ///Adds an event handler for event OnSendDataResult.
        ///</SUMMARY>
        public void add_OnSendDataResult(_IRTXCModuleSiteEvents_OnSendDataResultEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IRTXCModuleSiteEvents_SinkHelper newSink = new _IRTXCModuleSiteEvents_SinkHelper();
                int cookie = 0;
                // Same one-sink-per-handler scheme, with the cookie kept for Unadvise.
                this.m_ConnectionPoint.Advise(newSink, out cookie);
                newSink.m_dwCookie = cookie;
                newSink.m_OnSendDataResultDelegate = handler;
                this.m_aEventSinkHelpers.Add(newSink);
            }
        }
        
        /// <SUMMARY>
        ///Removes an event handler from event OnSendDataResult.
        ///</SUMMARY>
        public void remove_OnSendDataResult(_IRTXCModuleSiteEvents_OnSendDataResultEventHandler handler) {
            lock (this) {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int eventSinkCount = this.m_aEventSinkHelpers.Count;
                int index = 0;
                
                // Find the right sink
                while ((index < eventSinkCount)) {
                    _IRTXCModuleSiteEvents_SinkHelper helper = ((_IRTXCModuleSiteEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    // Skips sinks of other events. The first equal match is removed, and the
                    // connection point is kept while any other sink remains.
                    if ((((helper.m_OnSendDataResultDelegate != null) 
                                && (helper.m_OnSendDataResultDelegate.Equals(handler)))))
                            {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((eventSinkCount > 1)) {
                            break;
                        }
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                    index = (index + 1);
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the object is not a connection point container.
        /// The connection point itself is looked up only on the first add.
        /// </summary>
        public _IRTXCModuleSiteEvents_EventProvider(object objectWithEvents) {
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
                        int eventSinkCount = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        while ((index < eventSinkCount)) {
                            _IRTXCModuleSiteEvents_SinkHelper helper = ((_IRTXCModuleSiteEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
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
