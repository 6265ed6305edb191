// Stand-in for the regional net-state echo servers (Net.SingleNetState): every UDP probe on ports 7990-7999 is sent straight back.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer
{
    public sealed class EchoService
    {
        public const int FirstPort = 7990, LastPort = 7999;
        readonly List<UdpClient> sockets = new List<UdpClient>();
        volatile bool stopped;

        public void Start()
        {
            for (int port = FirstPort; port <= LastPort; port++)
            {
                var udp = new UdpClient(AddressFamily.InterNetwork);
                udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                try { udp.Client.Bind(new IPEndPoint(IPAddress.Parse(Server.Host), port)); }
                catch (SocketException) { udp.Dispose(); continue; }
                sockets.Add(udp);
                new Thread(() => Echo(udp)) { IsBackground = true, Name = "echo " + port }.Start();
            }
        }

        void Echo(UdpClient udp)
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                try
                {
                    byte[] msg = udp.Receive(ref from);
                    udp.Send(msg, msg.Length, from);
                }
                catch (SocketException) when (!stopped) { }
                catch (Exception) { return; }
            }
        }

        public void Stop()
        {
            stopped = true;
            foreach (var udp in sockets) udp.Dispose();
            sockets.Clear();
        }
    }
}
