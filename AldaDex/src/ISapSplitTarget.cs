/*
 * Declares a COM dual interface through which managed code drives an external object that offers
 * focus, highlighting, state dumping, context-menu selection, lookup of child components, and row
 * and column sizing by numeric id. The runtime supplies every method body. Each call is forwarded
 * either through the interface's vtable or, late bound, through IDispatch using the member's
 * DispId. Members must stay in their declared order, because for a ComImport interface that order
 * fixes the vtable slot each call lands in.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex
{
    /// <summary>
    /// The Guid is the interface id the runtime asks the COM object for, so changing it makes casts
    /// to ISapSplitTarget fail.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("A4AA73C5-8A4E-493E-A63B-C767F92B8A70")]
    [TypeLibType(TypeLibTypeFlags.FDual)]
	[ComImport]
    public interface ISapSplitTarget
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32024)]
        void SetFocus();
            
		/// <summary>
		/// On and the return value marshal as VARIANT_BOOL, the COM interop default for bool.
		/// InnerObject travels as a VARIANT, and C# callers may omit it because it is marked
		/// Optional.
		/// </summary>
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
		/// The result comes back as a COM interface pointer wrapped for managed use, and Id is
		/// passed as a BSTR.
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
            
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(34100)]
        void SelectContextMenuItem(
			[In] string FunctionCode);
            
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(34101)]
        void SelectContextMenuItemByText(
			[In] string Text);
            
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(34102)]
        void SelectContextMenuItemByPosition(
			[In] string PositionDesc);
            
        /// <summary>
        /// The shared members above carry DispIds between 31000 and 34700, while these four sizing
        /// members use DispIds 1 to 4. Row and column sizes are plain 32-bit integers keyed by Id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
		void SetRowSize(
			[In] int Id,
			[In] int Size);
            
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
		int GetRowSize(
			[In] int Id);
            
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
		void SetColSize(
			[In] int Id,
			[In] int Size);
            
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
		int GetColSize(
			[In] int Id);
    }
}
