/*
 * Declares the dispatch-only COM interface for a 2D viewer target. It is used by casting a COM
 * object to it and calling members that the runtime routes through IDispatch by DispId. Its first
 * nine members match ISapDialogShell one for one, DispIds included. The last four add context-menu
 * selection and an annotation text request. Strings go over as BSTRs, and lookup results come back
 * as wrapped interface pointers.
 */
#pragma warning disable 1591

namespace AldaDex
{
    /// <summary>
    /// The GUID is this interface's IID. The runtime queries the COM object for it on a cast, so it
    /// must stay exactly as the object exposes it.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("FDE362BA-6537-4CCF-AC57-1B77565D1F67")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISapEAIViewer2DTarget
    {
        
        /// <summary>
        /// With InterfaceIsIDispatch, calls are dispatched by DispId, so reordering these members
        /// has no effect. Renumbering a DispId, however, sends the call to a different member or
        /// makes it fail.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32024)]
        void SetFocus();

        [System.Runtime.InteropServices.DispIdAttribute(32039)]
        bool Visualize(bool On, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object InnerObject);

        [System.Runtime.InteropServices.DispIdAttribute(31194)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        GuiCollection DumpState([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string InnerObject);

        [System.Runtime.InteropServices.DispIdAttribute(32068)]
        void ShowContextMenu();

        /// <summary>
        /// Raise is optional and marshalled as a VARIANT. When it is left out, the runtime passes a
        /// missing-argument VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32029)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        GuiComponent FindById([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Id, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object Raise);

        [System.Runtime.InteropServices.DispIdAttribute(32026)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        GuiComponent FindByName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);

        [System.Runtime.InteropServices.DispIdAttribute(32034)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        GuiComponent FindByNameEx([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, int Type);

        [System.Runtime.InteropServices.DispIdAttribute(32035)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        GuiComponentCollection FindAllByName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);

        [System.Runtime.InteropServices.DispIdAttribute(32036)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        GuiComponentCollection FindAllByNameEx([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, int Type);

        /// <summary>
        /// The three context-menu selectors take a function code, the visible text or a position
        /// description, each as a BSTR. They sit on consecutive DispIds 34100 to 34102.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34100)]
        void SelectContextMenuItem([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FunctionCode);

        [System.Runtime.InteropServices.DispIdAttribute(34101)]
        void SelectContextMenuItemByText([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);

        [System.Runtime.InteropServices.DispIdAttribute(34102)]
        void SelectContextMenuItemByPosition([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PositionDesc);

        /// <summary>
        /// DispId 14 lies far below the other members' values but must match the one the COM object
        /// assigns. The lower-case name plays no part in dispatch.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void annotationTextRequest([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strText);
    }
}
#pragma warning restore 1591
