using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Quavenor.Common
{
    public static class HostHelper
    {
        /// <summary>
        /// The first IPv4 address of this computer that is not a loopback address; the loopback
        /// address when there is no other, and an empty string when there is no IPv4 address.
        /// </summary>
        public static string GetComputerIp()
        {
            IPAddress[] addresses = Dns.GetHostAddresses(Dns.GetHostName())
                .Where(a => a.AddressFamily == AddressFamily.InterNetwork).ToArray();
            IPAddress address = addresses.FirstOrDefault(a => !IPAddress.IsLoopback(a)) ?? addresses.FirstOrDefault();
            return address == null ? string.Empty : address.ToString();
        }
    }
}
