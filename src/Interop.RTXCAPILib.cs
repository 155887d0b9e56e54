/*
 * Bridges COM connection-point events to .NET delegates, with one provider class per event
 * interface, all built on one pattern. The first handler added makes Init find the connection
 * point for a fixed interface GUID and start an empty sink list. Each add advises a new sink
 * helper and stores the returned cookie and the delegate in it. Each remove unadvises the first
 * sink holding an equal delegate; removing the last one releases the connection point and drops
 * the list, so a later add starts over. Finalize, run by Dispose, unadvises all listed sinks.
 * Adds, removes and Finalize all lock on the provider instance.
 */
namespace RTXCAPILib
{
    #region Component _IRTXCSessionEvents
    internal sealed partial class _IRTXCSessionEvents_EventProvider : global::RTXCAPILib._IRTXCSessionEvents_Event, global::System.IDisposable
    {
        #region Private Members

        /// <summary>
        /// The COM object passed to the constructor, held as a connection-point container; Init
        /// queries it whenever the provider needs a connection point and has none.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer
            m_ConnectionPointContainer;

        /// <summary>
        /// Sink helpers advised so far, in the order added. It is null until the first add and
        /// again after the last remove. Init and the last remove set or clear it together with
        /// m_ConnectionPoint, so a non-null point always comes with a list.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Connection point for the session event interface; the add methods treat null as not
        /// connected yet and call Init.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        #endregion

        #region Constructor and destructor

        /// <summary>
        /// Stores the container only and makes no COM call. An object that is not a container fails
        /// this cast with InvalidCastException; a null argument passes the cast and only fails when
        /// Init uses it.
        /// </summary>
        public _IRTXCSessionEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer =
                (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) pContainer;
        }


        /// <summary>
        /// Finalize runs the cleanup; the provider has no finalizer for the garbage collector to
        /// call, so SuppressFinalize has nothing to stop.
        /// </summary>
        public void Dispose()
        {
            Finalize();

            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unadvises every listed sink and releases the connection point; any exception is
        /// swallowed, as cleanup must not throw.
        /// </summary>
        public void Finalize()
        {
            // The provider's lock, shared with every add and remove, keeps the list and the point
            // from changing while cleanup walks them.
            global::System.Threading.Monitor.Enter(this);

            try
            {
                // A null point means nothing was advised, or the last handler was already removed
                // and the point released, so there is nothing to undo.
                if (m_ConnectionPoint != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;

                    int nIndex = 0;

                    // The do-while body reads element 0 before testing the bound, so this guard
                    // skips the loop when the list is empty.
                    if (0 < nCount)
                    {
                        do
                        {
                            _IRTXCSessionEvents_SinkHelper aSink =
                                (_IRTXCSessionEvents_SinkHelper) m_aEventSinkHelpers[nIndex];

                            // Every sink holds the cookie from its own Advise; with three handlers
                            // listed, this makes three Unadvise calls on the one point.
                            m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                            nIndex++;
                        } while (nIndex < nCount);
                    }

                    // Drops the runtime's reference to the connection point once its sinks have
                    // been unadvised.
                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (global::System.Exception)
            {
            }
            finally
            {
                // Placed in finally so the lock is given back on every path out of the try.
                global::System.Threading.Monitor.Exit(this);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Connects the provider to the COM object's event source. It is called only from add
        /// methods, under their lock, when m_ConnectionPoint is null. It replaces the list with a
        /// new empty one, which drops nothing because no sinks are listed at that point.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint aPoint = null;

            // Built from a fixed 16-byte array; this identifier selects which of the container's
            // connection points is returned, and so which interface's calls the advised sinks
            // receive.
            global::System.Guid aGuidEventInterface = new global::System.Guid((new byte[]
            {0x16, 0x13, 0x19, 0x08, 0x40, 0x51, 0xfd, 0x48, 0x8a, 0xe7, 0x17, 0xf0, 0x7f, 0x14, 0x9b, 0xe0}));

            // FindConnectionPoint reports failure by throwing. The throw comes before
            // m_ConnectionPoint is assigned, so the point stays null and the next add tries Init
            // again.
            m_ConnectionPointContainer.FindConnectionPoint(ref aGuidEventInterface, out aPoint);

            m_ConnectionPoint = aPoint;

            // The list starts empty; the calling add appends its sink right after Init returns.
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        #endregion

        #region Corresponding .NET events

        /// <summary>
        /// Advises one new sink per call. Adding the same delegate twice advises two sinks with two
        /// cookies, and it then takes two removes to unadvise both.
        /// </summary>
        public void add_OnParticipantChange(_IRTXCSessionEvents_OnParticipantChangeEventHandler IRTXCSessionEvents_OnParticipantChangeDelegate)
        {
            // Monitor on the instance itself serializes Init, Advise and the list append against
            // other adds, removes and Finalize of this provider.
            global::System.Threading.Monitor.Enter(this);

            try
            {
                // The point is null both before the first add and after the last handler was
                // removed, so either case reconnects through Init.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                // Each handler gets its own sink object. Only the participant-change field is
                // filled in below, which lets the remove methods tell sinks of different events
                // apart.
                _IRTXCSessionEvents_SinkHelper aSink = new _IRTXCSessionEvents_SinkHelper();

                int dwCookie = 0;

                // Advise registers the sink with the COM object and returns a cookie naming that
                // registration. If it throws, the finally still releases the lock and the sink
                // never enters the list.
                m_ConnectionPoint.Advise(aSink, out dwCookie);

                // The cookie is kept on the sink because remove and Finalize read it from there to
                // call Unadvise.
                aSink.m_dwCookie = dwCookie;

                aSink.m_OnParticipantChangeDelegate = IRTXCSessionEvents_OnParticipantChangeDelegate;

                // Appended only after Advise returned, so each listed sink carries a cookie from a
                // completed Advise.
                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one registration: the first sink, in add order, whose participant-change
        /// delegate equals the argument. A delegate that was never added, or a call before any add,
        /// leaves everything unchanged.
        /// </summary>
        public void remove_OnParticipantChange(_IRTXCSessionEvents_OnParticipantChangeEventHandler IRTXCSessionEvents_OnParticipantChangeDelegate)
        {
            global::System.Threading.Monitor.Enter(this);

            try
            {
                // The list is null before the first add and after the last sink was removed; in
                // both cases there is nothing to search.
                if (m_aEventSinkHelpers != null)

                {
                    int nCount = m_aEventSinkHelpers.Count;

                    int nIndex = 0;

                    // Skips the loop for an empty list, since the do-while body indexes before it
                    // tests.
                    if (0 < nCount)

                    {
                        do

                        {
                            _IRTXCSessionEvents_SinkHelper aSink =
                                (_IRTXCSessionEvents_SinkHelper) m_aEventSinkHelpers[nIndex];

                            // The null test passes over sinks made for other events, whose field
                            // for this event is unset. Delegate Equals matches the same target and
                            // method, so a newly built delegate for the same method still finds
                            // the sink.
                            if (aSink.m_OnParticipantChangeDelegate != null && (aSink.m_OnParticipantChangeDelegate.Equals(IRTXCSessionEvents_OnParticipantChangeDelegate)))

                            {
                                // The loop breaks right after this removal, so the later items
                                // shifting down one index are never walked.
                                m_aEventSinkHelpers.RemoveAt(nIndex);

                                // Uses the cookie stored at add time to end this sink's
                                // registration with the COM object.
                                m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                                // nCount was read before RemoveAt, so nCount > 1 means sinks
                                // remain. With three sinks, removing one leaves two, and the point
                                // stays advised for them.
                                if (nCount > 1)
                                {
                                    break;
                                }

                                // Reached only when the removed sink was the only one, nCount
                                // being 1; the runtime's reference to the connection point is
                                // released.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                // Nulling both fields returns the provider to its starting state,
                                // so the next add of any event runs Init and gets a new point and
                                // list.
                                m_ConnectionPoint = null;

                                m_aEventSinkHelpers = null;

                                break;
                            }

                            // Reached only when the current sink did not match; both branches
                            // above leave the loop after a removal.
                            nIndex++;
                        } while (nIndex < nCount);
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a topic-change handler in the same steps as the other adds. Its sink joins the
        /// list shared with every other event of this provider, all advised on one connection
        /// point.
        /// </summary>
        public void add_OnTopicChange(_IRTXCSessionEvents_OnTopicChangeEventHandler IRTXCSessionEvents_OnTopicChangeDelegate)
        {
            global::System.Threading.Monitor.Enter(this);

            try
            {
                // Init runs here only if no handler of any event is registered, since all events
                // share m_ConnectionPoint.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IRTXCSessionEvents_SinkHelper aSink = new _IRTXCSessionEvents_SinkHelper();

                int dwCookie = 0;

                // The cookie returned here identifies this sink's registration on the point and is
                // the only handle Unadvise accepts for it later.
                m_ConnectionPoint.Advise(aSink, out dwCookie);

                aSink.m_dwCookie = dwCookie;

                // Only the topic field is set, so remove_OnTopicChange can match this sink while
                // the other removes skip it.
                aSink.m_OnTopicChangeDelegate = IRTXCSessionEvents_OnTopicChangeDelegate;

                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first listed sink whose topic-change delegate equals the argument; later
        /// sinks holding an equal delegate stay advised until further removes.
        /// </summary>
        public void remove_OnTopicChange(_IRTXCSessionEvents_OnTopicChangeEventHandler IRTXCSessionEvents_OnTopicChangeDelegate)
        {
            global::System.Threading.Monitor.Enter(this);

            try
            {
                // No list means no handler of any event is registered, and the call returns
                // without doing anything.
                if (m_aEventSinkHelpers != null)

                {
                    int nCount = m_aEventSinkHelpers.Count;

                    int nIndex = 0;

                    if (0 < nCount)

                    {
                        do

                        {
                            _IRTXCSessionEvents_SinkHelper aSink =
                                (_IRTXCSessionEvents_SinkHelper) m_aEventSinkHelpers[nIndex];

                            // Sinks added for other events carry no topic delegate and fail the
                            // null test, so they are never removed here.
                            if (aSink.m_OnTopicChangeDelegate != null && (aSink.m_OnTopicChangeDelegate.Equals(IRTXCSessionEvents_OnTopicChangeDelegate)))

                            {
                                m_aEventSinkHelpers.RemoveAt(nIndex);

                                m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                                // Example: one participant sink and one topic sink are listed, so
                                // nCount is 2. Removing the topic sink leaves one and breaks here,
                                // keeping the point for the participant handler.
                                if (nCount > 1)
                                {
                                    break;
                                }

                                // With nCount 1 the list is now empty, so the point is released
                                // rather than kept with no sinks on it.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                m_ConnectionPoint = null;

                                m_aEventSinkHelpers = null;

                                break;
                            }

                            nIndex++;
                        } while (nIndex < nCount);
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a message-count handler on a newly advised sink of its own; other handlers are
        /// not touched.
        /// </summary>
        public void add_OnMessageCountChange(_IRTXCSessionEvents_OnMessageCountChangeEventHandler IRTXCSessionEvents_OnMessageCountChangeDelegate)
        {
            global::System.Threading.Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IRTXCSessionEvents_SinkHelper aSink = new _IRTXCSessionEvents_SinkHelper();

                int dwCookie = 0;

                // dwCookie receives its value through the out parameter; the 0 it starts with is
                // replaced when Advise returns.
                m_ConnectionPoint.Advise(aSink, out dwCookie);

                aSink.m_dwCookie = dwCookie;

                aSink.m_OnMessageCountChangeDelegate = IRTXCSessionEvents_OnMessageCountChangeDelegate;

                // Removes search only this list, so a sink that was advised but not appended here
                // could not be reached by any remove.
                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Searches in add order; if no sink holds an equal message-count delegate, the loop runs
        /// to nCount and ends with no change.
        /// </summary>
        public void remove_OnMessageCountChange(_IRTXCSessionEvents_OnMessageCountChangeEventHandler IRTXCSessionEvents_OnMessageCountChangeDelegate)
        {
            global::System.Threading.Monitor.Enter(this);

            try
            {
                if (m_aEventSinkHelpers != null)

                {
                    int nCount = m_aEventSinkHelpers.Count;

                    int nIndex = 0;

                    if (0 < nCount)

                    {
                        do

                        {
                            _IRTXCSessionEvents_SinkHelper aSink =
                                (_IRTXCSessionEvents_SinkHelper) m_aEventSinkHelpers[nIndex];

                            // Only sinks created by add_OnMessageCountChange have this field set;
                            // every other sink fails the null test.
                            if (aSink.m_OnMessageCountChangeDelegate != null && (aSink.m_OnMessageCountChangeDelegate.Equals(IRTXCSessionEvents_OnMessageCountChangeDelegate)))

                            {
                                m_aEventSinkHelpers.RemoveAt(nIndex);

                                m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                                // Because nCount is the count before removal, a value of 2 here
                                // means one sink is still listed and still needs the point.
                                if (nCount > 1)
                                {
                                    break;
                                }

                                // The last sink is gone, so the point is released and both fields
                                // are cleared below, making the next add call Init.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                m_ConnectionPoint = null;

                                m_aEventSinkHelpers = null;

                                break;
                            }

                            nIndex++;
                        } while (nIndex < nCount);
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a request-initiator handler: Init if needed, then Advise, then store the
        /// cookie and delegate, then append.
        /// </summary>
        public void add_OnRequestInitiator(_IRTXCSessionEvents_OnRequestInitiatorEventHandler IRTXCSessionEvents_OnRequestInitiatorDelegate)
        {
            global::System.Threading.Monitor.Enter(this);

            try
            {
                // Shares the lazy connect with all other adds; whichever add comes first after an
                // empty state runs Init.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IRTXCSessionEvents_SinkHelper aSink = new _IRTXCSessionEvents_SinkHelper();

                int dwCookie = 0;

                // Each call advises a separate sink, so N adds of this event produce N cookies on
                // the one point.
                m_ConnectionPoint.Advise(aSink, out dwCookie);

                aSink.m_dwCookie = dwCookie;

                aSink.m_OnRequestInitiatorDelegate = IRTXCSessionEvents_OnRequestInitiatorDelegate;

                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Takes the lock, then removes the first sink whose request-initiator delegate equals the
        /// argument, disconnecting fully if it was the last sink.
        /// </summary>
        public void remove_OnRequestInitiator(_IRTXCSessionEvents_OnRequestInitiatorEventHandler IRTXCSessionEvents_OnRequestInitiatorDelegate)
        {
            global::System.Threading.Monitor.Enter(this);

            try
            {
                if (m_aEventSinkHelpers != null)

                {
                    int nCount = m_aEventSinkHelpers.Count;

                    int nIndex = 0;

                    if (0 < nCount)

                    {
                        do

                        {
                            _IRTXCSessionEvents_SinkHelper aSink =
                                (_IRTXCSessionEvents_SinkHelper) m_aEventSinkHelpers[nIndex];

                            // Sinks of other events have this field null and are skipped, even
                            // when they sit earlier in the list.
                            if (aSink.m_OnRequestInitiatorDelegate != null && (aSink.m_OnRequestInitiatorDelegate.Equals(IRTXCSessionEvents_OnRequestInitiatorDelegate)))

                            {
                                m_aEventSinkHelpers.RemoveAt(nIndex);

                                m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                                // Example: sinks A, B, C are listed and B matches, so nCount is 3;
                                // B is removed at index 1 and the loop stops here with A and C
                                // still advised.
                                if (nCount > 1)
                                {
                                    break;
                                }

                                // Only a list that held exactly one sink reaches this release.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                m_ConnectionPoint = null;

                                m_aEventSinkHelpers = null;

                                break;
                            }

                            nIndex++;
                        } while (nIndex < nCount);
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a request-initiator-complete handler by advising a new sink and listing it
        /// with its cookie.
        /// </summary>
        public void add_OnRequestInitiatorComplete(_IRTXCSessionEvents_OnRequestInitiatorCompleteEventHandler IRTXCSessionEvents_OnRequestInitiatorCompleteDelegate)
        {
            global::System.Threading.Monitor.Enter(this);

            try
            {
                // A provider that has had all handlers removed comes back here with a null point
                // and reconnects.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IRTXCSessionEvents_SinkHelper aSink = new _IRTXCSessionEvents_SinkHelper();

                int dwCookie = 0;

                m_ConnectionPoint.Advise(aSink, out dwCookie);

                aSink.m_dwCookie = dwCookie;

                // The delegate is stored after Advise; the sink is appended to the list last,
                // under the same lock.
                aSink.m_OnRequestInitiatorCompleteDelegate = IRTXCSessionEvents_OnRequestInitiatorCompleteDelegate;

                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one request-initiator-complete registration at most; the first equal delegate in
        /// add order is the one taken.
        /// </summary>
        public void remove_OnRequestInitiatorComplete(_IRTXCSessionEvents_OnRequestInitiatorCompleteEventHandler IRTXCSessionEvents_OnRequestInitiatorCompleteDelegate)
        {
            global::System.Threading.Monitor.Enter(this);

            try
            {
                if (m_aEventSinkHelpers != null)

                {
                    int nCount = m_aEventSinkHelpers.Count;

                    int nIndex = 0;

                    if (0 < nCount)

                    {
                        do

                        {
                            _IRTXCSessionEvents_SinkHelper aSink =
                                (_IRTXCSessionEvents_SinkHelper) m_aEventSinkHelpers[nIndex];

                            // Delegates of other events sit in other fields of their sinks, so
                            // only sinks added by add_OnRequestInitiatorComplete can match.
                            if (aSink.m_OnRequestInitiatorCompleteDelegate != null && (aSink.m_OnRequestInitiatorCompleteDelegate.Equals(IRTXCSessionEvents_OnRequestInitiatorCompleteDelegate)))

                            {
                                m_aEventSinkHelpers.RemoveAt(nIndex);

                                m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                                // Keeps the point and list when other sinks remain after this
                                // removal.
                                if (nCount > 1)
                                {
                                    break;
                                }

                                // Single-sink case: the point is released, and the two assignments
                                // below clear the state so the next add runs Init again.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                m_ConnectionPoint = null;

                                m_aEventSinkHelpers = null;

                                break;
                            }

                            nIndex++;
                        } while (nIndex < nCount);
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers an initiator-change handler; it runs under the same lock as every other add
        /// and remove of this provider.
        /// </summary>
        public void add_OnInitiatorChange(_IRTXCSessionEvents_OnInitiatorChangeEventHandler IRTXCSessionEvents_OnInitiatorChangeDelegate)
        {
            global::System.Threading.Monitor.Enter(this);

            try
            {
                // Lazily finds the connection point; an exception from Init leaves the point null,
                // and the lock is released by the finally.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IRTXCSessionEvents_SinkHelper aSink = new _IRTXCSessionEvents_SinkHelper();

                int dwCookie = 0;

                // Advise gives the COM object the new sink; the cookie it returns is stored on
                // that sink below.
                m_ConnectionPoint.Advise(aSink, out dwCookie);

                aSink.m_dwCookie = dwCookie;

                // Sets only the initiator-change field, marking the sink as belonging to this
                // event for the matching remove.
                aSink.m_OnInitiatorChangeDelegate = IRTXCSessionEvents_OnInitiatorChangeDelegate;

                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink whose initiator-change delegate equals the argument; with no list
        /// or no match nothing changes.
        /// </summary>
        public void remove_OnInitiatorChange(_IRTXCSessionEvents_OnInitiatorChangeEventHandler IRTXCSessionEvents_OnInitiatorChangeDelegate)
        {
            global::System.Threading.Monitor.Enter(this);

            try
            {
                if (m_aEventSinkHelpers != null)

                {
                    int nCount = m_aEventSinkHelpers.Count;

                    int nIndex = 0;

                    if (0 < nCount)

                    {
                        do

                        {
                            _IRTXCSessionEvents_SinkHelper aSink =
                                (_IRTXCSessionEvents_SinkHelper) m_aEventSinkHelpers[nIndex];

                            // The null check keeps Equals from being called on an unset field of
                            // sinks that belong to other events.
                            if (aSink.m_OnInitiatorChangeDelegate != null && (aSink.m_OnInitiatorChangeDelegate.Equals(IRTXCSessionEvents_OnInitiatorChangeDelegate)))

                            {
                                m_aEventSinkHelpers.RemoveAt(nIndex);

                                m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                                // nCount counts the removed sink too, so values above 1 mean the
                                // point is still in use by remaining sinks.
                                if (nCount > 1)
                                {
                                    break;
                                }

                                // The removed sink was the last one, so the point's reference is
                                // released before both fields are cleared.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                m_ConnectionPoint = null;

                                m_aEventSinkHelpers = null;

                                break;
                            }

                            nIndex++;
                        } while (nIndex < nCount);
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a state-change handler with its own sink and cookie, sharing the provider's
        /// one connection point.
        /// </summary>
        public void add_OnStateChange(_IRTXCSessionEvents_OnStateChangeEventHandler IRTXCSessionEvents_OnStateChangeDelegate)
        {
            global::System.Threading.Monitor.Enter(this);

            try
            {
                // Only the first add into an empty provider runs Init; later adds reuse the
                // existing point.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IRTXCSessionEvents_SinkHelper aSink = new _IRTXCSessionEvents_SinkHelper();

                int dwCookie = 0;

                // Advise is called while the lock is held, so a concurrent remove cannot release
                // the point between Init and this call.
                m_ConnectionPoint.Advise(aSink, out dwCookie);

                aSink.m_dwCookie = dwCookie;

                // Only the state-change field of this sink is set here.
                aSink.m_OnStateChangeDelegate = IRTXCSessionEvents_OnStateChangeDelegate;

                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first state-change registration whose delegate equals the argument,
        /// releasing the point when the list becomes empty.
        /// </summary>
        public void remove_OnStateChange(_IRTXCSessionEvents_OnStateChangeEventHandler IRTXCSessionEvents_OnStateChangeDelegate)
        {
            global::System.Threading.Monitor.Enter(this);

            try
            {
                if (m_aEventSinkHelpers != null)

                {
                    int nCount = m_aEventSinkHelpers.Count;

                    int nIndex = 0;

                    if (0 < nCount)

                    {
                        do

                        {
                            _IRTXCSessionEvents_SinkHelper aSink =
                                (_IRTXCSessionEvents_SinkHelper) m_aEventSinkHelpers[nIndex];

                            // Matching uses delegate equality, not reference identity, so passing
                            // a new delegate for the same method and target removes the stored
                            // one.
                            if (aSink.m_OnStateChangeDelegate != null && (aSink.m_OnStateChangeDelegate.Equals(IRTXCSessionEvents_OnStateChangeDelegate)))

                            {
                                m_aEventSinkHelpers.RemoveAt(nIndex);

                                m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                                // Example: four sinks listed, nCount 4, one removed; three remain,
                                // so the loop ends here and the point is kept.
                                if (nCount > 1)
                                {
                                    break;
                                }

                                // nCount was 1, so no sinks remain; the point is released and the
                                // next add must reconnect.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                m_ConnectionPoint = null;

                                m_aEventSinkHelpers = null;

                                break;
                            }

                            nIndex++;
                        } while (nIndex < nCount);
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a participant-state handler on a new sink advised on the shared connection
        /// point.
        /// </summary>
        public void add_OnParticipantChangeState(_IRTXCSessionEvents_OnParticipantChangeStateEventHandler IRTXCSessionEvents_OnParticipantChangeStateDelegate)
        {
            global::System.Threading.Monitor.Enter(this);

            try
            {
                // Null point means no handler of any event is currently listed, so Init fetches
                // the point and a new list.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IRTXCSessionEvents_SinkHelper aSink = new _IRTXCSessionEvents_SinkHelper();

                int dwCookie = 0;

                // One Advise per registration; the returned cookie is the key that remove and
                // Finalize later pass to Unadvise.
                m_ConnectionPoint.Advise(aSink, out dwCookie);

                aSink.m_dwCookie = dwCookie;

                // The participant-state field is the only delegate set on this sink, which is what
                // the matching remove tests.
                aSink.m_OnParticipantChangeStateDelegate = IRTXCSessionEvents_OnParticipantChangeStateDelegate;

                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink whose participant-state delegate equals the argument; a second
        /// equal registration needs a second call.
        /// </summary>
        public void remove_OnParticipantChangeState(_IRTXCSessionEvents_OnParticipantChangeStateEventHandler IRTXCSessionEvents_OnParticipantChangeStateDelegate)
        {
            global::System.Threading.Monitor.Enter(this);

            try
            {
                if (m_aEventSinkHelpers != null)

                {
                    int nCount = m_aEventSinkHelpers.Count;

                    int nIndex = 0;

                    if (0 < nCount)

                    {
                        do

                        {
                            _IRTXCSessionEvents_SinkHelper aSink =
                                (_IRTXCSessionEvents_SinkHelper) m_aEventSinkHelpers[nIndex];

                            // Sinks from other events fail the null test, so only
                            // participant-state sinks are compared.
                            if (aSink.m_OnParticipantChangeStateDelegate != null && (aSink.m_OnParticipantChangeStateDelegate.Equals(IRTXCSessionEvents_OnParticipantChangeStateDelegate)))

                            {
                                m_aEventSinkHelpers.RemoveAt(nIndex);

                                m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                                // Other sinks are still listed, so the point stays in place for
                                // them.
                                if (nCount > 1)
                                {
                                    break;
                                }

                                // Last sink removed: the point is released, and both fields are
                                // set to null so the provider starts over on the next add.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                m_ConnectionPoint = null;

                                m_aEventSinkHelpers = null;

                                break;
                            }

                            nIndex++;
                        } while (nIndex < nCount);
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        #endregion
    }

    #endregion


    #region Component _IRTXCExtGroupEvents
    internal sealed partial class _IRTXCExtGroupEvents_EventProvider : global::RTXCAPILib._IRTXCExtGroupEvents_Event, global::System.IDisposable
    {
        #region Private Members

        /// <summary>
        /// Container for the group event interface, taken from the constructor argument and queried
        /// by Init.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer
            m_ConnectionPointContainer;

        /// <summary>
        /// Sinks advised on this provider's point, in add order; null until Init creates it.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Connection point for the group event interface; null until Init assigns it.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        #endregion

        #region Constructor and destructor

        /// <summary>
        /// Keeps the container for later use. The cast throws InvalidCastException for an object
        /// that is not a connection-point container.
        /// </summary>
        public _IRTXCExtGroupEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer =
                (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) pContainer;
        }


        /// <summary>
        /// Finalize runs the cleanup; the provider has no finalizer for SuppressFinalize to stop.
        /// </summary>
        public void Dispose()
        {
            Finalize();

            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unadvises every listed sink and releases the connection point; any exception is
        /// swallowed, as cleanup must not throw.
        /// </summary>
        public void Finalize()
        {
            // Locks the provider instance, as its other methods do, so the sink list stays fixed
            // during the walk.
            global::System.Threading.Monitor.Enter(this);

            try
            {
                // Without a point there were no Advise calls on this provider, so nothing needs
                // undoing.
                if (m_ConnectionPoint != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;

                    int nIndex = 0;

                    // Guards the do-while against an empty list, whose element 0 it would
                    // otherwise read.
                    if (0 < nCount)
                    {
                        do
                        {
                            _IRTXCExtGroupEvents_SinkHelper aSink =
                                (_IRTXCExtGroupEvents_SinkHelper) m_aEventSinkHelpers[nIndex];

                            // Unadvises each listed sink in add order, using the cookie it got at
                            // Advise time.
                            m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                            nIndex++;
                        } while (nIndex < nCount);
                    }

                    // Releases the runtime's reference to the point after its sinks were
                    // unadvised.
                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (global::System.Exception)
            {
            }
            finally
            {
                // The lock is released here on both the normal and the swallowed-exception path.
                global::System.Threading.Monitor.Exit(this);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Looks up this interface's connection point on the container and starts an empty sink
        /// list; it expects to run under the caller's lock with no point held.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint aPoint = null;

            // A fixed 16-byte identifier chooses the group event interface's connection point
            // among those the container offers.
            global::System.Guid aGuidEventInterface = new global::System.Guid((new byte[]
            {0x51, 0x57, 0x95, 0x31, 0xa1, 0x57, 0x67, 0x40, 0x8f, 0x6d, 0x0e, 0x41, 0x18, 0xc9, 0x55, 0xfb}));

            // An exception here leaves m_ConnectionPoint null, so a later call can retry the
            // lookup.
            m_ConnectionPointContainer.FindConnectionPoint(ref aGuidEventInterface, out aPoint);

            m_ConnectionPoint = aPoint;

            // A new empty list is created together with the point, so the two are set as a pair.
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        #endregion
    }

    #endregion


    #region Component _IRTXCRTXBuddyEvents
    internal sealed partial class _IRTXCRTXBuddyEvents_EventProvider : global::RTXCAPILib._IRTXCRTXBuddyEvents_Event, global::System.IDisposable
    {
        #region Private Members

        /// <summary>
        /// Container for the buddy event interface, used by Init to look up the connection point.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer
            m_ConnectionPointContainer;

        /// <summary>
        /// Advised sinks in add order; null before the first add and after the last remove.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Connection point for the buddy event interface; null means no handler is registered.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        #endregion

        #region Constructor and destructor

        /// <summary>
        /// Stores the container without any COM call; the first add does the lookup.
        /// </summary>
        public _IRTXCRTXBuddyEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer =
                (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) pContainer;
        }


        /// <summary>
        /// Finalize runs the cleanup; the provider has no finalizer for SuppressFinalize to stop.
        /// </summary>
        public void Dispose()
        {
            Finalize();

            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unadvises every listed sink and releases the connection point; any exception is
        /// swallowed, as cleanup must not throw.
        /// </summary>
        public void Finalize()
        {
            // Serializes cleanup with the add and remove methods through the same instance lock.
            global::System.Threading.Monitor.Enter(this);

            try
            {
                // A null point means no sinks are advised, so cleanup skips the walk and the
                // release.
                if (m_ConnectionPoint != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;

                    int nIndex = 0;

                    // Needed because the do-while indexes element 0 before checking the bound.
                    if (0 < nCount)
                    {
                        do
                        {
                            _IRTXCRTXBuddyEvents_SinkHelper aSink =
                                (_IRTXCRTXBuddyEvents_SinkHelper) m_aEventSinkHelpers[nIndex];

                            // One Unadvise per listed sink, each with its own cookie.
                            m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                            nIndex++;
                        } while (nIndex < nCount);
                    }

                    // The sinks are unadvised first, then the point's reference is released.
                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (global::System.Exception)
            {
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Fetches the connection point for the buddy event interface and pairs it with an empty
        /// sink list.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint aPoint = null;

            // Fixed identifier of the event interface whose connection point Init asks the
            // container for.
            global::System.Guid aGuidEventInterface = new global::System.Guid((new byte[]
            {0x73, 0x5f, 0x01, 0xde, 0xea, 0xc0, 0xde, 0x46, 0x9e, 0x9d, 0x33, 0x74, 0xf3, 0xd0, 0xe2, 0x09}));

            // A failed lookup throws before the assignment below, leaving the provider
            // unconnected.
            m_ConnectionPointContainer.FindConnectionPoint(ref aGuidEventInterface, out aPoint);

            m_ConnectionPoint = aPoint;

            // Starts the sink list empty; the calling add appends its sink right after.
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        #endregion

        #region Corresponding .NET events

        /// <summary>
        /// Registers a profile-change handler by advising a dedicated sink on the buddy connection
        /// point.
        /// </summary>
        public void add_OnModifyProfile(_IRTXCRTXBuddyEvents_OnModifyProfileEventHandler IRTXCRTXBuddyEvents_OnModifyProfileDelegate)
        {
            global::System.Threading.Monitor.Enter(this);

            try
            {
                // Connects on the first add, or on the first add after the last handler was
                // removed.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IRTXCRTXBuddyEvents_SinkHelper aSink = new _IRTXCRTXBuddyEvents_SinkHelper();

                int dwCookie = 0;

                // If Advise throws, nothing is listed and the finally releases the lock.
                m_ConnectionPoint.Advise(aSink, out dwCookie);

                aSink.m_dwCookie = dwCookie;

                // The delegate is kept on the sink so that remove can find this registration by
                // delegate equality.
                aSink.m_OnModifyProfileDelegate = IRTXCRTXBuddyEvents_OnModifyProfileDelegate;

                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink whose profile-change delegate equals the argument; with no list
        /// or no match it does nothing.
        /// </summary>
        public void remove_OnModifyProfile(_IRTXCRTXBuddyEvents_OnModifyProfileEventHandler IRTXCRTXBuddyEvents_OnModifyProfileDelegate)
        {
            global::System.Threading.Monitor.Enter(this);

            try
            {
                if (m_aEventSinkHelpers != null)

                {
                    int nCount = m_aEventSinkHelpers.Count;

                    int nIndex = 0;

                    if (0 < nCount)

                    {
                        do

                        {
                            _IRTXCRTXBuddyEvents_SinkHelper aSink =
                                (_IRTXCRTXBuddyEvents_SinkHelper) m_aEventSinkHelpers[nIndex];

                            // Equal delegates share target and method, so a delegate rebuilt from
                            // the same method still matches.
                            if (aSink.m_OnModifyProfileDelegate != null && (aSink.m_OnModifyProfileDelegate.Equals(IRTXCRTXBuddyEvents_OnModifyProfileDelegate)))

                            {
                                m_aEventSinkHelpers.RemoveAt(nIndex);

                                m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                                // Example: two profile-change handlers listed, nCount 2; removing
                                // one breaks here and keeps the point for the other.
                                if (nCount > 1)
                                {
                                    break;
                                }

                                // Only one sink was listed, so the point is released and the
                                // fields cleared below; the next add runs Init.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                m_ConnectionPoint = null;

                                m_aEventSinkHelpers = null;

                                break;
                            }

                            nIndex++;
                        } while (nIndex < nCount);
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        #endregion
    }

    #endregion


    #region Component _IRTXCExtBuddyEvents
    internal sealed partial class _IRTXCExtBuddyEvents_EventProvider : global::RTXCAPILib._IRTXCExtBuddyEvents_Event, global::System.IDisposable
    {
        #region Private Members

        /// <summary>
        /// Container for the external buddy event interface, set by the constructor.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer
            m_ConnectionPointContainer;

        /// <summary>
        /// Sink helpers in add order; created only by Init.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Connection point found by Init; null until then.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        #endregion

        #region Constructor and destructor

        /// <summary>
        /// Keeps the container; the cast fails with InvalidCastException for an object that is not
        /// a connection-point container.
        /// </summary>
        public _IRTXCExtBuddyEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer =
                (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) pContainer;
        }


        /// <summary>
        /// Finalize runs the cleanup; the provider has no finalizer for SuppressFinalize to stop.
        /// </summary>
        public void Dispose()
        {
            Finalize();

            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unadvises every listed sink and releases the connection point; any exception is
        /// swallowed, as cleanup must not throw.
        /// </summary>
        public void Finalize()
        {
            // Shares the instance lock used by the other members of this provider.
            global::System.Threading.Monitor.Enter(this);

            try
            {
                // No point means Init never ran, so there is nothing to unadvise or release.
                if (m_ConnectionPoint != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;

                    int nIndex = 0;

                    // Prevents the do-while from reading an element of an empty list.
                    if (0 < nCount)
                    {
                        do
                        {
                            _IRTXCExtBuddyEvents_SinkHelper aSink =
                                (_IRTXCExtBuddyEvents_SinkHelper) m_aEventSinkHelpers[nIndex];

                            // Each listed sink is unadvised with the cookie stored on it.
                            m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                            nIndex++;
                        } while (nIndex < nCount);
                    }

                    // The point's reference is released once all sinks are unadvised.
                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (global::System.Exception)
            {
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Looks up the external buddy event connection point and creates the sink list alongside
        /// it.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint aPoint = null;

            // The fixed 16 bytes name the event interface the container must supply a connection
            // point for.
            global::System.Guid aGuidEventInterface = new global::System.Guid((new byte[]
            {0xe0, 0xa4, 0xf6, 0xcd, 0x68, 0x00, 0x51, 0x4c, 0xa3, 0xff, 0x86, 0x40, 0xdf, 0x5a, 0xbd, 0x0b}));

            // If the lookup throws, m_ConnectionPoint is not assigned and remains null.
            m_ConnectionPointContainer.FindConnectionPoint(ref aGuidEventInterface, out aPoint);

            m_ConnectionPoint = aPoint;

            // The list is set right after the point, giving the pair state that Finalize relies
            // on.
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        #endregion
    }

    #endregion


    #region Component _IRTXCLicenseEvents
    internal sealed partial class _IRTXCLicenseEvents_EventProvider :
        global::RTXCAPILib._IRTXCLicenseEvents_Event, global::System.IDisposable
    {
        #region Private Members

        /// <summary>
        /// Container for the license event interface, cast from the constructor argument.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer
            m_ConnectionPointContainer;

        /// <summary>
        /// Advised sinks in add order; null before the first add and after the last remove.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// License event connection point; null means not connected.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        #endregion

        #region Constructor and destructor

        /// <summary>
        /// Stores the container only; the connection point is looked up on the first add.
        /// </summary>
        public _IRTXCLicenseEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer =
                (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) pContainer;
        }


        /// <summary>
        /// Finalize runs the cleanup; the provider has no finalizer for SuppressFinalize to stop.
        /// </summary>
        public void Dispose()
        {
            Finalize();

            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unadvises every listed sink and releases the connection point; any exception is
        /// swallowed, as cleanup must not throw.
        /// </summary>
        public void Finalize()
        {
            // Takes the provider's lock, shared with add_OnConfigChanged and
            // remove_OnConfigChanged.
            global::System.Threading.Monitor.Enter(this);

            try
            {
                // Skips cleanup entirely when no connection point is held.
                if (m_ConnectionPoint != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;

                    int nIndex = 0;

                    // The do-while would otherwise index element 0 of an empty list.
                    if (0 < nCount)
                    {
                        do
                        {
                            _IRTXCLicenseEvents_SinkHelper aSink =
                                (_IRTXCLicenseEvents_SinkHelper) m_aEventSinkHelpers[nIndex];

                            // Unadvises each sink in add order using its stored cookie.
                            m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                            nIndex++;
                        } while (nIndex < nCount);
                    }

                    // Releases the runtime's reference to the point after the sinks are unadvised.
                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (global::System.Exception)
            {
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Obtains the license event connection point from the container and starts an empty sink
        /// list.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint aPoint = null;

            // A fixed identifier selects the license event interface's connection point.
            global::System.Guid aGuidEventInterface = new global::System.Guid((new byte[]
            {0xf9, 0x97, 0x66, 0x5e, 0x28, 0xa3, 0x68, 0x4b, 0x9c, 0x8f, 0x36, 0xdd, 0x4c, 0x8a, 0xc0, 0x09}));

            // Throws on failure before anything is assigned, so the provider stays unconnected and
            // a later add retries.
            m_ConnectionPointContainer.FindConnectionPoint(ref aGuidEventInterface, out aPoint);

            m_ConnectionPoint = aPoint;

            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        #endregion

        #region Corresponding .NET events

        /// <summary>
        /// Registers a configuration-change handler; each call advises a new sink, so repeated adds
        /// of one delegate create repeated registrations.
        /// </summary>
        public void add_OnConfigChanged(_IRTXCLicenseEvents_OnConfigChangedEventHandler IRTXCLicenseEvents_OnConfigChangedDelegate)
        {
            global::System.Threading.Monitor.Enter(this);

            try
            {
                // Init runs when no point is held, which is true before the first add and after
                // the last remove.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IRTXCLicenseEvents_SinkHelper aSink = new _IRTXCLicenseEvents_SinkHelper();

                int dwCookie = 0;

                // Advise returns the cookie that remove and Finalize later pass to Unadvise for
                // this sink.
                m_ConnectionPoint.Advise(aSink, out dwCookie);

                aSink.m_dwCookie = dwCookie;

                // Stores the handler on the sink, where remove_OnConfigChanged looks for it.
                aSink.m_OnConfigChangedDelegate = IRTXCLicenseEvents_OnConfigChangedDelegate;

                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink whose configuration-change delegate equals the argument,
        /// disconnecting when it was the last sink.
        /// </summary>
        public void remove_OnConfigChanged(_IRTXCLicenseEvents_OnConfigChangedEventHandler IRTXCLicenseEvents_OnConfigChangedDelegate)
        {
            global::System.Threading.Monitor.Enter(this);

            try
            {
                if (m_aEventSinkHelpers != null)

                {
                    int nCount = m_aEventSinkHelpers.Count;

                    int nIndex = 0;

                    if (0 < nCount)

                    {
                        do

                        {
                            _IRTXCLicenseEvents_SinkHelper aSink =
                                (_IRTXCLicenseEvents_SinkHelper) m_aEventSinkHelpers[nIndex];

                            // The null check skips sinks without a configuration-change delegate
                            // before Equals is tried.
                            if (aSink.m_OnConfigChangedDelegate != null && (aSink.m_OnConfigChangedDelegate.Equals(IRTXCLicenseEvents_OnConfigChangedDelegate)))

                            {
                                m_aEventSinkHelpers.RemoveAt(nIndex);

                                m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                                // A count above 1 before removal means sinks remain, so the point
                                // is kept for them.
                                if (nCount > 1)
                                {
                                    break;
                                }

                                // Reached with nCount 1: the list is now empty, the point is
                                // released, and both fields are cleared so the next add
                                // reconnects.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                m_ConnectionPoint = null;

                                m_aEventSinkHelpers = null;

                                break;
                            }

                            nIndex++;
                        } while (nIndex < nCount);
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        #endregion
    }

    #endregion
}
