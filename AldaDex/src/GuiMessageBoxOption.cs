/*
 * Button sets for a message box, numbered 0 to 2 in declaration order.
 */
using System;
using System.Runtime.InteropServices;

namespace AldaDex
{
	[Guid("1E75235B-4FEA-4BD9-B4EA-B24E4521F1C0")]
	public enum GuiMessageBoxOption
	{
		MSG_OPTION_OK,
		MSG_OPTION_YESNO,
		MSG_OPTION_OKCANCEL
	}
}
