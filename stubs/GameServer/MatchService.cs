// Stand-in for the match and battle servers: UDP OrderList datagrams with indices, ACKs and resends as the client's OrderManager sends them; matching on 13000-13009, the battle on a free port that the BattleServer message names, pings on 10001.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using AllInfoProto;
using Proto;
using ProtoBuf.Meta;
using IPEndPoint = System.Net.IPEndPoint;

namespace GameServer
{
    /// <summary>One remote endpoint as seen from one of the service's sockets: what it sent (for ACKs and duplicates) and what it has not acknowledged.</summary>
    public sealed class Peer
    {
        internal UdpClient Socket;
        public IPEndPoint Remote;
        int inCurrent;
        readonly HashSet<int> seen = new HashSet<int>();
        internal int OutCurrent;
        internal readonly SortedDictionary<int, Order> Unacked = new SortedDictionary<int, Order>();
        internal DateTime LastSend;

        /// <summary>True for an index not seen before; index 1 from a peer further on restarts its count, as the client's OrderGroup.Check does.</summary>
        internal bool Accept(int index)
        {
            if (index == 1 && inCurrent > 1) { seen.Clear(); inCurrent = 0; }
            if (!seen.Add(index)) return false;
            inCurrent = Math.Max(inCurrent, index);
            seen.RemoveWhere(i => i <= inCurrent - 32);
            return true;
        }

        internal ACK Ack
        {
            get
            {
                int last = 0;
                for (int k = 0; k < 32; k++) if (seen.Contains(inCurrent - k)) last |= 1 << k;
                return new ACK { Current = inCurrent, Last = last };
            }
        }

        internal void Absorb(ACK ack)
        {
            foreach (int i in Unacked.Keys.ToList())
                if (i <= ack.Current && ack.Current - i < 32 && (ack.Last >> (ack.Current - i) & 1) == 1) Unacked.Remove(i);
        }
    }

    /// <summary>A match of the player with the stand-in opponent; side 0 (left) is the player.</summary>
    public sealed class Room
    {
        public int ID;
        public int Hash;
        public Peer Match, Battle;
        public ServerMatchInfo[] Players = new ServerMatchInfo[2];
        public Side[] Sides = { new Side(), new Side() };
        public DateTime Joined, Start, OpponentFired;
        public bool Paired, Confirmed, Playing, Ended;
        public int Winner = -1;
        /// <summary>The player's account (null for a lineup no save names), credited at the end.</summary>
        public Account Account;
        internal GGInfo Result;
        /// <summary>The SyncInfos received from the player, in order (lock the service to read them while running).</summary>
        public readonly List<SyncInfo> Syncs = new List<SyncInfo>();
        internal int BulletId;
        internal readonly Dictionary<int, DateTime> Flying = new Dictionary<int, DateTime>();
        internal readonly List<SimpleBulletInfo> Fired = new List<SimpleBulletInfo>();
        internal bool BulletsChanged;
    }

    /// <summary>One side's battle state, kept only as far as the client shows it.</summary>
    public sealed class Side
    {
        public int[] Hp = { MatchService.MaxHp, MatchService.MaxHp, MatchService.MaxHp };
        public int[] Bullets = { MatchService.MaxBullets, MatchService.MaxBullets, MatchService.MaxBullets };
        public int[] Types = new int[3];
        public int Current;
        public TowerMove Move = new TowerMove { Position = 350 };
        public int TowerState;
        public int Energy = 100, Wrath, WrathTime;
        public int State, SkillLevel;
        public DateTime StateStart, SkillEnd, Reloaded;
        internal UpdateInfo Update;

        internal UpdateInfo Changed(int side) => Update ?? (Update = new UpdateInfo { IsLeft = side });

        internal HPGroup HpGroup(int index, int round)
        {
            var group = new HPGroup { Index = index, CurrentRound = round, currenthero = Current };
            for (int i = 0; i < 3; i++) group.herolist.Add(Hero(i));
            return group;
        }

        internal Shero Hero(int i) => new Shero { HP_ = Hp[i], MaxHP = MatchService.MaxHp, Bullet = Bullets[i], type = Types[i], SkillCost = 3, Params = new PropertyParams(), Shield = new Shield(), Robust = new Robust() };

        internal Proto.State StateInfo() => new Proto.State { Current = State, StartTime = BitConverter.GetBytes(StateStart.ToBinary()), SkillLevel = SkillLevel };

        internal BattleInfo Info() => new BattleInfo
        {
            currenthero = Current,
            herolist = { Hero(0), Hero(1), Hero(2) },
            tower = new Proto.Tower { State = TowerState, Movement = Copy(Move) },
            energy = new Proto.Energy { Current = Energy, Max = 10 },
            wrath = new Proto.Wrath { Current = Wrath, CurrentTime = WrathTime },
            state = StateInfo(),
        };

        internal static TowerMove Copy(TowerMove m) => new TowerMove { CurrentTime = m.CurrentTime, Position = m.Position, Speed = m.Speed, Acceleration = m.Acceleration };
    }

    public sealed class MatchService
    {
        public const int FirstMatchPort = 13000, LastMatchPort = 13009, PingPort = 10001;
        public const int MaxHp = 100, MaxBullets = 6, Damage = 20;
        /// <summary>Battle lengths x100: the towers' x (left at -TowerX), their track's bottom and length (50-650), the muzzle above a tower, a hero's height.</summary>
        const int TowerX = 850, TowerBottom = 50, Track = 600, Muzzle = 100, HeroHeight = 180;
        // The client's Corder, Sorder, SyncType, MoveState and RoleState numbers.
        const int JoinMatch = 1, JoinTestMatch = 3, JoinSingleTest = 4, LeaveMatch = 5, CheckBack = 7, LoadEnd = 8, QuitGame = 9, SyncInfoC = 11, Ping = 12, CancelConfirm = 13, BattleServerC = 14;
        const int GameInfo = 1, GameStart = 2, PingBack = 3, GameEnd = 4, OnlineCheck = 5, SyncInfoS = 7, BattleServerS = 8, ConfirmingState = 10;
        const int Move = 0, Exchange = 1, Aim = 2, Aimming = 3, Fire = 4, Skill = 5, Wrath = 6, Emoji = 7;
        const int Moving = 1, Slide = 2;
        const int Idle = 0, Aiming = 1, AfterShake = 4, Reloading = 5, Dying = 8;

        readonly State state;
        readonly DataService data;
        readonly List<UdpClient> matchSockets = new List<UdpClient>();
        UdpClient battle, ping;
        readonly Dictionary<string, Peer> peers = new Dictionary<string, Peer>();
        readonly List<Thread> threads = new List<Thread>();
        volatile bool stopped;
        int nextRoom = 1;

        public MatchService(State state, DataService data) { this.state = state; this.data = data; }

        public List<Room> Rooms { get; } = new List<Room>();
        public int BattlePort { get; private set; }
        /// <summary>How long a player waits in matching before the stand-in opponent is found.</summary>
        public TimeSpan PairAfter = TimeSpan.FromSeconds(0.5);
        public TimeSpan ResendAfter = TimeSpan.FromMilliseconds(400);
        public TimeSpan Tick = TimeSpan.FromMilliseconds(50);
        /// <summary>How often the stand-in opponent fires at the player's current hero.</summary>
        public TimeSpan OpponentFiresEvery = TimeSpan.FromSeconds(3);

        public void Start()
        {
            stopped = false;
            for (int port = FirstMatchPort; port <= LastMatchPort; port++) matchSockets.Add(Open(port));
            battle = Open(0);
            BattlePort = ((IPEndPoint)battle.Client.LocalEndPoint).Port;
            ping = Open(PingPort);
            foreach (UdpClient socket in matchSockets.Append(battle).Append(ping).Where(s => s != null)) Run(() => Receive(socket));
            Run(Ticking);
        }

        public void Stop()
        {
            stopped = true;
            foreach (UdpClient socket in matchSockets.Append(battle).Append(ping)) socket?.Dispose();
            matchSockets.Clear();
            battle = ping = null;
            foreach (Thread t in threads) t.Join(1000);
            threads.Clear();
        }

        /// <summary>A socket on the port, or null when another server already holds it.</summary>
        static UdpClient Open(int port)
        {
            var udp = new UdpClient(AddressFamily.InterNetwork);
            try { udp.Client.Bind(new IPEndPoint(IPAddress.Parse(Server.Host), port)); }
            catch (SocketException) { udp.Dispose(); return null; }
            return udp;
        }

        void Run(ThreadStart body)
        {
            var t = new Thread(body) { IsBackground = true, Name = "match" };
            threads.Add(t);
            t.Start();
        }

        void Receive(UdpClient socket)
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            while (!stopped)
            {
                byte[] datagram;
                try { datagram = socket.Receive(ref from); }
                catch (SocketException) { continue; }
                catch (ObjectDisposedException) { return; }
                try { lock (this) Handle(socket, from, Wire.Deserialize<OrderList>(datagram).Orders); }
                catch (Exception e) { Console.Error.WriteLine("match service: " + e); }
            }
        }

        Peer PeerOf(UdpClient socket, IPEndPoint remote)
        {
            string key = ((IPEndPoint)socket.Client.LocalEndPoint).Port + "|" + remote;
            if (!peers.TryGetValue(key, out Peer peer)) peers.Add(key, peer = new Peer { Socket = socket, Remote = remote });
            return peer;
        }

        /// <summary>Takes the ACK riding on the last order, answers every datagram but a lone ACK with its own ACK, and handles each order seen for the first time.</summary>
        void Handle(UdpClient socket, IPEndPoint from, List<Order> orders)
        {
            if (orders.Count == 0) return;
            Peer peer = PeerOf(socket, from);
            if (orders.Last().Back != null) peer.Absorb(orders.Last().Back);
            if (orders.Count == 1 && orders[0].IsACK) return;
            var fresh = orders.Where(o => o.Index == null || peer.Accept(o.Index.Int)).ToList();
            if (orders.Any(o => o.Index != null)) Send(peer, new List<Order> { new Order(peer.Ack) });
            foreach (Order order in fresh)
                if (order.Type != null) Handle(peer, order.Type.Int, order.Bytes ?? new byte[0]);
        }

        void Handle(Peer peer, int order, byte[] bytes)
        {
            Room room;
            switch (order)
            {
                case JoinMatch:
                case JoinSingleTest:
                    if (RoomOf(peer) != null) return;
                    room = NewRoom(peer, Lineup(Wire.Deserialize<MatchReq>(bytes).Onlycode));
                    if (order == JoinSingleTest) Pair(room, true);
                    break;
                case JoinTestMatch:
                    if (RoomOf(peer) != null) return;
                    Pair(NewRoom(peer, Wire.Deserialize<ServerMatchInfo>(bytes)), true);
                    break;
                case LeaveMatch:
                case CancelConfirm:
                    room = RoomOf(peer);
                    if (room != null && room.Battle == null) Rooms.Remove(room);
                    break;
                case CheckBack:
                    room = RoomOf(peer);
                    if (room == null || room.Confirmed || Wire.Deserialize<Nums>(bytes).Int != room.Hash) return;
                    Send(peer, ConfirmingState, Primitive("Confirm"));
                    Pair(room, true);
                    break;
                case BattleServerC:
                    room = Rooms.FirstOrDefault(r => r.ID == Wire.Deserialize<Nums>(bytes).Int && r.Confirmed);
                    if (room == null || room.Battle != null) return;
                    room.Battle = peer;
                    room.Start = DateTime.Now;
                    var info = new GameStartInfo { RoomID = room.ID, StartTime = BitConverter.GetBytes(room.Start.ToBinary()), PlayerIndex = 0, AI = true };
                    info.Playerlist.AddRange(room.Players);
                    info.roundlist.Add(new Round { ID = 0, Left = room.Sides[0].Info(), Right = room.Sides[1].Info() });
                    Send(peer, GameInfo, Wire.Serialize(info));
                    break;
                case LoadEnd:
                    room = Rooms.FirstOrDefault(r => r.Battle == peer);
                    if (room == null || room.Playing) return;
                    room.Playing = true;
                    room.OpponentFired = DateTime.Now;
                    Send(peer, GameStart, null);
                    break;
                case SyncInfoC:
                    room = Rooms.FirstOrDefault(r => r.Battle == peer);
                    var sync = Wire.Deserialize<CtoS>(bytes).Info;
                    if (room == null || !room.Playing || room.Ended || sync == null) return;
                    room.Syncs.Add(sync);
                    Apply(room, sync.Type, sync.Order);
                    break;
                case QuitGame:
                    room = Rooms.FirstOrDefault(r => r.Battle == peer);
                    if (room != null && !room.Ended) End(room, 1);
                    break;
                case Ping:
                    Send(peer, new List<Order> { new Order(new NullInt(PingBack, true), BitConverter.GetBytes(DateTime.Now.ToBinary())) });
                    break;
            }
        }

        /// <summary>The peer's room not yet ended: a join repeated while its battle starts finds it too.</summary>
        Room RoomOf(Peer peer) => Rooms.FirstOrDefault(r => r.Match == peer && !r.Ended);

        Room NewRoom(Peer peer, ServerMatchInfo player)
        {
            var room = new Room { ID = nextRoom++, Hash = Random.Shared.Next(1, int.MaxValue), Match = peer, Joined = DateTime.Now };
            room.Players[0] = player;
            room.Account = AccountOf(player.OnlyCode);
            room.Players[1] = new ServerMatchInfo { Name = "Stand-in", TowerSkin = 1, Heros = { Hero(HeroType.Sniper), Hero(HeroType.Revolver), Hero(HeroType.Bazooka) } };
            for (int s = 0; s < 2; s++)
                for (int i = 0; i < 3; i++) room.Sides[s].Types[i] = room.Players[s].Heros[i].Type;
            Rooms.Add(room);
            return room;
        }

        /// <summary>The player's name and fight lineup from the save whose only-code and id give this UID; else the three starting heroes.</summary>
        ServerMatchInfo Lineup(long uid)
        {
            Account account = AccountOf(uid);
            var info = new ServerMatchInfo { OnlyCode = uid, Name = account?.Save.Name ?? "Player", TowerSkin = 1 };
            var heroes = account?.Save.FightConfig.FightConfig.Take(3).ToList() ?? new List<HeroType>();
            foreach (var h in new[] { HeroType.Revolver, HeroType.Sniper, HeroType.Bazooka }) if (heroes.Count < 3 && !heroes.Contains(h)) heroes.Add(h);
            foreach (var h in heroes) info.Heros.Add(Hero(h));
            return info;
        }

        Account AccountOf(long uid)
        {
            lock (state) return state.Accounts.Values.FirstOrDefault(a => a.Save?.OnlyCode?.Length >= 2 && Uid(a.Save.OnlyCode, a.ID) == uid);
        }

        static Proto.Hero Hero(HeroType h) => new Proto.Hero((int)h, (int)h * 1000 + 1, (int)h * 1000 + 1);

        /// <summary>The client's UID: the first two letters as two-digit numbers, then the id in six digits.</summary>
        static long Uid(string code, int id)
        {
            string number = "";
            foreach (char c in code.ToLower().Substring(0, 2))
            {
                int n = c > 96 ? c - 96 : c > 30 ? c - 30 : c;
                number += n.ToString("00");
            }
            return long.Parse(number) * 1000000 + id;
        }

        /// <summary>Matching: the opponent is found (OnlineCheck with the confirming hash); confirmed: the battle server and the room.</summary>
        void Pair(Room room, bool confirmed)
        {
            room.Paired = true;
            if (!confirmed) { Send(room.Match, OnlineCheck, Primitive(room.Hash)); return; }
            room.Confirmed = true;
            var address = new IntegerList();
            address.integers.AddRange(new[] { BitConverter.ToInt32(IPAddress.Parse(Server.Host).GetAddressBytes(), 0), BattlePort, room.ID });
            Send(room.Match, BattleServerS, Wire.Serialize(address));
        }

        int Ticks10(Room room) => (int)(DateTime.Now - room.Start).TotalMilliseconds / 10;

        /// <summary>The player's action on side 0, with its plain consequence on side 1.</summary>
        void Apply(Room room, int type, int value)
        {
            Side me = room.Sides[0];
            UpdateInfo up = me.Changed(0);
            DateTime now = DateTime.Now;
            switch (type)
            {
                case Move:
                    me.Move.Freeze(Ticks10(room));
                    me.TowerState = value == 1 ? Moving : Slide;
                    me.Move.Speed = value == 1 ? 200 : Math.Max(me.Move.Speedof(0), 0);
                    me.Move.Acceleration = value == 1 ? 0 : -400;
                    up.Tower = new Proto.Tower { State = me.TowerState, Movement = Side.Copy(me.Move) };
                    break;
                case Exchange:
                    if (value < 0 || value > 2 || value == me.Current || me.Hp[value] <= 0) return;
                    me.Current = value;
                    up.ExchangeIndex = new NullInt(value);
                    up.HpGroup = me.HpGroup(room.Syncs.Count, 0);
                    break;
                case Aim:
                    SetState(me, up, Aiming, now);
                    break;
                case Aimming:
                    up.AimValue = new NullInt(value);
                    break;
                case Fire:
                    Shoot(room, 0, value, now);
                    break;
                case Skill:
                    if (me.Energy < 30) return;
                    me.Energy -= 30;
                    me.SkillLevel = 1;
                    me.SkillEnd = now.AddSeconds(3);
                    up.SkillState = new NullInt(1);
                    up.Energy = new Proto.Energy { Current = me.Energy, Max = 10 };
                    up.state = me.StateInfo();
                    break;
                case Wrath:
                    int tick = Ticks10(room) / 10, wrath = Math.Min(300, me.Wrath + tick - me.WrathTime);
                    if (wrath < 100) return;
                    me.Wrath = wrath - 100;
                    me.WrathTime = tick;
                    up.Wrath = new Proto.Wrath { Current = me.Wrath, CurrentTime = tick };
                    break;
                case Emoji:
                    up.Emoji = new NullInt(value);
                    break;
            }
        }

        /// <summary>Side s fires its current hero's gun at the angle (hundredths of a degree above level), toward the other side's tower.</summary>
        void Shoot(Room room, int s, int value, DateTime now)
        {
            Side me = room.Sides[s];
            if (me.Bullets[me.Current] <= 0) return;
            UpdateInfo up = me.Changed(s);
            me.Bullets[me.Current]--;
            SetState(me, up, me.Bullets[me.Current] == 0 ? Reloading : AfterShake, now);
            if (me.Bullets[me.Current] == 0) me.Reloaded = now.AddSeconds(1.5);
            up.HpGroup = me.HpGroup(room.Syncs.Count, 0);
            int id = ++room.BulletId, ticks = Ticks10(room), fireY = Muzzle + Height(me.Move, ticks), toward = s == 0 ? 1 : -1;
            double angle = value / 100.0 * Math.PI / 180;
            room.Fired.Add(new SimpleBulletInfo
            {
                ID = id, Type = me.Types[me.Current], Start = BitConverter.GetBytes(now.ToBinary()), SourceLeft = s == 0, Level = new NullInt(0),
                FirePos = new Vec2_x100 { x = -toward * TowerX, y = fireY },
                Velocity = new Vel_x100 { Speed = new Vec2_x100 { x = (int)(toward * 3000 * Math.Cos(angle)), y = (int)(3000 * Math.Sin(angle)) }, Acceleration = new Vec2_x100() },
            });
            room.Flying[id] = now.AddSeconds(0.5);
            room.BulletsChanged = true;
            // The shot flies straight; it hits when it crosses the other tower's x within the hero standing on that tower.
            double y = fireY + Math.Tan(angle) * 2 * TowerX;
            int target = Height(room.Sides[1 - s].Move, ticks);
            if (y >= target && y <= target + HeroHeight) Hit(room, 1 - s, now);
        }

        /// <summary>The angle at which side s's shot crosses the other tower's x at the middle of the hero standing there, as a plain AI aims.</summary>
        int AimAt(Room room, int s)
        {
            int ticks = Ticks10(room), rise = Height(room.Sides[1 - s].Move, ticks) + HeroHeight / 2 - Muzzle - Height(room.Sides[s].Move, ticks);
            return (int)(Math.Atan2(rise, 2 * TowerX) * 180 / Math.PI * 100);
        }

        /// <summary>A tower's height at the tick, as the client's Define.Tower.NewPos folds its movement into 50-650, up and back down.</summary>
        static int Height(TowerMove move, int ticks)
        {
            TowerMove at = Side.Copy(move);
            at.Freeze(ticks);
            int cycle = ((at.Position - TowerBottom) % (2 * Track) + 2 * Track) % (2 * Track);
            return TowerBottom + (cycle <= Track ? cycle : 2 * Track - cycle);
        }

        void SetState(Side side, UpdateInfo up, int state, DateTime now)
        {
            side.State = state;
            side.StateStart = now;
            up.state = side.StateInfo();
        }

        /// <summary>A hit on the side's current hero; a hero at 0 hp dies and the next one steps in; the last one's death ends the game, won by the other side.</summary>
        void Hit(Room room, int side, DateTime now)
        {
            Side target = room.Sides[side];
            UpdateInfo up = target.Changed(side);
            target.Hp[target.Current] = Math.Max(0, target.Hp[target.Current] - Damage);
            if (target.Hp[target.Current] == 0)
            {
                int next = Array.FindIndex(target.Hp, hp => hp > 0);
                if (next < 0) { SetState(target, up, Dying, now); up.HpGroup = target.HpGroup(room.Syncs.Count, 0); End(room, 1 - side); return; }
                target.Current = next;
                up.ExchangeIndex = new NullInt(next);
            }
            up.HpGroup = target.HpGroup(room.Syncs.Count, 0);
        }

        void End(Room room, int winner)
        {
            room.Ended = true;
            room.Winner = winner;
            Flush(room);
            var list = new UpdateInfoList();
            list.RoundResult = new RoundResult { ID = 0, isFinal = true, Winner = winner };
            Send(room.Battle, SyncInfoS, Wire.Serialize(list));
            room.Result = new GGInfo { RoomID = room.ID, Winner = winner, Win = new Wealth(100, 20, 0), Lose = new Wealth(0, -10, 0) };
            if (room.Account != null) data.Settle(room.Account, room.Players[0].OnlyCode, winner == 0 ? room.Result.Win : room.Result.Lose, winner == 0);
        }

        /// <summary>Sends what changed since the last tick as one UpdateInfoList: each side's changes and the bullets in flight.</summary>
        void Flush(Room room)
        {
            var list = new UpdateInfoList();
            for (int s = 0; s < 2; s++)
            {
                if (room.Sides[s].Update != null) list.List.Add(room.Sides[s].Update);
                room.Sides[s].Update = null;
            }
            if (room.BulletsChanged)
            {
                var bullets = new Bullets { Latest = room.BulletId };
                bullets.BulletList.AddRange(room.Fired);
                for (int k = 0; k < 32; k++) if (room.Flying.ContainsKey(room.BulletId - k)) bullets.Lasts |= 1 << k;
                list.BulletInfo = bullets;
                room.Fired.Clear();
                room.BulletsChanged = false;
            }
            if (list.List.Count > 0 || list.BulletInfo != null) Send(room.Battle, SyncInfoS, Wire.Serialize(list));
        }

        void Ticking()
        {
            while (!stopped)
            {
                Thread.Sleep(Tick);
                lock (this)
                {
                    DateTime now = DateTime.Now;
                    foreach (Room room in Rooms.ToList())
                    {
                        // The end goes out a tick after the data server's settlement, which the client's end screen reads.
                        if (room.Result != null) { Send(room.Battle, GameEnd, Wire.Serialize(room.Result)); room.Result = null; }
                        if (!room.Paired && now - room.Joined >= PairAfter) Pair(room, false);
                        if (!room.Playing || room.Ended) continue;
                        foreach (int id in room.Flying.Where(f => f.Value <= now).Select(f => f.Key).ToList()) { room.Flying.Remove(id); room.BulletsChanged = true; }
                        for (int s = 0; s < 2; s++)
                        {
                            Side side = room.Sides[s];
                            if (side.SkillLevel > 0 && now >= side.SkillEnd) { side.SkillLevel = 0; side.Changed(s).state = side.StateInfo(); }
                            if (side.State == Reloading && now >= side.Reloaded)
                            {
                                side.Bullets[side.Current] = MaxBullets;
                                SetState(side, side.Changed(s), Idle, now);
                                side.Changed(s).HpGroup = side.HpGroup(room.Syncs.Count, 0);
                            }
                        }
                        if (now - room.OpponentFired >= OpponentFiresEvery) { room.OpponentFired = now; Shoot(room, 1, AimAt(room, 1), now); }
                        Flush(room);
                    }
                    foreach (Peer peer in peers.Values)
                        if (peer.Unacked.Count > 0 && now - peer.LastSend >= ResendAfter) Resend(peer);
                }
            }
        }

        static byte[] Primitive(object value)
        {
            using (var ms = new MemoryStream())
            {
                RuntimeTypeModel.Default.Serialize(ms, value);
                return ms.ToArray();
            }
        }

        /// <summary>A numbered order: kept until the peer acknowledges it, carrying this side's ACK.</summary>
        void Send(Peer peer, int sorder, byte[] bytes)
        {
            var order = new Order(new NullInt(sorder, true), bytes) { Index = new NullInt(++peer.OutCurrent) };
            peer.Unacked[order.Index.Int] = order;
            order.UpdateACK(peer.Ack);
            Send(peer, new List<Order> { order });
        }

        void Resend(Peer peer)
        {
            var orders = peer.Unacked.Values.Select(o => o.NewOrder()).ToList();
            orders.Last().UpdateACK(peer.Ack);
            Send(peer, orders);
        }

        void Send(Peer peer, List<Order> orders)
        {
            var list = new OrderList();
            list.Orders.AddRange(orders);
            byte[] datagram = Wire.Serialize(list);
            peer.LastSend = DateTime.Now;
            try { peer.Socket.Send(datagram, datagram.Length, peer.Remote); }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException) { }
        }
    }
}
