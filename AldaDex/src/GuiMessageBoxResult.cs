/*
 * Message box answers numbered from 0, so MSG_RESULT_CANCEL is 0 and MSG_RESULT_NO is 3.
 */
using System;
using System.Runtime.InteropServices;

namespace AldaDex
{
	[Guid("A4D353F9-D955-4E58-BD07-D775A3C4938C")]
	public enum GuiMessageBoxResult
	{
		MSG_RESULT_CANCEL,
		MSG_RESULT_OK,
		MSG_RESULT_YES,
		MSG_RESULT_NO
	}
}
