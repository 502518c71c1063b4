/*
 * Routes subscriptions made through the session's event interface into the provider, and tears the
 * provider's connection down. Each event accessor hands the handler to the provider's add_ or
 * remove_ method. Finalize unadvises the sink helpers listed in m_aEventSinkHelpers and drops the
 * connection point, after which a second run does nothing.
 */
namespace AldaDex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of ISapSessionEvents_Event, each handed to the provider's add_/remove_ pair, and
    /// the teardown that Dispose runs.
    /// </summary>
    internal sealed partial class ISapSessionEvents_EventProvider
    {
        /// <summary>
        /// These events are implemented explicitly, so they are reached only through an
        /// ISapSessionEvents_Event reference such as GuiSession, not through the provider type.
        /// </summary>
        event ISapSessionEvents_ChangeEventHandler ISapSessionEvents_Event.Change { add { add_Change(value); } remove { remove_Change(value); } }
        event ISapSessionEvents_StartRequestEventHandler ISapSessionEvents_Event.StartRequest { add { add_StartRequest(value); } remove { remove_StartRequest(value); } }
        event ISapSessionEvents_EndRequestEventHandler ISapSessionEvents_Event.EndRequest { add { add_EndRequest(value); } remove { remove_EndRequest(value); } }
        event ISapSessionEvents_DestroyEventHandler ISapSessionEvents_Event.Destroy { add { add_Destroy(value); } remove { remove_Destroy(value); } }
        event ISapSessionEvents_ErrorEventHandler ISapSessionEvents_Event.Error { add { add_Error(value); } remove { remove_Error(value); } }
        event ISapSessionEvents_HitEventHandler ISapSessionEvents_Event.Hit { add { add_Hit(value); } remove { remove_Hit(value); } }
        event ISapSessionEvents_ContextMenuEventHandler ISapSessionEvents_Event.ContextMenu { add { add_ContextMenu(value); } remove { remove_ContextMenu(value); } }
        event ISapSessionEvents_AutomationFCodeEventHandler ISapSessionEvents_Event.AutomationFCode { add { add_AutomationFCode(value); } remove { remove_AutomationFCode(value); } }
        event ISapSessionEvents_ActivatedEventHandler ISapSessionEvents_Event.Activated { add { add_Activated(value); } remove { remove_Activated(value); } }
        event ISapSessionEvents_FocusChangedEventHandler ISapSessionEvents_Event.FocusChanged { add { add_FocusChanged(value); } remove { remove_FocusChanged(value); } }

        /// <summary>
        /// Unadvises every helper still listed and releases the connection point (a managed
        /// stand-in is not a COM object and is only dropped).
        /// </summary>
        private void Finalize()
        {
            // Locking on the provider keeps two teardowns from interleaving, so no cookie is
            // unadvised twice and the fields are not read while being cleared.
            lock (this) {
                // A null connection point means teardown already ran, since it is set to null
                // below, so repeated calls return here.
                if (m_ConnectionPoint == null)
                    return;
                // Each helper's m_dwCookie names its own advise, and unadvising it ends callbacks
                // to that helper. An empty list skips straight to the release.
                foreach (ISapSessionEvents_SinkHelper helper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                // Marshal.ReleaseComObject throws ArgumentException for an object that is not a
                // COM wrapper, hence this check.
                if (Marshal.IsComObject(m_ConnectionPoint))
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
