/*
 * Entry point that records the executable's folder, where the config, schema and stylesheet are
 * looked up, clears the shared error state, and builds and runs one report.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace supportSHUTTLE
{
    static class Program
    {
        
        [STAThread]
        static void Main()
        {
            Common.XmlFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            ErrorObject.Number = 0;
            ErrorObject.Message = string.Empty;

            ParseConfig objConfig = new ParseConfig();
            objConfig.Parse();
        }

    }
}
