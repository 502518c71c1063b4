/*
 * Declares a COM dual interface for an external object that offers the common focus, highlighting,
 * dump, context-menu and lookup members, plus selecting itself and scrolling to the left. Every
 * member is implemented by the runtime and forwarded to the COM object, so no managed code runs in
 * these methods. The member order must stay fixed to keep the vtable slots aligned.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex
{
    /// <summary>
    /// InterfaceIsDual together with TypeLibType FDual marks the interface as callable both early
    /// bound and through IDispatch. ComImport means the runtime builds no implementation of its own
    /// and only wraps an existing COM object.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("43D61F6A-338A-4613-BC3C-C795C573266E")]
    [TypeLibType(TypeLibTypeFlags.FDual)]
	[ComImport]
    public interface ISapTabTarget
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32024)]
        void SetFocus();
            
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32039)]
        bool Visualize(
			[In] bool On,
			[MarshalAs(UnmanagedType.Struct), In, Optional] object InnerObject);
            
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(31194)]
        GuiCollection DumpState(
			[In] string InnerObject);
            
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32068)]
        void ShowContextMenu();
            
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32029)]
        GuiComponent FindById(
			[In] string Id,
			[MarshalAs(UnmanagedType.Struct), In, Optional] object Raise);
            
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32026)]
        GuiComponent FindByName(
			[In] string Name,
			[In] string Type);
            
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32034)]
        GuiComponent FindByNameEx(
			[In] string Name,
			[In] int Type);
            
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32035)]
        GuiComponentCollection FindAllByName(
			[In] string Name,
			[In] string Type);
            
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32036)]
        GuiComponentCollection FindAllByNameEx(
			[In] string Name,
			[In] int Type);
            
		/// <summary>
		/// Select and ScrollToLeft take no arguments and return nothing. Without PreserveSig, a
		/// failing HRESULT from the COM object surfaces as an exception such as COMException rather
		/// than as a return value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32700)]
        void Select();
            
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32701)]
        void ScrollToLeft();
    }
}
