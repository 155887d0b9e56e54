/*
 * Subscribes .NET handlers to four COM events, OnQuerySessionInfoComplete, OnSessionAdd,
 * OnRequestInitiator and OnRegisterSession, by advising sink helpers on one connection point of
 * the parent object. All four events share that connection point and one helper list. Each helper
 * carries exactly one delegate, so each remove method searches only its own delegate field. The
 * first add calls Init, and the connection point is released only when the list empties, whichever
 * event the last helper served. Dispose unadvises what remains. Every method locks on the
 * instance.
 */
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace RTXCAPILib
{

    internal sealed partial class _IRTXCSessionManagerEvents_EventProvider : _IRTXCSessionManagerEvents_Event, System.IDisposable
    {
        private void Init()
        {
            IConnectionPoint pconnpt = null;
            // Interface ID of the outgoing event interface looked up on the container.
            System.Guid tmp_guid = new System.Guid(new byte[] {
            0x5c,
            0x5e,
            0x52,
            0x84,
            0x68,
            0xa8,
            0xb2,
            0x41,
            0xb0,
            0x1f,
            0xa4,
            0x2b,
            0x7b,
            0x12,
            0xd7,
            0xb0});
            // A failed lookup throws before the connection point or list is set.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pconnpt);
            m_ConnectionPoint = pconnpt;
            // A fresh list per Init keeps cookies from one connection point apart from those of
            // another.
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnQuerySessionInfoComplete(_IRTXCSessionManagerEvents_OnQuerySessionInfoCompleteEventHandler handler)
        {
            lock (this)
            {
                // The first add of any of the four events performs the lookup.
                if (m_ConnectionPoint == null)
                    Init();
                _IRTXCSessionManagerEvents_SinkHelper _SinkHelper = new _IRTXCSessionManagerEvents_SinkHelper();
                int cookie = 0;
                // The helper is stored only after Advise succeeds, so a throwing Advise leaves no
                // orphan entry.
                m_ConnectionPoint.Advise(_SinkHelper, out cookie);
                _SinkHelper.m_dwCookie = cookie;
                // Only this delegate field is set; the helper's other three stay null.
                _SinkHelper.m_OnQuerySessionInfoCompleteDelegate = handler;
                m_aEventSinkHelpers.Add(_SinkHelper);
            }
        }

        public void remove_OnQuerySessionInfoComplete(_IRTXCSessionManagerEvents_OnQuerySessionInfoCompleteEventHandler handler)
        {
            lock (this)
            {
                // Null before the first add or after the list emptied; then the call is a no-op.
                if (m_aEventSinkHelpers != null)
                {
                    // Size before removal, which decides below whether this removal empties the
                    // list.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IRTXCSessionManagerEvents_SinkHelper _SinkHelper = (_IRTXCSessionManagerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // The null test skips helpers belonging to the other three events.
                        if (_SinkHelper.m_OnQuerySessionInfoCompleteDelegate != null && _SinkHelper.m_OnQuerySessionInfoCompleteDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // Uses the cookie saved when this helper was advised.
                            m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                            // Example: with three helpers count is 3 and the connection point is
                            // kept; only when the list held one helper is it released.
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        public void add_OnSessionAdd(_IRTXCSessionManagerEvents_OnSessionAddEventHandler handler)
        {
            lock (this)
            {
                // After a remove emptied the list, this runs Init again and gets a new connection
                // point from the same container.
                if (m_ConnectionPoint == null)
                    Init();
                _IRTXCSessionManagerEvents_SinkHelper _SinkHelper = new _IRTXCSessionManagerEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(_SinkHelper, out cookie);
                _SinkHelper.m_dwCookie = cookie;
                // Helper stored together with its cookie so a matching remove can find and
                // unadvise it.
                _SinkHelper.m_OnSessionAddDelegate = handler;
                m_aEventSinkHelpers.Add(_SinkHelper);
            }
        }

        public void remove_OnSessionAdd(_IRTXCSessionManagerEvents_OnSessionAddEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IRTXCSessionManagerEvents_SinkHelper _SinkHelper = (_IRTXCSessionManagerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Only the first helper holding an equal delegate is removed; a duplicate
                        // subscription needs a second call.
                        if (_SinkHelper.m_OnSessionAddDelegate != null && _SinkHelper.m_OnSessionAddDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                            // Releasing here also drops the connection point for the other events,
                            // since the list held no other helpers.
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        public void add_OnRequestInitiator(_IRTXCSessionManagerEvents_OnRequestInitiatorEventHandler handler)
        {
            lock (this)
            {
                // Same lazy setup as the other add methods, sharing their connection point.
                if (m_ConnectionPoint == null)
                    Init();
                _IRTXCSessionManagerEvents_SinkHelper _SinkHelper = new _IRTXCSessionManagerEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(_SinkHelper, out cookie);
                _SinkHelper.m_dwCookie = cookie;
                // The delegate is set after Advise has returned the cookie.
                _SinkHelper.m_OnRequestInitiatorDelegate = handler;
                m_aEventSinkHelpers.Add(_SinkHelper);
            }
        }

        public void remove_OnRequestInitiator(_IRTXCSessionManagerEvents_OnRequestInitiatorEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IRTXCSessionManagerEvents_SinkHelper _SinkHelper = (_IRTXCSessionManagerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // An unmatched handler leaves the list and the connection point untouched.
                        if (_SinkHelper.m_OnRequestInitiatorDelegate != null && _SinkHelper.m_OnRequestInitiatorDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                            // Setting both fields to null makes the next add call Init.
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        public void add_OnRegisterSession(_IRTXCSessionManagerEvents_OnRegisterSessionEventHandler handler)
        {
            lock (this)
            {
                // Lazy setup shared with the other three events.
                if (m_ConnectionPoint == null)
                    Init();
                _IRTXCSessionManagerEvents_SinkHelper _SinkHelper = new _IRTXCSessionManagerEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(_SinkHelper, out cookie);
                _SinkHelper.m_dwCookie = cookie;
                // Each call adds a new entry, even for a handler already subscribed.
                _SinkHelper.m_OnRegisterSessionDelegate = handler;
                m_aEventSinkHelpers.Add(_SinkHelper);
            }
        }

        public void remove_OnRegisterSession(_IRTXCSessionManagerEvents_OnRegisterSessionEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IRTXCSessionManagerEvents_SinkHelper _SinkHelper = (_IRTXCSessionManagerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // The break after the match keeps a single call from removing more than
                        // one helper.
                        if (_SinkHelper.m_OnRegisterSessionDelegate != null && _SinkHelper.m_OnRegisterSessionDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                            // count of 1 means this removal emptied the list.
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        public _IRTXCSessionManagerEvents_EventProvider(object pParentObject)
        {
            // Throws InvalidCastException if the parent is not a connection-point container; no
            // lookup happens yet.
            m_ConnectionPointContainer = (IConnectionPointContainer)pParentObject;
        }
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one helper per successful Advise across all four events.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not looked up yet or released after the last removal; the add methods test it
        /// to decide whether to call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;


        /// <summary>
        /// Runs the cleanup now; the provider has no runtime finalizer for SuppressFinalize to
        /// stop.
        /// </summary>
        public void Dispose()
        {
            // Finalize locks the instance, so it cannot overlap an add or remove.
            this.Finalize();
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
                    if (m_ConnectionPoint != null)
                    {
                        // A non-null connection point implies the list exists.
                        int count = m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            _IRTXCSessionManagerEvents_SinkHelper _SinkHelper = (_IRTXCSessionManagerEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Unadvises helpers of all four events with their saved cookies.
                            m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                        }
                        // An exception from any Unadvise skips this release, since the catch below
                        // swallows it.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                }
                catch (System.Exception)
                {
                }
            }
        }
    }
}
