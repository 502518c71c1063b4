/*
 * Declares a late-bound view of a main window on the same automation server. Besides the component
 * searches shared with the other views, it sends virtual keys, moves, resizes, iconifies and
 * closes the window, captures it as an image and shows message boxes. Calls go through IDispatch
 * by DispId, and shared members such as FindById and SetFocus keep the same numbers they have on
 * the other views.
 */
namespace AldaDex
{
    using System.Runtime.InteropServices;

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("B3588C87-D300-44F3-985C-C3E447DBF4C5")]
    public interface ISapMainWindowTarget
    {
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
        [DispId(32024)]
        void SetFocus();
        [DispId(32039)]
        bool Visualize(bool On, [MarshalAs(UnmanagedType.Struct)][Optional] object InnerObject);
        [DispId(32412)]
        bool IsVKeyAllowed([In] int VKey);
        [DispId(32411)]
        void SendVKey([In] int VKey);
        /// <summary>
        /// FHidden only hides MoveWindow from type-library browsers. It stays callable through this
        /// declaration, taking left, top, width and height as ints.
        /// </summary>
        [DispId(32407)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void MoveWindow([In] int Left, [In] int Top, [In] int Width, [In] int Height);
        [DispId(32408)]
        void Iconify();
        [DispId(32409)]
        void Restore();
        [DispId(32410)]
        void Maximize();
        /// <summary>
        /// HardCopy takes a file name and returns a BSTR string. HardCopyToMemory returns a raw
        /// VARIANT as object, so the caller must cast it to whatever the server places in it.
        /// </summary>
        [DispId(32415)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string HardCopy([MarshalAs(UnmanagedType.BStr)] string Filename, [MarshalAs(UnmanagedType.Struct)][Optional] object ImageType);
        [DispId(32441)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object HardCopyToMemory([MarshalAs(UnmanagedType.Struct)][Optional] object ImageType);
        [DispId(32414)]
        void Close();
        [DispId(32419)]
        int ShowMessageBox([MarshalAs(UnmanagedType.BStr)] string Title, [MarshalAs(UnmanagedType.BStr)] string Text, [In] int MsgIcon, [In] int MsgType);
        [DispId(32429)]
        void TabForward();
        [DispId(32430)]
        void TabBackward();
        [DispId(32431)]
        void JumpForward();
        [DispId(32432)]
        void JumpBackward();
        /// <summary>
        /// Both resize methods have the same signature and differ only by DispId, so swapping the
        /// two numbers would silently call the other operation with no compile error.
        /// </summary>
        [DispId(32418)]
        void ResizeWorkingPane([In] int Width, [In] int Height, [In] bool ThrowOnFail);
        [DispId(32442)]
        void ResizeWorkingPaneEx([In] int Width, [In] int Height, [In] bool ThrowOnFail);
    }
}
