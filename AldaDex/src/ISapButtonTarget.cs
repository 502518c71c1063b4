/*
 * Declares a COM dispatch interface for a button element. Each call is sent through IDispatch
 * under its DispId, so the numbers, not the method names or their order, pick the member that runs
 * on the element.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex{
    /// <summary>
    /// Der Button erscheint als grafisch hinterlegter Schalter und wird auf Anklicken
    /// funktionsaktiv.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("BF2795AC-C5F1-48FC-B23C-0511A76230F5")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISapButtonTarget {
        /// <summary>
        /// Uses DispId 32024, the same as SetFocus in the other target interfaces here, so each of
        /// them reaches the same element member.
        /// </summary>
        [DispId(32024)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetFocus();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32039)]
        bool Visualize(bool On, [Optional][MarshalAs(UnmanagedType.Struct)] object InnerObject);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(31194)]
        GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);

        [DispId(32068)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShowContextMenu();

        /// <summary>
        /// Press is the only member beyond the four shared with the box and text field interfaces.
        /// Its DispId 32200 must match the element's dispatch table, or the call fails at run time.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32200)]
        void Press();
    }
}
