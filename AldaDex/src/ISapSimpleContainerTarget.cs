/*
 * Declares a dispatch-only COM interface for a container element, covering focus, highlighting,
 * state dumps and lookup of child components. Every call goes through IDispatch by DispId, so the
 * ids and the BSTR, VARIANT and interface-pointer marshaling must match the COM type library
 * exactly.
 */
namespace AldaDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("5D3F39A2-8265-4BA4-97EE-A701E461A7DD"), TypeLibType((short)4096), InterfaceType((short)2)]
    public interface ISapSimpleContainerTarget
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7d18)]
        void SetFocus();
        /// <summary>
        /// InnerObject is an optional VARIANT; a C# caller may leave it out, and the compiler then
        /// passes Type.Missing in its place.
        /// </summary>
        [DispId(0x7d27), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Visualize(bool On, [Optional, MarshalAs(UnmanagedType.Struct)] object InnerObject);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x79da)]
        GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7d44)]
        void ShowContextMenu();
        /// <summary>
        /// Raise is also an optional VARIANT; whatever it controls is decided by the COM object,
        /// and the managed side only forwards it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7d1d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [Optional, MarshalAs(UnmanagedType.Struct)] object Raise);
        /// <summary>
        /// FindByName and FindAllByName pass the type as a BSTR, while the Ex variants below take
        /// it as an int. The single-result forms return GuiComponent and the All forms return a
        /// GuiComponentCollection.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x7d1a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7d22)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        [DispId(0x7d23), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        [DispId(0x7d24), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        /// <summary>
        /// GetListProperty and GetListPropertyNonRec share the same string-in, string-out shape and
        /// differ only in DispId, so swapping their ids would silently call the other method.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7d67)]
        string GetListProperty([MarshalAs(UnmanagedType.BStr)] string Property);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7d68)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetListPropertyNonRec([MarshalAs(UnmanagedType.BStr)] string Property);
    }
}
