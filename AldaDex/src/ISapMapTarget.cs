/*
 * Declares a late-bound view of a map control on the automation server, offering focus, component
 * lookup by id or name, context-menu selection, Visualize and state dumps. Each member carries the
 * same DispId as the member of the same name on the HTML viewer view.
 */
namespace AldaDex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid differs from every other view here, so casting an object to this interface succeeds
    /// only if the server object implements this interface ID.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("B35FC94B-528E-4C0C-A396-18A0B6DB1310")]
    public interface ISapMapTarget
    {
        [DispId(32024)]
        void SetFocus();
        [DispId(32029)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [MarshalAs(UnmanagedType.Struct)][Optional] object Raise);
        /// <summary>
        /// FindByName and FindAllByName take the type as a BSTR string, while the Ex forms take it
        /// as an int. Each pair differs only in that parameter and its DispId.
        /// </summary>
        [DispId(32026)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        [DispId(32034)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, [In] int Type);
        [DispId(32035)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        [DispId(32036)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, [In] int Type);
        [DispId(34100)]
        void SelectContextMenuItem([MarshalAs(UnmanagedType.BStr)] string FunctionCode);
        [DispId(34101)]
        void SelectContextMenuItemByText([MarshalAs(UnmanagedType.BStr)] string Text);
        [DispId(34102)]
        void SelectContextMenuItemByPosition([MarshalAs(UnmanagedType.BStr)] string PositionDesc);
        [DispId(32039)]
        bool Visualize(bool On, [MarshalAs(UnmanagedType.Struct)][Optional] object InnerObject);
        [DispId(31194)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        [DispId(32068)]
        void ShowContextMenu();
    }
}
