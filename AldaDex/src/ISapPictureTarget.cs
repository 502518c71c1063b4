/*
 * Declares a late-bound COM dispatch interface for a picture control, covering clicks at
 * coordinates, context-menu selection, child lookup, focus and highlighting. Calls are dispatched
 * by DispId through IDispatch, so each member binds by its id rather than its position.
 */
namespace AldaDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("C22125C1-386F-4927-87AC-F6C6722F5022"), ComImport]
    public interface ISapPictureTarget
    {
        [DispId(7)]
        void ContextMenu(int x, int y);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x7d24)]
        GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        [DispId(0x8535)]
        void SelectContextMenuItemByText([MarshalAs(UnmanagedType.BStr)] string Text);
        [DispId(0x7d18)]
        void SetFocus();
        [DispId(1)]
        void Click();
        [DispId(2)]
        void DoubleClick();
        [DispId(0x7d44)]
        void ShowContextMenu();
        [DispId(0x7d22)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        [DispId(0x7d1d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [Optional, MarshalAs(UnmanagedType.Struct)] object Raise);
        [DispId(0x8536)]
        void SelectContextMenuItemByPosition([MarshalAs(UnmanagedType.BStr)] string PositionDesc);
        [DispId(0x8534)]
        void SelectContextMenuItem([MarshalAs(UnmanagedType.BStr)] string FunctionCode);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x7d23)]
        GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x7d1a)]
        GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        /// <summary>
        /// Clicks come in picture-area and control-area variants, with ids 3 to 6 for the single
        /// and double forms. On this side they differ only in the id the server receives.
        /// </summary>
        [DispId(3)]
        void ClickPictureArea(int x, int y);
        [DispId(0x7d27)]
        bool Visualize(bool On, [Optional, MarshalAs(UnmanagedType.Struct)] object InnerObject);
        [DispId(4)]
        void DoubleClickPictureArea(int x, int y);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x79da)]
        GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        [DispId(5)]
        void ClickControlArea(int x, int y);
        [DispId(6)]
        void DoubleClickControlArea(int x, int y);
    }
}
