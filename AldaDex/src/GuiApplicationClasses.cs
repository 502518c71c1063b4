/*
 * Declares four COM-imported classes whose methods have no managed body. Each extern member is
 * bound by the runtime to the COM object registered under the class Guid, so `new` on one of these
 * classes works only where that COM server is registered. Every member carries the DispId that
 * late-bound callers use for the same operation. GuiApoGridClass and GuiApplicationClass also name
 * event source interfaces, which the runtime uses to route the COM object's outgoing events to
 * .NET handlers. The grid, bar chart and box classes share one block of focus, highlight, dump,
 * context-menu and lookup members with matching DispIds.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace AldaDex
{
	/// <summary>
	/// TypeLibType(2) marks the class as creatable. The ComSourceInterfaces string lists event
	/// interface names, each ended by a null character, with a second null closing the list.
	/// Implementing ISapApoGridEvents_Event lets handlers be attached with ordinary += syntax.
	/// </summary>
	[ComImport]
	[TypeLibType(2)]
	[ComSourceInterfaces("AldaDex.ISapApoGridEvents\u0000\u0000")]
	[Guid("FCC5F8AC-7267-465D-8730-E7F34307F78C")]
	[ClassInterface(ClassInterfaceType.None)]
	public class GuiApoGridClass : ISapApoGridTarget, GuiApoGrid, ISapApoGridEvents_Event
	{
		/// <summary>
		/// DispIds 32024 through 34102 in this block repeat unchanged in GuiBarChartClass, and the
		/// first four also repeat in GuiBoxClass. A change to one class's shared members should be
		/// matched in the others.
		/// </summary>
		[DispId(32024)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void SetFocus();

		/// <summary>
		/// InnerObject is marshalled as a VARIANT. When a C# caller omits it, the runtime sends a
		/// missing-argument value rather than null, so the COM object applies its own default. The
		/// bool returned is whatever the COM object reports.
		/// </summary>
		[DispId(32039)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern bool Visualize(bool On, [Optional][MarshalAs(UnmanagedType.Struct)] object InnerObject);

		/// <summary>
		/// The string crosses as a BSTR, and the result comes back as an interface pointer wrapped
		/// as a GuiCollection.
		/// </summary>
		[DispId(31194)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);

		/// <summary>
		/// Takes no arguments and returns nothing, so any effect is visible only through the COM
		/// object's own state.
		/// </summary>
		[DispId(32068)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void ShowContextMenu();

		/// <summary>
		/// Raise is an optional VARIANT like InnerObject above. The match is returned as the
		/// general GuiComponent interface, so callers needing a more specific interface must cast
		/// it.
		/// </summary>
		[DispId(32029)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [Optional][MarshalAs(UnmanagedType.Struct)] object Raise);

		[DispId(32026)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);

		/// <summary>
		/// Same lookup as FindByName, except the type is given as an int instead of a BSTR string.
		/// </summary>
		[DispId(32034)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);

		/// <summary>
		/// Returns a GuiComponentCollection rather than a single component. The name and type
		/// strings are passed exactly as in FindByName.
		/// </summary>
		[DispId(32035)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);

		[DispId(32036)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);

		/// <summary>
		/// Each of the three selectors takes a single BSTR. They differ only in whether it holds a
		/// function code, display text or position description.
		/// </summary>
		[DispId(34100)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void SelectContextMenuItem([MarshalAs(UnmanagedType.BStr)] string FunctionCode);

		[DispId(34101)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void SelectContextMenuItemByText([MarshalAs(UnmanagedType.BStr)] string Text);

		[DispId(34102)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void SelectContextMenuItemByPosition([MarshalAs(UnmanagedType.BStr)] string PositionDesc);

		/// <summary>
		/// Row and column indexes in the grid members are short, so callers holding an int must
		/// cast, and only values from -32768 to 32767 fit; a row of 40000, for example, cannot be
		/// expressed. The new size, by contrast, is an int. DispIds from 1 upward belong to the
		/// grid interface, and other classes here reuse those numbers for unrelated members, such
		/// as DispId 1 for SendData and GetScriptingEngine.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void ResizeRow(short Row, int Value);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void ResizeColumn(short Column, int Value);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void NoMoreRow();

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void NoMoreColumn();

		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void EnterGrid();

		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void LeaveGrid();

		/// <summary>
		/// Arguments run column first, then row, as in SetText, SetTextWithKeyAndNotify,
		/// UnSelectedCell and SetSelectedCell. Both are short, so swapping them compiles without
		/// warning.
		/// </summary>
		[DispId(30)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void SetTextAndNotify(short col, short Row, [MarshalAs(UnmanagedType.BStr)] string Value);

		/// <summary>
		/// Identical to SetTextAndNotify except for the trailing short Key.
		/// </summary>
		[DispId(31)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void SetTextWithKeyAndNotify(short col, short Row, [MarshalAs(UnmanagedType.BStr)] string Value, short Key);

		/// <summary>
		/// Same column, row, value order as SetTextAndNotify under a separate DispId (32 rather
		/// than 30).
		/// </summary>
		[DispId(32)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void SetText(short col, short Row, [MarshalAs(UnmanagedType.BStr)] string Value);

		[DispId(33)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void SetSelectedRow(short Pos);

		[DispId(34)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void SetSelectedColumn(short Pos);

		[DispId(35)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void SetSelectedCell(short colPos, short rowPos);

		[DispId(36)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void UnSelectedRow(short Row);

		[DispId(37)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void UnSelectedColumn(short col);

		[DispId(38)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void UnSelectedCell(short col, short Row);

		[DispId(39)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void ScrollRow(short Row);

		[DispId(40)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void ScrollColumn(short col);

		/// <summary>
		/// Takes three shorts in the order max, step, Start. Because all share a type, a misordered
		/// call still compiles.
		/// </summary>
		[DispId(41)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void SetNavRow(short max, short step, short Start);

		[DispId(42)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void SetNavColumn(short max, short step, short Start);

		/// <summary>
		/// Takes no index, unlike the UnSelected members above, each of which names one row, column
		/// or cell.
		/// </summary>
		[DispId(43)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void DeSelectAll();
	}

	/// <summary>
	/// TypeLibType(34) combines the creatable flag (2) with the control flag (32). The event source
	/// here is _DsellerexEvents, exposed through _DsellerexEvents_Event.
	/// </summary>
	[ComImport]
	[TypeLibType(34)]
	[ComSourceInterfaces("AldaDex._DsellerexEvents\u0000\u0000")]
	[Guid("B90F32AD-859E-4EDD-BFAE-C9216849520C")]
	[ClassInterface(ClassInterfaceType.None)]
	public class GuiApplicationClass : _Dsellerex, GuiApplication, _DsellerexEvents_Event
	{
		/// <summary>
		/// Uses the same DispId 32029 and signature as FindById on the grid and bar chart classes.
		/// </summary>
		[DispId(32029)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [Optional][MarshalAs(UnmanagedType.Struct)] object Raise);

		/// <summary>
		/// Sync and Raise are both optional VARIANTs. Leaving them out sends missing-argument
		/// markers, so their effective defaults are decided by the COM object. The result is
		/// wrapped as a GuiConnection interface.
		/// </summary>
		[DispId(32905)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern GuiConnection OpenConnection([MarshalAs(UnmanagedType.BStr)] string Description, [Optional][MarshalAs(UnmanagedType.Struct)] object Sync, [Optional][MarshalAs(UnmanagedType.Struct)] object Raise);

		/// <summary>
		/// TypeLibFunc(64) sets the hidden flag, so type-library browsers do not list this member.
		/// It returns an int rather than a GuiConnection.
		/// </summary>
		[DispId(32926)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern int OpenWDConnection([MarshalAs(UnmanagedType.BStr)] string Description);

		/// <summary>
		/// Same optional Sync and Raise handling as OpenConnection, but it takes a connect string
		/// in place of a description.
		/// </summary>
		[DispId(32918)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern GuiConnection OpenConnectionByConnectionString([MarshalAs(UnmanagedType.BStr)] string ConnectString, [Optional][MarshalAs(UnmanagedType.Struct)] object Sync, [Optional][MarshalAs(UnmanagedType.Struct)] object Raise);

		/// <summary>
		/// The result is typed only as IDispatch, so callers either use it late-bound or cast it to
		/// the interface they expect.
		/// </summary>
		[DispId(32911)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern object CreateGuiCollection();

		/// <summary>
		/// Both strings cross as BSTRs, and success is reported as a bool rather than an exception.
		/// </summary>
		[DispId(32913)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern bool AddHistoryEntry([MarshalAs(UnmanagedType.BStr)] string Fieldname, [MarshalAs(UnmanagedType.BStr)] string Value);

		/// <summary>
		/// Also reports its outcome as a bool, alongside AddHistoryEntry.
		/// </summary>
		[DispId(32914)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern bool DropHistory();

		/// <summary>
		/// Hidden in the type library by TypeLibFunc(64), like OpenWDConnection.
		/// </summary>
		[DispId(32906)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void Quit();

		/// <summary>
		/// The window handle crosses as a 32-bit int under the OLE_HANDLE alias. In a 64-bit
		/// process, an IntPtr handle must therefore be narrowed to int before being passed.
		/// </summary>
		[DispId(32908)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void Ignore([ComAliasName("stdole.OLE_HANDLE")] int WindowHandle);

		/// <summary>
		/// Marked hidden under DispId 1 and returned as a plain IDispatch object, with no typed
		/// interface.
		/// </summary>
		[DispId(1)]
		[TypeLibFunc(64)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern object GetScriptingEngine();

		/// <summary>
		/// Reports its outcome as a bool, while RevokeROT below returns nothing.
		/// </summary>
		[DispId(32921)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern bool RegisterROT();

		[DispId(32923)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void RevokeROT();
	}

	/// <summary>
	/// Creatable like the grid, but it names no event source, so no .NET events can be attached
	/// through it. After the shared block, its own members address one chart at a time through a
	/// chartId.
	/// </summary>
	[ComImport]
	[TypeLibType(2)]
	[Guid("613107BB-2CB4-4A26-BF35-5B7BC7D5A9CC")]
	[ClassInterface(ClassInterfaceType.None)]
	public class GuiBarChartClass : ISapBarChartTarget, GuiBarChart
	{
		[DispId(32024)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void SetFocus();

		[DispId(32039)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern bool Visualize(bool On, [Optional][MarshalAs(UnmanagedType.Struct)] object InnerObject);

		[DispId(31194)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);

		[DispId(32068)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void ShowContextMenu();

		[DispId(32029)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern GuiComponent FindById([MarshalAs(UnmanagedType.BStr)] string Id, [Optional][MarshalAs(UnmanagedType.Struct)] object Raise);

		[DispId(32026)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern GuiComponent FindByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);

		[DispId(32034)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern GuiComponent FindByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);

		[DispId(32035)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern GuiComponentCollection FindAllByName([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Type);

		[DispId(32036)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern GuiComponentCollection FindAllByNameEx([MarshalAs(UnmanagedType.BStr)] string Name, int Type);

		[DispId(34100)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void SelectContextMenuItem([MarshalAs(UnmanagedType.BStr)] string FunctionCode);

		[DispId(34101)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void SelectContextMenuItemByText([MarshalAs(UnmanagedType.BStr)] string Text);

		[DispId(34102)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void SelectContextMenuItemByPosition([MarshalAs(UnmanagedType.BStr)] string PositionDesc);

		/// <summary>
		/// The data crosses as a single BSTR, and nothing is returned.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void SendData([MarshalAs(UnmanagedType.BStr)] string Data);

		/// <summary>
		/// GridCount, BarCount and LinkCount each take the same int chartId and return an int
		/// count.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern int GridCount(int chartId);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern int BarCount(int chartId);

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern int LinkCount(int chartId);

		/// <summary>
		/// Takes three ints in the order chartId, gridlineId, textId, and the text comes back as a
		/// BSTR. GetBarContent below follows the same order, with a barId in the middle position.
		/// </summary>
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern string GetGridLineContent(int chartId, int gridlineId, int textId);

		[DispId(7)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern string GetBarContent(int chartId, int barId, int textId);
	}

	/// <summary>
	/// Implements only the four shared members, under the same DispIds as the grid and bar chart.
	/// Unlike them, it carries no TypeLibType attribute.
	/// </summary>
	[ComImport]
	[Guid("ECBE9D8A-C3F4-4AD2-8580-D65B31A54951")]
	[ClassInterface(ClassInterfaceType.None)]
	public class GuiBoxClass : ISapBoxTarget, GuiBox
	{
		[DispId(32024)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void SetFocus();

		[DispId(32039)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern bool Visualize(bool On, [Optional][MarshalAs(UnmanagedType.Struct)] object InnerObject);

		[DispId(31194)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern GuiCollection DumpState([MarshalAs(UnmanagedType.BStr)] string InnerObject);

		[DispId(32068)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		public virtual extern void ShowContextMenu();
	}
}
