// Stand-in for the interop assembly of the Microsoft Script Control (msscript.ocx, a COM control),
// which only exists on Windows. It offers the members supportSHUTTLE's MSExcel and MSAccess call.
// It runs no script: Run throws, and the callers then fall back to language ID 1033.
using System;

namespace MSScriptControl
{
    public class ScriptControlClass
    {
        public string Language { get; set; }

        public bool UseSafeSubset { get; set; }

        public void AddCode(string code)
        {
        }

        public object Run(string procedureName, ref object[] parameters)
        {
            throw new NotSupportedException("No " + Language + " engine: the script control stand-in runs no script.");
        }
    }
}
