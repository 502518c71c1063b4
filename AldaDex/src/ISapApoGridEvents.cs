/*
 * Declares the grid's outgoing event interface. The COM object raises each event by calling Invoke
 * with the DispId shown, and every signature matches a delegate declared alongside so handlers can
 * receive the arguments.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex
{
	[TypeLibType(4096)]
	[InterfaceType(2)]
	[Guid("6C72189F-22A5-4A96-A148-9A14006C0A53")]
	[ComImport]
	public interface ISapApoGridEvents
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(44)]
		void DoubleClick(short col, short Row);

		/// <summary>
		/// Besides the column and row, this event passes a bool and a BSTR reference string.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(46)]
		void PositionChanged(short col, short Row, bool before, [MarshalAs(UnmanagedType.BStr)] string _ref);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(48)]
		void GridKeyDown(short col, short Row, short Key, short modifiers);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(49)]
		void GridKeyUp(short col, short Row, short Key, short modifiers);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(50)]
		void GridKeyPress(short col, short Row, short Key);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(51)]
		void GridStayCell(short col, short Row);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(52)]
		void ContextMenuRequested(short col, short Row);
	}
}
