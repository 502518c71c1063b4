/*
 * Declares the dispatch-only COM interface for a 3D viewer target. It matches
 * ISapEAIViewer2DTarget member for member, except that it has no annotation text request. Managed
 * calls go through IDispatch by each member's DispId, passing strings as BSTRs and optional
 * arguments as VARIANTs. GuiComponent and GuiCollection results come back as interface pointers
 * that the runtime wraps.
 */
#pragma warning disable 1591

namespace AldaDex
{
    /// <summary>
    /// At the COM level, only this GUID separates the interface from the 2D one, since a cast
    /// queries the object for this IID. The flag value 4096 marks it dispatchable, as in the other
    /// interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("13173838-4D7A-4CCB-B562-D925B24AC471")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISapEAIViewer3DTarget
    {
        
        [System.Runtime.InteropServices.DispIdAttribute(32024)]
        void SetFocus();

        /// <summary>
        /// Visualize returns a bool produced on the COM side, and the optional InnerObject may be
        /// omitted by the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32039)]
        bool Visualize(bool On, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object InnerObject);

        /// <summary>
        /// DumpState gets its argument as a BSTR and hands its result back as a GuiCollection
        /// interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31194)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        GuiCollection DumpState([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string InnerObject);

        [System.Runtime.InteropServices.DispIdAttribute(32068)]
        void ShowContextMenu();

        [System.Runtime.InteropServices.DispIdAttribute(32029)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        GuiComponent FindById([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Id, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.OptionalAttribute()] object Raise);

        [System.Runtime.InteropServices.DispIdAttribute(32026)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        GuiComponent FindByName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Type);

        /// <summary>
        /// FindByNameEx and FindAllByNameEx pass the type as an int, while FindByName and
        /// FindAllByName pass it as a string. The FindAll variants return a GuiComponentCollection
        /// instead of a single GuiComponent.
        /// </summary>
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
        /// These use the same DispIds, 34100 to 34102, as the 2D viewer, so both targets answer the
        /// same dispatch calls for menu selection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34100)]
        void SelectContextMenuItem([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FunctionCode);

        [System.Runtime.InteropServices.DispIdAttribute(34101)]
        void SelectContextMenuItemByText([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);

        [System.Runtime.InteropServices.DispIdAttribute(34102)]
        void SelectContextMenuItemByPosition([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PositionDesc);
    }
}
#pragma warning restore 1591
