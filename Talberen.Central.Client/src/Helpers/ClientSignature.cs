using System.Linq;
using System.Net.NetworkInformation;

namespace Talberen.Central.Client.Helpers
{
    /// <summary>
    /// Identifies this machine to the Central server by the MAC address of its first working
    /// network interface (empty when there is none).
    /// </summary>
    public static class ClientSignature
    {
        public static string Value()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .FirstOrDefault(a => a.Length > 0) ?? string.Empty;
        }
    }
}
