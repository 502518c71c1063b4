using System.Runtime.InteropServices;

namespace AldaDex
{
    /// <summary>
    /// Default interfaces of classes whose methods are all declared on the class itself. Their IIDs
    /// are not in the type library dump, and callers reach the methods through the class, so they
    /// are declared empty.
    /// </summary>
    public interface _Dsellerex { }
    public interface ISapCalendar { }
    public interface ISapGridViewTarget { }
    public interface ISapLabelTarget { }
    public interface ISapSessionTarget { }
    public interface ISapShell { }
    public interface ISapTabbedPane { }
    public interface ISapTableControlTarget { }
    public interface ISapTexteditTarget { }
    public interface ISapTreeTarget { }

    /// <summary>
    /// Event interfaces of the grid and the application. Neither has an event provider in this
    /// library, so they carry no events.
    /// </summary>
    public interface ISapApoGridEvents_Event { }
    public interface _DsellerexEvents_Event { }

    /// <summary>
    /// The session events a caller subscribes to. ComEventInterface names the provider that the
    /// runtime creates, with the session as its argument, on the first subscription.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(ISapSessionEvents), typeof(ISapSessionEvents_EventProvider))]
    public interface ISapSessionEvents_Event
    {
        event ISapSessionEvents_ChangeEventHandler Change;
        event ISapSessionEvents_StartRequestEventHandler StartRequest;
        event ISapSessionEvents_EndRequestEventHandler EndRequest;
        event ISapSessionEvents_DestroyEventHandler Destroy;
        event ISapSessionEvents_ErrorEventHandler Error;
        event ISapSessionEvents_HitEventHandler Hit;
        event ISapSessionEvents_ContextMenuEventHandler ContextMenu;
        event ISapSessionEvents_AutomationFCodeEventHandler AutomationFCode;
        event ISapSessionEvents_ActivatedEventHandler Activated;
        event ISapSessionEvents_FocusChangedEventHandler FocusChanged;
    }
}
