/*
 * Connects .NET delegates to a COM object's group and buddy events. The constructor keeps that
 * object as a connection point container, and the first handler added looks up the connection
 * point for the event interface. Each add method wraps its handler in a new sink helper, advises
 * the connection point with it, and records the returned cookie in a list. Each remove method
 * finds the first helper holding an equal delegate and unadvises it by cookie; it releases the
 * connection point once the list is empty. Dispose and Finalize unadvise whatever is still listed,
 * and all of these paths lock on the instance so they do not interleave.
 */
namespace RTXCAPILib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _IRTXCExtGroupManagerEvents_EventProvider : _IRTXCExtGroupManagerEvents_Event, IDisposable
    {
        private void Init()
        {
            // Called lazily by the add methods whenever no connection point is held, so it runs
            // again after the last handler has been removed.
            IConnectionPoint point = null;
            // The bytes form the identifier of the event interface whose connection point is
            // requested; the Guid(byte[]) constructor reads its first three groups in
            // little-endian order.
            Guid riid = new Guid(new byte[] { 0x9f, 0xd8, 0x9e, 0xc6, 0x24, 0x40, 0xe9, 0x45, 190, 0x5e, 0xcd, 0x27, 0x70, 14, 0x5e, 0xf5 });
            // A failing result from FindConnectionPoint surfaces as an exception, which propagates
            // out of the calling add method before any helper is created or listed.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out point);
            this.m_ConnectionPoint = point;
            // A fresh list is created with the connection point, so after a remove has set both to
            // null, the next add starts from an empty list instead of a null one.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes one handler by creating the connection point on first use, advising a new
        /// helper, and keeping the helper with its cookie for the matching remove. Adding the same
        /// delegate twice creates two helpers and two connections, and one remove call detaches
        /// only one of them.
        /// </summary>
        public void add_OnGroupChange(_IRTXCExtGroupManagerEvents_OnGroupChangeEventHandler handler)
        {
            // Locking the instance keeps the null check, Init, Advise and the list update together
            // against concurrent add, remove and Finalize calls on the same provider.
            lock (this)
            {
                int cookie;
                // Null both before the first add and after a remove has emptied the list, so the
                // connection point is looked up afresh in either case.
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                _IRTXCExtGroupManagerEvents_SinkHelper helper = new _IRTXCExtGroupManagerEvents_SinkHelper();
                // Advise hands the helper to the COM object as an event sink; the cookie it
                // returns is the only handle Unadvise accepts later.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnGroupChangeDelegate = handler;
                // Listing the helper is what lets the remove methods and Finalize find its cookie.
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Same sequence as add_OnGroupChange; the handler goes into the helper's group-add field.
        /// </summary>
        public void add_OnGroupAdd(_IRTXCExtGroupManagerEvents_OnGroupAddEventHandler handler)
        {
            lock (this)
            {
                int cookie;
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                _IRTXCExtGroupManagerEvents_SinkHelper helper = new _IRTXCExtGroupManagerEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnGroupAddDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Same sequence as add_OnGroupChange; the handler goes into the helper's group-remove
        /// field.
        /// </summary>
        public void add_OnGroupRemove(_IRTXCExtGroupManagerEvents_OnGroupRemoveEventHandler handler)
        {
            lock (this)
            {
                int cookie;
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                _IRTXCExtGroupManagerEvents_SinkHelper helper = new _IRTXCExtGroupManagerEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnGroupRemoveDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Same sequence as add_OnGroupChange; the handler goes into the helper's buddy-add field.
        /// </summary>
        public void add_OnBuddyAdd(_IRTXCExtGroupManagerEvents_OnBuddyAddEventHandler handler)
        {
            lock (this)
            {
                int cookie;
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                _IRTXCExtGroupManagerEvents_SinkHelper helper = new _IRTXCExtGroupManagerEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnBuddyAddDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Same sequence as add_OnGroupChange; the handler goes into the helper's buddy-remove
        /// field.
        /// </summary>
        public void add_OnBuddyRemove(_IRTXCExtGroupManagerEvents_OnBuddyRemoveEventHandler handler)
        {
            lock (this)
            {
                int cookie;
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                _IRTXCExtGroupManagerEvents_SinkHelper helper = new _IRTXCExtGroupManagerEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnBuddyRemoveDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer. No connection point is looked up until the first add.
        /// </summary>
        public _IRTXCExtGroupManagerEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        /// <summary>
        /// Runs the same cleanup as Finalize, then asks the garbage collector not to finalize this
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
                    // Null here means no handler was ever added or the last one was removed, so
                    // there is nothing to unadvise.
                    if (this.m_ConnectionPoint != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _IRTXCExtGroupManagerEvents_SinkHelper helper = (_IRTXCExtGroupManagerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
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
        /// Delegate.Equals matches the same target and method. If nothing matches, or no handler
        /// was ever added, nothing happens.
        /// </summary>
        public void remove_OnGroupChange(_IRTXCExtGroupManagerEvents_OnGroupChangeEventHandler handler)
        {
            lock (this)
            {
                // The list is null before any add and after the last remove, which makes the call
                // a no-op.
                if (this.m_aEventSinkHelpers != null)
                {
                    // count is read before RemoveAt, so it still includes the helper being
                    // removed. The break right after removal means the shrunken list is never
                    // indexed again.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IRTXCExtGroupManagerEvents_SinkHelper helper = (_IRTXCExtGroupManagerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Helpers created for other events leave this field unset and are skipped.
                        if ((helper.m_OnGroupChangeDelegate != null) && helper.m_OnGroupChangeDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Example: with two helpers listed, count is 2, one is removed and the
                            // connection point stays. With one listed, count is 1, so the
                            // connection point is released, both fields become null, and the next
                            // add calls Init again.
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
        public void remove_OnGroupAdd(_IRTXCExtGroupManagerEvents_OnGroupAddEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IRTXCExtGroupManagerEvents_SinkHelper helper = (_IRTXCExtGroupManagerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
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
        public void remove_OnGroupRemove(_IRTXCExtGroupManagerEvents_OnGroupRemoveEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IRTXCExtGroupManagerEvents_SinkHelper helper = (_IRTXCExtGroupManagerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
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
        public void remove_OnBuddyAdd(_IRTXCExtGroupManagerEvents_OnBuddyAddEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IRTXCExtGroupManagerEvents_SinkHelper helper = (_IRTXCExtGroupManagerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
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
        public void remove_OnBuddyRemove(_IRTXCExtGroupManagerEvents_OnBuddyRemoveEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IRTXCExtGroupManagerEvents_SinkHelper helper = (_IRTXCExtGroupManagerEvents_SinkHelper) this.m_aEventSinkHelpers[i];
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
        /// The COM object given to the constructor; only Init reads it, to look up the connection
        /// point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Advised sink helpers in the order they were added; null until the first add and again
        /// after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no handlers are attached; the add methods take that as the signal to call
        /// Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
    }
}
