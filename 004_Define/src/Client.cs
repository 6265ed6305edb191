/*
 * Static UDP client for the battle connection. InitSocket stops any earlier session, binds a fresh
 * UdpClient and starts three threads. MainReceiving reads datagrams and passes them through
 * ProcessOrders, Resending polls OM's per-endpoint order groups every 100 ms and re-sends what
 * they return, and Pinging sends time-sync pings while a match runs. The threads share the static
 * socket, the OM order table and the isQuit flag that ends their loops. Outgoing data goes either
 * through OM.SendOut (the _B methods) or straight to the socket (the _N methods).
 */
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using Proto;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Define;
using System.Linq;
using ProtoBuf;
using Object = UnityEngine.Object;
using IPEndPoint = System.Net.IPEndPoint;

public static class Client
{
    public static OrderManager OM = new OrderManager();
    public static List<Order> TempOrder;
    public static Thread MainRecv_Thread = null;
    public static Thread Resend_Thread = null;
    public static Thread Ping_Thread = null;
    public static UdpClient Client_S = null;

    public static bool network = false;

    public static Datapanel PingPanel;
    public static DateTime TimeSyncStart;

    public static IPEndPoint PingServer;
    public static IPEndPoint SubPingServer;
    public static bool PingMain = true;
    public static LostConnectPanel LostConnectPanel;

    public static MsgPair tempmsg = new MsgPair();

    public static bool isQuit = false;

    public static long InCount, InSum, OutCount, OutSum;
    public static DateTime start;

    public static void ProcessOrders(byte[] msg, IPEndPoint ip)
    {
        try
        {
            OrderList orderList = null;
            // Each datagram is one protobuf OrderList; a parse failure falls into the catch below,
            // and the datagram is logged and dropped.
            orderList = ProtobufHelper.Instance.DeSerialize<OrderList>(msg);


            List<Order> TempList = new List<Order>();
            for (int i = 0; i < orderList.Orders.Count; i++)
            {
                TempList.Add(orderList.Orders[i]);
            }

            TempOrder = TempList;

            List<Order> ordersToProcess = null;
            ACK TempAck = null;
            // OM decides which of the received orders are to be handled and builds the ACK for
            // this batch.
            ordersToProcess = OM.ProcessOrders(ip, TempOrder, out TempAck);
            // A lone ACK is not acknowledged, so the two sides never trade ACKs for ACKs forever.
            if (!IsACK(TempOrder))
                Send(ip, new List<Order>() {new Order(TempAck)});
            if (ordersToProcess.Count > 0)
            {
                for (int i = 0; i < ordersToProcess.Count; i++)
                {
                    if (ordersToProcess[i] != null)
                        Processer.ProcessOrder(ip, ordersToProcess[i]);
                }
            }
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }
    }

    /// <summary>
    /// A message counts as an ACK only when it holds exactly one order that carries nothing but
    /// acknowledgement data.
    /// </summary>
    public static bool IsACK(List<Order> orders)
    {
        return orders.Count == 1 && orders[0].IsACK;
    }

    /// <summary>
    /// Pings go to the main server while PingMain is true, and to the backup endpoint otherwise.
    /// </summary>
    public static IPEndPoint CurrentPingServer => PingMain ? PingServer : SubPingServer;

    public static void InitSocket()
    {
        // Setting isQuit and sleeping 200 ms gives the old loops time to see the flag before their
        // socket is closed.
        if (!isQuit)
        {
            isQuit = true;
            Thread.Sleep(200);
        }

        network = true;
        if (Client_S != null)
        {
            // Closing the old socket makes a thread blocked in Receive return with an exception,
            // so that thread can be joined below.
            Client_S.Close();
        }

        // JoinOld skips the current thread, so InitSocket can run on one of these threads without
        // waiting on itself.
        JoinOld(MainRecv_Thread);
        JoinOld(Resend_Thread);
        JoinOld(Ping_Thread);

        try
        {
            System.Random random = new System.Random();
            // The search starts at a random port from 12345 to 19344 and counts up until a bind
            // succeeds: if 15000 is taken, 15001 is tried next.
            int port = 12345 + random.Next(0, 7000);
            bool b = false;
            while (!b)
            {
                try
                {
                    Client_S = new UdpClient(port);
                    b = true;
                }
                catch (Exception)
                {
                    port++;
                }
            }
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }

        try
        {
            OM.OrderDic = new Dictionary<IPEndPoint, OrderManager.OrderGroup>();


            // isQuit is cleared after the new order table exists and before the threads start,
            // because every loop exits when it is set.
            isQuit = false;

            MainRecv_Thread = new Thread(MainReceiving);
            Resend_Thread = new Thread(Resending);

            MainRecv_Thread.Start();
            Resend_Thread.Start();
            Ping_Thread = new Thread(Pinging);
            Ping_Thread.Start();
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
        }
    }

    private static void JoinOld(Thread t)
    {
        if (t != null && t != Thread.CurrentThread)
            t.Join();
    }

    public static void Pinging()
    {
        while (!isQuit)
        {
            if (Static.Server.Battle != null && Static.Match.GameState > MatchState.Idle)
            {
                TimeSync();
                // The ping interval grows with the square of XTime.SpanList.Count: 50 ms at 0
                // entries, and 50 + 237 = 287 ms at 10 entries (2.375 × 100, truncated).
                Thread.Sleep(50 + (int) (2.375 * Math.Pow(XTime.SpanList.Count, 2)));
            }
            else
            {
                Thread.Sleep(1000);
            }
        }
    }

    public static void TimeSync()
    {
        if (Client_S != null)
        {
            TimeSyncStart = DateTime.Now;
            // The ping is sent with _N, so it bypasses OM; a lost ping is not re-sent, and the
            // next loop pass sends a new one.
            SendCorder_N(CurrentPingServer, Corder.Ping, null);
            // The lost-connection panel opens only when all of these hold: the last time sync is
            // over 8 s old, the match is not loading, the config allows it, the game started more
            // than 15 s ago, and Loading.GameStart is more than 10 s in the past.
            if ((DateTime.Now - Processer.LastTimeSync).TotalSeconds > 8 && Static.Match.GameState != MatchState.Loading
                                                                         && Static.Config.Abletolostnet)
            {
                if ((XTime.Now - Static.Game.Start).TotalSeconds > 15 && LostConnectPanel != null)
                {
                    if ((DateTime.Now - Loading.GameStart).TotalSeconds > 10)
                    {
                        LostConnectPanel.active = true;
                    }
                }
            }
        }
    }

    private static void Send(IPEndPoint ip, byte[] msg)
    {
        try
        {
            Client_S.Send(msg, msg.Length, ip);
            OutCount++;
            OutSum += msg.Length;
        }
        catch (Exception ex)
        {
            Debug.Log(ex);
        }
    }

    public static void Send(IPEndPoint ip, List<Order> orders)
    {
        byte[] msgToSend = ProtobufHelper.Instance.Serialize(orders);
        Send(ip, msgToSend);
    }

    public static void Send_B(IPEndPoint ip, Order order)
    {
        // The list that OM.SendOut returns for this endpoint is what goes on the wire, not the
        // lone order passed in.
        List<Order> orders = OM.SendOut(ip, order, false);
        Send(ip, orders);
    }

    public static void Send_N(IPEndPoint ip, Order order)
    {
        Send(ip, new List<Order>() {order});
    }

    public static void SendCorder_B(IPEndPoint ip, Corder order, byte[] msg)
    {
        Order or = new Order(new NullInt((int) order), msg, null);
        Send_B(ip, or);
    }

    public static void SendCorder_N(IPEndPoint ip, Corder order, byte[] msg)
    {
        Send_N(ip, new Order(new NullInt((int) order), msg, null));
    }

    public static void Sync(SyncType type, int Value, bool back)
    {
        CtoS client = new CtoS()
        {
            RoomID = Static.Battle.RoomID,
            Onlycode = Static.Player.UID
        };
        client.Info = new SyncInfo((int) type, Value);
        byte[] msgToSend = ProtobufHelper.Instance.Serialize(client);
        if (!back)
        {
            SendCorder_N(Static.Server.Battle, Corder.SyncInfo, msgToSend);
        }
        else
        {
            SendCorder_B(Static.Server.Battle, Corder.SyncInfo, msgToSend);
        }
    }

    public static void MainReceiving()
    {
        start = DateTime.Now;
        try
        {
            TimeSync();
            // The loop also ends once InitSocket has installed a newer receive thread.
            while (!isQuit && MainRecv_Thread == Thread.CurrentThread)
            {
                byte[] msg = new byte[8192];
                try
                {
                    // tempmsg.ip is a shared static that Receive fills with the sender's address;
                    // ProcessOrders reads it right after.
                    msg = Client_S.Receive(ref tempmsg.ip);
                    InCount++;
                    InSum += msg.Length;
                }
                catch (Exception ex)
                {
                    Debug.LogError(ex);
                    switch (ex.GetType().Name)
                    {
                        case "SocketException":
                            break;
                        default:
                            Debug.Log(ex);
                            break;
                    }

                    // Receive errors, including the one raised when the socket closes, skip to the
                    // next pass, where the while condition decides whether to stop.
                    continue;
                }

                try
                {
                    if (msg.Length > 0)
                    {
                        ProcessOrders(msg, tempmsg.ip);
                    }
                }
                catch (Exception ex)
                {
                    Debug.Log(ex);
                    Debug.Log(msg.Expande(16));
                }
            }
        }
        catch (Exception exception)
        {
            Debug.Log(exception);
        }
    }

    public static void Resending()
    {
        int count = 0;
        while (!isQuit)
        {
            // The lock is held for the whole pass, so code that locks the same dictionary cannot
            // change it while it is enumerated.
            lock (OM.OrderDic)
            foreach (IPEndPoint key in OM.OrderDic.Keys)
            {
                List<Order> orders;
                if (OM.OrderDic[key].Resends(out orders))
                {
                    if (isQuit) break;
                    Debug.Log((isQuit + "重发" + key + "Current:" + OM.OrderDic[key].OutCurrent + Json.GetJson(orders)));
                    Send(key, orders);
                }
            }

            count++;
            // OM.Clean runs on every 101st pass, roughly every ten seconds given the 100 ms sleep.
            if (count > 100)
            {
                OM.Clean();
                count = 0;
            }

            Thread.Sleep(100);
        }
    }
}
