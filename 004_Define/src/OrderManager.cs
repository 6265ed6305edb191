/*
 * Tracks order delivery per remote endpoint, with one OrderGroup each in OrderDic. Outgoing orders
 * get rising indexes and sit in a 32-slot resend window until the peer's ACK marks them received
 * or they are pushed out. Incoming indexes are kept in a 32-bit mask so repeats are dropped and an
 * ACK is returned. ProcessOrders registers a peer on its first non-empty batch, absorbs the ACK on
 * the batch's last order, filters the batch and yields our ACK. SendOut numbers an order and
 * returns what to transmit, Resends repeats the window after Lag ms, and Clean drops groups silent
 * for 15 seconds or flagged by Reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Proto;
using UnityEngine;
using IPEndPoint = System.Net.IPEndPoint;

public class OrderManager {
    /// <summary>
    /// Adding and removing groups locks this dictionary.
    /// </summary>
    public Dictionary<IPEndPoint, OrderGroup> OrderDic = new Dictionary<IPEndPoint, OrderGroup>();

    public OrderManager() {

    }

    /// <summary>
    /// Returns the port stored when the port-taking ProcessOrders created the group, 0 for groups
    /// made otherwise; an unknown endpoint throws KeyNotFoundException.
    /// </summary>
    public int Getfrom(IPEndPoint ip) {
        return OrderDic[ip].from;
    }

    /// <summary>
    /// Same flow as the overload below, but a newly created group also records port in from; an
    /// existing group keeps its earlier from.
    /// </summary>
    public List<Order> ProcessOrders(IPEndPoint ip, List<Order> orders, out ACK ack,int port) {
        OrderGroup group;
        List<Order> backs = new List<Order>();
        lock (OrderDic) {
            try {
                if (!OrderDic.ContainsKey(ip))
                {
                    if (orders.Count > 0)
                    {
                        if (orders.Last() != null && orders.Last().Back != null)
                        {
                            // Seeds our outgoing counter from the peer's ACK Current, so a fresh
                            // group numbers on from the index the peer last reported receiving
                            // instead of restarting at 1.
                            OrderDic.Add(ip, new OrderGroup(ip, orders.Last().Back.Current) { from = port });
                        }
                        else {
                            OrderDic.Add(ip, new OrderGroup(ip,0) { from = port });
                        }
                    }
                    else
                    {
                        // An unknown peer sending an empty batch gets no group and a null ACK.
                        ack = null;
                        return new List<Proto.Order>();
                    }
                }
            }
            catch (Exception ex) {
                Debug.Log(ex);
            }
        }
        group = OrderDic[ip];
        if (orders.Count > 0) {
            // Only the last order's ACK is absorbed; a null last order or missing Back still
            // refreshes LastRecv through Absorb(null).
            group.Absorb(orders.Last() != null ? orders.Last().Back : null);
            for (int i = 0; i < orders.Count; i++) {
                if (orders[i] != null)
                {
                    if (orders[i].Index != null)
                    {
                        // Check returns false for an index already seen, so repeats are left out
                        // of the returned list; orders without an Index pass through unchecked.
                        if (group.Check(orders[i].Index.Int))
                        {
                            backs.Add(orders[i]);
                        }
                        else if (group.ValidCount > 10)
                        {
                        }
                    }
                    else
                    {
                        backs.Add(orders[i]);
                    }
                }
                else {
                    Debug.LogError("Order throw:Null");
                }
            }
        }
        // The ACK is built after the whole batch went through Check, so it covers every index in
        // it.
        ack = group.GenarateACK();
        return backs;
    }

    /// <summary>
    /// Same as above without recording a port; null orders are skipped without logging.
    /// </summary>
    public List<Order> ProcessOrders(IPEndPoint ip, List<Order> orders, out ACK ack)
    {
        OrderGroup group;
        List<Order> backs = new List<Order>();
        lock (OrderDic)
        {
            try
            {
                if (!OrderDic.ContainsKey(ip))
                {
                    if (orders.Count > 0)
                    {
                        if (orders.Last() != null && orders.Last().Back != null)
                        {
                            OrderDic.Add(ip, new OrderGroup(ip, orders.Last().Back.Current));
                        }
                        else
                        {
                            OrderDic.Add(ip, new OrderGroup(ip, 0));
                        }
                    }
                    else
                    {
                        ack = null;
                        return new List<Proto.Order>();
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Log(ex);
            }
        }
        group = OrderDic[ip];
        if (orders.Count > 0)
        {
            group.Absorb(orders.Last() != null ? orders.Last().Back : null);
            for (int i = 0; i < orders.Count; i++)
            {
                if (orders[i] != null)
                {
                    if (orders[i].Index != null)
                    {
                        if (group.Check(orders[i].Index.Int))
                        {
                            backs.Add(orders[i]);
                        }
                        else if (group.ValidCount > 10)
                        {
                        }
                    }
                    else
                    {
                        backs.Add(orders[i]);
                    }
                }
                else
                {
                }
            }
        }
        ack = group.GenarateACK();
        return backs;
    }
	
    /// <summary>
    /// Creates a group counting from 0 for an unknown peer, then stamps LastSend so Resends waits a
    /// full Lag before repeating. Returns either just the new order (single) or the whole pending
    /// window with it.
    /// </summary>
    public List<Order> SendOut(IPEndPoint ip,Order order,bool single=false) {
        lock (OrderDic) {
            if (!OrderDic.ContainsKey(ip))
                OrderDic.Add(ip, new OrderGroup(ip, 0));
        }
        OrderGroup group = OrderDic[ip];
        group.LastSend = DateTime.Now;
        return group.RegistOrders(order,single);
    }

    /// <summary>
    /// Unlike the overload above, an unknown peer gets no group: from is 0 and nothing is returned
    /// to send.
    /// </summary>
    public List<Order> SendOut(IPEndPoint ip, Order order,out int from,bool single = false) {
        if (OrderDic.ContainsKey(ip)) {
            OrderGroup group = OrderDic[ip];

            group.LastSend = DateTime.Now;
            from = group.from;
        return group.RegistOrders(order,single);
        }
        else {
            from = 0;
            return new List<Order>();
        }
    }

    /// <summary>
    /// Only flags the group; Clean removes it later.
    /// </summary>
    public void Reset(IPEndPoint ip) {
        if (OrderDic.ContainsKey(ip))
            OrderDic[ip].Reset = true;
    }

    public void ResetAll() {
        foreach (var og in OrderDic.Values) {
            og.Reset = true;
        }
    }

    public void AbsorbACK(IPEndPoint ip,ACK ack) {
        if (!OrderDic.ContainsKey(ip))
            return;
        OrderGroup group = OrderDic[ip];
        group.Absorb(ack);
    }

    public void Clean() {
        if (OrderDic.Count > 0)
        {
            // Keys are gathered first because removing entries while enumerating OrderDic.Keys
            // would break the enumeration.
            List<IPEndPoint> keys = new List<IPEndPoint>();
            lock (OrderDic) {
                foreach (var key in OrderDic.Keys) {
                    if (OrderDic[key].IsOutofTime || OrderDic[key].Reset)
                    {
                        keys.Add(key);
                    }
                }
                for (int i = 0; i < keys.Count; i++) {
                    OrderDic.Remove(keys[i]);
                }
            }
        }
    }

    /// <summary>
    /// Per-peer state: bit k of inLasts means index InCurrent-k arrived, bit k of outLasts means
    /// our order OutCurrent-k was acknowledged, and -1 (all bits set) counts every earlier index as
    /// done.
    /// </summary>
    public class OrderGroup {
        public int from = 0;
        public IPEndPoint IP;
        public DateTime LastRecv;
        public bool Reset = false;

        public DateTime LastSend;
        /// <summary>
        /// Fixed 32 slots, oldest first: slot 31 holds order OutCurrent, so slot i matches bit 31-i
        /// of outLasts.
        /// </summary>
        public List<Order> ResendList = new List<Order>(new Order[32]);

        /// <summary>
        /// Highest index received; starting at 2 makes a first index of 1 take Check's restart
        /// branch.
        /// </summary>
        public int InCurrent = 2;
        public int inLasts = -1;
        /// <summary>
        /// Milliseconds before Resends may repeat the window; Resends sets it to 360 plus 20 per
        /// pending order.
        /// </summary>
        public int Lag = 300;
        public int outLasts = -1;
        /// <summary>
        /// Counts indexes Check rejected as repeats.
        /// </summary>
        public int ValidCount;
        public int OutCurrent;

        private List<Order> TempOrders;

        public OrderGroup(IPEndPoint ip,int current = 0) {
            this.IP = ip;
            LastRecv = DateTime.Now;
            OutCurrent = current;
        }

        /// <summary>
        /// Pre-increments, so a group started at 0 hands out 1 first.
        /// </summary>
        public NullInt GetNewID() {
            OutCurrent++;
            return new NullInt(OutCurrent, false);
        }

        /// <summary>
        /// Clears every slot whose order the peer acknowledged, e.g. with bit 0 set slot 31 becomes
        /// null; the shift applies to 31 - i as a whole.
        /// </summary>
        public void UpdateRL() {
            lock (ResendList) {
                for (int i = 0; i < 32; i++) {
                    if (((outLasts | (1 << 31 - i)) == outLasts)) {
                        ResendList[i] = null;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true and records the index if new, false if a repeat. -1 always passes
        /// unrecorded; 1 while InCurrent isn't 1 means the peer restarted, so the mask resets.
        /// </summary>
        public bool Check(int index) {
            if (index == -1)
                return true;
            if (index == 1 && InCurrent != 1)
            {
                LastRecv = DateTime.Now;
                InCurrent = 1;
                inLasts = -1;
                return true;
            }
            LastRecv = DateTime.Now;
            // Newer index: shift the mask by the gap and mark bit 0, e.g. InCurrent 10 with mask
            // ...0001 and index 12 gives ...0101, leaving 11 missing. Gaps of 32 or more reset
            // history to -1.
            if (index > InCurrent) {
                int dInt = index - InCurrent;
                if (dInt < 32) {
                    inLasts = inLasts << dInt;
                }else {
                    inLasts = -1;
                }
                inLasts = inLasts | 1;
                InCurrent = index;
                return true;
            }else if (index == InCurrent) {
                ValidCount++;
                return false;
            }else if (InCurrent - index < 32) {
                string last = Convert.ToString(inLasts, 2);
                last = new string('0', 32 - last.Length) + last;
                if (last[31 - InCurrent + index] == '1')
                {
                    ValidCount++;
                    return false;
                }
                int mark = 1 << (InCurrent - index);
                inLasts = inLasts | mark;
                return true;
            }else {
                LastRecv = DateTime.Now;
                InCurrent = index;
                inLasts = -1;
                return true;
            }
        }

        /// <summary>
        /// LastRecv is refreshed by Check and Absorb, so any incoming traffic keeps the group
        /// alive.
        /// </summary>
        public bool IsOutofTime {
            get { return (DateTime.Now - LastRecv).TotalSeconds > 15; }
        }

        public bool CanResend {
            get { return (DateTime.Now - LastSend).TotalMilliseconds > Lag; }
        }

        /// <summary>
        /// ack.Current is the highest of our indexes the peer holds, so last is how far our counter
        /// is past it, e.g. OutCurrent 20 and Current 18 give 2; the bits from ack.GetInt(last) are
        /// ORed into outLasts and acknowledged slots cleared. An ACK ahead of OutCurrent is
        /// ignored.
        /// </summary>
        public void Absorb(ACK ack) {
            LastRecv = DateTime.Now;
            if (ack != null)
            {
                if (OutCurrent >= ack.Current)
                {
                    int last = OutCurrent - ack.Current;
                    outLasts = outLasts | ack.GetInt(last);
                    UpdateRL();
                }
                else {

                }
            }
            else {

            }
        }

        /// <summary>
        /// Reports our receive state: the highest index and the mask of the 32 up to it.
        /// </summary>
        public ACK GenarateACK() {
            return new ACK() { Current = InCurrent, Last = inLasts };
        }

        /// <summary>
        /// Single returns the newest slot as stored; otherwise every pending slot is copied via
        /// NewOrder, oldest first. The last returned order carries a fresh ACK.
        /// </summary>
        public List<Order> GetOrders(bool Single) {
            TempOrders = new List<Order>();
            lock (ResendList) {
                if (Single)
                {
                    TempOrders.Add(ResendList.Last());
                }
                else
                {
                    for (int i = 0; i < ResendList.Count; i++)
                    {
                        if (ResendList[i] != null)
                            TempOrders.Add(ResendList[i].NewOrder());
                    }
                }
            }
            if (TempOrders.Count > 0)
                TempOrders.Last().UpdateACK(GenarateACK());
            return TempOrders;
        }

        /// <summary>
        /// Numbers the order, attaches our ACK and pushes it into slot 31, dropping slot 0 even if
        /// unacknowledged. Shifting outLasts keeps bits aligned with the new OutCurrent, leaving
        /// bit 0 clear for the new order.
        /// </summary>
        public List<Order> RegistOrders(Order order,bool Single= false) {
            order.Index = GetNewID();
            order.UpdateACK(GenarateACK());
            lock (ResendList) {
                ResendList.Add(order);
                ResendList.RemoveAt(0);
            }
            outLasts = outLasts << 1;
            UpdateRL();
            return GetOrders(Single);
        }

        /// <summary>
        /// Once Lag ms have passed since the last send, returns the whole window if anything is
        /// pending; e.g. 5 orders set Lag to 460 ms for the next round.
        /// </summary>
        public bool Resends(out List<Order> orders) {
            if (CanResend) {
                orders = GetOrders(false);
                if (orders.Count > 0) {
                    Lag = 360 + orders.Count * 20;
                    LastSend = DateTime.Now;
                    return true;
                }
            }
            orders = null;
            return false;
        }
    }
}
