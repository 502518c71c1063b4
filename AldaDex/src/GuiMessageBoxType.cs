/*
 * Message box kinds numbered 0 to 4 in declaration order, with MSG_TYPE_PLAIN as 4.
 */
using System;
using System.Runtime.InteropServices;

namespace AldaDex
{
	[Guid("2F5A78BF-0996-4F5F-BD78-CA606EB6C357")]
	public enum GuiMessageBoxType
	{
		MSG_TYPE_INFORMATION,
		MSG_TYPE_QUESTION,
		MSG_TYPE_WARNING,
		MSG_TYPE_ERROR,
		MSG_TYPE_PLAIN
	}
}
