using System;
using System.Collections.Generic;
using ConnectionPoint;
using Xunit;

namespace AldaDex.Tests
{
    public class SessionEventsTests
    {
        readonly EventSource session = new EventSource(typeof(ISapSessionEvents));

        [Fact]
        public void HandlersGetTheirOwnEventsUntilRemoved()
        {
            var events = EventSource.Provider<ISapSessionEvents_Event>(session);
            var got = new List<string>();
            ISapSessionEvents_HitEventHandler hit = (s, component, inner) => got.Add("Hit " + inner);
            events.Hit += hit;
            events.Error += (s, id, d1, d2, d3, d4) => got.Add("Error " + id + " " + d1);
            // Each added handler gets a sink of its own, so two handlers mean two advised sinks.
            Assert.Equal(2, session.Sinks<ISapSessionEvents>().Count);

            session.Fire<ISapSessionEvents>(s => s.Hit(null, null, "btn[0]"));
            session.Fire<ISapSessionEvents>(s => s.Error(null, 617, "not found", null, null, null));
            events.Hit -= hit;
            // This is fired after the Hit handler was removed, so "btn[1]" must not reach the
            // list.
            session.Fire<ISapSessionEvents>(s => s.Hit(null, null, "btn[1]"));

            Assert.Equal(new[] { "Hit btn[0]", "Error 617 not found" }, got);
            Assert.Single(session.Sinks<ISapSessionEvents>());
        }

        [Fact]
        public void DisposeUnadvisesEverySink()
        {
            var events = EventSource.Provider<ISapSessionEvents_Event>(session);
            events.Destroy += s => { };
            events.FocusChanged += (s, focus) => { };

            ((IDisposable)events).Dispose();

            Assert.Empty(session.Sinks<ISapSessionEvents>());
        }

        [Fact]
        public void RemovingBeforeAnAddOrAfterDisposeDoesNothing()
        {
            var events = EventSource.Provider<ISapSessionEvents_Event>(session);
            ISapSessionEvents_StartRequestEventHandler started = s => { };
            // Neither removal has a matching add yet, so both must pass without throwing or
            // unadvising anything.
            events.FocusChanged -= (s, focus) => { };
            events.StartRequest -= started;
            events.StartRequest += started;
            ((IDisposable)events).Dispose();
            // After Dispose the sink is already gone, so removing the handler again must do
            // nothing.
            events.StartRequest -= started;

            Assert.Empty(session.Sinks<ISapSessionEvents>());
        }

        [Fact]
        public void AnObjectThatIsNoConnectionPointContainerIsRefused()
        {
            // A plain object has no connection points, so Provider fails with a cast error instead
            // of returning a provider.
            Assert.Throws<InvalidCastException>(() => EventSource.Provider<ISapSessionEvents_Event>(new object()));
        }
    }
}
