namespace Telbenix.Excel9.Interop
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The spreadsheet program's workbook, as the application event delegates receive it. Nothing
    /// here calls a member of it, so none is declared.
    /// </summary>
    [ComImport, Guid("000208DA-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Workbook
    {
    }
}
