/*
 * Bridges the OnPresenceChange COM event of the wrapped object to .NET delegates. Subscribing
 * opens the connection point through Init when it is null and advises one new sink helper per
 * handler, keeping the sink, its cookie and its handler in the list. Unsubscribing unadvises the
 * first matching sink and, when it was the last, releases the connection point and clears both
 * fields so the next subscription reconnects.
 */
namespace RTXCAPILib {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    internal sealed partial class _IRTXCPresenceEvents_EventProvider : _IRTXCPresenceEvents_Event, IDisposable {
        
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One entry per add, duplicates included, each holding a cookie and a handler.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        
        private IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            IConnectionPoint pICP = null;
            Guid tmp = new Guid(new byte[] {
                        66,
                        66,
                        53,
                        235,
                        243,
                        41,
                        165,
                        79,
                        165,
                        230,
                        179,
                        89,
                        153,
                        115,
                        88,
                        157});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pICP);
            this.m_ConnectionPoint = pICP;
            // Created together with the connection point, so the two are non-null together.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <SUMMARY>
        ///Adds an event handler for event OnPresenceChange.
        ///</SUMMARY>
        public void add_OnPresenceChange(_IRTXCPresenceEvents_OnPresenceChangeEventHandler handler) {
            lock (this) {
                // Reconnects on the first add and on any add after the last handler was removed.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IRTXCPresenceEvents_SinkHelper newSink = new _IRTXCPresenceEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(newSink, out cookie);
                newSink.m_dwCookie = cookie;
                newSink.m_OnPresenceChangeDelegate = handler;
                // The sink joins the list only after Advise succeeded, so remove and Finalize see
                // only advised sinks.
                this.m_aEventSinkHelpers.Add(newSink);
            }
        }
        
        /// <SUMMARY>
        ///Removes an event handler from event OnPresenceChange.
        ///</SUMMARY>
        public void remove_OnPresenceChange(_IRTXCPresenceEvents_OnPresenceChangeEventHandler handler) {
            lock (this) {
                // Nothing to remove before the first add or after the last remove.
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                // Counted before any removal; the loop breaks right after RemoveAt, so shifted
                // indexes are never read.
                int eventSinkCount = this.m_aEventSinkHelpers.Count;
                int index = 0;
                
                // Find the right sink
                while ((index < eventSinkCount)) {
                    _IRTXCPresenceEvents_SinkHelper helper = ((_IRTXCPresenceEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    // Delegate equality compares target and method; a handler added twice needs
                    // two removes.
                    if ((((helper.m_OnPresenceChangeDelegate != null) 
                                && (helper.m_OnPresenceChangeDelegate.Equals(handler)))))
                            {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Example: with 3 sinks, removing one keeps the connection open; with 1,
                        // it is released.
                        if ((eventSinkCount > 1)) {
                            break;
                        }
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        // With both fields null, the next add runs Init again and remove returns
                        // early until then.
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                    index = (index + 1);
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException for an object that is not a connection point
        /// container; nothing is advised yet.
        /// </summary>
        public _IRTXCPresenceEvents_EventProvider(object objectWithEvents) {
            m_ConnectionPointContainer = ((IConnectionPointContainer)(objectWithEvents));
        }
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
                            _IRTXCPresenceEvents_SinkHelper helper = ((_IRTXCPresenceEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            index = (index + 1);
                        }
                        // Runs after the loop has unadvised each listed cookie.
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (Exception) {
                }
            }
        }
    }
}
