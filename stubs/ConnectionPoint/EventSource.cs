// Stand-in for a COM component's event side (the HTTP monitor, a GUI scripting session): there is
// no COM on Mono, so this managed object offers the connection-point interfaces, in both the
// ComTypes and the older UCOM form, keeps the sinks that the interop libraries' event providers
// advise, and calls them when told to fire. Provider creates a library's event provider from its
// _Event interface, the step the runtime takes for a COM object on the first subscription.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ComTypes = System.Runtime.InteropServices.ComTypes;

namespace ConnectionPoint
{
    public class EventSource : ComTypes.IConnectionPointContainer, UCOMIConnectionPointContainer
    {
        readonly Dictionary<Guid, Point> points = new Dictionary<Guid, Point>();

        /// <summary>Offers one connection point per outgoing (event) interface.</summary>
        public EventSource(params Type[] eventInterfaces)
        {
            foreach (Type t in eventInterfaces)
                points[t.GUID] = new Point(this, t);
        }

        /// <summary>The event provider named by the ComEventInterface attribute of TEvent, made for component.</summary>
        public static TEvent Provider<TEvent>(object component)
        {
            Type provider = typeof(TEvent).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            try
            {
                return (TEvent)Activator.CreateInstance(provider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { component }, null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>The sinks advised on the connection point of TSink, in the order they came.</summary>
        public IList<object> Sinks<TSink>()
        {
            return new List<object>(points[typeof(TSink).GUID].sinks.Values);
        }

        /// <summary>Calls every advised sink of TSink, as the component does when the event happens.</summary>
        public void Fire<TSink>(Action<TSink> call)
        {
            foreach (object sink in Sinks<TSink>())
                call((TSink)sink);
        }

        Point Find(Guid riid)
        {
            Point p;
            if (!points.TryGetValue(riid, out p))
                throw new COMException("no connection point for " + riid, Point.CONNECT_E_NOCONNECTION);
            return p;
        }

        void ComTypes.IConnectionPointContainer.FindConnectionPoint(ref Guid riid, out ComTypes.IConnectionPoint ppCP) { ppCP = Find(riid); }
        void UCOMIConnectionPointContainer.FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP) { ppCP = Find(riid); }
        void ComTypes.IConnectionPointContainer.EnumConnectionPoints(out ComTypes.IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }
        void UCOMIConnectionPointContainer.EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }

        class Point : ComTypes.IConnectionPoint, UCOMIConnectionPoint
        {
            internal const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200), CONNECT_E_CANNOTCONNECT = unchecked((int)0x80040202);
            internal readonly SortedDictionary<int, object> sinks = new SortedDictionary<int, object>();
            readonly EventSource container;
            readonly Type eventInterface;
            int lastCookie;

            internal Point(EventSource container, Type eventInterface)
            {
                this.container = container;
                this.eventInterface = eventInterface;
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                if (!eventInterface.IsInstanceOfType(pUnkSink))
                    throw new COMException("sink does not implement " + eventInterface.Name, CONNECT_E_CANNOTCONNECT);
                pdwCookie = ++lastCookie;
                sinks.Add(pdwCookie, pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                if (!sinks.Remove(dwCookie))
                    throw new COMException("no connection " + dwCookie, CONNECT_E_NOCONNECTION);
            }

            public void GetConnectionInterface(out Guid pIID) { pIID = eventInterface.GUID; }
            void ComTypes.IConnectionPoint.GetConnectionPointContainer(out ComTypes.IConnectionPointContainer ppCPC) { ppCPC = container; }
            void UCOMIConnectionPoint.GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC) { ppCPC = container; }
            void ComTypes.IConnectionPoint.EnumConnections(out ComTypes.IEnumConnections ppEnum) { throw new NotImplementedException(); }
            void UCOMIConnectionPoint.EnumConnections(out UCOMIEnumConnections ppEnum) { throw new NotImplementedException(); }
        }
    }
}
