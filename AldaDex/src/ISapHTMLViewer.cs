/*
 * Declares a late-bound view of an HTML viewer control on a COM automation server, so managed code
 * can focus it, search its child components, drive its context menu and raise its posted-event
 * call. Every call goes through IDispatch, so the DispId on each method picks the server
 * operation, not its name or position.
 */
namespace AldaDex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface ID requested when a runtime COM object is cast to this type, and
    /// an object that lacks it makes the cast fail.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("0A740304-DC89-4D38-9F82-0F48473436B6")]
    public interface ISapHTMLViewer
    {
        [DispId(32024)]
        void SetFocus();
        /// <summary>
        /// Raise is a VARIANT, and a C# caller that leaves it out sends Type.Missing, which the
        /// server receives as an omitted argument.
        /// </summary>
        [DispId(32029)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [MarshalAs(UnmanagedType.Struct)][Optional] object Raise);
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
        /// <summary>
        /// Dispatch passes arguments by position under DispId 1, so reordering frame name, post
        /// data and URL would hand the server the wrong strings.
        /// </summary>
        [DispId(1)]
        void SapEvent([MarshalAs(UnmanagedType.BStr)] string FrameName, [MarshalAs(UnmanagedType.BStr)] string PostData, [MarshalAs(UnmanagedType.BStr)] string Url);
        [DispId(3)]
        void ContextMenu();
    }
}
