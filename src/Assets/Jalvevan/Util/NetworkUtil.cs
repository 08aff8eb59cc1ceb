// The project's network helper: this machine's local address and connection type.
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using ConnectionType = global::Jalvevan.Store.DataModel.NetworkConnectionType.ConnectionType;

namespace Assets.Jalvevan.Util
{
    public static class NetworkUtil
    {
        /// <summary>
        /// The first address of the wanted family on an interface that is up and not loopback
        /// (IPv6 link-local addresses skipped); the loopback address if there is none.
        /// </summary>
        public static string GetLocalIp(bool ipv4 = true)
        {
            AddressFamily family = ipv4 ? AddressFamily.InterNetwork : AddressFamily.InterNetworkV6;
            foreach (NetworkInterface ni in upInterfaces())
            {
                foreach (IPAddress address in usableAddresses(ni))
                {
                    if (address.AddressFamily == family)
                    {
                        return address.ToString();
                    }
                }
            }
            return ipv4 ? IPAddress.Loopback.ToString() : IPAddress.IPv6Loopback.ToString();
        }

        /// <summary>
        /// The type of the first interface that is up, not loopback and has such an address: wireless
        /// (type or a name starting "wl") is Wifi, mobile broadband is Cell, Ethernet kinds are
        /// Ethernet; anything else, or no such interface, is Unknown.
        /// </summary>
        public static ConnectionType GetConnectionType()
        {
            foreach (NetworkInterface ni in upInterfaces())
            {
                if (!usableAddresses(ni).GetEnumerator().MoveNext())
                {
                    continue;
                }
                if (ni.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 || ni.Name.StartsWith("wl"))
                {
                    return ConnectionType.Wifi;
                }
                switch (ni.NetworkInterfaceType)
                {
                    case NetworkInterfaceType.Wwanpp:
                    case NetworkInterfaceType.Wwanpp2:
                        return ConnectionType.Cell;
                    case NetworkInterfaceType.Ethernet:
                    case NetworkInterfaceType.Ethernet3Megabit:
                    case NetworkInterfaceType.FastEthernetT:
                    case NetworkInterfaceType.FastEthernetFx:
                    case NetworkInterfaceType.GigabitEthernet:
                        return ConnectionType.Ethernet;
                    default:
                        return ConnectionType.Unknown;
                }
            }
            return ConnectionType.Unknown;
        }

        private static IEnumerable<IPAddress> usableAddresses(NetworkInterface ni)
        {
            foreach (UnicastIPAddressInformation info in ni.GetIPProperties().UnicastAddresses)
            {
                if (!IPAddress.IsLoopback(info.Address) && !info.Address.IsIPv6LinkLocal)
                {
                    yield return info.Address;
                }
            }
        }

        private static IEnumerable<NetworkInterface> upInterfaces()
        {
            NetworkInterface[] all;
            try
            {
                all = NetworkInterface.GetAllNetworkInterfaces();
            }
            catch (NetworkInformationException)
            {
                yield break;
            }
            foreach (NetworkInterface ni in all)
            {
                if (ni.OperationalStatus == OperationalStatus.Up && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                {
                    yield return ni;
                }
            }
        }
    }
}
