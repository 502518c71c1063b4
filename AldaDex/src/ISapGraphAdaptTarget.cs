/*
 * Declares a dispatch-only COM interface: each call goes through IDispatch and is routed by the
 * DispId on the method, not by vtable position. A caller holds this interface on a wrapped COM
 * object. It can toggle or find inner elements, drive the context menu and set focus, and its
 * search methods return further interop interfaces for walking to child elements.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
#pragma warning disable 1591

namespace AldaDex
{
    /// <summary>
    /// ComImport with this Guid binds the interface to the existing COM definition, so the Guid and
    /// InterfaceType must stay as they are.
    /// </summary>
    [ComImport]
    [Guid("378E0B57-5FC5-49EC-A787-CDCE53F68A9A"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ISapGraphAdaptTarget
    {
        /// <summary>
        /// Each DispId must match the number the COM object assigns to that member; because calls
        /// are dispatched by these numbers, reordering the declarations does not change behaviour.
        /// The optional argument travels as a VARIANT.
        /// </summary>
        [DispId(32039), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Visualize(bool On, [MarshalAs(UnmanagedType.Struct),Optional()] object InnerObject);
        [DispId(32068), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShowContextMenu();
        /// <summary>
        /// Strings are marshaled as BSTRs, and the result comes back as a COM interface pointer.
        /// </summary>
        [DispId(32026), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(32029)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [MarshalAs(UnmanagedType.Struct), Optional] object Raise);
        /// <summary>
        /// The Ex searches take the type as an int, while FindByName and FindAllByName take it as a
        /// string.
        /// </summary>
        [DispId(32036), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        [DispId(32034), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        [DispId(32035), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(32024)]
        void SetFocus();
        /// <summary>
        /// These three select the same kind of menu entry, identified by function code, by visible
        /// text or by a position description.
        /// </summary>
        [DispId(34100), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SelectContextMenuItem([MarshalAs(UnmanagedType.BStr)] string FunctionCode);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(34101)]
        void SelectContextMenuItemByText([MarshalAs(UnmanagedType.BStr)] string Text);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(34102)]
        void SelectContextMenuItemByPosition([MarshalAs(UnmanagedType.BStr)] string PositionDesc);
        /// <summary>
        /// Here InnerObject is a BSTR string, while Visualize takes it as a VARIANT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(31194)]
        GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
    }
}
