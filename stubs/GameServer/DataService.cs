// Stand-in for the data server: TCP, 4-byte big-endian length + protobuf Request/Response, one handler per RequestCode.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using DataServerMessage;
using LogicRequest = DataServerMessage.LogicRequest;
using LogicRequestCode = DataServerMessage.LogicRequestCode;

namespace GameServer
{
    /// <summary>One client connection; Account is set by its data-server login.</summary>
    public sealed class Session
    {
        readonly TcpClient client;
        readonly NetworkStream stream;
        public Account Account;
        /// <summary>The codes of the requests received, in order (lock the list to read it while running).</summary>
        public readonly List<RequestCode> Received = new List<RequestCode>();

        internal Session(TcpClient client) { this.client = client; stream = client.GetStream(); }

        public void Send(ResponseCode code, byte[] bytes = null)
        {
            var frame = Wire.Frame(Wire.Serialize(new Response { ResponseCode = code, Responsebys = bytes }));
            lock (stream) stream.Write(frame, 0, frame.Length);
        }

        internal Request Read()
        {
            var head = ReadExactly(4);
            if (head == null) return null;
            int length = head[0] << 24 | head[1] << 16 | head[2] << 8 | head[3];
            var body = ReadExactly(length);
            return body == null ? null : Wire.Deserialize<Request>(body);
        }

        byte[] ReadExactly(int n)
        {
            var buf = new byte[n];
            for (int got = 0; got < n;)
            {
                int r = stream.Read(buf, got, n - got);
                if (r <= 0) return null;
                got += r;
            }
            return buf;
        }

        internal void Close() => client.Close();
    }

    public sealed partial class DataService
    {
        readonly Server server;
        readonly Dictionary<RequestCode, Action<Session, Request>> handlers;
        readonly Dictionary<LogicRequestCode, Action<Session, byte[]>> logic;
        readonly List<Session> sessions = new List<Session>();
        TcpListener listener;

        public DataService(Server server)
        {
            this.server = server;
            handlers = new Dictionary<RequestCode, Action<Session, Request>>
            {
                [RequestCode.Login] = Login,
                [RequestCode.LogicBusiness] = Logic,
                [RequestCode.FightServerGet] = FightServer,
                [RequestCode.HeartBeat] = (s, r) => { },
                [RequestCode.LineCheck] = (s, r) => { },
                [RequestCode.Shop_Business] = ShopBusiness,
                [RequestCode.AdBusiness] = AdStarted,
                [RequestCode.BoxControl] = BoxControl,
                [RequestCode.Achievement] = Achievement,
                [RequestCode.Reconnection] = Reconnect,
            };
            logic = new Dictionary<LogicRequestCode, Action<Session, byte[]>>
            {
                [LogicRequestCode.Logic_Name] = Name,
                [LogicRequestCode.Logic_RankList] = RankList,
                [LogicRequestCode.Logic_TitleChange] = TitleChange,
                [LogicRequestCode.Logic_DeleteTitle] = DeleteTitle,
                [LogicRequestCode.Logic_PlayerIcon] = PlayerIcon,
                [LogicRequestCode.Logic_SettlementGame] = Settlement,
                [(LogicRequestCode)NewPlayerLogic.Code] = NewPlayer,
            };
        }

        public int Port { get; private set; }

        public List<Session> Sessions { get { lock (sessions) return new List<Session>(sessions); } }

        System.Threading.Timer heartBeat;
        TimeSpan heartBeatEvery = TimeSpan.FromSeconds(10);

        /// <summary>How often HEART_BEAT goes to every session, as a server keeps its links (the client reconnects after 60 s without one); Timeout.InfiniteTimeSpan stops it.</summary>
        public TimeSpan HeartBeatEvery
        {
            get => heartBeatEvery;
            set { heartBeatEvery = value; heartBeat?.Change(value, value); }
        }

        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Task.Run(AcceptLoop);
            heartBeat = new System.Threading.Timer(_ => SendHeartBeat(), null, heartBeatEvery, heartBeatEvery);
        }

        public void Stop()
        {
            heartBeat?.Dispose();
            listener?.Stop();
            foreach (var s in Sessions) s.Close();
        }

        async Task AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                client.NoDelay = true;
                var session = new Session(client);
                lock (sessions) sessions.Add(session);
                _ = Task.Run(() => Serve(session));
            }
        }

        void Serve(Session session)
        {
            try
            {
                Request request;
                while ((request = session.Read()) != null)
                {
                    lock (session.Received) session.Received.Add(request.RequestCode);
                    if (!handlers.TryGetValue(request.RequestCode, out var handler)) continue;
                    try { handler(session, request); }
                    catch (Exception e) when (!(e is IOException)) { Console.Error.WriteLine(request.RequestCode + ": " + e.Message); }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                lock (sessions) sessions.Remove(session);
                session.Close();
            }
        }

        /// <summary>The client's RequestPlayer_Basic: UTF-8 device id, from which its last LOGIN is known; replies the gzipped save.</summary>
        void Login(Session session, Request request)
        {
            var account = server.State.ByDevice(Encoding.UTF8.GetString(request.Requestbys ?? new byte[0]));
            if (account == null) { session.Send(ResponseCode.LOGIN_RESPONSE_ACCOUNT_UNLOGIN); return; }
            byte[] save;
            lock (server.State)
            {
                account.Save.LastHttpOperateTime = State.Now;
                save = Wire.Serialize(account.Save);
            }
            session.Account = account;
            session.Send(ResponseCode.LOGIN_RESPONSE_SUCCESS, Wire.Gzip(save));
        }

        void Logic(Session session, Request request)
        {
            var body = Wire.Deserialize<LogicRequest>(request.Requestbys);
            if (session.Account == null) { session.Send(ResponseCode.LOGIN_RESPONSE_ACCOUNT_UNLOGIN); return; }
            if (logic.TryGetValue(body.Code, out var handler)) handler(session, body.bys);
        }

        /// <summary>The client's list of servers, "ip:port" each (DontDestroyCanvas.GetFightServer reads DataServers).</summary>
        void FightServer(Session session, Request request)
        {
            var infos = new ServerInfos();
            infos.DataServers.Add(Server.Host + ":" + server.DataPort);
            session.Send(ResponseCode.GAMECONTROL_RESPONSE_FIGHTSERVER, Wire.Serialize(infos));
        }

        /// <summary>The nickname, legal as the client's NameGround.CheckLength says (1-14, a CJK character counting 2).</summary>
        void Name(Session session, byte[] bytes)
        {
            string name = Encoding.UTF8.GetString(bytes ?? new byte[0]);
            if (!Regex.IsMatch(Regex.Replace(name, "[\u4e00-\u9fa5]", "aa"), "^.{1,14}$") || name.Trim() == "")
            {
                session.Send(ResponseCode.GAMECONTROL_RESPONSE_RENAME_ILLEGAL);
                return;
            }
            lock (server.State) session.Account.Save.Name = name;
            session.Send(ResponseCode.GAMECONTROL_RESPONSE_NAME, Encoding.UTF8.GetBytes(name));
        }

        void SendHeartBeat()
        {
            foreach (var s in Sessions)
            {
                try { s.Send(ResponseCode.HEART_BEAT); }
                catch (Exception) { }
            }
        }
    }
}
