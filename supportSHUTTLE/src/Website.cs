/*
 * Reports "TRUE" when a request to the URL gets a response and "FALSE" on any failure; a malformed
 * URL throws from the Uri constructor instead.
 */
using System;
using System.Net;
namespace supportSHUTTLE
{
	internal class Website
	{
		public static string Reachability(string pstrURL)
		{
			Uri uri = new Uri(pstrURL);
			WebRequest webRequest;
			string result;
			try
			{
				webRequest = WebRequest.Create(uri);
				webRequest.GetResponse().Close();
				webRequest = null;
				result = "TRUE";
			}
			catch
			{
				webRequest = null;
				result = "FALSE";
			}
			return result;
		}
	}
}
