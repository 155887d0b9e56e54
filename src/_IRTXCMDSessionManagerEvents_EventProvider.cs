/*
 * Exposes a COM object's OnInvite and OnCancel events as add/remove pairs by advising one sink
 * helper per subscription on the object's connection point. The first add calls Init, which finds
 * the connection point and creates the helper list. Each add advises a fresh helper and records
 * its cookie and delegate. Each remove unadvises the first helper holding an equal delegate. When
 * the last helper goes, the connection point is released and both fields are reset to null, so a
 * later add starts over with Init. Dispose unadvises whatever helpers remain.
 */
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace RTXCAPILib
{

    internal sealed partial class _IRTXCMDSessionManagerEvents_EventProvider : _IRTXCMDSessionManagerEvents_Event, System.IDisposable
    {
        private void Init()
        {
            IConnectionPoint pconnpt = null;
            // Identifies the outgoing event interface whose connection point this provider serves.
            System.Guid tmp_guid = new System.Guid(new byte[] {
            0xbb,
            0xdf,
            0x7c,
            0x27,
            0xf6,
            0x5e,
            0x9e,
            0x44,
            0xb0,
            0x9f,
            0x5b,
            0x98,
            0x4c,
            0x1e,
            0xbd,
            0xcf});
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pconnpt);
            m_ConnectionPoint = pconnpt;
            // Starts empty on each Init, so a re-initialized provider never holds cookies from an
            // earlier connection point.
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnInvite(_IRTXCMDSessionManagerEvents_OnInviteEventHandler handler)
        {
            lock (this)
            {
                // Nothing is looked up until the first handler of either event is added, or again
                // after the last handler was removed.
                if (m_ConnectionPoint == null)
                    Init();
                _IRTXCMDSessionManagerEvents_SinkHelper _SinkHelper = new _IRTXCMDSessionManagerEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the helper is stored, so if it throws the list is unchanged;
                // the returned cookie is the only key Unadvise accepts later.
                m_ConnectionPoint.Advise(_SinkHelper, out cookie);
                _SinkHelper.m_dwCookie = cookie;
                // Adding the same handler twice creates two helpers and two advisements, and each
                // remove call undoes only one of them.
                _SinkHelper.m_OnInviteDelegate = handler;
                m_aEventSinkHelpers.Add(_SinkHelper);
            }
        }

        public void remove_OnInvite(_IRTXCMDSessionManagerEvents_OnInviteEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Count is read before RemoveAt and the loop breaks right after it, so shifted
                    // indexes are never read.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IRTXCMDSessionManagerEvents_SinkHelper _SinkHelper = (_IRTXCMDSessionManagerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Delegates are equal when they share target and method; helpers created
                        // for OnCancel have a null field here and are skipped.
                        if (_SinkHelper.m_OnInviteDelegate != null && _SinkHelper.m_OnInviteDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                            // count is the size before removal: with two helpers it is 2 and the
                            // connection point stays; with one it is 1, the list is now empty, and
                            // everything is released.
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
        public void add_OnCancel(_IRTXCMDSessionManagerEvents_OnCancelEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _IRTXCMDSessionManagerEvents_SinkHelper _SinkHelper = new _IRTXCMDSessionManagerEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(_SinkHelper, out cookie);
                _SinkHelper.m_dwCookie = cookie;
                _SinkHelper.m_OnCancelDelegate = handler;
                m_aEventSinkHelpers.Add(_SinkHelper);
            }
        }

        public void remove_OnCancel(_IRTXCMDSessionManagerEvents_OnCancelEventHandler handler)
        {
            lock (this)
            {
                // Null before any add or after the last removal, in which case the call does
                // nothing; a handler that was never added is likewise ignored.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IRTXCMDSessionManagerEvents_SinkHelper _SinkHelper = (_IRTXCMDSessionManagerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (_SinkHelper.m_OnCancelDelegate != null && _SinkHelper.m_OnCancelDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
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
        public _IRTXCMDSessionManagerEvents_EventProvider(object pParentObject)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)pParentObject;
        }
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;


        public void Dispose()
        {
            // Finalize takes the instance lock, so it cannot interleave with an add or remove.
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
                        // Helpers of both events are in this one list, so both kinds are unadvised
                        // here.
                        int count = m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            _IRTXCMDSessionManagerEvents_SinkHelper _SinkHelper = (_IRTXCMDSessionManagerEvents_SinkHelper)m_aEventSinkHelpers[index];
                            m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                        }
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
