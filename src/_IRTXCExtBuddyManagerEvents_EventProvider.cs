/*
 * Connects .NET delegates to the OnExtBuddyChange and OnAddNewExtBuddy events of a COM object
 * through its connection point. The constructor only keeps the object as a connection point
 * container. The first add call runs Init, which looks up the connection point and creates the
 * sink list. Each add advises its own new sink helper and records that sink's cookie and handler
 * in it. Remove unadvises the first sink holding an equal delegate; when that sink was the only
 * one listed, it also releases the connection point and clears both fields, so a later add starts
 * over.
 */
namespace RTXCAPILib
{
    
    
    /// <summary>
    ///Provides public methods to attach and remove event handlers.
    ///</summary>
    internal sealed partial class _IRTXCExtBuddyManagerEvents_EventProvider : RTXCAPILib._IRTXCExtBuddyManagerEvents_Event, System.IDisposable
    {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one advised sink helper per added handler, in add order. Init creates it, and it
        /// is set to null when the last sink is removed, which is why the remove methods test it
        /// for null.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null until the first add, and null again after the last remove. The add methods test it
        /// to decide whether Init must run, and Finalize does nothing while it is null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint;
            pConnectionPoint = null;
            System.Guid guid;
            // These 16 bytes form the GUID that FindConnectionPoint is asked for; it selects which
            // of the container's connection points this provider advises on.
            guid = new System.Guid(new byte[] {
                        211,
                        148,
                        240,
                        143,
                        76,
                        232,
                        234,
                        64,
                        175,
                        238,
                        52,
                        176,
                        107,
                        63,
                        42,
                        197});
            // The ComTypes declaration returns no HRESULT, so a lookup failure surfaces as an
            // exception. The fields below are then never assigned, and the calling add aborts.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each call creates and advises a new sink, even for a handler that is already attached.
        /// Adding the same delegate twice therefore lists two sinks with two cookies.
        /// </summary>
        public void add_OnExtBuddyChange(_IRTXCExtBuddyManagerEvents_OnExtBuddyChangeEventHandler handler)
        {
            // Locking on the instance itself makes the add, remove and Finalize methods run one at
            // a time against the shared list and connection point.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IRTXCExtBuddyManagerEvents_SinkHelper _IRTXCExtBuddyManagerEvents_SinkHelper = new _IRTXCExtBuddyManagerEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise hands the sink to the COM object and returns the cookie that Unadvise
                // later needs in order to disconnect exactly this sink.
                this.m_ConnectionPoint.Advise(_IRTXCExtBuddyManagerEvents_SinkHelper, out pdwCookie);
                _IRTXCExtBuddyManagerEvents_SinkHelper.m_dwCookie = pdwCookie;
                // Only this delegate field is set, so the sink's field for the other event stays
                // null and remove_OnAddNewExtBuddy passes over it.
                _IRTXCExtBuddyManagerEvents_SinkHelper.m_OnExtBuddyChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(_IRTXCExtBuddyManagerEvents_SinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one sink per call: the first one in add order whose OnExtBuddyChange
        /// delegate equals handler. A handler that is not found, or a call made before any add,
        /// changes nothing.
        /// </summary>
        public void remove_OnExtBuddyChange(_IRTXCExtBuddyManagerEvents_OnExtBuddyChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    // count is read before anything is removed, so it still includes the matched
                    // sink. With two sinks listed it is 2, one sink remains after removal, and the
                    // loop breaks.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _IRTXCExtBuddyManagerEvents_SinkHelper _IRTXCExtBuddyManagerEvents_SinkHelper = ((_IRTXCExtBuddyManagerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Delegate equality compares both target and method, so a separately
                            // created delegate for the same method on the same object also
                            // matches.
                            if (((_IRTXCExtBuddyManagerEvents_SinkHelper.m_OnExtBuddyChangeDelegate != null) 
                                    && _IRTXCExtBuddyManagerEvents_SinkHelper.m_OnExtBuddyChangeDelegate.Equals(handler)))
                            {
                                // The sink is dropped from the list before Unadvise runs, so if
                                // Unadvise throws, the sink is already gone from the list.
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(_IRTXCExtBuddyManagerEvents_SinkHelper.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                // Reached only when the removed sink was the only one listed. The
                                // connection point is released and both fields are nulled, so the
                                // next add calls Init again.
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

        public void add_OnAddNewExtBuddy(_IRTXCExtBuddyManagerEvents_OnAddNewExtBuddyEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IRTXCExtBuddyManagerEvents_SinkHelper _IRTXCExtBuddyManagerEvents_SinkHelper = new _IRTXCExtBuddyManagerEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(_IRTXCExtBuddyManagerEvents_SinkHelper, out pdwCookie);
                _IRTXCExtBuddyManagerEvents_SinkHelper.m_dwCookie = pdwCookie;
                _IRTXCExtBuddyManagerEvents_SinkHelper.m_OnAddNewExtBuddyDelegate = handler;
                this.m_aEventSinkHelpers.Add(_IRTXCExtBuddyManagerEvents_SinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnAddNewExtBuddy(_IRTXCExtBuddyManagerEvents_OnAddNewExtBuddyEventHandler handler)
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
                            _IRTXCExtBuddyManagerEvents_SinkHelper _IRTXCExtBuddyManagerEvents_SinkHelper = ((_IRTXCExtBuddyManagerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((_IRTXCExtBuddyManagerEvents_SinkHelper.m_OnAddNewExtBuddyDelegate != null) 
                                        && _IRTXCExtBuddyManagerEvents_SinkHelper.m_OnAddNewExtBuddyDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(_IRTXCExtBuddyManagerEvents_SinkHelper.m_dwCookie);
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
        ///Constructor for the _IRTXCExtBuddyManagerEvents_EventProvider object.
        ///</summary>
        ///<param name="RCWObject">Activex object for callback connections.</param>
        public _IRTXCExtBuddyManagerEvents_EventProvider(object RCWObject)
        {
            // The cast queries the COM object for IConnectionPointContainer. If the object does
            // not implement it, the cast throws and the provider is never created.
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
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _IRTXCExtBuddyManagerEvents_SinkHelper _IRTXCExtBuddyManagerEvents_SinkHelper = ((_IRTXCExtBuddyManagerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Each sink is disconnected with its own cookie. If one Unadvise
                            // throws, the catch below skips the remaining sinks and the release.
                            this.m_ConnectionPoint.Unadvise(_IRTXCExtBuddyManagerEvents_SinkHelper.m_dwCookie);
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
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
