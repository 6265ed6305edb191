// Stand-in for the login server: HTTP POST "KEY=" + Base64(UTF-8 JSON), replies protobuf as LoginNS.Http reads them.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using DataServerMessage;
using Newtonsoft.Json;

namespace GameServer
{
    /// <summary>The request bodies the client sends (HttpBean.LoginRequest, QuickRegisterRequest, ServerRequest), in one.</summary>
    public sealed class LoginBody
    {
        public string Account;
        public string Password;
        public string ServerName;
        public string VerificationCode;
        public string DriverID;
        public string Code;
        public int ChannelID;
    }

    /// <summary>The client's HttpBean.User, as JSON.</summary>
    public sealed class User
    {
        public int ID;
        public int IsBan;
        public string Account;
        public string Password;
        public Dictionary<string, string> UUIDS;
        public string LastLoginServer;
        public long RegisterTime;
        public long LastControlTime;
    }

    public sealed class LoginService
    {
        readonly Server server;
        readonly Dictionary<string, Func<LoginBody, byte[]>> keys;
        readonly HttpServer http;

        public LoginService(Server server)
        {
            this.server = server;
            http = new HttpServer(Handle);
            keys = new Dictionary<string, Func<LoginBody, byte[]>>
            {
                ["GETSERVER"] = GetServer,
                ["LOGIN"] = Login,
                ["QUICKREGISTER"] = QuickRegister,
                ["REGISTER"] = Register,
            };
        }

        public int Port => http.Port;
        public void Start(int port) => http.Start(port);
        public void Stop() => http.Stop();

        HttpReply Handle(HttpRequest request)
        {
            string text = Encoding.UTF8.GetString(request.Body);
            int eq = text.IndexOf('=');
            if (request.Method != "POST" || eq < 0) return HttpReply.Error(400);
            if (!keys.TryGetValue(text.Substring(0, eq), out var key)) return HttpReply.Error(404);
            string json = Encoding.UTF8.GetString(Convert.FromBase64String(text.Substring(eq + 1)));
            return HttpReply.Of(key(JsonConvert.DeserializeObject<LoginBody>(json) ?? new LoginBody()));
        }

        byte[] GetServer(LoginBody body)
        {
            if (body.Code != null && body.Code != "DATASERVER")
                return Wire.Serialize(new GetServerResponse { GetServerResponseCode = GetServerResponseCode.REQUEST_ILLEGAL });
            var map = new DataServerMap();
            map.Datas.Add(new DataServerMap.DatasEntry
            {
                key = server.DataServerName,
                value = new DataServer { Name = server.DataServerName, IP = Server.Host, Port = server.DataPort, State = NowState.Normal, IsPush = true },
            });
            return Wire.Serialize(new GetServerResponse { GetServerResponseCode = GetServerResponseCode.DATASERVER_SUCCESS, GetServerResponsebys = Wire.Serialize(map) });
        }

        byte[] Login(LoginBody body)
        {
            var state = server.State;
            lock (state)
            {
                var account = state.Find(body.Account);
                var code = account == null ? LoginResponseCode.LOGIN_ACCOUNT_NOEXIST
                    : account.Password != body.Password ? LoginResponseCode.LOGIN_PASSWORD_ERROR
                    : account.Locked ? LoginResponseCode.LOGIN_ACCOUNT_UNACTIVE
                    : account.Online ? LoginResponseCode.LOGIN_ACCOUNT_ONLINE
                    : LoginResponseCode.LOGIN_SUCCESS;
                var response = new LoginResponse { LoginResponseCode = code };
                if (code == LoginResponseCode.LOGIN_SUCCESS)
                {
                    if (!string.IsNullOrEmpty(body.ServerName))
                    {
                        account.LastLoginServer = body.ServerName;
                        account.UUIDS[body.ServerName] = account.Name;
                    }
                    account.LastControlTime = State.Now;
                    if (!string.IsNullOrEmpty(body.VerificationCode)) state.Devices[body.VerificationCode] = account.Name;
                    response.LoginResponsebys = Encoding.UTF8.GetBytes(UserJson(account));
                }
                return Wire.Serialize(response);
            }
        }

        byte[] QuickRegister(LoginBody body)
        {
            var account = server.State.AddGuest();
            lock (server.State)
                return Wire.Serialize(new RegisterResponse { RegisterResponseCode = RegisterCode.REGISTER_SUCCESS, OnlyCode = UserJson(account), LastLoginServer = "" });
        }

        byte[] Register(LoginBody body)
        {
            var state = server.State;
            lock (state)
            {
                var code = !LegalAccount(body.Account) ? RegisterCode.ACCOUNT_ILLEGAL
                    : !LegalPassword(body.Password) ? RegisterCode.ACCOUNT_PASSWORD_ILLEGAL
                    : state.Find(body.Account) != null ? RegisterCode.ACCOUNT_EXIST
                    : RegisterCode.REGISTER_SUCCESS;
                var response = new RegisterResponse { RegisterResponseCode = code, LastLoginServer = "" };
                if (code == RegisterCode.REGISTER_SUCCESS) response.OnlyCode = state.AddAccount(body.Account, body.Password).Name;
                return Wire.Serialize(response);
            }
        }

        /// <summary>The client's own rules (LoginNS.AccountPanel): 6-24 letters or digits, not all digits, not starting "guest".</summary>
        public static bool LegalAccount(string a) =>
            a != null && Regex.IsMatch(a, "^[A-Za-z0-9]{6,24}$") && !Regex.IsMatch(a, "^[0-9]*$") && !a.ToLowerInvariant().StartsWith("guest");

        /// <summary>8-16 letters, digits or underscores.</summary>
        public static bool LegalPassword(string p) => p != null && Regex.IsMatch(p, "^[A-Za-z0-9_]{8,16}$");

        static string UserJson(Account a) => JsonConvert.SerializeObject(new User
        {
            ID = a.ID,
            Account = a.Name,
            Password = a.Password,
            UUIDS = new Dictionary<string, string>(a.UUIDS),
            LastLoginServer = a.LastLoginServer,
            RegisterTime = a.RegisterTime,
            LastControlTime = a.LastControlTime,
        });
    }
}
