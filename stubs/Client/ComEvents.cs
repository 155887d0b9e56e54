// Stand-in for the runtime's part in COM events: where the Windows runtime creates the event
// provider named by an event interface's [ComEventInterface] for a COM object, this does the same
// through reflection.
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Client
{
    public static class ComEvents
    {
        /// <summary>
        /// Creates the event provider of TEvent for the COM object and returns it as TEvent.
        /// </summary>
        public static TEvent Provider<TEvent>(object comObject)
        {
            ComEventInterfaceAttribute events = typeof(TEvent).GetCustomAttribute<ComEventInterfaceAttribute>();
            return (TEvent)Activator.CreateInstance(events.EventProvider,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { comObject }, null);
        }
    }
}
