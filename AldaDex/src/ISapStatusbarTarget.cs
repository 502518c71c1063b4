/*
 * Declares a COM dual interface for an external object that supports focus, highlighting, state
 * dumping, context menus, lookup of child components by id or name, and a double click that takes
 * no argument. The runtime implements every member by forwarding to the COM object, either by
 * vtable slot in declaration order or by DispId over IDispatch. Because of this, the member order
 * here is part of the binary contract.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex
{
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("B2349699-5ACB-4E07-BDC3-C39F2FF9E0BA")]
    [TypeLibType(TypeLibTypeFlags.FDual)]
	[ComImport]
    public interface ISapStatusbarTarget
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
            
		/// <summary>
		/// FindById returns a single component wrapped as a COM interface, while the FindAll
		/// variants below return a collection.
		/// </summary>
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
		/// DoubleClick takes no argument here, unlike the string-keyed DoubleClick of
		/// ISapStageTarget. It uses DispId 32750 rather than a small id.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32750)]
        void DoubleClick();
    }
}
