/*
 * Tests how handlers added to the monitor's event interface become advised sinks on an
 * EventSource. Each added handler adds one sink, firing calls the matching handler, and a by-ref
 * answer flows back to the code that fired it. Removing a handler or disposing the interface
 * unadvises. The source's sink list is checked directly to prove each step.
 */
using System;
using System.Runtime.InteropServices;
using ConnectionPoint;
using Xunit;

namespace HttpMonitorLib.Tests
{
    public class MonitorEventsTests
    {
        readonly EventSource monitor = new EventSource(typeof(_IHttpMonEvents));

        /// <summary>
        /// Each call wraps the same source field, so sinks added through any returned view show up
        /// in monitor's list.
        /// </summary>
        _IHttpMonEvents_Event Events() => EventSource.Provider<_IHttpMonEvents_Event>(monitor);

        [Fact]
        public void HandlersGetTheirOwnEventsAndTheConfirmAnswerGoesBack()
        {
            var events = Events();
            int requests = 0;
            _IHttpMonEvents_OnRequestEventHandler onRequest = (id, parent, method, url, post, enc) => requests++;
            events.OnRequest += onRequest;
            // Adding the same delegate twice gives two sinks, and with the ConfirmRequest handler
            // that makes the count of 3 below; one firing then counts 2 requests.
            events.OnRequest += onRequest;
            events.ConfirmRequest += (int id, int parent, string url, ref bool accept) => accept = !url.Contains("/ads/");
            Assert.Equal(3, monitor.Sinks<_IHttpMonEvents>().Count);

            bool accepted = true;
            monitor.Fire<_IHttpMonEvents>(s => s.OnRequest(1, 0, "GET", "http://127.0.0.1/", "", null));
            // The URL contains "/ads/", so the handler writes false into accepted through the ref
            // parameter.
            monitor.Fire<_IHttpMonEvents>(s => s.ConfirmRequest(2, 1, "http://127.0.0.1/ads/x.gif", ref accepted));
            Assert.Equal(2, requests);
            Assert.False(accepted);

            // Removing the delegate once drops only one of its two sinks: the next firing raises
            // the count from 2 to 3, and 2 sinks remain.
            events.OnRequest -= onRequest;
            monitor.Fire<_IHttpMonEvents>(s => s.OnRequest(3, 0, "GET", "http://127.0.0.1/", "", null));
            Assert.Equal(3, requests);
            Assert.Equal(2, monitor.Sinks<_IHttpMonEvents>().Count);
        }

        [Fact]
        public void DisposeUnadvisesEverySink()
        {
            var events = Events();
            events.OnError += (id, parent, domain, code, state) => throw new Exception("still advised");
            events.OnResponse += (id, parent, script, status, text) => throw new Exception("still advised");

            ((IDisposable)events).Dispose();

            Assert.Empty(monitor.Sinks<_IHttpMonEvents>());
        }

        [Fact]
        public void RemovingTheLastHandlerUnadvisesBeforeReleasingThePoint()
        {
            var events = Events();
            _IHttpMonEvents_OnErrorEventHandler onError = (id, parent, domain, code, state) => { };
            events.OnError += onError;
            // Removing a handler that was never added is expected to pass without an error and
            // without any effect.
            events.OnResponse -= (id, parent, script, status, text) => { };

            // The release is meant for a COM connection point; the managed stand-in is refused.
            Assert.Throws<ArgumentException>(() => events.OnError -= onError);
            // The list is empty although the removal threw, so the sink was unadvised before the
            // failing release step.
            Assert.Empty(monitor.Sinks<_IHttpMonEvents>());
        }

        [Fact]
        public void AComponentWithoutTheEventsIsRefused()
        {
            // A plain object exposes no events, so getting the provider fails at once with a cast
            // error.
            Assert.Throws<InvalidCastException>(() => EventSource.Provider<_IHttpMonEvents_Event>(new object()));

            var events = EventSource.Provider<_IHttpMonEvents_Event>(new EventSource());
            // A source made without an event interface still yields a view; the failure comes only
            // on the first subscription, as a COMException carrying the error code checked below.
            var e = Assert.Throws<COMException>(() => events.OnRequest += (id, parent, method, url, post, enc) => { });
            Assert.Equal(unchecked((int)0x80040200), e.ErrorCode);
        }
    }
}
