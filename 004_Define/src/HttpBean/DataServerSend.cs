/*
 * Builds and sends client messages to a data server, and holds plain request and response types
 * for an HTTP login path. Each DataServerSend method fills a message object and usually serializes
 * it with DataZip.Serialize into Request.Requestbys under a RequestCode. It then frames the
 * Request with DataClient.MessageToByteEncoder and passes the bytes to DataClient.Send. Logic
 * messages add a middle LogicRequest layer, chosen by LogicRequestCode, between the payload and
 * the Request. Several methods read shared static state from Static.Config and Static.Player,
 * while SendPhoneNum instead posts JSON through LoginNS.Http and turns the reply it gets back into
 * a tip and a bool.
 */
using System.Text;
using DataClient;
using Define;
using System.Collections.Generic;
using DataServerMessage;
using DG.Tweening;
using ProtoBuf;
using Request = DataServerMessage.Request;
/// <summary>
/// Holds only static methods, and each call builds a fresh Request, so no message object is shared
/// between calls.
/// </summary>
public class DataServerSend
{
    /// <summary>
    /// 魔法操作协议
    /// </summary>
    /// <param name="code"> 魔法方式 </param>
    /// <param name="hero"> 英雄类型 </param>
    /// <param name="target"> 对象ID </param>
    /// <param name="list"> 其他值 </param>
    public static void WeaponControl(WeaponRequestCode code, HeroType hero, long target, List<long> list)
    {
        // Weapon requests use a single layer: the WeaponRequest is serialized straight into
        // Requestbys under WeaponBusiness, with no LogicRequest wrapper.
        Request request = new Request();
        request.RequestCode = RequestCode.WeaponBusiness;
        WeaponRequest weapon = new WeaponRequest();
        weapon.Code = code;
        // An enum cast converts by underlying numeric value, not by name, so the hero enum passed
        // in must use the same numbers as DataServerMessage.HeroType for the intended hero to be
        // sent.
        weapon.Hero = (DataServerMessage.HeroType)hero;
        weapon.Target = target;
        weapon.Values.AddRange(list);
        request.Requestbys = DataZip.Serialize(weapon);
        DataClient.DataClient.Send(DataClient.DataClient.MessageToByteEncoder(request));
    }

    public static void LoginAccount()
    {
        // Register carries no serialized message: the payload is the raw UTF-8 bytes of the device
        // identifier, which is the only data sent.
        DataClient.DataClient.Send(DataClient.DataClient.MessageToByteEncoder(new Request() { RequestCode = RequestCode.Register,Requestbys = Encoding.UTF8.GetBytes(Static.Config.deviceUniqueIdentifier)}));
    }

    public static void SettlementOpen(SettlementCode code,int index)
    {
        Request request = new Request();
        LogicRequest logic = new LogicRequest();
        SettlementRequest sr = new SettlementRequest();
        sr.Code = code;
        // Only this one index goes into HitList, unlike GetSettlementList, which copies a whole
        // list; the inner code Logic_SettlementBox also differs from that method's
        // Logic_SettlementGame.
        sr.HitList.Add(index);
        // The ID comes from the shared Static.Player.UID, so the player must be set before this is
        // called.
        sr.ID = Static.Player.UID;
        logic.Code =  LogicRequestCode.Logic_Logic_SettlementBox;
        logic.bys = DataZip.Serialize(sr);
        request.RequestCode = RequestCode.LogicBusiness;
        request.Requestbys = DataZip.Serialize(logic);
        DataClient.DataClient.Send(DataClient.DataClient.MessageToByteEncoder(request));
    }

    public static void ShopMessage(ShopRequestCode Code,int page,int ID)
    {
        Request request = new Request();
        ShopRequest shop = new ShopRequest();
        shop.Code = Code;
        shop.Page = page;
        shop.ID = ID;
        request.RequestCode = RequestCode.Shop_Business;
        // Shop requests use a single layer like weapon requests: the ShopRequest goes straight
        // into Requestbys under Shop_Business.
        request.Requestbys = DataZip.Serialize(shop);
        DataClient.DataClient.Send(DataClient.DataClient.MessageToByteEncoder(request));
        // Logs page and ID after the send for debugging; the log does not change the message.
        UnityEngine.Debug.Log(page + "         " + ID);
    }

    public static void BoxMessage(BoxRequestCode Code,byte[] bys)
    {
        Request request = new Request();
        BoxRequest box = new BoxRequest();
        box.Code = Code;
        request.RequestCode = RequestCode.Shop_Business;
        // The caller's bytes become Requestbys unchanged, with no extra serialization, so they
        // must already be encoded.
        request.Requestbys = bys;
        DataClient.DataClient.Send(DataClient.DataClient.MessageToByteEncoder(request));
    }

    public static void GetFightServer()
    {
        // Requests with no payload, like this one and StartAd, leave Requestbys unset and carry
        // only the RequestCode.
        DataClient.DataClient.Send(DataClient.DataClient.MessageToByteEncoder(new Request() { RequestCode = RequestCode.FightServerGet}));
    }

    public static void StartAd()
    {
        DataClient.DataClient.Send(DataClient.DataClient.MessageToByteEncoder(new Request() { RequestCode = RequestCode.AdBusiness}));
    }

    public static void Reconncetion()
    {
        UnityEngine.Debug.LogError("Reconncetion");
        // Sends the same device identifier bytes as LoginAccount but under
        // RequestCode.Reconnection, and the error-level log marks each attempt in the console.
        DataClient.DataClient.Send(DataClient.DataClient.MessageToByteEncoder(new Request() { RequestCode = RequestCode.Reconnection,Requestbys = Encoding.UTF8.GetBytes(Static.Config.deviceUniqueIdentifier) }));

    }

    public static void LogicBusiness(byte[] bys)
    {
        Request request = new Request();
        LogicRequest logic = new LogicRequest();
        logic.Code = LogicRequestCode.Logic_TitleChange;
        // The bytes go into the inner layer as given and are then wrapped once more below.
        logic.bys = bys;
        request.RequestCode = RequestCode.LogicBusiness;
        request.Requestbys = DataZip.Serialize(logic);
        DataClient.DataClient.Send(DataClient.DataClient.MessageToByteEncoder(request));
    }

    /// <summary>
    /// This overload sends the icon request as a PlayerSet logic message. The byte[] overload
    /// always sends LogicRequestCode.Logic_TitleChange.
    /// </summary>
    public static void LogicBusiness(PlayerIconRequest icon_request)
    {
        Request request = new Request();
        LogicRequest logic = new LogicRequest();
        // The icon request is first serialized into logic.bys under Logic_PlayerIcon, then the
        // LogicRequest is serialized into the outer Request.
        logic.Code = LogicRequestCode.Logic_PlayerIcon;
        logic.bys = DataZip.Serialize(icon_request);
        request.RequestCode = RequestCode.LogicBusiness;
        request.Requestbys = DataZip.Serialize(logic);
        DataClient.DataClient.Send(DataClient.DataClient.MessageToByteEncoder(request));
    }

    /// <summary>
    /// General form of the logic path: the caller chooses the LogicRequestCode and must pass
    /// payload bytes that are already serialized.
    /// </summary>
    public static void LogicBusinessSend(byte[] bys, LogicRequestCode code)
    {
        Request request = new Request();
        LogicRequest logic = new LogicRequest();
        logic.Code = code;
        logic.bys = bys;
        request.RequestCode = RequestCode.LogicBusiness;
        // Messages are wrapped in two layers. The caller's payload goes into LogicRequest.bys, and
        // that LogicRequest is serialized again into Request.Requestbys under RequestCode.LogicBusiness.
        // The server tells inner message types apart by logic.Code.
        request.Requestbys = DataZip.Serialize(logic);
        DataClient.DataClient.Send(DataClient.DataClient.MessageToByteEncoder(request));
    }

    public static void DeleteTitile(List<int> titles)
    {
        // Title IDs are sent under LogicRequestCode.Logic_DeleteTitle through the shared logic
        // path.
        TitleList list = new TitleList();
        // An empty list still sends a message, just with no title IDs.
        list.titles.AddRange(titles);
        LogicBusinessSend(DataZip.Serialize(list), LogicRequestCode.Logic_DeleteTitle);
    }

    /// <summary>
    /// 魔法操作协议
    /// </summary>
    /// <param name="code"> 魔法方式 </param>
    /// <param name="hero"> 英雄类型 </param>
    /// <param name="target"> 对象ID </param>
    /// <param name="values"> 其他值 </param>
    public static void WeaponRequest(UpWay way,WeaponRequestCode code, string hero, long target, int goodID, int num, long[] values)
    {
        Request request = new Request();
        WeaponRequest weapon = new WeaponRequest();
        weapon.Code = code;
        weapon.Target = target;
        weapon.GoodID = goodID;
        // Enum.Parse accepts a case-sensitive member name or a numeric string and throws
        // ArgumentException for anything else, in which case nothing is sent; for example "3"
        // parses by value even if no member has that value.
        weapon.Hero = (DataServerMessage.HeroType)System.Enum.Parse(typeof(DataServerMessage.HeroType), hero);
        weapon.Way = way;
        weapon.UseNum = num;
        // values is optional: null leaves Values empty.
        if (values != null)
        {
            weapon.Values.AddRange(values);
        }
        request.Requestbys = DataZip.Serialize(weapon);
        request.RequestCode = RequestCode.WeaponBusiness;
        DataClient.DataClient.Send(DataClient.DataClient.MessageToByteEncoder(request));
    }

    public static void WeaponUpgradeRequest(UpWay way,WeaponRequestCode code,string hero,long target,List<int > UseGoods,List<int> UseNums)
    {
        Request request = new Request();
        WeaponRequest weapon = new WeaponRequest();
        weapon.Code = code;
        weapon.Target = target;
        weapon.Hero = (DataServerMessage.HeroType)System.Enum.Parse(typeof(DataServerMessage.HeroType), hero);
        weapon.Way = way;
        // Unlike values in WeaponRequest, these lists are not null-checked, so both must be
        // non-null; their items are copied in the order given.
        weapon.UseGoods.AddRange(UseGoods.ToArray());
        weapon.UseNums.AddRange(UseNums.ToArray());
        request.Requestbys = DataZip.Serialize(weapon);
        request.RequestCode = RequestCode.WeaponBusiness;
        DataClient.DataClient.Send(DataClient.DataClient.MessageToByteEncoder(request));
    }

    public static void CloseConnection()
    {
    }
    public static void AchievementSend(int AchievementID)
    {
        // The ID is sent as decimal text rather than binary, so 42 becomes the UTF-8 bytes of
        // "42".
        DataClient.DataClient.Send(DataClient.DataClient.MessageToByteEncoder(new Request() { RequestCode = RequestCode.Achievement ,Requestbys = Encoding.UTF8.GetBytes(AchievementID.ToString())}));
    }

    public static void GetSettlementList(SettlementCode code,List<int> result)
    {
        Request request = new Request();
        LogicRequest logic = new LogicRequest();
        SettlementRequest sr = new SettlementRequest();
        sr.Code = code;
        // A null result sends an empty HitList instead of failing.
        if (result != null)
        {
            sr.HitList.AddRange(result);
        }
        sr.ID = Static.Player.UID;
        logic.Code = LogicRequestCode.Logic_SettlementGame;
        logic.bys = DataZip.Serialize(sr);
        request.RequestCode = RequestCode.LogicBusiness;
        request.Requestbys = DataZip.Serialize(logic);
        DataClient.DataClient.Send(DataClient.DataClient.MessageToByteEncoder(request));
    }

    public static void LogicTechnology(TechnologyCode code,int index,int hero)
    {
        Request request = new Request();
        LogicRequest logic = new LogicRequest();
        TechnologyRequest technology = new TechnologyRequest();
        technology.ProtoTechnologyCode = code;
        // index fills ProtoTechnologyID and hero fills ProtoTechnologyPage, so the hero value
        // selects the page.
        technology.ProtoTechnologyID = index;
        technology.ProtoTechnologyPage = hero;
        logic.Code = LogicRequestCode.Logic_Technology;
        logic.bys = DataZip.Serialize(technology);
        request.Requestbys = DataZip.Serialize(logic);
        request.RequestCode = RequestCode.LogicBusiness;
        DataClient.DataClient.Send(DataClient.DataClient.MessageToByteEncoder(request));
    }

    public static void CheckLine()
    {
        Request request = new Request();
        request.RequestCode = RequestCode.LineCheck;
        // Encodes a bare LineCheck request with no payload, then logs at error level and sends it.
        byte[] bys = DataClient.DataClient.MessageToByteEncoder(request);
        UnityEngine.Debug.LogError("CheckLine");
        DataClient.DataClient.Send(bys);
    }

    public static void CheckTimerFinished(TimerRequestCode Code ,int kind,int page,int ID)
    {
        Request req = new Request();
        LogicRequest logic = new LogicRequest();
        GameTimerRequest tReq = new GameTimerRequest();
        tReq.Code = Code;
        tReq.KindIndex = kind;
        tReq.PageIndex = page;
        // The ID argument is sent as FlagIndex, while kind and page go to KindIndex and PageIndex.
        tReq.FlagIndex = ID;
        logic.Code = LogicRequestCode.Logic_Timer;
        logic.bys = DataZip.Serialize(tReq);
        req.RequestCode = RequestCode.LogicBusiness;
        req.Requestbys = DataZip.Serialize(logic);
        DataClient.DataClient.Send(DataClient.DataClient.MessageToByteEncoder(req));
    }

    /// <summary>
    /// Posts the phone number to the login server's PHONEREGISTER endpoint and turns the JSON reply
    /// code into a localized tip. Only the listed error codes return false. A default code, any
    /// unlisted code, and the Noserver and Unknown transport outcomes all reach the final return true.
    /// </summary>
    public static bool SendPhoneNum(string phone)
    {
        // The body is the JSON of a PhoneRegisterRequest with only Phone set, so CheckCode and
        // Password stay null.
        LoginNS.Http.Resp resq = LoginNS.Http.GetResp(Static.Server.Login, "PHONEREGISTER", Json.GetJson(new HttpBean.PhoneRegisterRequest() { Phone = phone }));
        switch (resq.Error)
        {
            case LoginNS.Http.Resp.Errortype.Null:
                // The body is read only when no transport error occurred: it is decoded as UTF-8
                // and parsed as JSON into PhoneRegisterResponse.
                HttpBean.PhoneRegisterResponse res = Json.Get<HttpBean.PhoneRegisterResponse>(Encoding.UTF8.GetString(resq.data));
                switch (res.Code)
                {
                    case HttpBean.PhoneResponseCode.Phone_Default:
                        return true;
                    case HttpBean.PhoneResponseCode.Phone_Number_Error:
                        TipPanel.TipItemShow(Multilingual.GetLanguage("Toust_Phone_NumberError"));
                        return false;
                    case HttpBean.PhoneResponseCode.Phone_Code_Error:
                        TipPanel.TipItemShow(Multilingual.GetLanguage("Toust_Phone_CodeError"));
                        return false;
                    case HttpBean.PhoneResponseCode.Phone_Code_TimeOut:
                        TipPanel.TipItemShow(Multilingual.GetLanguage("Toust_Time_Out"));
                        return false;
                    case HttpBean.PhoneResponseCode.Phone_Code_Error_Many:
                        TipPanel.TipItemShow(Multilingual.GetLanguage("Phone_Code_Error_Many"));
                        return false;
                    case HttpBean.PhoneResponseCode.Phone_Code_NOT_Exsit:
                        TipPanel.TipItemShow(Multilingual.GetLanguage("Toust_Phone_Empty"));
                        return false;
                    case HttpBean.PhoneResponseCode.Phone_Code_Account_Registered:
                        TipPanel.TipItemShow(Multilingual.GetLanguage("Toust_Phone_Registered"));
                        return false;
                    case HttpBean.PhoneResponseCode.Phone_Code_System_Error:
                        TipPanel.TipItemShow(Multilingual.GetLanguage("Toust_System_Error"));
                        return false;
                    // An unlisted code only leaves the inner switch; the outer break then carries
                    // control to the final return.
                    default:
                        break;
                }
                break;
            case LoginNS.Http.Resp.Errortype.Noserver:
                break;
            case LoginNS.Http.Resp.Errortype.Unknown:
                break;
            default:
                break;
        }
        return true;
    }

}
namespace HttpBean
{
    public class LoginRequest
    {
        public string Account;
        public string Password;
        public string ServerName;
        public string VerificationCode;
        public int ChannelID;
        public LoginRequest() { }
        /// <summary>
        /// This constructor also fills VerificationCode with the device identifier and ChannelID
        /// from Static.Config, while the parameterless one leaves them null and 0; ServerName is
        /// left unset by both.
        /// </summary>
        public LoginRequest(string ac, string ps)
        {
            Account = ac;
            Password = ps;
            VerificationCode = Static.Config.deviceUniqueIdentifier;
            ChannelID = Static.Config.ChannelID;
        }

    }
    public class ForgetRequest
    {
        public string Phone;
        public string Password;
        public string CheckCode;
        public string Mail;
        public string Question;
    }
    public class PhoneRegisterRequest
    {
        public string Phone;
        public string CheckCode;
        public string Password;
    }
    public class PhoneRegisterResponse
    {
        public PhoneResponseCode Code;
        public User user;
    }
    public class BindRequest
    {
        public string Account;
        public string Password;
        public string Phone;
        public string CheckCode;
    }
    public class BindResponse
    {
        public BindResponseCode Code;
    }
    public class QuickRegisterRequest
    {
        public string DriverID;
        public string ServerName;
        public int ChannelID;
        /// <summary>
        /// Construction reads Static.Config, so the config must be loaded before a
        /// QuickRegisterRequest is made; ServerName is left null.
        /// </summary>
        public QuickRegisterRequest()
        {
            DriverID = Static.Config.deviceUniqueIdentifier;
            ChannelID = Static.Config.ChannelID;
        }
    }
    public class RegisterRequest
    {
        public string ServerID;
        public string Account;
        public string Password;
        public int ChannelID;
    }
    public class ServerRequest
    {
        public string Code;
        public int ChannelID;
    }
    public class DataRequest
    {
        public string OnlyCode;
        public string DeviceID;
    }

    public class AddressRequest
    {
        
        public string Code;
        public int ChannelID;
    }
    public class User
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

    /// <summary>
    /// Unlike the other types here, this is a protobuf-net contract whose fields are written under
    /// tags 1 and 2, so changing those numbers breaks reading data encoded with the old tags.
    /// </summary>
    [ProtoContract]
    public class PlayerResponse
    {
        [ProtoMember(1)]
        public PlayerResponseCode Code;
        [ProtoMember(2)]
        public byte[] bys;
    }
    public class ForgetResponse
    {
        public ForgetResponseCode Code;
        public string value;
    }


}
