/*
 * Collects every logged error into one numbered, newline-separated static message such as "1.
 * target: error", with Number counting the entries.
 */
using System;
namespace supportSHUTTLE
{
	public static class ErrorObject
	{
		public static int Number;

		public static string Message;

		public static void Append(string pstrTarget, string pstrError)
		{
			ErrorObject.Number++;
			ErrorObject.Message = string.Concat(new string[] { ErrorObject.Message, ErrorObject.Number.ToString(), ". ", pstrTarget, ": ", pstrError, Environment.NewLine });
		}
	}
}
