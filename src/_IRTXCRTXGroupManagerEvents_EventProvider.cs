/*
 * Connects .NET delegates to the group and buddy events of a second COM group-manager interface,
 * using the same connection point pattern. The object given to the constructor serves as the
 * connection point container, and the first handler added looks up the connection point for the
 * event interface. Each add method advises a new sink helper that carries one delegate and lists
 * it with its cookie. Each remove method unadvises the first helper whose delegate matches, and
 * releases the connection point when none remain. Dispose and Finalize unadvise the remaining
 * helpers, and every path locks on the instance.
 */
namespace RTXCAPILib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _IRTXCRTXGroupManagerEvents_EventProvider : _IRTXCRTXGroupManagerEvents_Event, IDisposable
    {
        /// <summary>
        /// Invoked by the add methods only while no connection point is held, so it runs again
        /// after the last handler has been removed.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point = null;
            // The bytes form the identifier of the event interface whose connection point is
            // requested; Guid(byte[]) reads the first three groups in little-endian order.
            Guid riid = new Guid(new byte[] { 
                0x3f, 0xd5, 0xe9, 0xde, 0xd4, 0x41, 0x3d, 70, 0xb0, 100, 0x3b, 0xaf, 0x40, 0x2f, 0x85, 0xdd
             });
            // A failing result from FindConnectionPoint surfaces as an exception, which leaves the
            // calling add method before any helper is advised or listed.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out point);
            this.m_ConnectionPoint = point;
            // Creating the list together with the connection point means an add after the last
            // remove starts from an empty list, not a null one.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes one handler by creating the connection point on first use, advising a new
        /// helper, and keeping the helper with its cookie for the matching remove. Adding one
        /// delegate twice yields two helpers and two connections, and each remove call detaches
        /// only one.
        /// </summary>
        public void add_OnGroupChange(_IRTXCRTXGroupManagerEvents_OnGroupChangeEventHandler handler)
        {
            // The lock keeps the null check, Init, Advise and the list update together against
            // concurrent add, remove and Finalize calls on the same provider.
            lock (this)
            {
                int cookie;
                // Null before the first add and after a remove has emptied the list; either way
                // the connection point is looked up again.
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                _IRTXCRTXGroupManagerEvents_SinkHelper helper = new _IRTXCRTXGroupManagerEvents_SinkHelper();
                // Advise registers the helper with the COM object as an event sink and returns the
                // cookie that Unadvise requires later.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnGroupChangeDelegate = handler;
                // Only listed helpers are found by the remove methods and Finalize, which unadvise
                // them by their stored cookie.
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Same sequence as add_OnGroupChange, storing the handler in the helper's group-add field.
        /// </summary>
        public void add_OnGroupAdd(_IRTXCRTXGroupManagerEvents_OnGroupAddEventHandler handler)
        {
            lock (this)
            {
                int cookie;
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                _IRTXCRTXGroupManagerEvents_SinkHelper helper = new _IRTXCRTXGroupManagerEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnGroupAddDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Same sequence as add_OnGroupChange, storing the handler in the helper's group-remove
        /// field.
        /// </summary>
        public void add_OnGroupRemove(_IRTXCRTXGroupManagerEvents_OnGroupRemoveEventHandler handler)
        {
            lock (this)
            {
                int cookie;
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                _IRTXCRTXGroupManagerEvents_SinkHelper helper = new _IRTXCRTXGroupManagerEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnGroupRemoveDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Same sequence as add_OnGroupChange, storing the handler in the helper's buddy-add field.
        /// </summary>
        public void add_OnBuddyAdd(_IRTXCRTXGroupManagerEvents_OnBuddyAddEventHandler handler)
        {
            lock (this)
            {
                int cookie;
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                _IRTXCRTXGroupManagerEvents_SinkHelper helper = new _IRTXCRTXGroupManagerEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnBuddyAddDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Same sequence as add_OnGroupChange, storing the handler in the helper's buddy-remove
        /// field.
        /// </summary>
        public void add_OnBuddyRemove(_IRTXCRTXGroupManagerEvents_OnBuddyRemoveEventHandler handler)
        {
            lock (this)
            {
                int cookie;
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                _IRTXCRTXGroupManagerEvents_SinkHelper helper = new _IRTXCRTXGroupManagerEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnBuddyRemoveDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the object lacks IConnectionPointContainer.
        /// Nothing else is contacted until the first add.
        /// </summary>
        public _IRTXCRTXGroupManagerEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        /// <summary>
        /// Performs the Finalize cleanup, then asks the garbage collector to skip finalizing this
        /// object.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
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
                    // Null here means no handler was added or the last one was removed, leaving
                    // nothing to unadvise.
                    if (this.m_ConnectionPoint != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _IRTXCRTXGroupManagerEvents_SinkHelper helper = (_IRTXCRTXGroupManagerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        }
                        // Drops the runtime wrapper's reference to the connection point once the
                        // listed sinks have been unadvised.
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Detaches the first listed helper whose group-change delegate equals the handler;
        /// Delegate.Equals matches the same target and method. An unmatched handler, or a call
        /// before any add, changes nothing.
        /// </summary>
        public void remove_OnGroupChange(_IRTXCRTXGroupManagerEvents_OnGroupChangeEventHandler handler)
        {
            lock (this)
            {
                // A null list means no handler is attached, so the method does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    // count is taken before RemoveAt and so includes the helper being removed. The
                    // break after removal keeps the loop from indexing the shorter list.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IRTXCRTXGroupManagerEvents_SinkHelper helper = (_IRTXCRTXGroupManagerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Helpers created for other events leave this delegate field unset, so
                        // they never match here.
                        if ((helper.m_OnGroupChangeDelegate != null) && helper.m_OnGroupChangeDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Example: three helpers listed gives count 3, and after removal two
                            // stay advised on the same connection point. A single helper gives
                            // count 1, so the connection point is released, both fields are
                            // cleared, and the next add calls Init again.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same search and teardown as remove_OnGroupChange, matching on the group-add delegate.
        /// </summary>
        public void remove_OnGroupAdd(_IRTXCRTXGroupManagerEvents_OnGroupAddEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IRTXCRTXGroupManagerEvents_SinkHelper helper = (_IRTXCRTXGroupManagerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnGroupAddDelegate != null) && helper.m_OnGroupAddDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same search and teardown as remove_OnGroupChange, matching on the group-remove delegate.
        /// </summary>
        public void remove_OnGroupRemove(_IRTXCRTXGroupManagerEvents_OnGroupRemoveEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IRTXCRTXGroupManagerEvents_SinkHelper helper = (_IRTXCRTXGroupManagerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnGroupRemoveDelegate != null) && helper.m_OnGroupRemoveDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same search and teardown as remove_OnGroupChange, matching on the buddy-add delegate.
        /// </summary>
        public void remove_OnBuddyAdd(_IRTXCRTXGroupManagerEvents_OnBuddyAddEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IRTXCRTXGroupManagerEvents_SinkHelper helper = (_IRTXCRTXGroupManagerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnBuddyAddDelegate != null) && helper.m_OnBuddyAddDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same search and teardown as remove_OnGroupChange, matching on the buddy-remove delegate.
        /// </summary>
        public void remove_OnBuddyRemove(_IRTXCRTXGroupManagerEvents_OnBuddyRemoveEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IRTXCRTXGroupManagerEvents_SinkHelper helper = (_IRTXCRTXGroupManagerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnBuddyRemoveDelegate != null) && helper.m_OnBuddyRemoveDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The COM object passed to the constructor; only Init reads it, to obtain the connection
        /// point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Currently advised sink helpers in the order they were added; null before the first add
        /// and after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null while no handlers are attached, which makes the next add call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
    }
}
