/*
 * Measures latency and loss to one server address of a region. The constructor picks a server port
 * and Init binds a local port, creates 100 packet records and starts a listener thread and a
 * sender thread. The sender sends 100 one-byte packets tagged with their index, 20 ms apart, waits
 * 2 s, then closes the socket and reports ping and drop to the NetStateManager. If nothing came
 * back, it probes the region's next address; when the list runs out, it only counts the region as
 * finished.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using UnityEngine;
using System.Net.Sockets;
using Proto;
using IPEndPoint = System.Net.IPEndPoint;

namespace Net
{
    public class SingleNetState
    {
        public static int TryCount = 100;
        public static int TryDuration = 20;
        public static int EndWait = 2000;
        public NetStateManager Manager;
        public UdpClient UdpClient;
        public string Region;
        public string IP;
        public IPEndPoint ServerIP;
        public bool AnyResp;
        public bool Quit;

        public Dictionary<int, Package> PackageDic = new Dictionary<int, Package>();
        public Thread ListenThread;
        public Thread SendThread;

        public SingleNetState(NetStateManager manager, string region, string ip)
        {
            var r = new System.Random();
            Manager = manager;
            Region = region;
            IP = ip;
            // Random.Next excludes its upper bound, so the server port is between 7990 and 7999.
            ServerIP = new IPEndPoint(IPAddress.Parse(ip), r.Next(7990, 8000));
            Debug.Log(ServerIP);
            Init();
        }

        public void Init()
        {
            UdpClient = new System.Net.Sockets.UdpClient(Define.Port.GetFirstAvailablePort());
            ListenThread = new Thread(Listening);
            SendThread = new Thread(Sending);
            // The records are created before the threads start, so Send and Back find IDs 0 to 99
            // in place.
            for (int i = 0; i < TryCount; i++)
            {
                PackageDic.Add(i, new Package(i));
            }

            ListenThread.Start();
            SendThread.Start();
        }

        public void Back(int ID)
        {
            AnyResp = true;
            // The ID is the single byte echoed back, and the ping is the round trip in
            // milliseconds since that packet was sent.
            PackageDic[ID].Ping = (int) (DateTime.Now - PackageDic[ID].SendTime).TotalMilliseconds;
        }

        public void Send(int ID)
        {
            PackageDic[ID].SendTime = DateTime.Now;
            UdpClient.Send(new byte[] {(byte) ID}, 1, ServerIP);
        }

        public int[] Result()
        {
            int count = 0;
            int sum = 0;
            if (AnyResp)
            {
                foreach (var a in PackageDic.Values)
                {
                    if (a.Ping != -1)
                    {
                        count++;
                        sum += a.Ping;
                    }
                }

                // Example: 90 replies totalling 4500 ms give a ping of 4500 / 90 = 50 and a drop
                // of (100 − 90) × 100 / 100 = 10%.
                int ping = sum / count;
                int drop = (int) ((TryCount - count) * 100f / TryCount);
                Debug.LogFormat("Ping: [{0}] = {1}/{2}  Drop: [{3}%] = {4}/{5}", ping, sum, count, drop, TryCount - count,
                    TryCount);
                return new int[] {ping, drop};
            }

            return null;
        }

        public void Listening()
        {
            IPEndPoint ip = null;
            while (!Quit)
            {
                var msg = new byte[1];
                try
                {
                    msg = UdpClient.Receive(ref ip);
                    Back(msg[0]);
                }
                catch (Exception)
                {
                    // Close makes the blocked Receive throw or come back empty; that ends the
                    // listen thread.
                    break;
                }
            }
        }

        public void Sending()
        {
            for (int i = 0; i < TryCount; i++)
            {
                Send(i);
                Thread.Sleep(TryDuration);
            }

            // The 2 s wait lets late replies arrive before Close ends the listener.
            Thread.Sleep(EndWait);
            Quit = true;
            UdpClient.Close();
            int[] result = Result();
            if (result != null)
            {
                Manager.NetState.Add(Region, result);
                Manager.EndCount++;
            }
            else
            {
                // Addresses are tried in list order; a region where no address answers still
                // increments EndCount once, so it is counted as finished.
                int our = Manager.RegionDic[Region].IndexOf(IP);
                if (our < Manager.RegionDic[Region].Count - 1)
                {
                    Manager.SingleNetStateGroup.Add(new SingleNetState(Manager, Region,
                        Manager.RegionDic[Region][our + 1]));
                }
                else
                {
                    Manager.EndCount++;
                }
            }
        }
    }

    public class Package
    {
        public int ID;
        public int Ping = -1;
        public DateTime SendTime;
        public Package(int id) => ID = id;
    }
}
