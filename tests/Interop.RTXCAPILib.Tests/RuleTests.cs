/*
 * Checks how add, remove and Dispose behave on the providers. Each add advises one sink, and each
 * remove unadvises one sink of that handler. Removing a handler that was never added does nothing.
 * Removing the last handler unadvises and then throws PlatformNotSupportedException. Dispose
 * unadvises all sinks without throwing. Create builds a Provider of delegates bound to one
 * provider and its client, so each theory runs the same steps against every name in Forms.
 */
using System;
using Client;
using RTXCAPILib;
using Xunit;

// The rules every provider's add, remove and Dispose rest on, checked on one provider of each
// form the providers' code takes, through two of its events.
public class RuleTests
{
    /// <summary>
    /// Bundles the steps for one provider as delegates, so the theories work on any form without
    /// naming its interfaces.
    /// </summary>
    public sealed class Provider
    {
        /// <summary>
        /// RemoveNeverAdded removes a fresh handler that no add ever received.
        /// </summary>
        public Action AddFirst, RemoveFirst, RemoveNeverAdded, RaiseFirst, AddSecond, RemoveSecond, RaiseSecond;
        /// <summary>
        /// Counts the sinks now advised on the client for the form's event interface.
        /// </summary>
        public Func<int> Connections;
        public IDisposable Disposable;
        /// <summary>
        /// These count how often each event's handler ran.
        /// </summary>
        public int First, Second;
    }

    /// <summary>
    /// Each name selects a case of Create, and each theory runs once per name.
    /// </summary>
    public static TheoryData<string> Forms => new TheoryData<string>
    {
        "Session", "Root", "ModuleSite", "MFCSupport", "RTXGroupManager", "SessionManager",
    };

    /// <summary>
    /// Each call makes a fresh client, so Connections counts only the sinks of this provider.
    /// </summary>
    private static Provider Create(string form)
    {
        var client = new ClientObject();
        var p = new Provider();
        switch (form)
        {
            case "Session":
            {
                var events = ComEvents.Provider<_IRTXCSessionEvents_Event>(client);
                // The handlers are kept in locals, so add and remove get the same delegate and
                // remove can find the sink that add made.
                _IRTXCSessionEvents_OnTopicChangeEventHandler first = t => p.First++;
                _IRTXCSessionEvents_OnStateChangeEventHandler second = s => p.Second++;
                p.AddFirst = () => events.add_OnTopicChange(first);
                p.RemoveFirst = () => events.remove_OnTopicChange(first);
                // A new lambda on each call, never added, so remove finds no sink for it.
                p.RemoveNeverAdded = () => events.remove_OnTopicChange(t => { });
                p.RaiseFirst = () => client.Raise<_IRTXCSessionEvents>(sink => sink.OnTopicChange("topic"));
                p.AddSecond = () => events.add_OnStateChange(second);
                p.RemoveSecond = () => events.remove_OnStateChange(second);
                p.RaiseSecond = () => client.Raise<_IRTXCSessionEvents>(sink => sink.OnStateChange(0));
                p.Connections = client.Connections<_IRTXCSessionEvents>;
                // The provider is cast to IDisposable to reach its Dispose.
                p.Disposable = (IDisposable)events;
                break;
            }
            case "Root":
            {
                var events = ComEvents.Provider<_IRTXCRootEvents_Event>(client);
                _IRTXCRootEvents_OnPackageComeEventHandler first = r => p.First++;
                _IRTXCRootEvents_OnAccountChangeEventHandler second = () => p.Second++;
                p.AddFirst = () => events.add_OnPackageCome(first);
                p.RemoveFirst = () => events.remove_OnPackageCome(first);
                p.RemoveNeverAdded = () => events.remove_OnPackageCome(r => { });
                p.RaiseFirst = () => client.Raise<_IRTXCRootEvents>(sink => sink.OnPackageCome(1));
                p.AddSecond = () => events.add_OnAccountChange(second);
                p.RemoveSecond = () => events.remove_OnAccountChange(second);
                p.RaiseSecond = () => client.Raise<_IRTXCRootEvents>(sink => sink.OnAccountChange());
                p.Connections = client.Connections<_IRTXCRootEvents>;
                p.Disposable = (IDisposable)events;
                break;
            }
            case "ModuleSite":
            {
                var events = ComEvents.Provider<_IRTXCModuleSiteEvents_Event>(client);
                _IRTXCModuleSiteEvents_OnViewDataEventHandler first = k => p.First++;
                _IRTXCModuleSiteEvents_OnDataReceivedEventHandler second = k => p.Second++;
                p.AddFirst = () => events.add_OnViewData(first);
                p.RemoveFirst = () => events.remove_OnViewData(first);
                p.RemoveNeverAdded = () => events.remove_OnViewData(k => { });
                p.RaiseFirst = () => client.Raise<_IRTXCModuleSiteEvents>(sink => sink.OnViewData("key"));
                p.AddSecond = () => events.add_OnDataReceived(second);
                p.RemoveSecond = () => events.remove_OnDataReceived(second);
                p.RaiseSecond = () => client.Raise<_IRTXCModuleSiteEvents>(sink => sink.OnDataReceived("key"));
                p.Connections = client.Connections<_IRTXCModuleSiteEvents>;
                p.Disposable = (IDisposable)events;
                break;
            }
            case "MFCSupport":
            {
                var events = ComEvents.Provider<_IRTXCMFCSupportEvents_Event>(client);
                _IRTXCMFCSupportEvents_OnIdleEventHandler first = c => p.First++;
                // PreTranslateMessage needs a bool, so the handler counts and returns true in one
                // expression.
                _IRTXCMFCSupportEvents_OnPreTranslateMessageEventHandler second = m => ++p.Second > 0;
                p.AddFirst = () => events.add_OnIdle(first);
                p.RemoveFirst = () => events.remove_OnIdle(first);
                p.RemoveNeverAdded = () => events.remove_OnIdle(c => { });
                p.RaiseFirst = () => client.Raise<_IRTXCMFCSupportEvents>(sink => sink.OnIdle(1));
                p.AddSecond = () => events.add_OnPreTranslateMessage(second);
                p.RemoveSecond = () => events.remove_OnPreTranslateMessage(second);
                p.RaiseSecond = () => client.Raise<_IRTXCMFCSupportEvents>(sink => sink.OnPreTranslateMessage(1));
                p.Connections = client.Connections<_IRTXCMFCSupportEvents>;
                p.Disposable = (IDisposable)events;
                break;
            }
            case "RTXGroupManager":
            {
                var events = ComEvents.Provider<_IRTXCRTXGroupManagerEvents_Event>(client);
                _IRTXCRTXGroupManagerEvents_OnBuddyAddEventHandler first = (g, b) => p.First++;
                _IRTXCRTXGroupManagerEvents_OnGroupAddEventHandler second = g => p.Second++;
                p.AddFirst = () => events.add_OnBuddyAdd(first);
                p.RemoveFirst = () => events.remove_OnBuddyAdd(first);
                p.RemoveNeverAdded = () => events.remove_OnBuddyAdd((g, b) => { });
                // The handlers ignore their arguments, so null is passed.
                p.RaiseFirst = () => client.Raise<_IRTXCRTXGroupManagerEvents>(sink => sink.OnBuddyAdd(null, null));
                p.AddSecond = () => events.add_OnGroupAdd(second);
                p.RemoveSecond = () => events.remove_OnGroupAdd(second);
                p.RaiseSecond = () => client.Raise<_IRTXCRTXGroupManagerEvents>(sink => sink.OnGroupAdd(null));
                p.Connections = client.Connections<_IRTXCRTXGroupManagerEvents>;
                p.Disposable = (IDisposable)events;
                break;
            }
            case "SessionManager":
            {
                var events = ComEvents.Provider<_IRTXCSessionManagerEvents_Event>(client);
                _IRTXCSessionManagerEvents_OnSessionAddEventHandler first = s => p.First++;
                _IRTXCSessionManagerEvents_OnRegisterSessionEventHandler second = s => p.Second++;
                p.AddFirst = () => events.add_OnSessionAdd(first);
                p.RemoveFirst = () => events.remove_OnSessionAdd(first);
                p.RemoveNeverAdded = () => events.remove_OnSessionAdd(s => { });
                p.RaiseFirst = () => client.Raise<_IRTXCSessionManagerEvents>(sink => sink.OnSessionAdd(null));
                p.AddSecond = () => events.add_OnRegisterSession(second);
                p.RemoveSecond = () => events.remove_OnRegisterSession(second);
                p.RaiseSecond = () => client.Raise<_IRTXCSessionManagerEvents>(sink => sink.OnRegisterSession(null));
                p.Connections = client.Connections<_IRTXCSessionManagerEvents>;
                p.Disposable = (IDisposable)events;
                break;
            }
        }
        return p;
    }

    [Theory, MemberData(nameof(Forms))]
    public void RemovingTakesOneSinkOfThatEventAndNoOther(string form)
    {
        Provider p = Create(form);
        // Removing before any add must neither throw nor change anything.
        p.RemoveFirst();
        p.AddFirst();
        p.AddFirst();
        p.AddSecond();
        p.RemoveNeverAdded();
        // Two adds of the same delegate give two sinks, and the second event adds one more: 3 in
        // all. The removal of a never-added handler takes none.
        Assert.Equal(3, p.Connections());

        // One removal takes one of the first handler's two sinks, so the raise runs it once and
        // First is 1.
        p.RemoveFirst();
        p.RaiseFirst();
        Assert.Equal(1, p.First);

        // The second removal takes the remaining sink and leaves only the second event's, so there
        // is 1 connection. Raising both events then runs only the second handler.
        p.RemoveFirst();
        Assert.Equal(1, p.Connections());
        p.RaiseFirst();
        p.RaiseSecond();
        Assert.Equal(1, p.First);
        Assert.Equal(1, p.Second);
    }

    [Theory, MemberData(nameof(Forms))]
    public void RemovingTheLastHandlerUnadvisesItBeforeTheWindowsOnlyRelease(string form)
    {
        // Two handlers are added and one is removed, so the removal below leaves none.
        Provider p = Create(form);
        p.AddFirst();
        p.AddSecond();
        p.RemoveFirst();

        // Removing the only remaining handler throws PlatformNotSupportedException. Yet the count
        // below shows its sink was unadvised before the throw.
        Assert.Throws<PlatformNotSupportedException>(p.RemoveSecond);
        Assert.Equal(0, p.Connections());

        // The provider still works afterwards: a new add advises one sink, and its handler runs.
        p.AddSecond();
        Assert.Equal(1, p.Connections());
        p.RaiseSecond();
        Assert.Equal(1, p.Second);
    }

    [Theory, MemberData(nameof(Forms))]
    public void DisposeUnadvisesEverySinkWithoutThrowing(string form)
    {
        Provider p = Create(form);
        p.AddFirst();
        p.AddFirst();
        p.AddSecond();

        // Dispose with three sinks, two of them for the same handler, neither throws nor leaves
        // any sink advised.
        p.Disposable.Dispose();

        Assert.Equal(0, p.Connections());
        p.RaiseFirst();
        p.RaiseSecond();
        // Neither handler runs after Dispose, so the sum stays 0.
        Assert.Equal(0, p.First + p.Second);
    }

    [Fact]
    public void PreTranslateMessageIsNotHandledWithOnlyAnIdleHandler()
    {
        var client = new ClientObject();
        // Only an Idle handler is added, so the client has one sink on this point.
        ComEvents.Provider<_IRTXCMFCSupportEvents_Event>(client).add_OnIdle(c => { });
        // Starts true, so the assertion shows that the call set it to false.
        bool handled = true;

        client.Raise<_IRTXCMFCSupportEvents>(sink => handled = sink.OnPreTranslateMessage(1));

        // One sink, so the lambda ran once and handled holds that sink's answer.
        Assert.Equal(1, client.Connections<_IRTXCMFCSupportEvents>());
        Assert.False(handled);
    }
}
