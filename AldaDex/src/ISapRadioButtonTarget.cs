/*
 * Declares a late-bound COM dispatch interface for a radio button, offering selection, focus,
 * context menu, highlighting and state dumps. Each member is bound to the server by its DispId.
 */
namespace AldaDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("7C4A308A-F2A4-4240-9977-A2A180418230"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), ComImport]
    public interface ISapRadioButtonTarget
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x79da)]
        GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        [DispId(0x7d27)]
        bool Visualize(bool On, [Optional, MarshalAs(UnmanagedType.Struct)] object InnerObject);
        [DispId(0x7d44)]
        void ShowContextMenu();
        [DispId(0x7d18)]
        void SetFocus();
        /// <summary>
        /// Select uses id 0x7EF5, which no other interface in these files uses.
        /// </summary>
        [DispId(0x7ef5)]
        void Select();
    }
}
