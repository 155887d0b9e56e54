/*
 * Connects .NET event handlers to a COM object's outgoing event interface through the standard
 * connection-point protocol. The constructor only stores the parent as a connection-point
 * container. Init later looks up the connection point and starts an empty list of sink helpers.
 * Dispose runs Finalize, which unadvises each listed helper by its cookie and releases the
 * connection point. The three fields are shared state, and the methods that change them lock on
 * the instance.
 */
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace RTXCAPILib
{

    internal sealed partial class _IRTXCExtGroupCollectionEvents_EventProvider : _IRTXCExtGroupCollectionEvents_Event, System.IDisposable
    {
        private void Init()
        {
            IConnectionPoint pconnpt = null;
            // Interface ID of the outgoing event interface whose connection point is requested
            // from the container.
            System.Guid tmp_guid = new System.Guid(new byte[] {
            0x78,
            0x9f,
            0xf8,
            0xe1,
            0xbe,
            0x2b,
            0xd9,
            0x41,
            0xb9,
            0x1d,
            0xdb,
            0x37,
            0x99,
            0x38,
            0x14,
            0x5d});
            // A failed lookup comes back as an exception before the fields below are assigned.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pconnpt);
            m_ConnectionPoint = pconnpt;
            m_aEventSinkHelpers = new ArrayList();
        }

        public _IRTXCExtGroupCollectionEvents_EventProvider(object pParentObject)
        {
            // Throws InvalidCastException if the parent is not a connection-point container; the
            // connection point itself is not looked up here.
            m_ConnectionPointContainer = (IConnectionPointContainer)pParentObject;
        }
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;


        public void Dispose()
        {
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
                        // A non-null connection point means Init has run, so the list exists here.
                        int count = m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            _IRTXCExtGroupCollectionEvents_SinkHelper _SinkHelper = (_IRTXCExtGroupCollectionEvents_SinkHelper)m_aEventSinkHelpers[index];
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
