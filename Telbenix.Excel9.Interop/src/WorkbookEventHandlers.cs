/*
 * Delegate types for workbook-level application event callbacks, each receiving the workbook as a
 * COM interface; ComVisible(false) keeps them out of COM type exposure.
 */
namespace Telbenix.Excel9.Interop
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Cancel is passed by reference, so a value the handler assigns flows back to the event
    /// source.
    /// </summary>
    [ComVisible(false)]
    public delegate void AppEvents_WorkbookBeforeSaveEventHandler([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In] bool SaveAsUI, [In] ref bool Cancel);

    [ComVisible(false)]
    public delegate void AppEvents_WorkbookDeactivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb);

    /// <summary>
    /// Sh arrives as a late-bound IDispatch object, not a typed interface, so handlers must cast it
    /// or use late binding.
    /// </summary>
    [ComVisible(false)]
    public delegate void AppEvents_WorkbookNewSheetEventHandler([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.IDispatch)] object Sh);

    [ComVisible(false)]
    public delegate void AppEvents_WorkbookOpenEventHandler([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb);
}
