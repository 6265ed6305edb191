// Stand-in for the login server: HTTP POST "KEY=" + Base64(UTF-8 JSON), replies protobuf (or JSON for the phone keys) as LoginNS.Http reads them.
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
        public string Phone;
        public string CheckCode;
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
                ["PHONEREGISTER"] = PhoneRegister,
                ["FORGET"] = Forget,
                ["BIND"] = Bind,
            };
        }

        /// <summary>Servers listed besides the data server (key → server), e.g. a "Match" one the client hides.</summary>
        public readonly Dictionary<string, DataServer> MoreServers = new Dictionary<string, DataServer>();
        /// <summary>The SMS code last made for each phone (a real server would text it); lock State to read.</summary>
        public readonly Dictionary<string, string> Codes = new Dictionary<string, string>();
        /// <summary>Phone → account name: phone sign-ups (named by the phone) and bound phones.</summary>
        public readonly Dictionary<string, string> Phones = new Dictionary<string, string>();

        /// <summary>The keys of the requests received, in order (lock the list to read it while running).</summary>
        public readonly List<string> Received = new List<string>();

        public int Port => http.Port;
        public void Start(int port) => http.Start(port);
        public void Stop() => http.Stop();

        HttpReply Handle(HttpRequest request)
        {
            string text = Encoding.UTF8.GetString(request.Body);
            int eq = text.IndexOf('=');
            if (request.Method != "POST" || eq < 0) return HttpReply.Error(400);
            if (!keys.TryGetValue(text.Substring(0, eq), out var key)) return HttpReply.Error(404);
            lock (Received) Received.Add(text.Substring(0, eq));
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
            lock (server.State)
                foreach (var more in MoreServers) map.Datas.Add(new DataServerMap.DatasEntry { key = more.Key, value = more.Value });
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

        // The client's HttpBean codes: PhoneResponseCode, ForgetResponseCode, BindResponseCode.
        const int PhoneNumberError = 1, PhoneCodeError = 2, PhonePass = 5, PhoneCodeNotExist = 6, PhoneRegistered = 7, PhoneCodeSent = 8;
        const int ForgetDefault = 0, ForgetChanged = 2;
        const int BindNoAccount = 1, BindPasswordError = 2, BindPhoneError = 3, BindCodeError = 4, BindNoCode = 5, BindSuccess = 8;

        /// <summary>{Phone}: texts a code (kept in Codes); {Phone, Password, CheckCode}: signs up an account named by the phone.</summary>
        byte[] PhoneRegister(LoginBody body)
        {
            lock (server.State)
            {
                if (!LegalPhone(body.Phone)) return Reply(new { Code = PhoneNumberError });
                if (Phones.ContainsKey(body.Phone) || server.State.Find(body.Phone) != null) return Reply(new { Code = PhoneRegistered });
                if (body.CheckCode == null) return SendCode(body.Phone);
                int check = CheckCode(body);
                if (check != 0) return Reply(new { Code = check });
                var account = server.State.AddAccount(body.Phone, body.Password);
                Phones[body.Phone] = account.Name;
                return Reply(new { Code = PhonePass, user = JsonConvert.DeserializeObject(UserJson(account)) });
            }
        }

        /// <summary>{Phone}: texts a code for a known phone; {Phone, Password, CheckCode}: sets the password, replies the user as JSON in value.</summary>
        byte[] Forget(LoginBody body)
        {
            lock (server.State)
            {
                Account account = Phones.TryGetValue(body.Phone ?? "", out string name) ? server.State.Find(name) : null;
                if (body.CheckCode == null) return account == null ? Reply(new { Code = PhoneNumberError }) : SendCode(body.Phone);
                if (account == null || CheckCode(body) != 0 || !LegalPassword(body.Password)) return Reply(new { Code = ForgetDefault });
                account.Password = body.Password;
                return Reply(new { Code = ForgetChanged, value = UserJson(account) });
            }
        }

        /// <summary>Binds a phone, with a code texted for it, to the account given by its credentials.</summary>
        byte[] Bind(LoginBody body)
        {
            lock (server.State)
            {
                var account = server.State.Find(body.Account);
                int code = account == null ? BindNoAccount : account.Password != body.Password ? BindPasswordError
                    : !LegalPhone(body.Phone) || Phones.ContainsKey(body.Phone) ? BindPhoneError : 0;
                if (code == 0) code = CheckCode(body) switch { 0 => BindSuccess, PhoneCodeNotExist => BindNoCode, _ => BindCodeError };
                if (code == BindSuccess) Phones[body.Phone] = account.Name;
                return Reply(new { Code = code });
            }
        }

        byte[] SendCode(string phone)
        {
            Codes[phone] = Random.Shared.Next(1000000).ToString("D6");
            return Reply(new { Code = PhoneCodeSent });
        }

        /// <summary>0 when the body's code is the one texted to its phone (then used up), else the PhoneResponseCode why not.</summary>
        int CheckCode(LoginBody body)
        {
            if (!Codes.TryGetValue(body.Phone, out string code)) return PhoneCodeNotExist;
            if (code != body.CheckCode) return PhoneCodeError;
            Codes.Remove(body.Phone);
            return 0;
        }

        static byte[] Reply(object json) => Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(json));

        /// <summary>The client's RegisiterPanel.CheckPhoneNumLegal.</summary>
        static bool LegalPhone(string p) => p != null && Regex.IsMatch(p, @"^1(3|4|5|7|8)\d{9}$");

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
