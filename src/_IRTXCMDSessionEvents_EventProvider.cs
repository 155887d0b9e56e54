/*
 * Routes COM connection-point callbacks for a session event interface to .NET delegates, one event
 * at a time. The constructor keeps the connection point container. The first handler added calls
 * Init, which looks up the connection point and starts an empty sink list. Each add creates its
 * own sink helper, advises it, and lists it with its cookie and delegate. Each remove unadvises
 * the first matching sink, and the last removal releases the connection point so the next add
 * starts over. Every add, remove and cleanup call locks on the provider instance, so they run one
 * at a time.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace RTXCAPILib
{
    //------------for event provider -----------

    internal sealed partial class _IRTXCMDSessionEvents_EventProvider : _IRTXCMDSessionEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never cleared; Init queries it again whenever the
        /// connection point is null, including after the last sink was removed.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per added handler, across all event kinds, in add order. It is
        /// null before the first add and after the last remove, and removes use that null to return
        /// early.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Non-null only while at least one sink is advised; adds test it to decide whether Init
        /// must run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Finds the connection point for the event interface named by the GUID built from the byte
        /// array. A fresh list is made each time, so no sink from a released connection point is
        /// carried over.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pConnectionPoint = null;
            Guid guid = new Guid(new byte[] { 209, 238, 68, 130, 172, 197, 72, 70, 150, 6, 223, 129, 227, 137, 23, 68 });
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pConnectionPoint);
            m_ConnectionPoint = pConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }
        public void add_OnAddParticipantComplete(_IRTXCMDSessionEvents_OnAddParticipantCompleteEventHandler handler)
        {
            // The lock keeps Init, Advise and the list Add as one step, so two threads adding at
            // once cannot both run Init or list sinks out of order.
            lock (this)
            {
                if (m_ConnectionPoint == null) Init();
                // A new sink per handler gives each handler its own cookie, so it can be unadvised
                // alone. For example, adding two handlers for this event yields two sinks with two
                // cookies.
                _IRTXCMDSessionEvents_SinkHelper eventSink = new _IRTXCMDSessionEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the sink is listed; if it throws, nothing is listed and the
                // handler stays unregistered.
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // Only this event's delegate field is set on the sink; its other delegate fields
                // stay null, which is why removes check for null before comparing.
                eventSink.m_OnAddParticipantCompleteDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
        }
        public void remove_OnAddParticipantComplete(_IRTXCMDSessionEvents_OnAddParticipantCompleteEventHandler handler)
        {
            lock (this)
            {
                // Nothing has been added yet, or the last sink was already removed, so there is
                // nothing to unadvise.
                if (m_aEventSinkHelpers == null) return;
                // cnt is the count before any removal; every branch that removes an item also
                // breaks, so the loop never reads past the shortened list.
                int cnt = m_aEventSinkHelpers.Count;
                for (int index = 0 ; index < cnt ; index++)
                {
                    _IRTXCMDSessionEvents_SinkHelper eventSink = (_IRTXCMDSessionEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Delegate Equals compares target and method, so a handler added twice is
                    // removed one sink at a time, earliest first.
                    if ((eventSink.m_OnAddParticipantCompleteDelegate != null) 
                        && (eventSink.m_OnAddParticipantCompleteDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        // cnt still counts the removed sink. With cnt = 3, two sinks remain and
                        // the connection point is kept. With cnt = 1 the list is now empty, so the
                        // connection point is released and both fields are cleared.
                        if (cnt > 1) break;
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        // With the list null, later removes return early until an add runs Init
                        // and re-creates it.
                        m_aEventSinkHelpers = null;

                        break;
                    }
                }
            }
        }
        public void add_OnConnectComplete(_IRTXCMDSessionEvents_OnConnectCompleteEventHandler handler)
        {
            lock (this)
            {
                // Same pattern as the other adds: Init runs only when no connection point is held.
                if (m_ConnectionPoint == null) Init();
                _IRTXCMDSessionEvents_SinkHelper eventSink = new _IRTXCMDSessionEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // Stores the handler in the connect-complete field; the sink's other event fields
                // stay null.
                eventSink.m_OnConnectCompleteDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
        }
        public void remove_OnConnectComplete(_IRTXCMDSessionEvents_OnConnectCompleteEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int cnt = m_aEventSinkHelpers.Count;
                for (int index = 0 ; index < cnt ; index++)
                {
                    _IRTXCMDSessionEvents_SinkHelper eventSink = (_IRTXCMDSessionEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Matches only sinks created by add_OnConnectComplete, since no other add sets
                    // this field.
                    if ((eventSink.m_OnConnectCompleteDelegate != null) 
                        && (eventSink.m_OnConnectCompleteDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        // Keeps the shared connection point while sinks for any event kind remain
                        // listed.
                        if (cnt > 1) break;
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;

                        break;
                    }
                }
            }
        }
        public void add_OnParticipantChange(_IRTXCMDSessionEvents_OnParticipantChangeEventHandler handler)
        {
            lock (this)
            {
                // A remove that emptied the list earlier left the connection point null, so this
                // re-runs Init.
                if (m_ConnectionPoint == null) Init();
                _IRTXCMDSessionEvents_SinkHelper eventSink = new _IRTXCMDSessionEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // Each add sets exactly one delegate field, so a sink answers only for the event
                // it was added for.
                eventSink.m_OnParticipantChangeDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
        }
        public void remove_OnParticipantChange(_IRTXCMDSessionEvents_OnParticipantChangeEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int cnt = m_aEventSinkHelpers.Count;
                for (int index = 0 ; index < cnt ; index++)
                {
                    _IRTXCMDSessionEvents_SinkHelper eventSink = (_IRTXCMDSessionEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if ((eventSink.m_OnParticipantChangeDelegate != null) 
                        && (eventSink.m_OnParticipantChangeDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        // Releasing here affects every event kind, but only when this was the only
                        // listed sink.
                        if (cnt > 1) break;
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;

                        break;
                    }
                }
            }
        }
        public void add_OnDisConnect(_IRTXCMDSessionEvents_OnDisConnectEventHandler handler)
        {
            lock (this)
            {
                // The lock is held across the COM Advise call, so other adds and removes wait for
                // it.
                if (m_ConnectionPoint == null) Init();
                _IRTXCMDSessionEvents_SinkHelper eventSink = new _IRTXCMDSessionEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // The cookie is stored on the sink before the sink is listed, so a later remove
                // can always unadvise it.
                eventSink.m_OnDisConnectDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
        }
        public void remove_OnDisConnect(_IRTXCMDSessionEvents_OnDisConnectEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int cnt = m_aEventSinkHelpers.Count;
                for (int index = 0 ; index < cnt ; index++)
                {
                    _IRTXCMDSessionEvents_SinkHelper eventSink = (_IRTXCMDSessionEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // The null check skips sinks added for other events, whose disconnect field is
                    // null.
                    if ((eventSink.m_OnDisConnectDelegate != null) 
                        && (eventSink.m_OnDisConnectDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        // Unadvise has already run, so the removed sink gets no further callbacks
                        // whether or not the connection point is kept.
                        if (cnt > 1) break;
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;

                        break;
                    }
                }
            }
        }
        public void add_OnBye(_IRTXCMDSessionEvents_OnByeEventHandler handler)
        {
            lock (this)
            {
                // Adds for different events share one connection point and one list.
                if (m_ConnectionPoint == null) Init();
                _IRTXCMDSessionEvents_SinkHelper eventSink = new _IRTXCMDSessionEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // Handlers for this event are matched only against this field when removed.
                eventSink.m_OnByeDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
        }
        public void remove_OnBye(_IRTXCMDSessionEvents_OnByeEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int cnt = m_aEventSinkHelpers.Count;
                for (int index = 0 ; index < cnt ; index++)
                {
                    _IRTXCMDSessionEvents_SinkHelper eventSink = (_IRTXCMDSessionEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // A handler never added here matches nothing; the loop ends and nothing
                    // changes.
                    if ((eventSink.m_OnByeDelegate != null) 
                        && (eventSink.m_OnByeDelegate.Equals(handler)))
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
        /// <summary>
        /// Adds a receive-data handler through its own advised sink.
        /// </summary>
        public void add_OnRecvData(_IRTXCMDSessionEvents_OnRecvDataEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) Init();
                _IRTXCMDSessionEvents_SinkHelper eventSink = new _IRTXCMDSessionEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // Each added handler gets its own sink and its own cookie.
                eventSink.m_OnRecvDataDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
        }
        public void remove_OnRecvData(_IRTXCMDSessionEvents_OnRecvDataEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int cnt = m_aEventSinkHelpers.Count;
                for (int index = 0 ; index < cnt ; index++)
                {
                    _IRTXCMDSessionEvents_SinkHelper eventSink = (_IRTXCMDSessionEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Only the first equal delegate is removed per call.
                    if ((eventSink.m_OnRecvDataDelegate != null) 
                        && (eventSink.m_OnRecvDataDelegate.Equals(handler)))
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
        /// <summary>
        /// Adds a kick-out handler through its own advised sink, running Init first if no
        /// connection point is held.
        /// </summary>
        public void add_OnKickout(_IRTXCMDSessionEvents_OnKickoutEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) Init();
                _IRTXCMDSessionEvents_SinkHelper eventSink = new _IRTXCMDSessionEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnKickoutDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
        }
        public void remove_OnKickout(_IRTXCMDSessionEvents_OnKickoutEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int cnt = m_aEventSinkHelpers.Count;
                for (int index = 0 ; index < cnt ; index++)
                {
                    _IRTXCMDSessionEvents_SinkHelper eventSink = (_IRTXCMDSessionEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Sinks added for other events are skipped because this field is null on them.
                    if ((eventSink.m_OnKickoutDelegate != null) 
                        && (eventSink.m_OnKickoutDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        // Release happens only when this sink was the last one listed.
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
        /// No connection point is looked up until the first add.
        /// </summary>
        public _IRTXCMDSessionEvents_EventProvider(object pConnectionPointContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)pConnectionPointContainer;
        }

        #region IDisposable Members

        /// <summary>
        /// Runs the same cleanup as Finalize, then tells the garbage collector not to finalize this
        /// instance.
        /// </summary>
        public void Dispose()
        {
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
                        _IRTXCMDSessionEvents_SinkHelper eventSink = (_IRTXCMDSessionEvents_SinkHelper)m_aEventSinkHelpers[index];
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                    }
                    // The release comes after the loop, because each Unadvise needs the connection
                    // point still held.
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
