using System;
using System.Linq;
using System.Net.NetworkInformation;

namespace QuaveTro.Common
{
    public static class HostHelper
    {
        /// <summary>
        /// MAC address (12 hex digits) of the first non-loopback network interface by id; "" when there is none.
        /// </summary>
        public static string getLocalMac()
        {
            try
            {
                return NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .Select(n => new { n.Id, Mac = n.GetPhysicalAddress().ToString() })
                    .Where(n => n.Mac.Length > 0 && n.Mac.Trim('0').Length > 0)
                    .OrderBy(n => n.Id, StringComparer.Ordinal)
                    .Select(n => n.Mac)
                    .FirstOrDefault() ?? "";
            }
            catch
            {
                return "";
            }
        }
    }
}
