// The host's part for the three COM interop libraries: it subscribes handlers to each library's
// events and lets the connection-point stand-in (stubs/ConnectionPoint) play the component.
using System;
using AldaDex;
using ConnectionPoint;
using HttpMonitorLib;
using Telbenix.Excel9.Interop;

namespace InteropExample
{
    /// <summary>
    /// Runs the three demos one after another. Each builds its own event source, so nothing advised
    /// in one demo carries into the next.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            HttpMonitor();
            GuiSession();
            Spreadsheet();
        }

        static void HttpMonitor()
        {
            Console.WriteLine("== HttpMonitorLib: monitor events");
            // The source is built for one event interface. Provider returns an object whose event
            // add and remove operations advise and unadvise sinks on it.
            var monitor = new EventSource(typeof(_IHttpMonEvents));
            var events = EventSource.Provider<_IHttpMonEvents_Event>(monitor);
            events.OnRequest += (id, parent, method, url, post, encoding) => Console.WriteLine("OnRequest #{0} {1} {2}", id, method, url);
            events.OnResponse += (id, parent, script, status, text) => Console.WriteLine("OnResponse #{0} {1} {2} {3}", id, status, text, script);
            events.OnCookieRecieved += (id, parent, header, host) => Console.WriteLine("OnCookieRecieved #{0} {1}: {2}", id, host, header);
            // The handler answers through the ref parameter: it sets accept to false only for URLs
            // containing "/ads/".
            events.ConfirmRequest += (int id, int parent, string url, ref bool accept) =>
            {
                accept = !url.Contains("/ads/");
                Console.WriteLine("ConfirmRequest #{0} {1}: handler answers {2}", id, url, accept);
            };
            Console.WriteLine("sinks advised: {0}", monitor.Sinks<_IHttpMonEvents>().Count);

            monitor.Fire<_IHttpMonEvents>(s => s.OnRequest(1, 0, "GET", "http://127.0.0.1/index.html", "", null));
            monitor.Fire<_IHttpMonEvents>(s => s.OnResponse(1, 0, "/index.html", 200, "OK"));
            monitor.Fire<_IHttpMonEvents>(s => s.OnCookieRecieved(1, 0, "session=42", "127.0.0.1"));
            foreach (string url in new[] { "http://127.0.0.1/logo.png", "http://127.0.0.1/ads/banner.gif" })
            {
                // accept is reset to true on each pass, so the printed value is the handler's
                // answer: true for logo.png and false for banner.gif.
                bool accept = true;
                monitor.Fire<_IHttpMonEvents>(s => s.ConfirmRequest(2, 1, url, ref accept));
                Console.WriteLine("component receives fAccept={0} for {1}", accept, url);
            }

            ((IDisposable)events).Dispose();
            // The count printed after Dispose can be compared with the count printed before the
            // events were fired.
            Console.WriteLine("after Dispose, sinks advised: {0}", monitor.Sinks<_IHttpMonEvents>().Count);
        }

        static void GuiSession()
        {
            Console.WriteLine("== AldaDex: session events");
            var session = new EventSource(typeof(ISapSessionEvents));
            var events = EventSource.Provider<ISapSessionEvents_Event>(session);
            // The handler is kept in a variable so that the same delegate instance can be removed
            // later. A lambda written again would be a different delegate.
            ISapSessionEvents_StartRequestEventHandler started = s => Console.WriteLine("StartRequest");
            events.StartRequest += started;
            events.EndRequest += s => Console.WriteLine("EndRequest");
            events.AutomationFCode += (s, code) => Console.WriteLine("AutomationFCode {0}", code);
            events.Error += (s, id, d1, d2, d3, d4) => Console.WriteLine("Error {0}: {1} {2}", id, d1, d2);
            events.Change += (s, component, value) => Console.WriteLine("Change to {0}", value);

            // The session argument is passed as null, and the handlers never read it.
            session.Fire<ISapSessionEvents>(s => s.StartRequest(null));
            session.Fire<ISapSessionEvents>(s => s.AutomationFCode(null, "/nSE38"));
            session.Fire<ISapSessionEvents>(s => s.Change(null, null, "4711"));
            session.Fire<ISapSessionEvents>(s => s.Error(null, 617, "field", "not found", null, null));
            session.Fire<ISapSessionEvents>(s => s.EndRequest(null));

            events.StartRequest -= started;
            Console.WriteLine("after removing the StartRequest handler, sinks advised: {0}", session.Sinks<ISapSessionEvents>().Count);
            // Fired again after the removal, to show whether "StartRequest" is still printed.
            session.Fire<ISapSessionEvents>(s => s.StartRequest(null));
            ((IDisposable)events).Dispose();
            Console.WriteLine("after Dispose, sinks advised: {0}", session.Sinks<ISapSessionEvents>().Count);
        }

        static void Spreadsheet()
        {
            Console.WriteLine("== Telbenix.Excel9.Interop: workbook event delegates and constants");
            // Sets Cancel to the SaveAsUI value. The loop below therefore gets false for false and
            // true for true.
            AppEvents_WorkbookBeforeSaveEventHandler beforeSave = (Workbook wb, bool saveAsUI, ref bool cancel) =>
            {
                cancel = saveAsUI;
                Console.WriteLine("WorkbookBeforeSave SaveAsUI={0}: handler sets Cancel={1}", saveAsUI, cancel);
            };
            AppEvents_WorkbookNewSheetEventHandler newSheet = (wb, sheet) => Console.WriteLine("WorkbookNewSheet");
            foreach (bool saveAsUI in new[] { false, true })
            {
                bool cancel = false;
                // The delegate is called directly, with a null workbook, playing the part of the
                // spreadsheet program that would raise the event.
                beforeSave(null, saveAsUI, ref cancel);
                Console.WriteLine("spreadsheet program receives Cancel={0}", cancel);
            }
            newSheet(null, null);
            // Prints each constant's name with its integer value.
            Console.WriteLine("{0}={1} {2}={3} {4}={5}", xlQueryType.xlWebQuery, (int)xlQueryType.xlWebQuery,
                xlWebFormatting.xlWebFormattingNone, (int)xlWebFormatting.xlWebFormattingNone,
                xlDisplayDrawingObjects.xlDisplayShapes, (int)xlDisplayDrawingObjects.xlDisplayShapes);
        }
    }
}
