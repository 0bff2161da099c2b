/*
 * Lists active network interfaces with their first IPv4 address and picks the local IPv4 address
 * to use. GetLocalIPAddress tries three sources in order: the adapter whose physical address
 * string equals the argument, then the first IPv4 address of any interface that is up, then the
 * first IPv4 address DNS gives for the host name. It returns an empty string if none of these
 * finds an address.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace ClientSocketGUI.Utils
{
    public static class NetworkHelper
    {
        /// <summary>
        /// The string properties return empty strings in place of null addresses, so callers can
        /// compare and display them without null checks.
        /// </summary>
        public class NetworkAdapterObj
        {
            #region Properties

            public string Name { get; set; }

            public IPAddress IpAddress { get; set; }

            public PhysicalAddress PhysicalAddress { get; set; }

            #endregion

            public string IpAddressStr
            {
                get
                {
                    return IpAddress?.ToString() ?? string.Empty;
                }
            }

            public string PhysicalAddressStr
            {
                get
                {
                    return PhysicalAddress?.ToString() ?? string.Empty;
                }
            }
        }

        public static List<NetworkAdapterObj> GetNetworkAdapters()
        {
            var retVal = new List<NetworkAdapterObj>();
            // Interfaces not in the Up state are skipped, and so are up interfaces with no IPv4
            // unicast address; only the first IPv4 address of each interface is kept.
            foreach (var nwInterface in NetworkInterface.GetAllNetworkInterfaces().Where(x => x.OperationalStatus == OperationalStatus.Up))
            {
                var addrs = nwInterface.GetIPProperties().UnicastAddresses.Where(x => x.Address.AddressFamily == AddressFamily.InterNetwork).
                    Select(x => x.Address).ToList();
                if (addrs.Any())
                {
                    retVal.Add(new NetworkAdapterObj
                    {
                        IpAddress = addrs.First(),
                        Name = nwInterface.Name,
                        PhysicalAddress = nwInterface.GetPhysicalAddress()
                    });
                }
            }
            return retVal;
        }

        public static string GetLocalIPAddress(string mac)
        {
            // PhysicalAddress.ToString gives uppercase hex digits without separators, so the mac
            // argument must use that form to match.
            var nic = GetNetworkAdapters().FirstOrDefault(x => x.PhysicalAddressStr == mac);
            if (nic != null)
            {
                return nic.IpAddressStr;
            }

            foreach (var @interface in NetworkInterface.GetAllNetworkInterfaces().Where(x => x.OperationalStatus == OperationalStatus.Up))
            {
                foreach (var addr in @interface.GetIPProperties().UnicastAddresses)
                {
                    if (addr.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return addr.Address.ToString();
                    }
                }
            }

            var host = Dns.GetHostEntry(Dns.GetHostName());
            var retVal = host.AddressList.FirstOrDefault(x => x.AddressFamily == AddressFamily.InterNetwork);

            return retVal == null ? string.Empty : retVal.ToString();
        }
    }
}
