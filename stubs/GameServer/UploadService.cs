// Stand-in for the upload server (UploadData.Server, HTTP port 80): the PvE form POST "PVE" = JSON {"bys":[...]} holding a protobuf LevelControl, answered with a protobuf Response; the battle result "CONTROL" (a GameControl the same way); and WaitForServer's "ASKSTATE" (port 8080), answered 200.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using ProtoBuf;

namespace GameServer
{
    /// <summary>The client's Define.LevelControl; State 0 enters a level, 1 settles it (Value: the PveSettlement JSON).</summary>
    [ProtoContract]
    public sealed class LevelControl
    {
        [ProtoMember(1)] public string OnlyCode;
        [ProtoMember(2)] public int State;
        [ProtoMember(3)] public int ID;
        [ProtoMember(4)] public string Value;
    }

    [ProtoContract]
    sealed class PveResponse
    {
        [ProtoMember(1)] public int Code;
        [ProtoMember(2)] public byte[] bys;
    }

    /// <summary>The client's NewBean.Prop (ID, Kind, Num) in a Define.RewardList.</summary>
    [ProtoContract]
    sealed class Reward
    {
        [ProtoMember(1)] public string ID;
        [ProtoMember(3)] public int Kind;
        [ProtoMember(5)] public int Num;
    }

    [ProtoContract]
    sealed class RewardList
    {
        [ProtoMember(1)] public List<Reward> list = new List<Reward>();
    }

    /// <summary>The client's Define.GameControl, as far as the result upload fills it (state 12: SETTLEMENT).</summary>
    [ProtoContract]
    public sealed class GameControl
    {
        [ProtoMember(1)] public int State;
        [ProtoMember(2)] public string DeviceUniqueIdentifier;
        [ProtoMember(3)] public string Winer;
    }

    /// <summary>The client's Define.Settlement, as far as this stand-in fills it.</summary>
    [ProtoContract]
    sealed class GameSettlement
    {
        [ProtoMember(6)] public long ServerTime;
    }

    public sealed class UploadService
    {
        public const int EnterLevel = 2300, SettlementSuccess = 2306;
        // Define.ControlState.SETTLEMENT; Define.ResponseCode GAMECONTROL_RESPONSE_DATAILLEGAL and _SETTITLE (FinishPanel reads the latter as a settled result).
        const int Settlement = 12, DataIllegal = 4003, Settled = 4008;
        const int Fame = 1, GoldCoin = 11;
        readonly HttpServer http;

        public UploadService() { http = new HttpServer(Handle); }

        /// <summary>Every PvE request received, in order.</summary>
        public List<LevelControl> Levels { get; } = new List<LevelControl>();

        public int Port => http.Port;
        public UploadService Start(int port = 80) { http.Start(port); return this; }
        public void Stop() => http.Stop();

        HttpReply Handle(HttpRequest request)
        {
            var form = Encoding.ASCII.GetString(request.Body).Split('&').Select(p => p.Split('='))
                .ToDictionary(p => WebUtility.UrlDecode(p[0]), p => p.Length > 1 ? WebUtility.UrlDecode(p[1]) : "");
            if (request.Method == "POST" && form.ContainsKey("ASKSTATE")) return HttpReply.Of(new byte[0]);
            if (request.Method == "POST" && form.TryGetValue("CONTROL", out string result)) return Control(result);
            if (request.Method != "POST" || !form.TryGetValue("PVE", out string json)) return HttpReply.Error(404);
            byte[] bys = JObject.Parse(json)["bys"].Select(b => (byte)(int)b).ToArray();
            var control = Serializer.Deserialize<LevelControl>(new MemoryStream(bys));
            lock (Levels) Levels.Add(control);
            var response = control.State == 1 ? Settle(control.Value) : new PveResponse { Code = EnterLevel };
            var body = new MemoryStream();
            Serializer.Serialize(body, response);
            return HttpReply.Of(body.ToArray());
        }

        /// <summary>Every battle-result request (FinishPanel's "CONTROL"), in order.</summary>
        public List<GameControl> Controls { get; } = new List<GameControl>();

        /// <summary>
        /// "CONTROL" = JSON {"bys":[...]} holding a protobuf GameControl: a winner's SETTLEMENT is answered with
        /// the settlement (the server's time, no new weapons) under the code FinishPanel reads; anything else is illegal data.
        /// </summary>
        HttpReply Control(string json)
        {
            byte[] bys = JObject.Parse(json)["bys"].Select(b => (byte)(int)b).ToArray();
            var control = Serializer.Deserialize<GameControl>(new MemoryStream(bys));
            lock (Controls) Controls.Add(control);
            var response = new PveResponse { Code = DataIllegal };
            if (control.State == Settlement && !string.IsNullOrEmpty(control.Winer))
            {
                var settlement = new MemoryStream();
                Serializer.Serialize(settlement, new GameSettlement { ServerTime = State.Now });
                response = new PveResponse { Code = Settled, bys = settlement.ToArray() };
            }
            var body = new MemoryStream();
            Serializer.Serialize(body, response);
            return HttpReply.Of(body.ToArray());
        }

        /// <summary>Gold for the monsters and bosses struck and the towers' hp left, fame for the rounds held.</summary>
        static PveResponse Settle(string settlement)
        {
            JObject s = JObject.Parse(settlement);
            int[] strikes = s["StrikeRecord"].ToObject<int[]>();
            int rounds = (int)s["roundNum"];
            var rewards = new RewardList();
            rewards.list.Add(new Reward { ID = "0", Kind = GoldCoin, Num = 10 * strikes[0] + 100 * strikes[1] + (int)s["currentHp"] / 10 });
            rewards.list.Add(new Reward { ID = "0", Kind = Fame, Num = rounds + 1 });
            var body = new MemoryStream();
            Serializer.Serialize(body, rewards);
            return new PveResponse { Code = SettlementSuccess, bys = body.ToArray() };
        }
    }
}
