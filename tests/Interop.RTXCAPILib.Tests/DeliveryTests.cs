/*
 * Checks, for each event interface tested here, that a handler added through its provider gets
 * only its own event, with the arguments unchanged. Each test adds one handler per event, and each
 * add advises one sink. It then raises every event on each sink through one lambda, which the
 * client runs once per sink, so a sink that forwarded another event would add extra log entries.
 * The log holds one entry per sink, in the order the handlers were added, and is compared whole
 * with the expected list.
 */
using System;
using System.Collections.Generic;
using Client;
using RTXCAPILib;
using RTXCMODULEINTERFACELib;
using Xunit;

// Each event interface as the runtime joins it: a handler for every event, the client raises every
// event once, and each handler gets exactly its own event's arguments, in order.
public class DeliveryTests
{
    /// <summary>
    /// Empty sealed subtypes, used only to pass distinct objects as event arguments. They do not
    /// override Equals, so the log comparison matches them by reference.
    /// </summary>
    private sealed class Session : RTXCSession { }
    private sealed class MDSession : RTXCMDSession { }
    private sealed class Group : RTXCRTXGroup { }
    private sealed class Buddy : RTXCRTXBuddy { }
    private sealed class ExtBuddy : RTXCExtBuddy { }

    /// <summary>
    /// xUnit builds a new instance of the class for each test, so every test starts with its own
    /// client, with no points yet, and an empty log.
    /// </summary>
    private readonly ClientObject client = new ClientObject();
    /// <summary>
    /// Each entry is a tag naming the handler, followed by the arguments it received, in order.
    /// </summary>
    private readonly List<object[]> log = new List<object[]>();

    private void Log(params object[] entry) => log.Add(entry);

    /// <summary>
    /// Creates the provider of T for this test's client through T's [ComEventInterface] attribute.
    /// Adds on that provider advise sinks on this client.
    /// </summary>
    private T Events<T>() => ComEvents.Provider<T>(client);

    [Fact]
    public void RootEvents()
    {
        var events = Events<_IRTXCRootEvents_Event>();
        // Enum arguments are cast from distinct small numbers, so an argument routed to the wrong
        // parameter or event changes the log.
        events.add_OnLoginResult(r => Log("Login", r));
        events.add_OnMyPresenceChange((r, p) => Log("Presence", r, p));
        events.add_OnLogoutResult(r => Log("Logout", r));
        events.add_OnAccountChange(() => Log("Account"));
        events.add_OnPackageCome(p => Log("Package", p));
        events.add_OnModifyPassword(r => Log("Password", r));
        events.add_OnMsgCountChange((c, i, k, s) => Log("MsgCount", c, i, k, s));

        // Seven handlers mean seven sinks, so this lambda runs seven times and calls all seven
        // events each time. A sink forwards only its handler's event, so each run logs exactly one
        // entry; the first run, on the first advised sink, yields only the Login entry.
        client.Raise<_IRTXCRootEvents>(sink =>
        {
            sink.OnLoginResult((RTXC_LOGIN_RESULT)1);
            sink.OnMyPresenceChange((RTXC_RESULT)2, RTX_PRESENCE.RTX_PRESENCE_AWAY);
            sink.OnLogoutResult((RTXC_RESULT)3);
            sink.OnAccountChange();
            sink.OnPackageCome(4);
            sink.OnModifyPassword((RTXC_MODIFY_PWD_RESULT)5);
            sink.OnMsgCountChange(6, "id", "key", "sender");
        });

        // The expected order is the order of the adds. The client calls sinks in the order they
        // were advised, and each sink logs once, so the order of the calls inside the lambda does
        // not decide it.
        Assert.Equal(new[]
        {
            new object[] { "Login", (RTXC_LOGIN_RESULT)1 },
            new object[] { "Presence", (RTXC_RESULT)2, RTX_PRESENCE.RTX_PRESENCE_AWAY },
            new object[] { "Logout", (RTXC_RESULT)3 },
            new object[] { "Account" },
            new object[] { "Package", 4 },
            new object[] { "Password", (RTXC_MODIFY_PWD_RESULT)5 },
            new object[] { "MsgCount", 6, "id", "key", "sender" },
        }, log);
    }

    [Fact]
    public void SessionEvents()
    {
        // Each handler logs a tag and its arguments, so the expected list shows both which handler
        // ran and what it received.
        var events = Events<_IRTXCSessionEvents_Event>();
        events.add_OnParticipantChange(p => Log("Participant", p));
        events.add_OnTopicChange(t => Log("Topic", t));
        events.add_OnMessageCountChange(c => Log("MessageCount", c));
        events.add_OnRequestInitiator(p => Log("RequestInitiator", p));
        events.add_OnRequestInitiatorComplete(r => Log("RequestInitiatorComplete", r));
        events.add_OnInitiatorChange(i => Log("Initiator", i));
        events.add_OnStateChange(s => Log("State", s));
        events.add_OnParticipantChangeState((p, s) => Log("ParticipantState", p, s));

        // Eight handlers, eight sinks: the lambda runs once per sink, and each run logs only that
        // sink's event.
        client.Raise<_IRTXCSessionEvents>(sink =>
        {
            sink.OnParticipantChange("bob");
            sink.OnTopicChange("topic");
            sink.OnMessageCountChange(7);
            sink.OnRequestInitiator("carol");
            sink.OnRequestInitiatorComplete(8);
            sink.OnInitiatorChange("dave");
            sink.OnStateChange((RTXC_SESSION_STATE)9);
            sink.OnParticipantChangeState("erin", (RTXC_SESSION_STATE)10);
        });

        Assert.Equal(new[]
        {
            new object[] { "Participant", "bob" },
            new object[] { "Topic", "topic" },
            new object[] { "MessageCount", 7 },
            new object[] { "RequestInitiator", "carol" },
            new object[] { "RequestInitiatorComplete", 8 },
            new object[] { "Initiator", "dave" },
            new object[] { "State", (RTXC_SESSION_STATE)9 },
            new object[] { "ParticipantState", "erin", (RTXC_SESSION_STATE)10 },
        }, log);
    }

    [Fact]
    public void SessionManagerEvents()
    {
        var events = Events<_IRTXCSessionManagerEvents_Event>();
        events.add_OnQuerySessionInfoComplete((s, c) => Log("QueryComplete", s, c));
        events.add_OnSessionAdd(s => Log("SessionAdd", s));
        events.add_OnRequestInitiator((s, p) => Log("RequestInitiator", s, p));
        events.add_OnRegisterSession(s => Log("Register", s));
        // Four distinct sessions, one per event, so an argument sent to the wrong handler fails
        // the reference comparison.
        Session first = new Session(), second = new Session(), third = new Session(), fourth = new Session();

        client.Raise<_IRTXCSessionManagerEvents>(sink =>
        {
            sink.OnQuerySessionInfoComplete(first, 11);
            sink.OnSessionAdd(second);
            sink.OnRequestInitiator(third, "frank");
            sink.OnRegisterSession(fourth);
        });

        Assert.Equal(new[]
        {
            new object[] { "QueryComplete", first, 11 },
            new object[] { "SessionAdd", second },
            new object[] { "RequestInitiator", third, "frank" },
            new object[] { "Register", fourth },
        }, log);
    }

    [Fact]
    public void MDSessionEvents()
    {
        var events = Events<_IRTXCMDSessionEvents_Event>();
        events.add_OnAddParticipantComplete((s, r) => Log("AddParticipant", s, r));
        events.add_OnConnectComplete((s, r) => Log("Connect", s, r));
        events.add_OnParticipantChange(s => Log("Participant", s));
        events.add_OnDisConnect(s => Log("DisConnect", s));
        events.add_OnBye(s => Log("Bye", s));
        events.add_OnRecvData((s, d) => Log("RecvData", s, d));
        events.add_OnKickout(s => Log("Kickout", s));
        // A bare object, matched by reference, shows that the data argument reaches the handler as
        // the same object.
        object data = new object();

        // Seven sinks again. The first arguments differ per event, so a swapped event would show
        // in the log.
        client.Raise<_IRTXCMDSessionEvents>(sink =>
        {
            sink.OnAddParticipantComplete("s1", 12);
            sink.OnConnectComplete("s2", 13);
            sink.OnParticipantChange("s3");
            sink.OnDisConnect("s4");
            sink.OnBye("s5");
            sink.OnRecvData("s6", data);
            sink.OnKickout("s7");
        });

        Assert.Equal(new[]
        {
            new object[] { "AddParticipant", "s1", 12 },
            new object[] { "Connect", "s2", 13 },
            new object[] { "Participant", "s3" },
            new object[] { "DisConnect", "s4" },
            new object[] { "Bye", "s5" },
            new object[] { "RecvData", "s6", data },
            new object[] { "Kickout", "s7" },
        }, log);
    }

    [Fact]
    public void MDSessionManagerEvents()
    {
        var events = Events<_IRTXCMDSessionManagerEvents_Event>();
        events.add_OnInvite((s, v) => Log("Invite", s, v));
        events.add_OnCancel(s => Log("Cancel", s));
        MDSession invited = new MDSession(), cancelled = new MDSession();

        // The two sessions are distinct, so the log shows which event received which session.
        client.Raise<_IRTXCMDSessionManagerEvents>(sink =>
        {
            sink.OnInvite(invited, "verify");
            sink.OnCancel(cancelled);
        });

        Assert.Equal(new[]
        {
            new object[] { "Invite", invited, "verify" },
            new object[] { "Cancel", cancelled },
        }, log);
    }

    [Fact]
    public void PresenceEvents()
    {
        var events = Events<_IRTXCPresenceEvents_Event>();
        events.add_OnPresenceChange((a, p) => Log("Presence", a, p));

        // With one handler there is one sink, and the lambda runs once.
        client.Raise<_IRTXCPresenceEvents>(sink => sink.OnPresenceChange("grace", RTX_PRESENCE.RTX_PRESENCE_ONLINE));

        Assert.Equal(new[] { new object[] { "Presence", "grace", RTX_PRESENCE.RTX_PRESENCE_ONLINE } }, log);
    }

    [Fact]
    public void ExStateEvents()
    {
        var events = Events<_IRTXCExStateEvents_Event>();
        // The three arguments land in the entry in the order the event declares them.
        events.add_OnExStateChange((a, n, s) => Log("ExState", a, n, s));

        client.Raise<_IRTXCExStateEvents>(sink => sink.OnExStateChange("heidi", "busy", 14));

        Assert.Equal(new[] { new object[] { "ExState", "heidi", "busy", 14 } }, log);
    }

    [Fact]
    public void ModuleSiteEvents()
    {
        var events = Events<_IRTXCModuleSiteEvents_Event>();
        // Three handlers give three sinks, advised in the order DataReceived, ViewData,
        // SendDataResult, which is also the order of the entries.
        events.add_OnDataReceived(k => Log("DataReceived", k));
        events.add_OnViewData(k => Log("ViewData", k));
        events.add_OnSendDataResult((r, e) => Log("SendDataResult", r, e));
        object extra = new object();

        client.Raise<_IRTXCModuleSiteEvents>(sink =>
        {
            sink.OnDataReceived("k1");
            sink.OnViewData("k2");
            // RTXC_MODULE_SEND_DATA_RESULT has no named members, so the result is cast from a
            // number and compared as that enum value.
            sink.OnSendDataResult((RTXC_MODULE_SEND_DATA_RESULT)15, extra);
        });

        Assert.Equal(new[]
        {
            new object[] { "DataReceived", "k1" },
            new object[] { "ViewData", "k2" },
            new object[] { "SendDataResult", (RTXC_MODULE_SEND_DATA_RESULT)15, extra },
        }, log);
    }

    [Fact]
    public void MFCSupportEvents()
    {
        var events = Events<_IRTXCMFCSupportEvents_Event>();
        // This handler returns true, which the raising side gets back as the call's result.
        events.add_OnPreTranslateMessage(m => { Log("PreTranslate", m); return true; });
        events.add_OnIdle(c => Log("Idle", c));
        // Collects one answer per run of the lambda below; there are two sinks, so there are two
        // answers.
        var answers = new List<bool>();

        client.Raise<_IRTXCMFCSupportEvents>(sink =>
        {
            answers.Add(sink.OnPreTranslateMessage(16));
            sink.OnIdle(17);
        });

        Assert.Equal(new[] { new object[] { "PreTranslate", 16 }, new object[] { "Idle", 17 } }, log);
        // answers[0] comes from the first advised sink, the one holding the PreTranslateMessage
        // handler. answers[1] comes from the Idle sink and is left unchecked; a sink without that
        // handler answers false, as RuleTests checks.
        Assert.True(answers[0]);
    }

    [Fact]
    public void ExtBuddyManagerEvents()
    {
        var events = Events<_IRTXCExtBuddyManagerEvents_Event>();
        // Two handlers of different shapes: one takes a buddy object, the other a string.
        events.add_OnExtBuddyChange(b => Log("Change", b));
        events.add_OnAddNewExtBuddy(a => Log("AddNew", a));
        var buddy = new ExtBuddy();

        client.Raise<_IRTXCExtBuddyManagerEvents>(sink =>
        {
            sink.OnExtBuddyChange(buddy);
            sink.OnAddNewExtBuddy("ivan");
        });

        Assert.Equal(new[] { new object[] { "Change", buddy }, new object[] { "AddNew", "ivan" } }, log);
    }

    [Fact]
    public void ExtGroupManagerEvents()
    {
        var events = Events<_IRTXCExtGroupManagerEvents_Event>();
        events.add_OnGroupChange(g => Log("GroupChange", g));
        events.add_OnGroupAdd(g => Log("GroupAdd", g));
        events.add_OnGroupRemove(g => Log("GroupRemove", g));
        events.add_OnBuddyAdd((g, b) => Log("BuddyAdd", g, b));
        events.add_OnBuddyRemove((g, b) => Log("BuddyRemove", g, b));

        // Passes each sink method as a method group, so one helper raises the same five events for
        // both group manager interfaces.
        AssertGroupEvents<_IRTXCExtGroupManagerEvents>(sink => sink.OnGroupChange, sink => sink.OnGroupAdd,
            sink => sink.OnGroupRemove, sink => sink.OnBuddyAdd, sink => sink.OnBuddyRemove);
    }

    [Fact]
    public void RTXGroupManagerEvents()
    {
        // The same five handlers as the other group manager, added in the order the helper's
        // expected list assumes.
        var events = Events<_IRTXCRTXGroupManagerEvents_Event>();
        events.add_OnGroupChange(g => Log("GroupChange", g));
        events.add_OnGroupAdd(g => Log("GroupAdd", g));
        events.add_OnGroupRemove(g => Log("GroupRemove", g));
        events.add_OnBuddyAdd((g, b) => Log("BuddyAdd", g, b));
        events.add_OnBuddyRemove((g, b) => Log("BuddyRemove", g, b));

        AssertGroupEvents<_IRTXCRTXGroupManagerEvents>(sink => sink.OnGroupChange, sink => sink.OnGroupAdd,
            sink => sink.OnGroupRemove, sink => sink.OnBuddyAdd, sink => sink.OnBuddyRemove);
    }

    // The two group managers' event interfaces have the same five events.
    private void AssertGroupEvents<TEvents>(Func<TEvents, Action<RTXCRTXGroup>> groupChange,
        Func<TEvents, Action<RTXCRTXGroup>> groupAdd, Func<TEvents, Action<RTXCRTXGroup>> groupRemove,
        Func<TEvents, Action<RTXCRTXGroup, RTXCRTXBuddy>> buddyAdd, Func<TEvents, Action<RTXCRTXGroup, RTXCRTXBuddy>> buddyRemove)
    {
        // One group serves both buddy events while the two buddies differ, so each logged pair
        // shows which buddy went with which event.
        Group changed = new Group(), added = new Group(), removed = new Group(), withBuddy = new Group();
        Buddy joined = new Buddy(), left = new Buddy();

        client.Raise<TEvents>(sink =>
        {
            // groupChange(sink) binds the method to the current sink, and the call invokes it. The
            // lambda runs on every sink, and only the sink holding that handler logs.
            groupChange(sink)(changed);
            groupAdd(sink)(added);
            groupRemove(sink)(removed);
            buddyAdd(sink)(withBuddy, joined);
            buddyRemove(sink)(withBuddy, left);
        });

        // The caller added the five handlers in this order, and that order fixes the order of the
        // entries.
        Assert.Equal(new[]
        {
            new object[] { "GroupChange", changed },
            new object[] { "GroupAdd", added },
            new object[] { "GroupRemove", removed },
            new object[] { "BuddyAdd", withBuddy, joined },
            new object[] { "BuddyRemove", withBuddy, left },
        }, log);
    }

    [Fact]
    public void RTXBuddyManagerEvents()
    {
        var events = Events<_IRTXCRTXBuddyManagerEvents_Event>();
        // The buddy is matched by reference; the existence answer is matched by value.
        events.add_OnBuddyProfileChange(b => Log("Profile", b));
        events.add_OnQueryExistence((a, e) => Log("Existence", a, e));
        var buddy = new Buddy();

        client.Raise<_IRTXCRTXBuddyManagerEvents>(sink =>
        {
            sink.OnBuddyProfileChange(buddy);
            sink.OnQueryExistence("judy", true);
        });

        Assert.Equal(new[] { new object[] { "Profile", buddy }, new object[] { "Existence", "judy", true } }, log);
    }

    [Fact]
    public void RTXBuddyEvents()
    {
        var events = Events<_IRTXCRTXBuddyEvents_Event>();
        events.add_OnModifyProfile(s => Log("ModifyProfile", s));

        client.Raise<_IRTXCRTXBuddyEvents>(sink => sink.OnModifyProfile(true));

        Assert.Equal(new[] { new object[] { "ModifyProfile", true } }, log);
    }

    [Fact]
    public void LicenseEvents()
    {
        var events = Events<_IRTXCLicenseEvents_Event>();
        events.add_OnConfigChanged((a, b, c) => Log("ConfigChanged", a, b, c));
        object config = new object();

        // The config object is compared by reference, like the other object arguments.
        client.Raise<_IRTXCLicenseEvents>(sink => sink.OnConfigChanged(true, "name", config));

        Assert.Equal(new[] { new object[] { "ConfigChanged", true, "name", config } }, log);
    }
}
