/*
 * Lets .NET handlers subscribe to the OnExStateChange COM event of the object given to the
 * constructor. An add calls Init when no connection point is open, then advises a new sink helper
 * and stores it with its cookie and handler. Remove unadvises the first sink with an equal
 * handler. When that sink was the last one, remove releases the connection point and nulls both
 * fields, so a later add starts over through Init. Add, remove and Finalize all lock this
 * instance.
 */
namespace RTXCAPILib {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    internal sealed partial class _IRTXCExStateEvents_EventProvider : _IRTXCExStateEvents_Event, IDisposable {
        
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not connected: before the first add, and again after the last handler is
        /// removed.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            IConnectionPoint pICP = null;
            Guid tmp = new Guid(new byte[] {
                        254,
                        108,
                        132,
                        69,
                        8,
                        89,
                        141,
                        69,
                        166,
                        188,
                        191,
                        239,
                        151,
                        205,
                        57,
                        246});
            // A failed lookup throws here, so the add that called Init has no effect.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pICP);
            this.m_ConnectionPoint = pICP;
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <SUMMARY>
        ///Adds an event handler for event OnExStateChange.
        ///</SUMMARY>
        public void add_OnExStateChange(_IRTXCExStateEvents_OnExStateChangeEventHandler handler) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IRTXCExStateEvents_SinkHelper newSink = new _IRTXCExStateEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, the new sink never reaches the list, so the list holds only
                // advised sinks.
                this.m_ConnectionPoint.Advise(newSink, out cookie);
                // Advise returns the cookie that Unadvise later needs to end this one connection.
                newSink.m_dwCookie = cookie;
                newSink.m_OnExStateChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(newSink);
            }
        }
        
        /// <SUMMARY>
        ///Removes an event handler from event OnExStateChange.
        ///</SUMMARY>
        public void remove_OnExStateChange(_IRTXCExStateEvents_OnExStateChangeEventHandler handler) {
            lock (this) {
                // Null before any add and after the last remove; removing then does nothing.
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int eventSinkCount = this.m_aEventSinkHelpers.Count;
                int index = 0;
                
                // Find the right sink
                while ((index < eventSinkCount)) {
                    _IRTXCExStateEvents_SinkHelper helper = ((_IRTXCExStateEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    // The first sink with an equal handler is taken; adding the same handler twice
                    // makes two sinks, so it needs two removes.
                    if ((((helper.m_OnExStateChangeDelegate != null) 
                                && (helper.m_OnExStateChangeDelegate.Equals(handler)))))
                            {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // eventSinkCount was read before RemoveAt. Example: handlers A and B give
                        // 2, so removing A leaves B connected; removing B then reads 1 and falls
                        // through to the release.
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
        /// No connection is made here; the cast fails at once if the object is not a connection
        /// point container.
        /// </summary>
        public _IRTXCExStateEvents_EventProvider(object objectWithEvents) {
            m_ConnectionPointContainer = ((IConnectionPointContainer)(objectWithEvents));
        }
        /// <summary>
        /// Cleanup runs through Finalize under the instance lock, so it cannot interleave with an
        /// add or remove.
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
                        // Init sets the list along with the connection point, and remove clears
                        // both together, so the list is not null here.
                        int eventSinkCount = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        while ((index < eventSinkCount)) {
                            _IRTXCExStateEvents_SinkHelper helper = ((_IRTXCExStateEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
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
