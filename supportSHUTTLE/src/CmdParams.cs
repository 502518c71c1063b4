/*
 * Parses a command line of the form Header{name:value;name:value} into a CMDParams holding a
 * header and an array of name/value entries. One overload reads the first argument after the
 * program path, and the other parses a given string. Both share the same splitting steps. On any
 * exception both log it to ErrorObject and return a fresh empty CMDParams.
 */
using System;
namespace supportSHUTTLE
{
	internal class CmdParams
	{
		private const int intParamReadOffset = 1;

		internal static CMDParams Read()
		{
			CMDParams parameters;
			CMDParams result;
			parameters = new CMDParams();
			try
			{
				// Index 0 is the program path, so parsing starts at the first real argument; with
				// no argument the empty CMDParams is returned.
				if (Environment.GetCommandLineArgs().Length > 1)
				{
					string commandLine = Environment.GetCommandLineArgs()[1];
					char[] sectionSeparator = new char[1];
					sectionSeparator[0] = '}';
					string[] sections = commandLine.Split(sectionSeparator);
					for (int i = 0; i < sections.Length; i++)
					{
						string section = sections[i];
						if (!string.IsNullOrEmpty(section.Trim()))
						{
							// Each '}'-terminated section overwrites Header and objData, so only
							// the last non-blank section survives. A section without '{' makes
							// IndexOf return -1 and Substring throw, which ends in the catch.
							string header = section.Substring(0, section.IndexOf('{'));
							string body = section.Substring(section.IndexOf('{') + 1);
							char[] itemSeparator = new char[1];
							itemSeparator[0] = ';';
							string[] items = body.Split(itemSeparator);
							short index = 0;
							parameters.Header = header;
							// The array is sized to every ';' item, blanks included, and index
							// still advances on blanks, so array positions match item positions:
							// "Run{a:1;}" gives two slots, with the second left unset.
							parameters.objData = new Data[items.Length];
							for (int j = 0; j < items.Length; j++)
							{
								string item = items[j];
								if (!string.IsNullOrEmpty(item.Trim()))
								{
									char[] pairSeparator = new char[1];
									pairSeparator[0] = ':';
									// An item without ':' has no pair[1] and throws into the
									// catch; any text after a second ':' is dropped.
									string[] pair = item.Split(pairSeparator);
									if (pair[0] != null)
									{
										parameters.objData[index].Name = pair[0];
									}
									if (pair[1] != null)
									{
										parameters.objData[index].Value = pair[1];
									}
								}
								index++;
							}
						}
					}
				}
				result = parameters;
			}
			catch (Exception exception)
			{
				ErrorObject.Append(exception.TargetSite.ToString(), exception.Message);
				result = new CMDParams();
			}
			return result;
		}

		internal static CMDParams Read(string pstrCmd)
		{
			CMDParams parameters;
			CMDParams result;
			parameters = new CMDParams();
			try
			{
				string commandLine = pstrCmd;
				char[] sectionSeparator = new char[1];
				sectionSeparator[0] = '}';
				string[] sections = commandLine.Split(sectionSeparator);
				for (int i = 0; i < sections.Length; i++)
				{
					string section = sections[i];
					if (!string.IsNullOrEmpty(section.Trim()))
					{
						string header = section.Substring(0, section.IndexOf('{'));
						string body = section.Substring(section.IndexOf('{') + 1);
						char[] itemSeparator = new char[1];
						itemSeparator[0] = ';';
						string[] items = body.Split(itemSeparator);
						short index = 0;
						parameters.Header = header;
						parameters.objData = new Data[items.Length];
						for (int j = 0; j < items.Length; j++)
						{
							string item = items[j];
							if (!string.IsNullOrEmpty(item.Trim()))
							{
								char[] pairSeparator = new char[1];
								pairSeparator[0] = ':';
								string[] pair = item.Split(pairSeparator);
								parameters.objData[index].Name = pair[0];
								parameters.objData[index].Value = pair[1];
							}
							index++;
						}
					}
				}
				result = parameters;
			}
			catch (Exception exception)
			{
				ErrorObject.Append(exception.TargetSite.ToString(), exception.Message);
				result = new CMDParams();
			}
			return result;
		}
	}
}
