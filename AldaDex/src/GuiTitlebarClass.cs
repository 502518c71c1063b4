/*
 * Maps a title bar's COM methods to managed extern calls, using the same members and dispatch ids
 * as the generic part of GuiTableControlClass: focus, visualization, state dump, context menu and
 * the Find lookups. It adds no title-bar-specific method, and COM interop supplies every body.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex
{
    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so callers go through the implemented
    /// interfaces.
    /// </summary>
    [ComImport]
    [Guid("8C40E983-2D67-4CF1-84A0-8A0DB40898E0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GuiTitlebarClass : ISapTitleBarTarget, GuiTitlebar
    {
        [DispId(32024)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetFocus();

        /// <summary>
        /// InnerObject may be omitted; C# then passes Missing.Value, which interop sends as a
        /// VARIANT that marks the parameter absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32039)]
        public virtual extern bool Visualize(bool On, [Optional][MarshalAs(UnmanagedType.Struct)] object InnerObject);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(31194)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32068)]
        public virtual extern void ShowContextMenu();

        /// <summary>
        /// Id is a required BSTR, and Raise is optional in the same way as Visualize's InnerObject.
        /// </summary>
        [DispId(32029)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [Optional] [MarshalAs(UnmanagedType.Struct)] object Raise);

        [DispId(32026)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);

        /// <summary>
        /// FindByNameEx and FindAllByNameEx take the type as an int where FindByName and
        /// FindAllByName take a BSTR, and the All forms return a GuiComponentCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32034)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);

        [DispId(32035)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(32036)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
    }
}
