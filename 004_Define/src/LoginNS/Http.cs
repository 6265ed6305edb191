/*
 * Each public login operation starts a worker thread, serializes a request object to JSON and
 * posts it to the login server through GetResp. GetResp wraps the JSON as "KEY=" followed by its
 * Base64 text, sends it through GetResponse as one HTTP/1.0 POST with a 2-second timeout, sorts
 * the outcome into Resp.Errortype and reads the body into bytes. Callers decode that body either
 * through Define.DataZip or as UTF-8 JSON. The results go to toasts, UIManagerCore.AddExecute, the
 * bind-code event or shared Static fields. Login and GetServerList also open the data-server
 * connection through DataClient, using the server map that GetServerList stores in Static.Server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using UnityEngine;

namespace LoginNS
{
    public class Http
    {
        /// <summary>
        /// Carries one exchange's raw body and its classification; Error starts as Null, the first
        /// enum member, so a new Resp reads as success until GetResp overwrites it.
        /// </summary>
        public class Resp
        {
            #region 属性成员
            /// <summary>
            /// Stays null when no response came back (Noserver); otherwise holds the body bytes,
            /// whatever the status.
            /// </summary>
            public byte[] data;
            public Errortype Error;
            /// <summary>
            /// Null means the request succeeded with HTTP 200; Noserver means GetResponse returned
            /// no response at all.
            /// </summary>
            public enum Errortype
            {
                Null,
                Timeout,
                Noserver,
                Unknown
            }
            #endregion
            #region 构造
            public Resp() { } 
            #endregion
        }

        #region 事件成员
        /// <summary>
        /// Multicast handler for bind results; it is invoked from BindAccount's worker thread, not
        /// the thread that subscribed.
        /// </summary>
        private static Action<HttpBean.BindResponseCode> bindCodeEvent; 
        #endregion

        #region 添加事件成员
        public static void AddBindCodeEvent(Action<HttpBean.BindResponseCode> action)
        {
            Debug.Log("dada   " + action);
            // Combining with += means a handler added twice runs twice per bind result; nothing in
            // this class removes handlers.
            bindCodeEvent += action;
        } 
        #endregion

        #region 方法成员
        /// <summary>
        /// 账号注册
        /// </summary>
        public static void Register(string Account, string Password)
        {
            // The blocking HTTP call runs on a new thread so the caller is not held up; toasts and
            // Static fields are then written from that worker thread.
            new Thread(delegate ()
            {
                Wait.On();
                // Registration always names the server "Data01", unlike Login, which passes the
                // caller's server name.
                Resp resp = GetResp(Static.Server.Login, "REGISTER", Json.GetJson(new HttpBean.LoginRequest(Account, Password) { ServerName = "Data01" }));
                switch (resp.Error)
                {
                    case Resp.Errortype.Null:
                        // Register, GuestRegister, Login and GetServerList read binary DataZip
                        // messages, while the phone, bind and forget flows parse UTF-8 JSON.
                        DataServerMessage.RegisterResponse response = Define.DataZip.DeSerialize<DataServerMessage.RegisterResponse>(resp.data);
                        Debug.Log(response.RegisterResponseCode.ToString());
                        switch (response.RegisterResponseCode)
                        {
                            case DataServerMessage.RegisterCode.REGISTER_NOTHING:
                                break;
                            case DataServerMessage.RegisterCode.ACCOUNT_EXIST:
                                Toust.Pull(ToustString.Register_Account_Exist);
                                break;
                            case DataServerMessage.RegisterCode.ACCOUNT_ILLEGAL:
                                Toust.Pull(ToustString.Register_Account_Illegal);
                                break;
                            case DataServerMessage.RegisterCode.ACCOUNT_PASSWORD_ILLEGAL:
                                Toust.Pull(ToustString.Register_Password_Illegal);
                                break;
                            case DataServerMessage.RegisterCode.SQL_BUSY:
                                Toust.Pull(ToustString.Register_Database_Busy);
                                break;
                            case DataServerMessage.RegisterCode.SQL_TABLE_REPARI:
                                Toust.Pull(ToustString.Register_Table_Repari);
                                break;
                            case DataServerMessage.RegisterCode.REGISTER_SUCCESS:
                                MainLogin.AddAccount();
                                // The chained assignment copies the server-issued OnlyCode into
                                // both Debug.OnlyCode and Static.Player.OnlyCode.
                                Static.Player.OnlyCode = Debug.OnlyCode = response.OnlyCode;
                                // With no remembered server, GetServerList's lookup by name finds
                                // nothing and does not request player data right away.
                                Static.Server.LastLoginServer = null;
                                Toust.Pull(ToustString.Register_Success);
                                MainLogin.PanelActive = false;
                                ReYunGame.Instance.Game_Register(Account);
                                break;
                            default:
                                break;
                        }
                        break;
                    case Resp.Errortype.Timeout:
                        // Transport failures are shown as the enum name itself, for example the
                        // text "Timeout".
                        Toust.Pull(resp.Error.ToString());
                        break;
                    case Resp.Errortype.Noserver:
                        Toust.Pull(resp.Error.ToString());
                        break;
                    case Resp.Errortype.Unknown:
                        Toust.Pull(resp.Error.ToString());
                        break;
                    default:
                        break;
                }
                // Reached after every branch, including transport errors, so the Wait.On above is
                // always paired here.
                Wait.Off();
            }).Start();
        }

        /// <summary>
        /// 获得验证码
        /// </summary>
        public static void GetShortMessage(string phone)
        {
            new Thread(delegate ()
            {
                Wait.On();
                // Only the phone is set; PhoneRegister sends the same PHONEREGISTER key with
                // password and check code filled in as well.
                Resp resp = GetResp(Static.Server.Login, "PHONEREGISTER", Json.GetJson(new HttpBean.PhoneRegisterRequest() { Phone = phone }));
                Debug.LogError(Json.GetJson(resp));
                switch (resp.Error)
                {
                    case Resp.Errortype.Null:
                        // The JSON result goes to the UI queue unchanged; in this method transport
                        // errors produce no toast or UI call.
                        HttpBean.PhoneRegisterResponse response = Json.Get<HttpBean.PhoneRegisterResponse>(Encoding.UTF8.GetString(resp.data));
                        UIManagerCore.Instance().AddExecute(response);
                        break;
                    case Resp.Errortype.Timeout:
                        break;
                    case Resp.Errortype.Noserver:
                        break;
                    case Resp.Errortype.Unknown:
                        break;
                    default:
                        break;
                }
            }).Start();
        }

        /// <summary>
        /// 绑定账号
        /// </summary>
        public static void BindAccount(string phone, string code)
        {
            new Thread(delegate ()
            {
                Wait.On();
                // Account and password come from Static.Server.User, so a user must already be
                // set, or this throws inside the worker thread.
                Resp resp = GetResp(Static.Server.Login, "BIND", Json.GetJson(new HttpBean.BindRequest()
                {
                    Phone = phone,
                    CheckCode = code,
                    Account = Static.Server.User.Account,
                    Password = Static.Server.User.Password
                }));
                Debug.LogError(Json.GetJson(resp));
                switch (resp.Error)
                {
                    case Resp.Errortype.Null:
                        HttpBean.BindResponse response = Json.Get<HttpBean.BindResponse>(Encoding.UTF8.GetString(resp.data));
                        Debug.Log(response.Code + "     " + bindCodeEvent);
                        // The null check covers the case where nobody has subscribed through
                        // AddBindCodeEvent.
                        if (bindCodeEvent != null)
                        {
                            bindCodeEvent(response.Code);
                        }
                        break;
                    case Resp.Errortype.Timeout:
                        break;
                    case Resp.Errortype.Noserver:
                        break;
                    case Resp.Errortype.Unknown:
                        break;
                    default:
                        break;
                }
            }).Start();
        }


        /// <summary>
        /// 忘记密码验证
        /// </summary>
        public static void ForgetGetCheck(string phone)
        {
            new Thread(delegate ()
            {
                Wait.On();
                // Sends the FORGET key with only the phone; ForgetChange uses the same key with
                // password and check code added.
                Resp resp = GetResp(Static.Server.Login, "FORGET", Json.GetJson(new HttpBean.ForgetRequest() { Phone = phone }));
                switch (resp.Error)
                {
                    case Resp.Errortype.Null:
                        // The reply is parsed as a PhoneRegisterResponse here, while ForgetChange
                        // parses its FORGET reply as a ForgetResponse.
                        HttpBean.PhoneRegisterResponse response = Json.Get<HttpBean.PhoneRegisterResponse>(Encoding.UTF8.GetString(resp.data));
                        UIManagerCore.Instance().AddExecute(response);
                        break;
                    case Resp.Errortype.Timeout:
                        break;
                    case Resp.Errortype.Noserver:
                        break;
                    case Resp.Errortype.Unknown:
                        break;
                    default:
                        break;
                }
            }).Start();
            // Runs on the calling thread as soon as the worker is started, before the request has
            // finished.
            Wait.Off();
        }

        /// <summary>
        /// 游客注册
        /// </summary>
        public static void GuestRegister()
        {
            new Thread(delegate ()
            {
                Wait.On();
                Debug.Log("GuestRegister");
                // The quick-register request is sent empty; the server supplies the account.
                Resp resp = GetResp(Static.Server.Login, "QUICKREGISTER", Json.GetJson(new HttpBean.QuickRegisterRequest()));
                switch (resp.Error)
                {
                    case Resp.Errortype.Null:
                        DataServerMessage.RegisterResponse response = Define.DataZip.DeSerialize<DataServerMessage.RegisterResponse>(resp.data);
                        // The whole response goes to the UI before the code-specific handling, so
                        // the UI sees it whatever the code is.
                        UIManagerCore.Instance().AddExecute(response);
                        Debug.Log(response.RegisterResponseCode.ToString());
                        switch (response.RegisterResponseCode)
                        {
                            case DataServerMessage.RegisterCode.REGISTER_NOTHING:
                                break;
                            case DataServerMessage.RegisterCode.ACCOUNT_EXIST:
                                Toust.Pull(ToustString.Register_Account_Exist);
                                break;
                            case DataServerMessage.RegisterCode.ACCOUNT_ILLEGAL:
                                Toust.Pull(ToustString.Register_Account_Illegal);
                                break;
                            case DataServerMessage.RegisterCode.ACCOUNT_PASSWORD_ILLEGAL:
                                Toust.Pull(ToustString.Register_Password_Illegal);
                                break;
                            case DataServerMessage.RegisterCode.SQL_BUSY:
                                Toust.Pull(ToustString.Register_Database_Busy);
                                break;
                            case DataServerMessage.RegisterCode.SQL_TABLE_REPARI:
                                Toust.Pull(ToustString.Register_Table_Repari);
                                break;
                            case DataServerMessage.RegisterCode.REGISTER_SUCCESS:
                                // A guest is marked registered but not logged in; a later Login
                                // call uses the stored User.
                                Static.Server.IsLogin = false;
                                // For a guest, the OnlyCode field carries the JSON text of a User,
                                // which becomes Static.Server.User.
                                HttpBean.User User = Json.Get<HttpBean.User>( response.OnlyCode);
                                Static.Server.User = User;
                                Static.Server.IsRegister = true;
                                Static.Server.LastLoginServer = null;
                                // For guests, the generated account name serves as the only code,
                                // unlike Register, which uses the server's OnlyCode.
                                Static.Player.OnlyCode = Debug.OnlyCode = User.Account;
                                Debug.Log("User: " + User.Account);
                                ReYunGame.Instance.Game_Register(User.Account);
                                break;
                            default:
                                break;
                        }
                        break;
                    case Resp.Errortype.Timeout:
                        Toust.Pull(resp.Error.ToString());
                        break;
                    case Resp.Errortype.Noserver:
                        Toust.Pull(resp.Error.ToString());
                        break;
                    case Resp.Errortype.Unknown:
                        Toust.Pull(resp.Error.ToString());
                        break;
                    default:
                        break;
                }
            }).Start();
        }

        /// <summary>
        /// 更改密码
        /// </summary>
        public static void ForgetChange(string phone, string password, string code)
        {
            new Thread(delegate ()
            {
                Wait.On();
                // Unlike ForgetGetCheck, the request carries the new password and the check code
                // along with the phone.
                Resp resp = GetResp(Static.Server.Login, "FORGET", Json.GetJson(new HttpBean.ForgetRequest()
                {
                    Phone = phone,
                    Password = password,
                    CheckCode = code,
                }));
                switch (resp.Error)
                {
                    case Resp.Errortype.Null:
                        HttpBean.ForgetResponse response = Json.Get<HttpBean.ForgetResponse>(Encoding.UTF8.GetString(resp.data));
                        UIManagerCore.Instance().AddExecute(response);
                        break;
                    case Resp.Errortype.Timeout:
                        break;
                    case Resp.Errortype.Noserver:
                        break;
                    case Resp.Errortype.Unknown:
                        break;
                    default:
                        break;
                }
            }).Start();
        }

        /// <summary>
        /// 登陆
        /// </summary>
        public static void Login(string Account, string Password, string Server = null, bool wait = true, bool isAppLogin = true)
        {
            new Thread(delegate ()
            {
                // Sec.Start and Sec.End bracket only the HTTP round trip.
                Sec.Start("Start");
                // An open data connection is closed before the request only when a user is known
                // and the requested server differs from that user's last one. Logging in again to
                // the same server keeps it open.
                if (DataClient.DataClient.IsConnection && Static.Server.User!=null)
                {
                    if (Static.Server.User.LastLoginServer != Server)
                    {
                       DataServerSend.CloseConnection();
                    }
                }
                Debug.Log("Login: " + Account + "  " + Server);
                // isAppLogin picks the key: "LOGIN" when true, "OUT_LOGIN" otherwise; both send
                // the same LoginRequest.
                Resp resp = GetResp(Static.Server.Login, isAppLogin ? "LOGIN" : "OUT_LOGIN", Json.GetJson(new HttpBean.LoginRequest(Account, Password) { ServerName = Server }));
                Sec.End("End");
                Debug.Log("resp.Error:" + resp.Error);
                switch (resp.Error)
                {
                    case Resp.Errortype.Null:
                        DataServerMessage.LoginResponse response = Define.DataZip.DeSerialize<DataServerMessage.LoginResponse>(resp.data);
                        Debug.Log("response.Code:" + response.LoginResponseCode);
                        switch (response.LoginResponseCode)
                        {
                            case DataServerMessage.LoginResponseCode.LOGIN_SUCCESS:
                                // On success, LoginResponsebys holds the UTF-8 JSON of the User,
                                // which replaces Static.Server.User.
                                HttpBean.User User = Json.Get<HttpBean.User>(Encoding.UTF8.GetString(response.LoginResponsebys));
                                Debug.Log("User: " + User.Account);
                                Static.Server.User = User;
                                Static.Player.OnlyCode = Debug.OnlyCode = User.Account;
                                // The previous data connection is closed before connecting to the
                                // server matched by key or by IP. If no entry matches, no
                                // connection is opened and no basic-data request is sent.
                                DataClient.DataClient.Close();
                                bool matched = false;
                                foreach (var i in Static.Server.DataServers.Datas)
                                {
                                    // Server may be either the map key or the entry's IP, and the
                                    // first entry matching either one wins. For example, a key
                                    // "S1" matches when Server is "S1", and the same entry also
                                    // matches when Server is its IP.
                                    if (i.key == Server || i.value.IP == Server)
                                    {
                                        Debug.LogError("Ip :" + i.value.IP + "    " + i.value.Port);
                                        DataClient.DataClient.Instance().Connection(i.value.IP, i.value.Port);
                                        matched = true;
                                        break;
                                    }
                                }
                                // Both flags are reset on every successful login, whether or not a
                                // data server matched.
                                Static.Player.coinIsInit = false;
                                Static.Player.rubyIsInit = false;
                                // The login request sent to the data server carries only the
                                // device's unique identifier as UTF-8 bytes.
                                if (matched)
                                    DataClient.DataClient.Send(DataClient.DataClient.MessageToByteEncoder(new DataServerMessage.Request()
                                {
                                    RequestCode = DataServerMessage.RequestCode.Login,
                                    Requestbys = Encoding.UTF8.GetBytes(Static.Config.deviceUniqueIdentifier)
                                }));
                                // Stored on the User so that the next Login to the same Server
                                // skips closing the connection.
                                Static.Server.User.LastLoginServer = Server;
                                // On success the UI first gets the bare code; every code, failures
                                // included, then reaches the UI as the full response below.
                                UIManagerCore.Instance().AddExecute(response.LoginResponseCode);
                                break;
                            case DataServerMessage.LoginResponseCode.LOGIN_ACCOUNT_NOEXIST:
                                Toust.Pull(ToustString.Login_Account_NoExist);
                                break;
                            case DataServerMessage.LoginResponseCode.LOGIN_PASSWORD_ERROR:
                                Toust.Pull(ToustString.Login_Password_Error);
                                break;
                            case DataServerMessage.LoginResponseCode.LOGIN_ACCOUNT_ONLINE:
                                Toust.Pull(ToustString.Login_Account_Online);
                                break;
                            case DataServerMessage.LoginResponseCode.LOGIN_ACCOUNT_UNACTIVE:
                                Toust.Pull(ToustString.Login_Account_Lock);
                                break;
                            default:
                                break;
                        }
                        UIManagerCore.Instance().AddExecute(response);
                        break;
                    case Resp.Errortype.Timeout:
                        Toust.Pull(resp.Error.ToString());
                        break;
                    case Resp.Errortype.Noserver:
                        // Noserver is the only transport error also forwarded to the UI, as the
                        // enum value itself.
                        UIManagerCore.Instance().AddExecute(Resp.Errortype.Noserver);
                        Toust.Pull(resp.Error.ToString());
                        break;
                    case Resp.Errortype.Unknown:
                        Toust.Pull(resp.Error.ToString());
                        break;
                    default:
                        break;
                }
            }).Start();
        }

        /// <summary>
        /// 手机注册
        /// </summary>
        public static void PhoneRegister(string phone, string password, string code)
        {
            new Thread(delegate ()
            {
                Wait.On();
                // The same PHONEREGISTER key as GetShortMessage, now with password and check code,
                // so one endpoint serves both steps.
                Resp resp = GetResp(Static.Server.Login, "PHONEREGISTER", Json.GetJson(new HttpBean.PhoneRegisterRequest()
                {
                    Phone = phone,
                    Password = password,
                    CheckCode = code
                }));
                switch (resp.Error)
                {
                    case Resp.Errortype.Null:
                        HttpBean.PhoneRegisterResponse response = Json.Get<HttpBean.PhoneRegisterResponse>(Encoding.UTF8.GetString(resp.data));
                        UIManagerCore.Instance().AddExecute(response);
                        Debug.LogError("PHONEREGISTER");
                        switch (response.Code)
                        {
                            case HttpBean.PhoneResponseCode.Phone_Default:
                                break;
                            case HttpBean.PhoneResponseCode.Phone_Number_Error:
                                break;
                            case HttpBean.PhoneResponseCode.Phone_Code_Error:
                                break;
                            case HttpBean.PhoneResponseCode.Phone_Code_TimeOut:
                                break;
                            case HttpBean.PhoneResponseCode.Phone_Code_Error_Many:
                                break;
                            case HttpBean.PhoneResponseCode.Phone_Code_Pass:
                                break;
                            case HttpBean.PhoneResponseCode.Phone_Code_NOT_Exsit:
                                break;
                            case HttpBean.PhoneResponseCode.Phone_Code_Account_Registered:
                                break;
                            case HttpBean.PhoneResponseCode.Phone_Code_Send:
                                break;
                            case HttpBean.PhoneResponseCode.Phone_Code_System_Error:
                                break;
                            default:
                                break;
                        }
                        break;
                    case Resp.Errortype.Timeout:
                        break;
                    case Resp.Errortype.Noserver:
                        break;
                    case Resp.Errortype.Unknown:
                        break;
                    default:
                        break;
                }
            }).Start();
        }

        /// <summary>
        /// 请求玩家数据
        /// </summary>
        public static void RequestPlayerData(string OnlyCode, string address, int port)
        {
            // Builds the same device-identifier Login request that a successful Login sends to its
            // matched data server.
            DataServerMessage.Request request = new DataServerMessage.Request()
            {
                RequestCode = DataServerMessage.RequestCode.Login,
                Requestbys = Encoding.UTF8.GetBytes(Static.Config.deviceUniqueIdentifier)
            };
            // Runs on the caller's thread; unlike Login, it does not close an existing DataClient
            // connection before connecting.
            DataClient.DataClient.Instance().Connection(address, port);
            DataClient.DataClient.Send(DataClient.DataClient.MessageToByteEncoder(request));
        }

        internal static void Login(string @default, string defaultPassword, object server, bool v)
        {
        }

        /// <summary>
        /// 获得服务器列表
        /// </summary>
        /// <param name="Servertype">服务器类型</param>
        public static void GetServerList(HttpBean.REQUESTSERVERTYPE Servertype)
        {
            // Started on the calling thread, while Sec.End is reached only on the worker's success
            // path.
            Sec.Start();
            // Built before the thread starts, so ChannelID and the type name are read on the
            // calling thread.
            HttpBean.ServerRequest request = new HttpBean.ServerRequest()
            {
                ChannelID = Static.Config.ChannelID,
                Code = Servertype.ToString(),
            };
            new Thread(delegate ()
            {
                Resp resp = GetResp(Static.Server.Login, "GETSERVER", Json.GetJson(request));
                switch (resp.Error)
                {
                    case Resp.Errortype.Null:
                        // Decoding takes two steps: the GetServerResponse wrapper, then its
                        // GetServerResponsebys payload as a DataServerMap.
                        DataServerMessage.GetServerResponse getServerResponse = Define.DataZip.DeSerialize<DataServerMessage.GetServerResponse>(resp.data);
                        Json.Log(getServerResponse);
                        switch (getServerResponse.GetServerResponseCode)
                        {
                            case DataServerMessage.GetServerResponseCode.DATASERVER_SUCCESS:
                                try
                                {
                                    DataServerMessage.DataServerMap DataServer = Define.DataZip.DeSerialize<DataServerMessage.DataServerMap>(getServerResponse.GetServerResponsebys);
                                    Static.Server.DataServers = DataServer;
                                    List<DataServerMessage.DataServerMap.DatasEntry> dynamicDataServers = new List<DataServerMessage.DataServerMap.DatasEntry>();
                                    foreach (DataServerMessage.DataServerMap.DatasEntry i  in DataServer.Datas)
                                    {
                                        // Servers whose name starts with "Match", such as
                                        // "Match01", go into dataServers but are left out of the
                                        // list passed as the second argument to PutServers.
                                        if (!i.value.Name.StartsWith("Match"))
                                        {
                                            dynamicDataServers.Add(i);
                                        }

                                        // Insert or overwrite by key; entries from earlier calls
                                        // that are missing from this map stay in dataServers.
                                        if (!Static.Server.dataServers.ContainsKey(i.key))
                                        {
                                            Static.Server.dataServers.Add(i.key,i.value);
                                        }
                                        else
                                        {
                                            Static.Server.dataServers[i.key] = i.value;
                                        }
                                    }
                                    // When a previous server is remembered (by the name the chooser
                                    // shows), player data is requested from it right away, at the
                                    // address and port the list gives for that name.
                                    DataServerMessage.DataServer last = Static.Server.dataServers.Values.FirstOrDefault(s => s.Name == Static.Server.LastLoginServer);
                                    // FirstOrDefault returns null when no name matches, including
                                    // when LastLoginServer was cleared by Register or
                                    // GuestRegister.
                                    if (last != null)
                                    {
                                        RequestPlayerData(Static.Player.OnlyCode, last.IP, last.Port);
                                    }
                                    ServerPanel.PutServers(Static.Server.dataServers, dynamicDataServers);
                                    // The UI is told of the refreshed list only once the server
                                    // panel exists and is initialized; otherwise PutServers alone
                                    // holds the data.
                                    if (ServerPanel.inited && ServerPanel.instance != null)
                                        UIManagerCore.Instance().AddExecute(getServerResponse.GetServerResponseCode);
                                    Json.Log(Static.Server.DataServers);
                                    Sec.End();
                                    // Set only when every step above succeeds; if anything throws,
                                    // the exception is just logged and InitEnd stays as it was.
                                    Static.Login.InitEnd = true;
                                }
                                catch (Exception ec)
                                {
                                    Debug.Log(ec);
                                }
                                break;
                            case DataServerMessage.GetServerResponseCode.REQUEST_ILLEGAL:
                                break;
                            case DataServerMessage.GetServerResponseCode.SERVER_BUSY:
                                break;
                            default:
                                break;
                        }
                        break;
                    case Resp.Errortype.Timeout:
                        Toust.Pull(resp.Error.ToString());
                        break;
                    case Resp.Errortype.Noserver:
                        Toust.Pull(resp.Error.ToString());
                        break;
                    case Resp.Errortype.Unknown:
                        Toust.Pull(resp.Error.ToString());
                        break;
                    default:
                        break;
                }
            }).Start();
        }
        #endregion

        #region 静态方法
        /// <summary>
        /// Sends the bytes as a synchronous octet-stream POST. Proxy is null, so no proxy is looked
        /// up. KeepAlive is off and HTTP/1.0 is used, so each call opens its own connection. The
        /// 2000 ms timeout covers both getting the request stream and getting the response.
        /// </summary>
        public static HttpWebResponse GetResponse(string url, byte[] bys)
        {
            HttpWebRequest request = null;
            request = WebRequest.Create(url) as HttpWebRequest;
            request.Proxy = null;
            request.KeepAlive = false;
            request.Timeout = 2000;
            request.ProtocolVersion = HttpVersion.Version10;
            request.Method = "POST";
            byte[] datas = bys;
            request.ContentType = "application/octet-stream";
            request.ContentLength = datas.Length;

            // HttpWebRequest throws WebException for HTTP error statuses and timeouts, so those
            // cases also come back as null, which GetResp reports as Noserver.
            try
            {
                Stream stream = request.GetRequestStream();
                stream.Write(datas, 0, datas.Length);
                stream.Close();
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                return response;
            }
            catch (Exception)
            {
                return null;
            }
        }

       
        /// <summary>
        /// Synchronous; it is called only from worker threads or from a thread that may block. For
        /// example, key "LOGIN" with value "{}" sends the body "LOGIN=e30=".
        /// </summary>
        public static Resp GetResp(string url,string key, string value)
        {
            Resp resp = new Resp();
            string data = key + "=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
            Debug.LogError(key);
            Debug.LogError(url);
            HttpWebResponse response = GetResponse(url, Encoding.UTF8.GetBytes(data));
            if (response != null)
            {
                Debug.LogError(response.StatusCode.ToString());
                // Only a response that did not throw gets here: 200 becomes Null, 408 becomes
                // Timeout and any other status becomes Unknown.
                switch (response.StatusCode)
                {
                    case HttpStatusCode.OK:
                        resp.Error = Resp.Errortype.Null;
                        break;
                    case HttpStatusCode.RequestTimeout:
                        resp.Error = Resp.Errortype.Timeout;
                        break;
                    default:
                        resp.Error = Resp.Errortype.Unknown;
                        break;
                }
                Stream myResponseStream = response.GetResponseStream();
                byte[] bys = new byte[response.ContentLength];
                Debug.Log("                byte[] bys = new byte[response.ContentLength];");
                int len = 0;
                // Read may return fewer bytes than asked, so the loop keeps reading until the
                // buffer is full or the stream ends. For example, a ContentLength of 10 may arrive
                // as reads of 6 and 4; if the stream ends early, the remaining bytes stay zero.
                while (len < bys.Length)
                {
                    int read = myResponseStream.Read(bys, len, bys.Length - len);
                    if (read <= 0)
                        break;
                    len += read;
                }
                // The body is kept for every status, not only for Null; callers read it only in
                // their Null branch.
                resp.data = bys;
                myResponseStream.Close();
            }
            else
            {
                // data stays null here, and callers do not read it on this path.
                resp.Error = Resp.Errortype.Noserver;
            }
            return resp;
        }
        #endregion
    }
}
