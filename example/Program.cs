/*
 * Creates the provider for the client's root events, adds three handlers that print their
 * arguments, and raises each event through the client. It then removes one handler and raises that
 * event again before disposing.
 */
using System;
using Client;
using RTXCAPILib;

// The host's part: a client object, its root events as the runtime joins them, and handlers.
ClientObject client = new ClientObject();
_IRTXCRootEvents_Event rootEvents = ComEvents.Provider<_IRTXCRootEvents_Event>(client);

_IRTXCRootEvents_OnLoginResultEventHandler onLogin = result => Console.WriteLine($"login result: {(int)result}");
_IRTXCRootEvents_OnMyPresenceChangeEventHandler onPresence = (result, presence) => Console.WriteLine($"presence: {(int)result} {presence}");
_IRTXCRootEvents_OnMsgCountChangeEventHandler onMsgCount = (count, identifier, key, sender) => Console.WriteLine($"messages: {count} {identifier} {key} {sender}");
// Each add advises its own sink on the client, so three sinks are connected after these lines.
rootEvents.add_OnLoginResult(onLogin);
rootEvents.add_OnMyPresenceChange(onPresence);
rootEvents.add_OnMsgCountChange(onMsgCount);

client.Raise<_IRTXCRootEvents>(sink => sink.OnLoginResult((RTXC_LOGIN_RESULT)0));
client.Raise<_IRTXCRootEvents>(sink => sink.OnMyPresenceChange((RTXC_RESULT)0, RTX_PRESENCE.RTX_PRESENCE_ONLINE));
client.Raise<_IRTXCRootEvents>(sink => sink.OnMsgCountChange(3, "chat", "key-1", "alice"));

// Only the presence sink goes, so the AWAY change below reaches no handler and prints nothing.
rootEvents.remove_OnMyPresenceChange(onPresence);
client.Raise<_IRTXCRootEvents>(sink => sink.OnMyPresenceChange((RTXC_RESULT)0, RTX_PRESENCE.RTX_PRESENCE_AWAY));

((IDisposable)rootEvents).Dispose();
