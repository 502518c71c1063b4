/*
 * Declares a COM dual interface for an external object that has the same focus, highlighting,
 * dumping, lookup and context-menu members as ISapSplitTarget, plus actions on items addressed by
 * string ids. Calls have no managed body and reach the object through the runtime, either by
 * vtable slot in declaration order or by DispId through IDispatch. Inserting or reordering members
 * shifts the slot of every member after them and breaks early-bound calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex
{
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual)]
    [Guid("481BD4B0-E8CB-47D7-88BF-F37ADE2BE342")]
	[ComImport]
    public interface ISapStageTarget
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32024)]
        void SetFocus();
            
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32039)]
        bool Visualize(
			[In] bool On,
			[MarshalAs(UnmanagedType.Struct), In, Optional] object InnerObject);
            
		/// <summary>
		/// DumpState takes InnerObject as a BSTR string, while Visualize takes it as an optional
		/// VARIANT. The returned collection comes back as a wrapped COM interface.
		/// </summary>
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
            
		/// <summary>
		/// FindByNameEx differs from FindByName only in declaring Type as a 32-bit integer instead
		/// of a BSTR string.
		/// </summary>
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
        /// DoubleClick, ContextMenu and SelectItems use DispIds 1 to 3, which ISapSplitTarget gives
        /// to its sizing members. A DispId only has meaning within the interface that declares it,
        /// so the shared numbers do not mix. strItems is passed as a single BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
		void DoubleClick(
			[In] string strId);
            
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
		void ContextMenu(
			[In] string strId);
            
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
		void SelectItems(
			[In] string strItems);
    }
}
