/*
 * Finds a local port number that the operating system does not report as in use.
 * GetFirstAvailablePort scans ports 5000 to 7999. For each candidate, PortIsAvailable rebuilds the
 * in-use list from PortIsUsed, which gathers the ports of active TCP listeners, active UDP
 * listeners and the local ends of TCP connections.
 */
using System.Collections.Generic;
using System.Collections;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Define
{
    public class Port
    {
        public IPEndPoint ip;

        public Port()
        {
        }

        public static int GetFirstAvailablePort()
        {
            int MAX_PORT = 8000;
            int BEGIN_PORT = 5000;
            for (int port = BEGIN_PORT; port < MAX_PORT; port++)
            {
                if (PortIsAvailable(port))
                {
                    return port;
                }
            }

            // A result of -1 means every port from 5000 to 7999 was listed as in use; callers must
            // handle it before binding.
            return -1;
        }

        public static IList PortIsUsed()
        {
            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
            IPEndPoint[] ipsTcp = ipGlobalProperties.GetActiveTcpListeners();
            IPEndPoint[] ipsUdp = ipGlobalProperties.GetActiveUdpListeners();
            TcpConnectionInformation[] tcpConnInfoArray = ipGlobalProperties.GetActiveTcpConnections();
            IList allPorts = new ArrayList();
            foreach (IPEndPoint ep in ipsTcp)
            {
                allPorts.Add(ep.Port);
            }

            foreach (IPEndPoint ep in ipsUdp)
            {
                allPorts.Add(ep.Port);
            }

            foreach (TcpConnectionInformation conn in tcpConnInfoArray)
            {
                // Local ends of TCP connections are counted too, because a port can be busy
                // without a listener; duplicates in the list do not change the result.
                allPorts.Add(conn.LocalEndPoint.Port);
            }

            return allPorts;
        }

        public static bool PortIsAvailable(int port)
        {
            bool isAvailable = true;
            IList portUsed = PortIsUsed();
            foreach (int p in portUsed)
            {
                if (p == port)
                {
                    isAvailable = false;
                    break;
                }
            }

            return isAvailable;
        }
    }
}
