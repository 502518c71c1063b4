/*
 * Declares late-bound COM dispatch interfaces for table columns, table rows and a text field, and
 * each call is routed through IDispatch by its DispId rather than by vtable slot. The column and
 * row interfaces share one shape: an indexed default Item plus a positional ElementAt. The text
 * field interface exposes focus, highlighting, state dumping, a context menu and list property
 * lookups.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex {
    /// <summary>
    /// Casting a COM object to this interface queries it for the IID in the Guid attribute, so that
    /// value must match the one the object exposes.
    /// </summary>
    [ComImport]
    [DefaultMember("Item")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("14A6F75F-799F-45D3-97E6-3F5035012E52")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISapTableColumnTarget {
        /// <summary>
        /// DispId 0 is the dispatch default member, which DefaultMember names as Item, so
        /// indexer-style access resolves here. Index travels as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent Item([MarshalAs(UnmanagedType.Struct)] object Index);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(33102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent ElementAt(int Index);
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [DefaultMember("Item")]
    [Guid("61F9FC28-5278-4A02-8DD7-06DA5A035EE5")]
    public interface ISapTableRowTarget {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent Item([MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// These DispIds are the same as in the column interface, so ElementAt resolves through the
        /// same dispatch number on both.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(33102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent ElementAt(int Index);
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("B4D89EE3-6EFD-4F4C-9F42-AD42B71C8EB7")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ISapTextFieldTarget {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32024)]
        void SetFocus();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32039)]
        bool Visualize(bool On, [Optional] [MarshalAs(UnmanagedType.Struct)] object InnerObject);

        /// <summary>
        /// InnerObject crosses as a BSTR, and the result comes back as a GuiCollection interface
        /// pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(31194)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32068)]
        void ShowContextMenu();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32103)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetListProperty([MarshalAs(UnmanagedType.BStr)] string Property);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32104)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetListPropertyNonRec([MarshalAs(UnmanagedType.BStr)] string Property);
    }
}
