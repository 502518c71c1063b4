/*
 * String names of output destinations; XMLforms holds the value "XMLForms", whose case differs
 * from the member name.
 */
namespace Talberen.Client.Central.Components
{
    public struct DestinationType
    {
        public const string MSExcel = "MSExcel";
        public const string MSAccess = "MSAccess";
        public const string XMLforms = "XMLForms";
    }
}
