// Stand-in for the game's servers as one object: the login server (HTTP), the data server (TCP), the match and battle servers and the net-state echo (UDP) on 127.0.0.1, sharing one State.
using System;
using System.Collections.Generic;

namespace GameServer
{
    public sealed class Server : IDisposable
    {
        public const string Host = "127.0.0.1";
        readonly int loginPort, dataPort;

        /// <summary>Port 0 picks a free port at Start.</summary>
        public Server(int loginPort = 0, int dataPort = 0)
        {
            this.loginPort = loginPort;
            this.dataPort = dataPort;
            Login = new LoginService(this);
            Data = new DataService(this);
            Match = new MatchService(State, Data);
        }

        public State State { get; } = new State();
        public LoginService Login { get; }
        public DataService Data { get; }
        public EchoService Echo { get; } = new EchoService();
        public MatchService Match { get; }
        /// <summary>Key and name of the one data server in the server list (the client's own register request names "Data01").</summary>
        public string DataServerName = "Data01";

        public int LoginPort => Login.Port;
        public int DataPort => Data.Port;
        public string LoginUrl => "http://" + Host + ":" + LoginPort + "/";
        public List<Session> Sessions => Data.Sessions;

        public Server Start()
        {
            Login.Start(loginPort);
            Data.Start(dataPort);
            Echo.Start();
            Match.Start();
            return this;
        }

        public void Stop()
        {
            Login.Stop();
            Data.Stop();
            Echo.Stop();
            Match.Stop();
        }

        public void Dispose() => Stop();
    }
}
