/*
 * Routes the OnBuddyProfileChange and OnQueryExistence events of a COM object to .NET delegates
 * through one connection point. The constructor keeps only the object's connection point
 * container. The first add runs Init, which finds the point and creates the sink list. Every add
 * advises a fresh sink helper holding one delegate and its cookie. A remove unadvises the first
 * matching sink; if that was the last listed sink, it releases the connection point and nulls both
 * fields, so the next add sets things up again. All entry points hold the instance lock.
 */
namespace RTXCAPILib
{
    
    
    /// <summary>
    ///Provides public methods to attach and remove event handlers.
    ///</summary>
    internal sealed partial class _IRTXCRTXBuddyManagerEvents_EventProvider : RTXCAPILib._IRTXCRTXBuddyManagerEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// Stored by the constructor and used only by Init to find the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One entry per attached handler, in add order; null before the first add and after the
        /// last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// A null value means there is no setup: the add methods call Init, and Finalize skips its
        /// work.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called from the add methods under the lock whenever no connection point is held. It also
        /// discards any earlier list by creating a new one.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint;
            pConnectionPoint = null;
            System.Guid guid;
            // This 16-byte GUID is the key passed to FindConnectionPoint to pick the event
            // interface's connection point.
            guid = new System.Guid(new byte[] {
                        254,
                        33,
                        200,
                        163,
                        112,
                        210,
                        14,
                        71,
                        133,
                        53,
                        245,
                        121,
                        121,
                        147,
                        161,
                        186});
            // An error from the container throws here, before the connection point or the list is
            // assigned, so the add that called Init fails without changing state.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            // Created after the connection point is stored, so a failed lookup above leaves the
            // old null list in place.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Always advises a new sink, with no check for duplicates; the same handler added twice is
        /// listed twice and needs two removes.
        /// </summary>
        public void add_OnBuddyProfileChange(_IRTXCRTXBuddyManagerEvents_OnBuddyProfileChangeEventHandler handler)
        {
            // The lock guards the null test and Init together, so concurrent adds cannot both
            // initialize.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null on first use and after the last sink was removed; both cases need a new
                // lookup.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // Every handler gets its own sink, so each one can be disconnected separately by
                // cookie.
                _IRTXCRTXBuddyManagerEvents_SinkHelper _IRTXCRTXBuddyManagerEvents_SinkHelper = new _IRTXCRTXBuddyManagerEvents_SinkHelper();
                int pdwCookie = 0;
                // The returned cookie identifies this particular advise and is what Unadvise needs
                // later.
                this.m_ConnectionPoint.Advise(_IRTXCRTXBuddyManagerEvents_SinkHelper, out pdwCookie);
                _IRTXCRTXBuddyManagerEvents_SinkHelper.m_dwCookie = pdwCookie;
                // Only this event's field is filled in; the OnQueryExistence field stays null,
                // which is how remove_OnQueryExistence skips this sink.
                _IRTXCRTXBuddyManagerEvents_SinkHelper.m_OnBuddyProfileChangeDelegate = handler;
                // Listed only after Advise succeeded, so every listed sink has a valid cookie.
                this.m_aEventSinkHelpers.Add(_IRTXCRTXBuddyManagerEvents_SinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes only the first sink, in add order, whose OnBuddyProfileChange delegate equals
        /// handler. Calling it with an unknown handler, or before any add, does nothing.
        /// </summary>
        public void remove_OnBuddyProfileChange(_IRTXCRTXBuddyManagerEvents_OnBuddyProfileChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No list means no sinks and no connection point, so there is nothing to do.
                if ((m_aEventSinkHelpers != null))
                {
                    // Read once before removal; the test below uses it to tell whether the matched
                    // sink was the only one listed.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _IRTXCRTXBuddyManagerEvents_SinkHelper _IRTXCRTXBuddyManagerEvents_SinkHelper = ((_IRTXCRTXBuddyManagerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Equals matches delegates with the same method and target, so a newly
                            // created delegate for the same method on the same object still
                            // removes the sink.
                            if (((_IRTXCRTXBuddyManagerEvents_SinkHelper.m_OnBuddyProfileChangeDelegate != null) 
                                        && _IRTXCRTXBuddyManagerEvents_SinkHelper.m_OnBuddyProfileChangeDelegate.Equals(handler)))
                            {
                                // Removal happens before Unadvise, so the list no longer holds the
                                // sink even if Unadvise throws.
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(_IRTXCRTXBuddyManagerEvents_SinkHelper.m_dwCookie);
                                // For example, with three sinks listed, count is 3, two remain
                                // after removal, and the connection point is kept.
                                if ((1 < count))
                                {
                                    break;
                                }
                                // Runs only when count was 1. It releases the point and nulls both
                                // fields, so remove calls find nothing and the next add runs Init.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            // A miss moves to the next sink; a match never gets here because it
                            // always breaks.
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Mirrors add_OnBuddyProfileChange, but stores the handler in the sink's OnQueryExistence
        /// field.
        /// </summary>
        public void add_OnQueryExistence(_IRTXCRTXBuddyManagerEvents_OnQueryExistenceEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IRTXCRTXBuddyManagerEvents_SinkHelper _IRTXCRTXBuddyManagerEvents_SinkHelper = new _IRTXCRTXBuddyManagerEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(_IRTXCRTXBuddyManagerEvents_SinkHelper, out pdwCookie);
                _IRTXCRTXBuddyManagerEvents_SinkHelper.m_dwCookie = pdwCookie;
                // The OnBuddyProfileChange field of this sink stays null, so
                // remove_OnBuddyProfileChange ignores it.
                _IRTXCRTXBuddyManagerEvents_SinkHelper.m_OnQueryExistenceDelegate = handler;
                this.m_aEventSinkHelpers.Add(_IRTXCRTXBuddyManagerEvents_SinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Looks only at the OnQueryExistence field and removes at most one sink per call, taking
        /// the first equal delegate in add order.
        /// </summary>
        public void remove_OnQueryExistence(_IRTXCRTXBuddyManagerEvents_OnQueryExistenceEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _IRTXCRTXBuddyManagerEvents_SinkHelper _IRTXCRTXBuddyManagerEvents_SinkHelper = ((_IRTXCRTXBuddyManagerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((_IRTXCRTXBuddyManagerEvents_SinkHelper.m_OnQueryExistenceDelegate != null) 
                                        && _IRTXCRTXBuddyManagerEvents_SinkHelper.m_OnQueryExistenceDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(_IRTXCRTXBuddyManagerEvents_SinkHelper.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Constructor for the _IRTXCRTXBuddyManagerEvents_EventProvider object.
        ///</summary>
        ///<param name="RCWObject">Activex object for callback connections.</param>
        public _IRTXCRTXBuddyManagerEvents_EventProvider(object RCWObject)
        {
            // The cast performs a COM interface query and throws if the object is not a connection
            // point container; no events are hooked up until an add.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(RCWObject));
        }

        public void Dispose()
        {
            // Finalize does the cleanup; the provider has no runtime finalizer, so
            // SuppressFinalize has nothing to stop.
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unadvises every listed sink and releases the connection point; any exception is
        /// swallowed, as cleanup must not throw.
        /// </summary>
        public void Finalize()
        {
            // Shares the instance lock with add and remove, so the list cannot change during
            // cleanup.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Skips everything if no setup exists, either because nothing was added or because
                // the last sink was already removed.
                if ((this.m_ConnectionPoint != null))
                {
                    // The list is created by Init together with the connection point, so it is
                    // present in this branch.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _IRTXCRTXBuddyManagerEvents_SinkHelper _IRTXCRTXBuddyManagerEvents_SinkHelper = ((_IRTXCRTXBuddyManagerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Each sink is unadvised with its own cookie. The first failing call
                            // ends the loop through the empty catch, which also skips the release.
                            this.m_ConnectionPoint.Unadvise(_IRTXCRTXBuddyManagerEvents_SinkHelper.m_dwCookie);
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                    // Released only after the loop, because the Unadvise calls above need the
                    // connection point.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
