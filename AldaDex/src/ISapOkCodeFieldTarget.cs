/*
 * Declares a small dispatch-only COM interface that lets managed code focus a field object,
 * visualize it, dump its state, open its context menu or send F1, through IDispatch calls the
 * runtime builds from each DispId.
 */
namespace AldaDex
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.CompilerServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("B728044E-E7EA-4D99-A696-14FC5B0A51BF")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ISapOkCodeFieldTarget
    {
        // Methods
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32024)]
        void SetFocus();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32039)]
        bool Visualize(bool On, [Optional, MarshalAs(UnmanagedType.Struct)] object InnerObject);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(31194)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);
        
        [DispId(32068)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ShowContextMenu();
        
        /// <summary>
        /// PressF1 has its own DispId, outside the values the shared members use; it takes no
        /// arguments and returns nothing.
        /// </summary>
        [DispId(32351)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PressF1();
    }
}
