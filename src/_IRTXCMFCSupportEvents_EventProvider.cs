/*
 * Attaches .NET delegates to the OnPreTranslateMessage and OnIdle events of a COM object by
 * advising sink helpers on one of its connection points. The connection point and the sink list
 * are created lazily by Init on the first add. Each added handler gets a separate sink with its
 * own cookie. Removing the last listed sink releases the connection point and resets the state to
 * what it was before the first add. Finalize unadvises whatever is still listed. Every entry point
 * serializes on the instance lock.
 */
namespace RTXCAPILib
{
    /// <summary>
    ///Provides public methods to attach and remove event handlers.
    ///</summary>
    internal sealed partial class _IRTXCMFCSupportEvents_EventProvider : RTXCAPILib._IRTXCMFCSupportEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// Assigned once from the constructor argument; Init is its only reader.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Shared by sinks for both events, so the remove methods tell them apart by which delegate
        /// field is non-null.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Serves as the flag for lazy setup: while it is null, no sink is advised and the next add
        /// must call Init first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs only under the lock, from an add method that found no connection point. It sets
        /// both the connection point and a new empty sink list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint;
            pConnectionPoint = null;
            System.Guid guid;
            // The GUID bytes passed below name the outgoing interface whose connection point is
            // requested.
            guid = new System.Guid(new byte[] {
                        101,
                        226,
                        150,
                        124,
                        49,
                        146,
                        26,
                        67,
                        145,
                        224,
                        21,
                        165,
                        132,
                        111,
                        245,
                        154});
            // Failure here throws before either field is assigned, so the state stays as it was
            // before the add.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            // A brand-new list is made each time, so nothing listed before a full removal survives
            // into the new setup.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// One call advises exactly one new sink. Attaching three OnPreTranslateMessage handlers
        /// yields three sinks and three cookies on the same connection point.
        /// </summary>
        public void add_OnPreTranslateMessage(_IRTXCMFCSupportEvents_OnPreTranslateMessageEventHandler handler)
        {
            // Entered before the null test, so two threads cannot both find the connection point
            // missing and each run Init.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // The sink is created before the handler is stored in it, so it is already advised
                // by the time its delegate field is set.
                _IRTXCMFCSupportEvents_SinkHelper _IRTXCMFCSupportEvents_SinkHelper = new _IRTXCMFCSupportEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(_IRTXCMFCSupportEvents_SinkHelper, out pdwCookie);
                // Stored so that remove and Finalize can pass this sink's cookie to Unadvise.
                _IRTXCMFCSupportEvents_SinkHelper.m_dwCookie = pdwCookie;
                // Leaves the sink's OnIdle field null, so remove_OnIdle never matches this sink.
                _IRTXCMFCSupportEvents_SinkHelper.m_OnPreTranslateMessageDelegate = handler;
                this.m_aEventSinkHelpers.Add(_IRTXCMFCSupportEvents_SinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Scans the list in add order and undoes only the first sink whose OnPreTranslateMessage
        /// delegate equals handler. If nothing matches, nothing changes and no exception is raised.
        /// </summary>
        public void remove_OnPreTranslateMessage(_IRTXCMFCSupportEvents_OnPreTranslateMessageEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null before the first add and after the last sink was removed; in
                // both cases there is nothing to remove.
                if ((m_aEventSinkHelpers != null))
                {
                    // Captured before removal. For example, with a single listed sink, count is 1,
                    // so the test below fails and the connection point is released.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _IRTXCMFCSupportEvents_SinkHelper _IRTXCMFCSupportEvents_SinkHelper = ((_IRTXCMFCSupportEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // The null test excludes sinks created by add_OnIdle. Equals then
                            // compares both the delegate's method and its target.
                            if (((_IRTXCMFCSupportEvents_SinkHelper.m_OnPreTranslateMessageDelegate != null) 
                                        && _IRTXCMFCSupportEvents_SinkHelper.m_OnPreTranslateMessageDelegate.Equals(handler)))
                            {
                                // Removing at the current index is safe because the loop always
                                // exits right after a match and never reads a shifted index.
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(_IRTXCMFCSupportEvents_SinkHelper.m_dwCookie);
                                // More than one sink was listed, so others are still advised and
                                // the connection point must stay.
                                if ((1 < count))
                                {
                                    break;
                                }
                                // Only the last listed sink gets here. The release and both nulls
                                // return the provider to its initial state, and a later add
                                // reinitializes it.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            // Advanced only on a miss, because every match breaks out of the loop.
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
        /// Same flow as add_OnPreTranslateMessage, except that the handler is stored in the sink's
        /// OnIdle field.
        /// </summary>
        public void add_OnIdle(_IRTXCMFCSupportEvents_OnIdleEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IRTXCMFCSupportEvents_SinkHelper _IRTXCMFCSupportEvents_SinkHelper = new _IRTXCMFCSupportEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(_IRTXCMFCSupportEvents_SinkHelper, out pdwCookie);
                _IRTXCMFCSupportEvents_SinkHelper.m_dwCookie = pdwCookie;
                // The other delegate field stays null, which keeps this sink invisible to
                // remove_OnPreTranslateMessage.
                _IRTXCMFCSupportEvents_SinkHelper.m_OnIdleDelegate = handler;
                this.m_aEventSinkHelpers.Add(_IRTXCMFCSupportEvents_SinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on the OnIdle field only, and removes at most one sink per call, taking the
        /// first equal delegate in add order.
        /// </summary>
        public void remove_OnIdle(_IRTXCMFCSupportEvents_OnIdleEventHandler handler)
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
                            _IRTXCMFCSupportEvents_SinkHelper _IRTXCMFCSupportEvents_SinkHelper = ((_IRTXCMFCSupportEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((_IRTXCMFCSupportEvents_SinkHelper.m_OnIdleDelegate != null) 
                                        && _IRTXCMFCSupportEvents_SinkHelper.m_OnIdleDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(_IRTXCMFCSupportEvents_SinkHelper.m_dwCookie);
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
        ///Constructor for the _IRTXCMFCSupportEvents_EventProvider object.
        ///</summary>
        ///<param name="RCWObject">Activex object for callback connections.</param>
        public _IRTXCMFCSupportEvents_EventProvider(object RCWObject)
        {
            // The QueryInterface behind the cast throws if the object lacks
            // IConnectionPointContainer; no connection point is looked up yet.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(RCWObject));
        }
        

        public void Dispose()
        {
            // Finalize does the cleanup; the provider has no finalizer for SuppressFinalize to stop.
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unadvises every listed sink and releases the connection point; any exception is
        /// swallowed, as cleanup must not throw.
        /// </summary>
        public void Finalize()
        {
            // Uses the same instance lock as add and remove, so cleanup cannot interleave with
            // them.
            System.Threading.Monitor.Enter(this);
            try
            {
                // While the connection point is null, no sink is advised, so there is nothing to
                // undo.
                if ((this.m_ConnectionPoint != null))
                {
                    // Init sets the list along with the connection point, so the list is present
                    // whenever this branch runs.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            _IRTXCMFCSupportEvents_SinkHelper _IRTXCMFCSupportEvents_SinkHelper = ((_IRTXCMFCSupportEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Sinks are unadvised in add order. An exception from any call jumps
                            // to the empty catch and skips the remaining sinks and the release.
                            this.m_ConnectionPoint.Unadvise(_IRTXCMFCSupportEvents_SinkHelper.m_dwCookie);
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                    // The release comes after every Unadvise, because those calls go through this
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
