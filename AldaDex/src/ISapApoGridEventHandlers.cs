/*
 * Delegate types whose parameter lists mirror the grid event interface one for one, so a handler
 * can be bound to each event. ComVisible(false) keeps them out of what COM sees.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AldaDex
{
	[ComVisible(false)]
	public delegate void ISapApoGridEvents_ContextMenuRequestedEventHandler(short col, short Row);

	[ComVisible(false)]
	public delegate void ISapApoGridEvents_DoubleClickEventHandler(short col, short Row);

	[ComVisible(false)]
	public delegate void ISapApoGridEvents_GridKeyDownEventHandler(short col, short Row, short Key, short modifiers);

	[ComVisible(false)]
	public delegate void ISapApoGridEvents_GridKeyPressEventHandler(short col, short Row, short Key);

	[ComVisible(false)]
	public delegate void ISapApoGridEvents_GridKeyUpEventHandler(short col, short Row, short Key, short modifiers);

	[ComVisible(false)]
	public delegate void ISapApoGridEvents_GridStayCellEventHandler(short col, short Row);

	/// <summary>
	/// Cells are addressed by 16-bit shorts here, as in every event, and the reference text arrives
	/// as a BSTR converted to a managed string.
	/// </summary>
	[ComVisible(false)]
	public delegate void ISapApoGridEvents_PositionChangedEventHandler(short col, short Row, bool before, [MarshalAs(UnmanagedType.BStr)] string _ref);
}
