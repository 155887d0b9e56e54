/*
 * Routes COM connection-point callbacks for a root event interface to .NET delegates, one event at
 * a time. The constructor keeps the connection point container. The first handler added calls
 * Init, which looks up the connection point and starts an empty sink list. Each add creates a sink
 * helper, advises it, and lists it with its cookie and delegate. Each remove unadvises the first
 * sink whose field for that event equals the handler, and the last removal releases the connection
 * point so the next add starts over. All add, remove and cleanup calls lock on the provider
 * instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace RTXCAPILib
{
    //------------for event provider -----------

    internal sealed partial class _IRTXCRootEvents_EventProvider : _IRTXCRootEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor; Init queries it again whenever the connection point is
        /// null, including after the last sink was removed.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per added handler, across all event kinds, in add order. It is null
        /// before the first add and after the last remove, and removes use that null to return
        /// early.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Non-null only while at least one sink is advised; adds test it to decide whether Init
        /// must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Finds the connection point for the event interface named by the GUID built from the byte
        /// array. It also makes a new empty list, so sinks from a released connection point never
        /// carry over.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pConnectionPoint = null;
            Guid guid = new Guid(new byte[] { 127, 145, 149, 130, 129, 116, 143, 67, 155, 173, 106, 253, 110, 247, 172, 123 });
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pConnectionPoint);
            m_ConnectionPoint = pConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }
        public void add_OnLoginResult(_IRTXCRootEvents_OnLoginResultEventHandler handler)
        {
            // The lock makes Init, Advise and the list Add one step, so concurrent adds cannot
            // both run Init.
            lock (this)
            {
                if (m_ConnectionPoint == null) Init();
                // A separate sink per handler gives each handler its own cookie. For example, two
                // adds of the same handler make two sinks that are removed one per remove call.
                _IRTXCRootEvents_SinkHelper eventSink = new _IRTXCRootEvents_SinkHelper();
                int cookie = 0;
                // Advise comes before listing; if it throws, the handler is never listed.
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // Only the login-result field is set; the sink's other event fields stay null.
                eventSink.m_OnLoginResultDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
        }
        public void remove_OnLoginResult(_IRTXCRootEvents_OnLoginResultEventHandler handler)
        {
            lock (this)
            {
                // Nothing added yet, or the last sink already removed.
                if (m_aEventSinkHelpers == null) return;
                // cnt is the count before removal; each branch that removes also breaks, so the
                // shortened list is never indexed past its end.
                int cnt = m_aEventSinkHelpers.Count;
                for (int index = 0 ; index < cnt ; index++)
                {
                    _IRTXCRootEvents_SinkHelper eventSink = (_IRTXCRootEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Delegate Equals compares target and method; the null check skips sinks added
                    // for other events.
                    if ((eventSink.m_OnLoginResultDelegate != null) 
                        && (eventSink.m_OnLoginResultDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        // cnt still counts the removed sink. With cnt = 2, one sink remains and
                        // the connection point is kept. With cnt = 1 the list is now empty and
                        // everything is released.
                        if (cnt > 1) break;
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        // With the list null, later removes return early until an add runs Init
                        // again.
                        m_aEventSinkHelpers = null;

                        break;
                    }
                }
            }
        }
        public void add_OnMyPresenceChange(_IRTXCRootEvents_OnMyPresenceChangeEventHandler handler)
        {
            lock (this)
            {
                // A remove that emptied the list left the connection point null, so this re-runs
                // Init.
                if (m_ConnectionPoint == null) Init();
                _IRTXCRootEvents_SinkHelper eventSink = new _IRTXCRootEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // Each add sets one delegate field, so the sink answers only for the
                // presence-change event.
                eventSink.m_OnMyPresenceChangeDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
        }
        public void remove_OnMyPresenceChange(_IRTXCRootEvents_OnMyPresenceChangeEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int cnt = m_aEventSinkHelpers.Count;
                for (int index = 0 ; index < cnt ; index++)
                {
                    _IRTXCRootEvents_SinkHelper eventSink = (_IRTXCRootEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Matches only sinks created by add_OnMyPresenceChange, since no other add
                    // sets this field.
                    if ((eventSink.m_OnMyPresenceChangeDelegate != null) 
                        && (eventSink.m_OnMyPresenceChangeDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        // The shared connection point stays while sinks of any event kind remain.
                        if (cnt > 1) break;
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;

                        break;
                    }
                }
            }
        }
        public void add_OnLogoutResult(_IRTXCRootEvents_OnLogoutResultEventHandler handler)
        {
            lock (this)
            {
                // All adds share the one connection point and list, whatever their event.
                if (m_ConnectionPoint == null) Init();
                _IRTXCRootEvents_SinkHelper eventSink = new _IRTXCRootEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // The cookie is set on the sink before it is listed, so a remove can always
                // unadvise it.
                eventSink.m_OnLogoutResultDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
        }
        public void remove_OnLogoutResult(_IRTXCRootEvents_OnLogoutResultEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int cnt = m_aEventSinkHelpers.Count;
                for (int index = 0 ; index < cnt ; index++)
                {
                    _IRTXCRootEvents_SinkHelper eventSink = (_IRTXCRootEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // A handler never added here matches nothing, and the call changes nothing.
                    if ((eventSink.m_OnLogoutResultDelegate != null) 
                        && (eventSink.m_OnLogoutResultDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        // Unadvise has already run, so the removed sink gets no more callbacks
                        // either way.
                        if (cnt > 1) break;
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;

                        break;
                    }
                }
            }
        }
        public void add_OnAccountChange(_IRTXCRootEvents_OnAccountChangeEventHandler handler)
        {
            lock (this)
            {
                // The lock is held across the COM Advise call, so other adds and removes wait for
                // it.
                if (m_ConnectionPoint == null) Init();
                _IRTXCRootEvents_SinkHelper eventSink = new _IRTXCRootEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // The handler goes into the account-change field; the sink's other event fields
                // stay null.
                eventSink.m_OnAccountChangeDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
        }
        public void remove_OnAccountChange(_IRTXCRootEvents_OnAccountChangeEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int cnt = m_aEventSinkHelpers.Count;
                for (int index = 0 ; index < cnt ; index++)
                {
                    _IRTXCRootEvents_SinkHelper eventSink = (_IRTXCRootEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Only the earliest equal delegate is removed per call.
                    if ((eventSink.m_OnAccountChangeDelegate != null) 
                        && (eventSink.m_OnAccountChangeDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        // Release happens only when this sink was the only one listed.
                        if (cnt > 1) break;
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;

                        break;
                    }
                }
            }
        }
        public void add_OnPackageCome(_IRTXCRootEvents_OnPackageComeEventHandler handler)
        {
            lock (this)
            {
                // Same add pattern: Init runs only when no connection point is held.
                if (m_ConnectionPoint == null) Init();
                _IRTXCRootEvents_SinkHelper eventSink = new _IRTXCRootEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // Each package handler gets its own sink and cookie.
                eventSink.m_OnPackageComeDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
        }
        public void remove_OnPackageCome(_IRTXCRootEvents_OnPackageComeEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int cnt = m_aEventSinkHelpers.Count;
                for (int index = 0 ; index < cnt ; index++)
                {
                    _IRTXCRootEvents_SinkHelper eventSink = (_IRTXCRootEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Sinks added for other events are skipped because this field is null on them.
                    if ((eventSink.m_OnPackageComeDelegate != null) 
                        && (eventSink.m_OnPackageComeDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        if (cnt > 1) break;
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;

                        break;
                    }
                }
            }
        }
        public void add_OnModifyPassword(_IRTXCRootEvents_OnModifyPasswordEventHandler handler)
        {
            lock (this)
            {
                // A password-modify handler gets its own advised sink, listed after Advise
                // succeeds.
                if (m_ConnectionPoint == null) Init();
                _IRTXCRootEvents_SinkHelper eventSink = new _IRTXCRootEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnModifyPasswordDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
        }
        public void remove_OnModifyPassword(_IRTXCRootEvents_OnModifyPasswordEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int cnt = m_aEventSinkHelpers.Count;
                for (int index = 0 ; index < cnt ; index++)
                {
                    _IRTXCRootEvents_SinkHelper eventSink = (_IRTXCRootEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Matches only sinks created by add_OnModifyPassword.
                    if ((eventSink.m_OnModifyPasswordDelegate != null) 
                        && (eventSink.m_OnModifyPasswordDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        // When other sinks remain, only this sink's advise is cancelled.
                        if (cnt > 1) break;
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;

                        break;
                    }
                }
            }
        }
        public void add_OnMsgCountChange(_IRTXCRootEvents_OnMsgCountChangeEventHandler handler)
        {
            lock (this)
            {
                // Adds a message-count handler, running Init first if no connection point is held.
                if (m_ConnectionPoint == null) Init();
                _IRTXCRootEvents_SinkHelper eventSink = new _IRTXCRootEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnMsgCountChangeDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
        }
        public void remove_OnMsgCountChange(_IRTXCRootEvents_OnMsgCountChangeEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int cnt = m_aEventSinkHelpers.Count;
                for (int index = 0 ; index < cnt ; index++)
                {
                    _IRTXCRootEvents_SinkHelper eventSink = (_IRTXCRootEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // The null check skips sinks added for other events; Equals compares target
                    // and method.
                    if ((eventSink.m_OnMsgCountChangeDelegate != null) 
                        && (eventSink.m_OnMsgCountChangeDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        // Releasing here affects all event kinds, but happens only when no other
                        // sink remains.
                        if (cnt > 1) break;
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;

                        break;
                    }
                }
            }
        }


        /// <summary>
        /// The cast throws InvalidCastException if the object is not a connection point container.
        /// The lookup waits for the first add.
        /// </summary>
        public _IRTXCRootEvents_EventProvider(object pConnectionPointContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)pConnectionPointContainer;
        }

        #region IDisposable Members

        public void Dispose()
        {
            // The cleanup runs in the explicit call; the provider has no runtime finalizer for
            // SuppressFinalize to stop.
            Finalize();
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unadvises every listed sink and releases the connection point; any exception is
        /// swallowed, as cleanup must not throw.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                try
                {
                    // No connection point means no listed sinks, so there is nothing to unadvise
                    // or release.
                    if (m_ConnectionPoint == null) return;
                    int cnt = m_aEventSinkHelpers.Count;
                    // Unadvises sinks of every event kind, each with the cookie its add stored.
                    for (int index = 0 ; index < cnt ; index++)
                    {
                        _IRTXCRootEvents_SinkHelper eventSink = (_IRTXCRootEvents_SinkHelper)m_aEventSinkHelpers[index];
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                    }
                    // The release follows the loop, since each Unadvise needs the connection point
                    // still held.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion
    }
}
