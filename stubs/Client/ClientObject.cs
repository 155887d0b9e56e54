// Stand-in for a COM object of the chat client, as an event source: it keeps one connection point
// for each event interface that is asked for, and raises an event by calling every sink advised
// on that point, as the client does through the dispatch interface.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;

namespace Client
{
    public sealed class ClientObject : IConnectionPointContainer
    {
        private readonly Dictionary<Guid, ConnectionPoint> points = new Dictionary<Guid, ConnectionPoint>();

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            lock (points)
            {
                if (!points.TryGetValue(riid, out ConnectionPoint point))
                {
                    point = new ConnectionPoint();
                    points.Add(riid, point);
                }
                ppCP = point;
            }
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Calls raise once for each sink advised now on the point of TEvents' IID, in the order
        /// they were advised.
        /// </summary>
        public void Raise<TEvents>(Action<TEvents> raise)
        {
            foreach (object sink in Sinks(typeof(TEvents).GUID))
            {
                raise((TEvents)sink);
            }
        }

        /// <summary>
        /// How many sinks are advised now on the point of TEvents' IID.
        /// </summary>
        public int Connections<TEvents>()
        {
            return Sinks(typeof(TEvents).GUID).Length;
        }

        private object[] Sinks(Guid iid)
        {
            lock (points)
            {
                return points.TryGetValue(iid, out ConnectionPoint point) ? point.Sinks() : new object[0];
            }
        }

        private sealed class ConnectionPoint : IConnectionPoint
        {
            private readonly List<KeyValuePair<int, object>> sinks = new List<KeyValuePair<int, object>>();

            private int lastCookie;

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                lock (sinks)
                {
                    pdwCookie = ++lastCookie;
                    sinks.Add(new KeyValuePair<int, object>(pdwCookie, pUnkSink));
                }
            }

            public void Unadvise(int dwCookie)
            {
                lock (sinks)
                {
                    sinks.RemoveAll(sink => sink.Key == dwCookie);
                }
            }

            public object[] Sinks()
            {
                lock (sinks)
                {
                    return sinks.Select(sink => sink.Value).ToArray();
                }
            }

            public void GetConnectionInterface(out Guid pIID)
            {
                throw new NotImplementedException();
            }

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
            {
                throw new NotImplementedException();
            }

            public void EnumConnections(out IEnumConnections ppEnum)
            {
                throw new NotImplementedException();
            }
        }
    }
}
