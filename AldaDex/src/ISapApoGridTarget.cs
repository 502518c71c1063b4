/*
 * Describes a grid control reached through IDispatch. The generic members reuse the menu bar's
 * DispIds (32024 to 32068), the context-menu members use 34100 to 34102, and the grid's own
 * operations use small DispIds from 1 to 43. The interface holds no managed state, and every
 * setter, selection or scroll request is dispatched straight to the COM object. Cells are always
 * addressed by 16-bit shorts, with the column first and the row second.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex
{
	/// <summary>
	/// These are the same dispatch-only flags as the menu bar interface, but the Guid differs, so
	/// the COM object must answer QueryInterface for this IID before a cast succeeds.
	/// </summary>
	[TypeLibType(4096)]
	[InterfaceType(2)]
	[Guid("9492FB11-F4BD-4242-8281-AA44895F323A")]
	[ComImport]
	public interface ISapApoGridTarget
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32024)]
		void SetFocus();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32039)]
		bool Visualize(bool On, [Optional][MarshalAs(UnmanagedType.Struct)] object InnerObject);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(31194)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32068)]
		void ShowContextMenu();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32029)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [Optional][MarshalAs(UnmanagedType.Struct)] object Raise);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32026)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32034)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32035)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32036)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);

		/// <summary>
		/// There are three ways to pick a context-menu entry: by a function code string, by its
		/// visible text, or by a position description string. All three are passed as BSTRs.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(34100)]
		void SelectContextMenuItem([MarshalAs(UnmanagedType.BStr)] string FunctionCode);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(34101)]
		void SelectContextMenuItemByText([MarshalAs(UnmanagedType.BStr)] string Text);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(34102)]
		void SelectContextMenuItemByPosition([MarshalAs(UnmanagedType.BStr)] string PositionDesc);

		/// <summary>
		/// Row is a short but the size Value is an int, so sizes above 32767 still pass while a row
		/// index above 32767 does not.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void ResizeRow(short Row, int Value);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		void ResizeColumn(short Column, int Value);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		void NoMoreRow();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(5)]
		void NoMoreColumn();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(9)]
		void EnterGrid();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(10)]
		void LeaveGrid();

		/// <summary>
		/// An int index passed through an unchecked cast wraps around: (short)40000 becomes -25536.
		/// Indexes must therefore be kept at or below 32767 before calling any cell method.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(30)]
		void SetTextAndNotify(short col, short Row, [MarshalAs(UnmanagedType.BStr)] string Value);

		/// <summary>
		/// Takes the same arguments as SetTextAndNotify, plus a short Key after the value.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(31)]
		void SetTextWithKeyAndNotify(short col, short Row, [MarshalAs(UnmanagedType.BStr)] string Value, short Key);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32)]
		void SetText(short col, short Row, [MarshalAs(UnmanagedType.BStr)] string Value);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(33)]
		void SetSelectedRow(short Pos);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(34)]
		void SetSelectedColumn(short Pos);

		/// <summary>
		/// Takes the column position first and the row position second, the same cell order the
		/// other cell methods use.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(35)]
		void SetSelectedCell(short colPos, short rowPos);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(36)]
		void UnSelectedRow(short Row);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(37)]
		void UnSelectedColumn(short col);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(38)]
		void UnSelectedCell(short col, short Row);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(39)]
		void ScrollRow(short Row);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(40)]
		void ScrollColumn(short col);

		/// <summary>
		/// The arguments are max, step and Start, in that order. All three are shorts, so the same
		/// 32767 limit applies.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(41)]
		void SetNavRow(short max, short step, short Start);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(42)]
		void SetNavColumn(short max, short step, short Start);

		/// <summary>
		/// Takes no arguments and addresses the whole grid, unlike the UnSelected methods, each of
		/// which names one row, column or cell.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(43)]
		void DeSelectAll();
	}
}
