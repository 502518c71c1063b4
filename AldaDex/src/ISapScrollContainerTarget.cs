/*
 * Declares a late-bound COM dispatch interface for a scroll container, with child lookup, focus,
 * context menu, highlighting and state dumps. Its members use the same DispIds as the matching
 * members on the screen and picture interfaces.
 */
namespace AldaDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDispatchable), ComImport, Guid("04CDD9A8-1CC5-42CD-A381-8EDAE68B75F9"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISapScrollContainerTarget
    {
        [DispId(0x7d1a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x79da)]
        GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        [DispId(0x7d18)]
        void SetFocus();
        /// <summary>
        /// FindAllByName returns a component collection, whereas DumpState returns a different
        /// collection interface. The two are not interchangeable in C#.
        /// </summary>
        [DispId(0x7d23)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x7d1d)]
        GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [Optional, MarshalAs(UnmanagedType.Struct)] object Raise);
        /// <summary>
        /// As in the other interfaces here, FindByNameEx passes Type as an int instead of a string.
        /// </summary>
        [DispId(0x7d22)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x7d24)]
        GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);
        [DispId(0x7d44)]
        void ShowContextMenu();
        /// <summary>
        /// Visualize takes On and returns a bool, and its InnerObject may be omitted from C#.
        /// </summary>
        [DispId(0x7d27)]
        bool Visualize(bool On, [Optional, MarshalAs(UnmanagedType.Struct)] object InnerObject);
    }
}
