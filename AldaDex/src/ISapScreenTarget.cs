/*
 * Declares a late-bound COM dispatch interface for a screen, covering child lookup by id, name or
 * label, context-menu selection, list navigation, focus and highlighting. Members bind by DispId
 * through IDispatch. The find methods return further COM interfaces, which the runtime wraps for
 * managed callers.
 */
namespace AldaDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport, Guid("8BEBB8D7-2D58-48C5-9CA2-BD28C9E74AEE")]
    public interface ISapScreenTarget
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x7d24)]
        GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        /// <summary>
        /// The three SelectContextMenuItem variants take a function code, a text or a position
        /// description, each marshalled as a BSTR.
        /// </summary>
        [DispId(0x8536)]
        void SelectContextMenuItemByPosition([MarshalAs(UnmanagedType.BStr)] string PositionDesc);
        [DispId(0x8535)]
        void SelectContextMenuItemByText([MarshalAs(UnmanagedType.BStr)] string Text);
        [DispId(0x8534)]
        void SelectContextMenuItem([MarshalAs(UnmanagedType.BStr)] string FunctionCode);
        [DispId(0x7d22)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x7d23)]
        GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        [DispId(0x7d44)]
        void ShowContextMenu();
        /// <summary>
        /// FHidden only hides ListNavigate from type-library browsers. It keeps id 0x7F5D and stays
        /// callable through this interface.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x7f5d)]
        void ListNavigate([MarshalAs(UnmanagedType.BStr)] string NavType);
        [DispId(0x7d27)]
        bool Visualize(bool On, [Optional, MarshalAs(UnmanagedType.Struct)] object InnerObject);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x7d1d)]
        GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [Optional, MarshalAs(UnmanagedType.Struct)] object Raise);
        [DispId(0x7d1a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        /// <summary>
        /// FindByLabel is the only label lookup among these interfaces. Like FindByName, it takes
        /// Type as a BSTR string.
        /// </summary>
        [DispId(0x7d1b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindByLabel([MarshalAs(UnmanagedType.BStr)] string Text, [MarshalAs(UnmanagedType.BStr)] string Type);
        /// <summary>
        /// DumpState's InnerObject is a required BSTR, while Visualize's InnerObject is an optional
        /// VARIANT, so the same parameter name carries different marshalling.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x79da)]
        GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        [DispId(0x7d18)]
        void SetFocus();
    }
}
