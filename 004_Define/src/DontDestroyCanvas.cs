/*
 * Keeps one canvas alive across scenes that drains the data-server message queue, cuts the byte
 * stream into length-prefixed frames, and routes each decoded Response by its ResponseCode to a
 * handler that updates the static player, shop and achievement state and the open panels. Update
 * runs each frame: it sends line checks, tracks a connection timeout that heartbeat replies reset,
 * decodes at most one queued chunk, and starts a quit countdown when the client asks to reconnect.
 * Handlers that only report an outcome pass the code on to subscribers added through the event
 * methods, so a panel must subscribe before its request's reply arrives. Awake builds the handler
 * table that every decode relies on.
 */
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System;
using System.Text;
using AllInfoProto;
using Define;
using Newtonsoft.Json;
using ProtoBuf;
using Unity.IO.Compression;
using System.Threading;
using DataServerMessage;
using DG.Tweening;
using System.Collections.Concurrent;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Internal;
using ResponseCode = DataServerMessage.ResponseCode;
using Response = DataServerMessage.Response;
using Request = DataServerMessage.Request;
using PropKind = AllInfoProto.PropKind;
using AllInfo = AllInfoProto.AllInfo;
using Box = AllInfoProto.Box;
using ShopThing = AllInfoProto.ShopThing;
using Title = AllInfoProto.Title;
using Unlocked_Achievements = AllInfoProto.Unlocked_Achievements;

/// <summary>
/// Only the first instance survives: Awake keeps it in Instance, marks it DontDestroyOnLoad and
/// destroys any later copy, so the static timers and queue below belong to one live canvas.
/// </summary>
public class DontDestroyCanvas : MonoBehaviour
{
    /// <summary>
    /// Multicast callback that receives only the ResponseCode; OnBusinessHandler invokes it for
    /// every reply that needs no local state change beyond telling the waiting panel.
    /// </summary>
    private System.Action<DataServerMessage.ResponseCode> onBusinessHandler;
    /// <summary>
    /// Same idea as onBusinessHandler, but also carries the weapon affected by an upgrade, repair
    /// or purity reply; the weapon is null when a failed reply has no payload.
    /// </summary>
    private System.Action<DataServerMessage.ResponseCode,Define.Weapon> onWeaponBusinessHandler;
    public static  DontDestroyCanvas Instance;
    /// <summary>
    /// Static so that a canvas created by reloading the first scene sees the flag already set and
    /// destroys itself in Awake.
    /// </summary>
    static bool isDontDestroy = false;
    public Text text;
    public DataClient.DataClient _Client;
    /// <summary>
    /// Remembers whether the no-network tip is showing, so Update toggles the tip only when
    /// reachability changes instead of every frame.
    /// </summary>
    bool isOpenNetWorkingTips = false;
    /// <summary>
    /// Set through BoxFrom before a box request is sent; OnBOX_RESPONSE compares it with exact,
    /// case-sensitive panel names to choose what to do with the opened box.
    /// </summary>
    string LastPanel;
    [SerializeField] Image tips;
    [SerializeField] Image transforming;
    [SerializeField] Image warning;


    /// <summary>
    /// 事件调用表
    /// </summary>
    Dictionary<ResponseCode, System.Action<Response>> BusinessHandlerDict;
    /// <summary>
    /// Only the method RunInBackground in this class uses Thread.Sleep; nothing shown here starts
    /// this thread.
    /// </summary>
    private Thread runInBackground;
    /// <summary>
    /// Seconds since the last heartbeat reply; it only advances while connected, and above 60 whole
    /// seconds CountTimer marks the connection as down.
    /// </summary>
    static float Timer = 0;
    /// <summary>Time counted since the last line check.</summary>
    static float LineTimer = 0;


    /// <summary>
    /// Login appends each logged-in UID here until it holds 200 entries; the concurrent queue can
    /// be read from other threads.
    /// </summary>
    public static ConcurrentQueue<long> UIDs = new ConcurrentQueue<long>();

    /// <summary>
    /// 尚未收全的半包数据
    /// </summary>
    private byte[] pendingBytes;

    /// <summary>
    /// Takes at most one chunk per call, so with one call per frame a backlog of N chunks needs N
    /// frames to drain; any half frame left from earlier is put in front of the new bytes before
    /// decoding.
    /// </summary>
    void ByteToMessageDecoder()
    {

        byte[] res;

        if (DataClient.DataClient.MessageQueue.TryDequeue(out res))
        {
            // A zero-length chunk is treated as the client's signal that the socket is gone: the
            // connection flag drops and any half frame is discarded, because it can never be
            // completed.
            if (res.Length == 0)
            {
                Debug.LogError(">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
                DataClient.DataClient.IsConnection = false;
                pendingBytes = null;
                return;
            }

            // Joining keeps frame boundaries intact: a 3-byte tail left earlier plus a 20-byte
            // chunk gives a 23-byte buffer whose first 4 bytes are the length header again.
            if (pendingBytes != null)
            {
                byte[] joined = new byte[pendingBytes.Length + res.Length];
                Array.Copy(pendingBytes, 0, joined, 0, pendingBytes.Length);
                Array.Copy(res, 0, joined, pendingBytes.Length, res.Length);
                res = joined;
                pendingBytes = null;
            }

            Decoder(res);
        }


    }

    /// <summary>
    /// Each frame is a 4-byte length header read by ByteBuffer.ReadInt followed by that many bytes
    /// of serialized Response. Whatever cannot yet form a whole frame is stored in pendingBytes,
    /// header included, so the next chunk is appended to the start of that frame.
    /// </summary>
    void Decoder(byte[] bys)
    {
        if (bys.Length < 4)
        {
            //包头不完整，等待后续数据
            pendingBytes = bys;
            return;
        }

        var buf = ByteBuffer.GetFromPool(bys.Length);
        buf.WriteBytes(bys);
        int length = buf.ReadInt();
        // A negative length cannot describe a frame, so the stream is taken as out of sync: the
        // buffer is dropped and the connection flag cleared.
        if (length < 0)
        {
            buf.Dispose();
            pendingBytes = null;
            DataClient.DataClient.IsConnection = false;
            return;
        }

        // Body shorter than the header promises: keep the whole chunk, header included, so that
        // ByteToMessageDecoder can append the rest and retry from the header.
        if (buf.ReadableBytes() < length)
        {
            //半包，等待后续数据
            pendingBytes = bys;
            buf.Dispose();
            return;
        }

        byte[] responsebys = new byte[length];

        // More bytes than one frame means several frames arrived together. Example: 30 bytes with
        // header 10 leave 26 readable; 10 are decoded and the other 16 are passed back into
        // Decoder, which handles them as a new stream start, storing them as pending if they hold
        // less than a whole frame.
        if (buf.ReadableBytes() > length)
        {
            buf.ReadBytes(responsebys, 0, length);
            Response response = Define.DataZip.DeSerialize<Response>(responsebys);
            BusinessHandler(response);
            //处理粘包
            responsebys = new byte[buf.ReadableBytes()];
            buf.ReadBytes(responsebys, 0, buf.ReadableBytes());
            // The recursion runs before this buffer is disposed, so each nested call holds its own
            // pooled buffer until it returns; deep recursion only happens when many frames share
            // one chunk.
            Decoder(responsebys);
        }
        else
        {
            buf.ReadBytes(responsebys, 0, length);
            Response response = Define.DataZip.DeSerialize<Response>(responsebys);
            BusinessHandler(response);
        }

        buf.Dispose();
    }

    /// <summary>
    /// Codes missing from the table are silently dropped; a handler that throws lets the exception
    /// leave Decoder before the buffer is disposed.
    /// </summary>
    void BusinessHandler(Response response)
    {
        if (BusinessHandlerDict.TryGetValue(response.ResponseCode, out Action<Response> action))
        {
            action(response);


        }
    }
    /// <summary>
    /// Reverses Base64 and then GZip, and reads the result as UTF-8 text; null or empty input gives
    /// an empty string without touching the decoder.
    /// </summary>
    public string GZipDecompressString(string zippedString)
    {
        if (string.IsNullOrEmpty(zippedString) || zippedString.Length == 0)
        {
            return string.Empty;
        }


        byte[] zippedData = Convert.FromBase64String(zippedString.ToString());
        return Encoding.UTF8.GetString(Decompress(zippedData));
    }
    /// <summary>
    /// Reads the decompressed stream in 1024-byte blocks until Read returns 0, so output of any
    /// size is collected in the growing MemoryStream; the login handler uses this on the raw reply
    /// bytes before deserializing them.
    /// </summary>
    public byte[] Decompress(byte[] zippedData)
    {
        MemoryStream ms = new MemoryStream(zippedData);
        GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Decompress);
        MemoryStream outBuffer = new MemoryStream();
        byte[] block = new byte[1024];
        while (true)
        {
            int bytesRead = compressedzipStream.Read(block, 0, block.Length);
            if (bytesRead <= 0)
                break;
            else
                outBuffer.Write(block, 0, bytesRead);
        }
        compressedzipStream.Close();
        return outBuffer.ToArray();
    }
    /// <summary>
    /// Writes m little-endian into the first four slots, for example 0x01020304 becomes 04 03 02
    /// 01; returns false and leaves the array unchanged when it is null or shorter than 4.
    /// </summary>
    private bool ConvertIntToByteArray(int m, ref byte[] arry)
    {
        if (arry == null)
        {
            return false;
        }
        if (arry.Length < 4)
        {
            return false;
        }
        arry[0] = (byte)(m & 0xFF);
        arry[1] = (byte)((m & 0xFF00) >> 8);
        arry[2] = (byte)((m & 0xFF0000) >> 16);
        // Shifting before masking keeps the top byte correct for negative numbers, where the sign
        // bits would otherwise reach the mask.
        arry[3] = (byte)((m >> 24) & 0xFF);
        return true;

    }

    /// <summary>
    /// Adds up the time since the last reset. While connected, passing 60 seconds marks the
    /// connection as down. HeartBeat resets Timer to 0; the line check keeps its own LineTimer.
    /// </summary>
    void CountTimer()
    {
        Timer += Time.deltaTime;
        LineTimer += Time.deltaTime;

        // Casting truncates, so the flag only drops once Timer reaches 61 seconds; afterwards
        // Update sends a line check and resets Timer on the next frame.
        if (((int)Timer) > 60)
        {
            DataClient.DataClient.IsConnection = false;
        }
    }


    /// <summary>
    /// Runs before any Update, so the handler table exists before the first decode; a second canvas
    /// destroys itself here and never builds a table.
    /// </summary>
    private void Awake()
    {
        if (!isDontDestroy)
        {
            Instance = this;
            _Client = DataClient.DataClient.Instance();
            isDontDestroy = true;
            DontDestroyOnLoad(gameObject);
            isOpenNetWorkingTips = false;
            InitBusinessHandlerHasTable();
            // Caps the fullscreen resolution at 1920 by 1080 while keeping any smaller screen
            // size, for example a 1280 by 720 display stays 1280 by 720.
            Screen.SetResolution(Mathf.Min(1920, Screen.width), Mathf.Min(1080, Screen.height), true);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    void Update()
    {

        // LineTimer only grows inside CountTimer, that is while connected, so these periodic line
        // checks every six seconds stop while disconnected.
        if (LineTimer > 6)
        {
            Debug.LogError("Net Test ");
            DataServerSend.CheckLine();
            LineTimer = 0;
        }

        // While a reconnect is requested no messages are decoded; chunks stay queued. The
        // coroutine is started every frame, but CloseApp's closeTimer guard lets only the first
        // one run.
        if (DataClient.DataClient.TryReconnection)
        {
           StartCoroutine(CloseApp());
        }
        else
        {


            ByteToMessageDecoder();
    }if (DataClient.DataClient.IsConnection)
        {
            CountTimer();
        }
        else
        {
            // Once disconnected, a single line check is sent and Timer is reset, so this fires
            // once per disconnection rather than every frame.
            if (Timer > 0)
            {
                DataServerSend.CheckLine();
                Timer = 0;
            }

        }


        // Nothing below runs until the logo sequence ends, so the network tip and the Escape key
        // are ignored before that point.
        if (!LoginManager.isLogoEnding)
        {
            return;
        }

        // The tip is switched only on a change of reachability, tracked by isOpenNetWorkingTips.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            if (!isOpenNetWorkingTips)
            {
                isOpenNetWorkingTips = true;
                tips.gameObject.SetActive(true);
            }

        }
        else
        {
            if (isOpenNetWorkingTips)
            {
                isOpenNetWorkingTips = false;
                tips.gameObject.SetActive(false);
            }

        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            OpenQuitGamePanel();
        }

    }

   
    /// <summary>
    /// The value 16 marks that no countdown has started; CloseApp sets it to 15 on entry, so later
    /// coroutines see a different value and leave at once. Nothing shown resets it, so the
    /// countdown runs once per session.
    /// </summary>
    float closeTimer = 16f;
    IEnumerator CloseApp()
    {
        if (closeTimer != 16)
        {
            yield break;
        }
        closeTimer = 15;
        // Counts down from 15 in real-time seconds, unaffected by timeScale, redrawing the tip
        // each second and then closing the client and quitting when it reaches 0.
        while (closeTimer > 0)
        {
            // The localized text is split on '|' and the remaining seconds go between its first
            // two parts, so it must contain at least one '|'.
            string[] tips = Multilingual.GetLanguage("UI_TipsContent").Split('|');
            TipPanel.TipPanel2Show(tips[0] + (int)closeTimer + tips[1]);
            // The exit button lets the player quit before the countdown ends.
            TipPanel.SetTipPanel2ButtonEvent(new Action(() =>
            {
                Application.Quit();
                DataClient.DataClient.Close();
            }));
            TipPanel.SetTipPanel2BgTxt((int)closeTimer + "s");
            TipPanel.SetTipPanel2ButtonTxt(Multilingual.GetLanguage("Btn_Exit"));
            yield return new WaitForSecondsRealtime(1);
            closeTimer--;
        }
        DataClient.DataClient.Close();
        Application.Quit();

    }

    /// <summary>
    /// Dictionary.Add throws on a repeated key, so each ResponseCode may appear only once here; one
    /// handler can serve several codes, as ShopBuyThings and UsePropFailed do.
    /// </summary>
    void InitBusinessHandlerHasTable()
    {
        BusinessHandlerDict = new Dictionary<ResponseCode, System.Action<Response>>();

        //心跳
        BusinessHandlerDict.Add(ResponseCode.HEART_BEAT, HeartBeat);

        //注册失败
        BusinessHandlerDict.Add(ResponseCode.REGISTER_RESPONSE, OnBusinessHandler);
        //登陆失败
        BusinessHandlerDict.Add(ResponseCode.LOGIN_RESPONSE_UNKONW_ERROR, OnBusinessHandler);

        //战斗结算
        BusinessHandlerDict.Add(ResponseCode.FIGHT_SETTLEMENT, FightSettlement);
        //战胜率排行版
        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_RANK_WIN, GetWinRank);
        //荣誉排行版
        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_RANK_FAME, GetFameRank);

        //购买物品
        BusinessHandlerDict.Add(ResponseCode.BUSINESS_SUCCESS, ShopBuyThings);
        //更换称号
        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_SETTITLE, SetTitle);
        // The failed title change has an empty handler, so the reply is consumed with no visible
        // effect.
        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_SETTITLE_FAILED, SetTitleFaild);
        //宝箱
        BusinessHandlerDict.Add(ResponseCode.BOX_RESPONSE_OPEN, BoxOpen);
        // Timestamps the box currently shown in the box panel's detail view; see BoxStartTime.
        BusinessHandlerDict.Add(ResponseCode.BOX_RESPONSE_STARTTIME, BoxStartTime);
        BusinessHandlerDict.Add(ResponseCode.BOX_RESPONSE_NOT_EXIST, BoxNotExit);
        //商店
        BusinessHandlerDict.Add(ResponseCode.FRESH_SUCCESS, ShopFresh);
        //服务器列表返回
        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_FIGHTSERVER, GetFightServer);


        // Shop purchases share the handler with BUSINESS_SUCCESS, so both replies must carry a
        // ShopThing payload.
        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_BUY_THINGS, ShopBuyThings);

        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_ICONCHANGE, ChangeIcon);
        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_ICONCANTUSER, CantUseIcon);


        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_NEW_PLAYER_HIT_COIN, GetHitCoin);
        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_NEW_PLAYER, GetNewPlayerReward);
        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_NEW_PLAYER_PASSED, GetNewPlayerFailed);

        //名字非法
        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_RENAME_ILLEGAL, NameFailed);

        BusinessHandlerDict.Add(ResponseCode.CHANGENAME_FAILD, OnBusinessHandler);

        // Upgrade, repair and purity results all go through UsePropSuccess or UsePropFailed, which
        // tell weapon subscribers along with the weapon involved.
        BusinessHandlerDict.Add(ResponseCode.WEAPON_UPDATE, UsePropSuccess);
        BusinessHandlerDict.Add(ResponseCode.REPAIR_SUCCESS, UsePropSuccess);
        BusinessHandlerDict.Add(ResponseCode.CHANGEKEY_FAILD, OnBusinessHandler);
        BusinessHandlerDict.Add(ResponseCode.UPPURITY_SUCCESS, UsePropSuccess);
        BusinessHandlerDict.Add(ResponseCode.UPPURITY_FAILD, UsePropFailed);
        BusinessHandlerDict.Add(ResponseCode.UPPURITY_FAILD_LIQUIDNOTENOUGH, UsePropFailed);
        BusinessHandlerDict.Add(ResponseCode.WEAPON_LIQUID_NOT_ENOUGH, UsePropFailed);
        BusinessHandlerDict.Add(ResponseCode.UPWEAPON_FAILD_JOBILATION, UsePropFailed);
        BusinessHandlerDict.Add(ResponseCode.UPPURITY_SUCCESS_JOBILATION, UsePropSuccess);
        BusinessHandlerDict.Add(ResponseCode.UPPURITY_FAILD_HASJOBILATION, UsePropFailed);
        BusinessHandlerDict.Add(ResponseCode.UPPURITY_FAILD_HASNOJOBILATION, UsePropFailed);
        BusinessHandlerDict.Add(ResponseCode.UPPURITY_FAILD_HASVETERANANDJOBI, UsePropFailed);

        BusinessHandlerDict.Add(ResponseCode.WEAPON_CANT_UPEXP, UsePropFailed);


        BusinessHandlerDict.Add(ResponseCode.LOGIN_RESPONSE_SUCCESS, OnLOGIN_RESPONSE_SUCCESS);
        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_NAME, OnGAMECONTROL_RESPONSE_NAME);

        // The rename reply first updates the name and the start panel, then notifies subscribers,
        // so they see the new name when called.
        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_RENAME, response =>
        {
            OnGAMECONTROL_RESPONSE_RENAME(response);
            OnBusinessHandler(response);
        });


        BusinessHandlerDict.Add(ResponseCode.BUSINESS_GOOD_SELL_OUT, OnBusinessHandler);
        BusinessHandlerDict.Add(ResponseCode.GOLDCOIN_NOT_ENOUGHT, OnBusinessHandler);
        BusinessHandlerDict.Add(ResponseCode.RESPONSE_FLUSHSHOP_OVERDUE, OnBusinessHandler);


      
        // The outcome of opening any box; OnBOX_RESPONSE decides what to do from LastPanel.
        BusinessHandlerDict.Add(ResponseCode.BOX_RESPONSE, OnBOX_RESPONSE);

        BusinessHandlerDict.Add(ResponseCode.UPWEAPON_FAILD_CROWDED, OnBusinessHandler);

        BusinessHandlerDict.Add(ResponseCode.SHOP_BUY_CROWDED, OnBusinessHandler);


        BusinessHandlerDict.Add(ResponseCode.WEAPON_THAWING, Thawing);

        BusinessHandlerDict.Add(ResponseCode.CHANGEHERONAME, OnBusinessHandler);

        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_DELETETITLE, DeleteTitle);


        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_ACHIEVEMENT, AchieveReward);
        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_ACHIEVEMENT_FINISHED, AchieveFinished);

        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_ACHIEVEMENT_UNFINISHED, AchieveUnFinished);


        //服务器即将关闭警告
        BusinessHandlerDict.Add(ResponseCode.SERVER_WILL_STOP, ServerCloseTip);
        //服务器超负荷
        BusinessHandlerDict.Add(ResponseCode.SERVER_OVERLOAD, ServerOverLoad);


        //不允许登录
        BusinessHandlerDict.Add(ResponseCode.LOGIN_UNALLOW, LoginUnallow);



        BusinessHandlerDict.Add(ResponseCode.LOGIN_RESPONSE_ACCOUNT_UNLOGIN, LoginResponseAccountUnlogin);


        BusinessHandlerDict.Add(ResponseCode.SETTLEMENT_GAME_FINSHED, SettlementFinished);
        BusinessHandlerDict.Add(ResponseCode.SETTLEMENT_GAME_INIT, SettlementInit);
        BusinessHandlerDict.Add(ResponseCode.SETTLEMENT_GAME_LOST, SettlementLost);
        BusinessHandlerDict.Add(ResponseCode.SETTLEMENT_GAME_FRESH, SettlementFresh);
        BusinessHandlerDict.Add(ResponseCode.SETTLEMENT_GAME_BOXOPEN, SettlementBox);
        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_TECHNOLOGY_FINISHED, TechnologyFinished);
        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_TECHNOLOGY_PERPOSITION, Perposition);
        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_TECHNOLOGY_RANK_NOT_ENOUGH, RankNotEnough);
        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_TECHNOLOGY_TIMER_NOT_FINISHED, TimerNotFinished);
        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_TECHNOLOGY_TIMER_FINISHED, TechnologySuccess);
        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_TECHNOLOGY_TIMER_START, TimerStart);

        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_HEROPOSITION_NOT_ENOUGH,HeroLimit);
        BusinessHandlerDict.Add(ResponseCode.GAMECONTROL_RESPONSE_TECHNOLOGY_TIMER_AD_SUCCESS,ReduceAd);
    }

    /// <summary>
    /// Payload is UTF-8 text "position|time", for example "3|5000" sets position 3's start time to
    /// 5000 in the lab panel.
    /// </summary>
    private void ReduceAd(DataServerMessage.Response obj)
    {
        var msg = Encoding.UTF8.GetString(obj.Responsebys).Split('|');
        int num = int.Parse(msg[0]);

        long time = long.Parse(msg[1]);
        LabPanel.Instance.UpdateTechStartTime(num, time);
    }

    /// <summary>
    /// Payload is a single integer, the lab position whose unlock timer has just begun on the
    /// server.
    /// </summary>
    private void TimerStart(DataServerMessage.Response obj)
    {
        int num = int.Parse(Encoding.UTF8.GetString(obj.Responsebys));
        Static.Player.AddInToTimer(1, 255, num);
        // 加入到广播队列中  只能解锁一个
        LabPanel.Instance.UnlockStart(num);
    }

    /// <summary>
    /// Same "position|time" format as ReduceAd, so the lab panel can correct its displayed start
    /// time after the tip.
    /// </summary>
    private void TimerNotFinished(DataServerMessage.Response obj)
    {
        TipPanel.TipItemShow("解锁未完成");
        var msg = Encoding.UTF8.GetString(obj.Responsebys).Split('|');
        int num = int.Parse(msg[0]);
        long time = long.Parse(msg[1]);
        LabPanel.Instance.UpdateTechStartTime(num, time);
        // 服务器返回 Unlock_position   和  Unlock_restTime
    }

    private void HeroLimit(DataServerMessage.Response obj)
    {
        OnBusinessHandler(obj);
    }

    /// <summary>
    /// Payload is "position|cost"; an empty second part leaves cost at 0, so "4|" unlocks position
    /// 4 at cost 0.
    /// </summary>
    private void TechnologySuccess(DataServerMessage.Response obj)
    {
        var msg = Encoding.UTF8.GetString(obj.Responsebys).Split('|');
        int num = int.Parse(msg[0]);
        int cost = 0;
        if (msg[1] != null && msg[1] != String.Empty)
        {
            cost = int.Parse(msg[1]);       
        }
        // 服务器返回 解锁进度
        LabPanel.Instance.UnlockFinishedCallBack(num, cost);
    }

    private void RankNotEnough(DataServerMessage.Response obj)
    {
        Debug.LogError("RankNotEnough");
    }

    private void Perposition(DataServerMessage.Response obj)
    {
        Debug.LogError("Perposition");
    }

    private void TechnologyFinished(DataServerMessage.Response obj)
    {
        Debug.LogError("TechnologyFinished");
        // 解锁成功
        LabPanel.Instance.AlreadyUnlock();
    }

    /// <summary>
    /// The payload is deserialized but nothing is done with it.
    /// </summary>
    private void SettlementBox(DataServerMessage.Response obj)
    {
        var msg = Define.DataZip.DeSerialize<AllInfoProto.PropList>(obj.Responsebys);
    }

    /// <summary>
    /// Replaces the award list with the freshly refreshed goods; nothing is granted here.
    /// </summary>
    private void SettlementFresh(DataServerMessage.Response obj)
    {
        var msg = Define.DataZip.DeSerialize<AllInfoProto.PropList>(obj.Responsebys);
        AwardManager.propList = msg.things;
        // 服务器返回  新刷新的商品


    }

    private void SettlementLost(DataServerMessage.Response obj)
    {
        // 服务器返回 索取刷新的钻石数
        Debug.LogError("SettlementLost");
    }

    /// <summary>
    /// Stores the initial settlement goods list in the award manager and logs it as JSON.
    /// </summary>
    private void SettlementInit(DataServerMessage.Response obj)
    {

        var msg = Define.DataZip.DeSerialize<AllInfoProto.PropList>(obj.Responsebys);
        AwardManager.propList = msg.things;
        Json.Log(msg);

        // 服务器返回 结算出初始的商品列表
    }

    /// <summary>
    /// Grants every settlement item to the player through PlayerAddItem, one at a time, in payload
    /// order.
    /// </summary>
    private void SettlementFinished(DataServerMessage.Response obj)
    {
        var msg = Define.DataZip.DeSerialize<AllInfoProto.PropList>(obj.Responsebys);

        foreach (var item in msg.things)
        {
            PlayerAddItem(item);
        }
    }



    /// <summary>
    /// The start panel goes back to the server view so the player can choose another server.
    /// </summary>
    private void ServerOverLoad(DataServerMessage.Response obj)
    {
        StartPanel.Instance().ShowServer();
        TipPanel.TipItemShow(Multilingual.GetLanguage("Toust_Server_Overload"));
    }

    private void LoginUnallow(DataServerMessage.Response obj)
    {
        StartPanel.Instance().ShowMain();
        TipPanel.TipItemShow(Multilingual.GetLanguage("Toust_Login_Unallow"));
    }

    private void LoginResponseAccountUnlogin(DataServerMessage.Response obj)
    {
        StartPanel.Instance().ShowMain();
        TipPanel.TipItemShow(Multilingual.GetLanguage("Toust_Login_Response_Account_Unlogin"));
    }

    private void ServerCloseTip(DataServerMessage.Response obj)
    {
        TipPanel.TipItemShow(Multilingual.GetLanguage("Toust_Server_Will_Stop"));
    }

    /// <summary>
    /// Rebuilds the achievement statistics wholesale from the server's index instead of merging,
    /// then refreshes the panel and lifts its cover.
    /// </summary>
    private void AchieveUnFinished(DataServerMessage.Response obj)
    {
        var msg = Define.DataZip.DeSerialize<AllInfoProto.Statistics>(obj.Responsebys);
        Static.Achieve.Statistic = new Statistics(msg.index);

        TipPanel.TipItemShow(Multilingual.GetLanguage("Achievement_Unfinished_Tips"));
        AchievementPanel.Instance.RefreshAchievements();
        AchievementPanel.Instance.HideCover();
    }

    /// <summary>
    /// The unlocked achievement list is replaced by the server's list, not merged.
    /// </summary>
    private void AchieveFinished(DataServerMessage.Response obj)
    {

        Static.Player.Unlocked_Achievements.Clear();
        Static.Player.Unlocked_Achievements.AddRange(Define.DataZip.DeSerialize<Unlocked_Achievements>(obj.Responsebys).Achieves);
        TipPanel.TipItemShow(Multilingual.GetLanguage("Achievement_HaveReceived_Tips"));
        AchievementPanel.Instance.RefreshAchievements();
        AchievementPanel.Instance.HideCover();

    }

    /// <summary>
    /// Rewards are granted before the box panel is shown; Msg must be set before ShowBoxitem, which
    /// displays it.
    /// </summary>
    private void AchieveReward(DataServerMessage.Response obj)
    {
        var msg = Define.DataZip.DeSerialize<AllInfoProto.PropList>(obj.Responsebys);

        foreach (var item in msg.things)
        {
            PlayerAddItem(item);
        }

        BoothManager.Instance.PanelPush("BoxOpenPanel", null);

        //宝箱成功打开
        BoxOpenPanel.Instance.Msg = msg;

        BoxOpenPanel.Instance.ShowBoxitem();

        AchievementPanel.Instance.SetAchievementReceived();
        AchievementPanel.Instance.HideCover();

    }

    private void DeleteTitle(DataServerMessage.Response resp)
    {
        TitlePanel.Instance.DeleteCallBack();
    }

    /// <summary>
    /// Only PROP kind entries are counted; missing entries are first created with Num 0, so the
    /// increment always has a target.
    /// </summary>
    private void Thawing(DataServerMessage.Response obj)
    {
        var msg = Define.DataZip.DeSerialize<AllInfoProto.PropList>(obj.Responsebys);

        foreach (var item in msg.things)
        {
            if (item.Kind != PropKind.PROP)
            {
                continue;
            }
            if (!Static.Player.PropList.ContainsKey(item.ID))
            {
                Static.Player.PropList.Add(item.ID, new AllInfoProto.Prop()
                {
                    ID = item.ID,
                    Num = 0,
                });
            }
            Static.Player.PropList[item.ID].Num += item.Num;
        }
        OnBusinessHandler(obj);
    }

    void UsePropResult(DataServerMessage.Response obj, Define.Weapon weapon)
    {
        OnWeaponBusinessHandler(obj, weapon);
    }

    /// <summary>
    /// The weapon is looked up in the player's owned heroes by hero name and weapon key, refreshed
    /// in place with ResetWeapon, and that same stored object is handed to subscribers.
    /// </summary>
    private void UsePropSuccess(DataServerMessage.Response obj)
    {
        var msg = Define.DataZip.DeSerialize<AllInfoProto.Weapon>(obj.Responsebys);

        var Prarm = Static.Player.Own[msg.Hero.ToString()].WeaponInfo[msg.Key];

        Prarm.ResetWeapon(msg);
        UsePropResult(obj, Prarm);

    }

    /// <summary>
    /// With no payload, subscribers get a null weapon; otherwise they get a new Weapon built from
    /// the payload that is not the one stored in the player's data.
    /// </summary>
    private void UsePropFailed(DataServerMessage.Response obj)
    {
        Define.Weapon weapon = null;

        if (obj.Responsebys != null)
        {
            weapon = new Define.Weapon(Define.DataZip.DeSerialize<AllInfoProto.Weapon>(obj.Responsebys));
        }

        UsePropResult(obj, weapon);

    }

    /// <summary>
    /// Builds a weapon from the payload and discards it; this method is not in the handler table.
    /// </summary>
    private void LiquidNotEnough(DataServerMessage.Response obj)
    {
        Define.Weapon weapon = new Define.Weapon(Define.DataZip.DeSerialize<AllInfoProto.Weapon>(obj.Responsebys));
    }

    private void WeaponCantUp(DataServerMessage.Response obj)
    {
    }
    private void NameFailed(DataServerMessage.Response obj)
    {
        TipPanel.TipItemShow(Multilingual.GetLanguage("Toust_Name_Illegal"));
        OnBusinessHandler(obj);
    }

    private void GetNewPlayerFailed(DataServerMessage.Response obj)
    {
        OnBusinessHandler(obj);
    }

    private void GetNewPlayerReward(DataServerMessage.Response obj)
    {
        OnBusinessHandler(obj);
    }

    /// <summary>
    /// Stores the coin count for the novice step to read.
    /// </summary>
    private void GetHitCoin(DataServerMessage.Response obj)
    {
        var msg = Define.DataZip.DeSerialize<HitCoins>(obj.Responsebys);

        NoviceStep5.coins = msg.Coins;
    }

    private void CantUseIcon(DataServerMessage.Response obj)
    {
        OnBusinessHandler(obj);
    }

    private void ChangeIcon(DataServerMessage.Response obj)
    {
        OnBusinessHandler(obj);
    }


    /// <summary>
    /// Payload lists servers as "host:port" strings, grouped by host, for example "a:1", "a:2",
    /// "b:3" give a → [1, 2] and b → [3]. The map replaces Static.Server.Fight; a null payload or
    /// server list leaves the old map.
    /// </summary>
    private void GetFightServer(DataServerMessage.Response obj)
    {

        if (obj.Responsebys == null)
        {
            return;
        }

        var msg = Define.DataZip.DeSerialize<DataServerMessage.ServerInfos>(obj.Responsebys);

        Dictionary<string, List<string>> adrass = new Dictionary<string, List<string>>();
        if (msg.DataServers == null)
        {
            return;
        }

        Json.Log(msg);
        foreach (var item in msg.DataServers)
        {
            // An entry without ':' has no second part, so adress[1] would throw; every entry must
            // contain a colon.
            string[] adress = item.Split(':');

            if (adrass.ContainsKey(adress[0]))
            {
                adrass[adress[0]].Add(adress[1]);
            }
            else
            {
                adrass.Add(adress[0], new List<string>() { adress[1] });
            }

        }

        Static.Server.Fight = adrass;

        Json.Log(adrass);
    }

    /// <summary>
    /// Clears and rebuilds the whole shop list from the payload, keyed by each page's key, then
    /// stamps the flush time and redraws the normal shop view.
    /// </summary>
    private void ShopFresh(Response obj)
    {
        var msg = Define.DataZip.DeSerialize<AllInfoProto.Shop>(obj.Responsebys);

        Static.Shop.Shoplist.Clear();

        foreach (var item in msg.Shops)
        {
            Static.Shop.Shoplist.Add(item.key, new Define.Shop_Page(item.value));
        }

        Static.Shop.LastShopFlushedTime = XTime.Now;

        ShopPanel.Instance.Freshnormal();
    }

    private void BoxNotExit(DataServerMessage.Response obj)
    {
    }

    private void BoxOpen(DataServerMessage.Response obj)
    {
        var msg = Define.DataZip.DeSerialize<AllInfoProto.PropList>(obj.Responsebys);
    }

    /// <summary>
    /// Stores the current time in milliseconds since the fixed epoch on the next line, as ticks
    /// divided by 10000; the box index is the detail panel's showing number plus 1.
    /// </summary>
    private void BoxStartTime(Response obj)
    {
        DateTime timestampStart = new DateTime(1970, 1, 1, 8, 0, 0);
        TimeSpan result = XTime.Now - timestampStart;
        Static.Shop.Boxlist[BoxPanel.Instance.DetailPanel.Showingnumber + 1].StartTime = result.Ticks / 10000;

        BoxPanel.Instance.DetailPanel.StartUnlock();
    }

    private void SetTitleFaild(Response obj)
    {
    }

    /// <summary>
    /// Replaces the player's titles with the payload's list and random flag; the panel closes only
    /// if the player confirmed, and the flag is cleared either way.
    /// </summary>
    void SetTitle(Response obj)
    {
        Debug.Log("SetTitle");
        var msg = Define.DataZip.DeSerialize<Title>(obj.Responsebys);
        for (int i = 0; i < msg.Titlebean.Count; i++)
        {
            Debug.Log(msg.Titlebean[i]);
        }
        Static.Player.Title.title.Clear();
        for (int i = 0; i < msg.Titlebean.Count; i++)
        {
            Static.Player.Title.title.Add(msg.Titlebean[i]);
        }
        Static.Player.Title.isRandom = msg.IsRandom;
        if (TitlePanel.Instance.clickSure)
        {
            TitlePanel.Instance.ClosePanel();
        }
        TitlePanel.Instance.clickSure = false;
    }

    /// <summary>
    /// Gold coin purchases only lift the shop cover and add nothing here; any other kind goes
    /// through PlayerAddItem. The item is marked sold in both cases.
    /// </summary>
    void ShopBuyThings(DataServerMessage.Response obj)
    {
        var msg = Define.DataZip.DeSerialize<AllInfoProto.ShopThing>(obj.Responsebys);
        Debug.LogError("商店购买回调");

        if (msg.Kind == PropKind.GOLDCOIN)
        {
            ShopPanel.Instance.HideCover();
        }
        else
        {
            PlayerAddItem(msg);
        }
        ShopPanel.Instance.SetSold();
    }

    /// <summary>
    /// Sets the connection flag; this method is not in the handler table.
    /// </summary>
    private void ReconnectionSucess()
    {
        DataClient.DataClient.IsConnection = true;

    }

    /// <summary>
    /// Rank numbers follow the server's list order starting from 0; the changed flag tells the rank
    /// panel to redraw this list on SetItemContent.
    /// </summary>
    private void GetFameRank(Response response)
    {

        // An empty ranking clears the list. Ranks are zero-based, in server order.
        var msg = Define.DataZip.DeSerialize<DataServerMessage.RankList>(response.Responsebys);
        if (msg == null || msg.players.Count == 0)
        {
            RankPanel.Instance.HonorList.Clear();
            Debug.Log("null == rankList");
            // 当没有玩家在排行榜的时候
            // 清空 排行榜
        }
        else
        {
            RankPanel.Instance.HonorList.Clear();
            for (int i = 0; i < msg.players.Count; i++)
            {
                RankMessage rankMessage = new RankMessage();
                rankMessage.Ranknumber = i;
                rankMessage.PlayerName = msg.players[i].Name;
                rankMessage.Value = msg.players[i].Score.ToString();
                rankMessage.ID = msg.players[i].ID;
                rankMessage.PlayerIcon = msg.players[i].Icon;
                RankPanel.Instance.HonorList.Add(rankMessage);
            }
        }
        RankPanel.Instance.ifhonorchanged = true;
        RankPanel.Instance.SetItemContent();
    }

    /// <summary>
    /// Mirrors GetFameRank for the win-rate list: the list is cleared on an empty or null reply and
    /// rebuilt otherwise.
    /// </summary>
    private void GetWinRank(Response response)
    {
        var msg = Define.DataZip.DeSerialize<DataServerMessage.RankList>(response.Responsebys);
        if (msg == null || msg.players.Count == 0)
        {
            RankPanel.Instance.WinList.Clear();
        }
        else
        {
            RankPanel.Instance.WinList.Clear();
            for (int i = 0; i < msg.players.Count; i++)
            {
                RankMessage rankMessage = new RankMessage();
                rankMessage.Ranknumber = i;
                rankMessage.PlayerName = msg.players[i].Name;
                rankMessage.Value = msg.players[i].Score.ToString();
                rankMessage.ID = msg.players[i].ID;
                rankMessage.PlayerIcon = msg.players[i].Icon;
                RankPanel.Instance.WinList.Add(rankMessage);
            }
        }
        RankPanel.Instance.ifwinchanged = true;
        RankPanel.Instance.SetItemContent();
    }

    /// <summary>
    /// 战斗结算
    /// </summary>
    /// <param name="response"></param>
    private void FightSettlement(DataServerMessage.Response response)
    {


        // Coins and fame from the settlement are added to the player directly, with no UI refresh
        // here.
        var Settlement = Define.DataZip.DeSerialize<DataServerMessage.FightSettlement>(response.Responsebys);
        FightManager.settlement = Settlement;
        Static.Player.GoldCoin += Settlement.Settlement.Coin;
        Static.Player.Honor += Settlement.Settlement.Fame;

        List<int> fightConfig = Static.Player.FightConfig;

        // 武器经验




        int heroIndex = 0;
        // Each WeaponExp entry maps a hero type number to the experience earned. The experience
        // goes to the weapon whose key is the hero's selected weapon string parsed as a long, and
        // the entry is written back into the player's data.
        foreach (var item in Settlement.WeaponExp)
        {


            // Keeps at most 20 recent heroes as a first-in, first-out list: at 20 entries the
            // oldest is removed before the new one is added.
            if (Static.Player.Last30usedHero.Count < 20)
            {
                Static.Player.Last30usedHero.Add((HeroType)item.key);
            }
            else
            {
                Static.Player.Last30usedHero.RemoveAt(0);
                Static.Player.Last30usedHero.Add((HeroType)item.key);
            }




            Define.RoleInfo roleInfo = Static.Player.Own[(((HeroType)item.key)).ToString()];

            Define.HeroInfo heroInfo = HeroListInfo.Instance.GetSelectHeroInfo(((HeroType)item.key).ToString());



            Define.Weapon weapon = roleInfo.WeaponInfo[long.Parse(heroInfo.weapon)];
            weapon.Exp += item.value;
            roleInfo.WeaponInfo[long.Parse(heroInfo.weapon)] = weapon;
            Static.Player.Own[(((HeroType)item.key)).ToString()] = roleInfo;

            heroIndex++;
        }

        //当赢得次数大于5次时获得宝箱
        if (Settlement.Settlement.Fame > 5)
        {

            // A Cost of -1 means the win box is not yet active: it becomes active with Cost 1 and
            // StartTime 0 only when the current time is still before the stored start time of box
            // 1.
            if (Static.Shop.Boxlist[2].Cost == -1)
            {
                //符合宝箱第一个开启
                DateTime timestampStart = new DateTime(1970, 1, 1, 8, 0, 0) + new TimeSpan(Static.Shop.Boxlist[1].StartTime * 10000);
                TimeSpan result = XTime.Now - timestampStart ;
                if(((long)(result).TotalSeconds)<0)
                {
                    Static.Shop.Boxlist[2].StartTime = 0;
                    Static.Shop.Boxlist[2].Cost = 1;
                }
                else
                {
                    Debug.LogError("Time not Finished !!");
                }

   
            }
            else if (Static.Shop.Boxlist[2].Cost < 10)
            {
                Static.Shop.Boxlist[2].Cost++;
            }
            else
            {
                Static.Shop.Boxlist[2].Cost = 10;
            }

            Json.Log(Static.Shop.Boxlist);
        }
        StatisticAdd(Settlement.Settlement.Statistic);
    }

    /// <summary>
    /// The statistics come in two levels: hero type, then an operation key where 0 adds, 1 keeps
    /// the maximum and 2 keeps the minimum; any other operation key is ignored.
    /// </summary>
    private void StatisticAdd(DataServerMessage.HeroDic statistic)
    {
        foreach (var Prarm in statistic.Protoindex)
        {
            foreach (var kind in Prarm.value.Protoindex)
            {
                switch (kind.key)
                {
                    case 0:
                        AddSummary(Prarm.key, kind.value);
                        break;
                    case 1:
                        MaxSummary(Prarm.key, kind.value);
                        break;
                    case 2:
                        MinSummary(Prarm.key, kind.value);
                        break;
                    default:
                        break;
                }
            }
        }
    }

    private void MinSummary(int key, DataServerMessage.TypeDic value)
    {
        foreach (var type in value.Protoindex)
        {
            // Values are divided by 100 before storing, as in MaxSummary and AddSummary.
            Static.Achieve.Statistic.SetMin((SHeroType)key, (Statistics.Type)type.key, type.value / 100);
        }
    }

    private void MaxSummary(int key, DataServerMessage.TypeDic value)
    {
        foreach (var type in value.Protoindex)
        {
            Static.Achieve.Statistic.SetMax((SHeroType)key, (Statistics.Type)type.key, type.value / 100);
        }
    }

    private void AddSummary(int key, DataServerMessage.TypeDic value)
    {
        foreach (var type in value.Protoindex)
        {
            Static.Achieve.Statistic.Add((SHeroType)key
                , (Statistics.Type)type.key, type.value / 100);
        }
    }

    /// <summary>
    /// Answers the server's heartbeat and resets Timer, which keeps CountTimer from passing 60
    /// seconds while the server keeps sending heartbeats.
    /// </summary>
    private void HeartBeat(Response response)
    {
        byte[] sends = DataClient.DataClient.MessageToByteEncoder(new Request()
        {
            RequestCode = RequestCode.HeartBeat,
        });
        DataClient.DataClient.Send(sends);
        Timer = 0;
    }




    /// <summary>
    /// Marks the session logged in and resets local data before absorbing the server's full player
    /// snapshot, so the snapshot is not overwritten by defaults.
    /// </summary>
    private void OnLOGIN_RESPONSE_SUCCESS(Response response)
    {
        Static.Server.IsLogin = true;
        Data.InitData();
        Debug.LogError("LOGIN_RESPONSE_SUCCESS");

        try
        {
            Debug.LogError(Json.GetJson(response));
            // The login payload is GZip-compressed protobuf, so it must go through Decompress
            // before deserializing.
            AllInfo json = Define.DataZip.DeSerialize<AllInfo>(Decompress(response.Responsebys));
            Json.Log(json.Technology);


            Static.Player.AbsorbAllInfo(json);



            UmengSdk.Instance().Login(Static.Player.UID + string.Empty);
            ReYunGame.Instance.Game_Login(Static.Player.UID + string.Empty, Static.Server.User.LastLoginServer, 0, Static.Player.UID + string.Empty);


            // The UID queue stops growing at 200 entries; later logins are not recorded.
            if (UIDs.Count < 200)
            {
                UIDs.Enqueue(Static.Player.UID);
            }
            // Resets the heartbeat timeout so the time spent loading the snapshot does not count
            // against the connection.
            Timer = 0;
            // A null or blank name means a registered account with no name yet: the naming view is
            // shown and the fight server list requested. Otherwise every start view is hidden and
            // the main menu shown.
            if (json.Name == null || json.Name.Trim() == string.Empty)
            {
                //玩家已经注册  但是没起名字


                //显示起名界面

                StartPanel.Instance().IfRegistered = true;
                StartPanel.Instance().Main.Ifregistered = true;
                StartPanel.Instance().Register.HideGround();

                StartPanel.Instance().Server.HideCover();
                StartPanel.Instance().Server.gameObject.SetActive(true);
                StartPanel.Instance().Server.ShowName();
                DataServerSend.GetFightServer();
            }
            else
            {
                //什么都设置进去

                //隐藏一切界面
                StartPanel.Instance().Register.gameObject.SetActive(false);
                StartPanel.Instance().IfRegistered = true;
                StartPanel.Instance().Main.Ifregistered = true;
                StartPanel.Instance().Server.HideCover();
                StartPanel.Instance().Server.gameObject.SetActive(false);

                StartPanel.Instance().ShowMain();

            }

            Json.Log(json.Name);

        }
        catch (Exception ex)
        {
            Debug.LogError(ex.StackTrace);
            // The stack trace is logged and the exception rethrown, so it leaves through Decoder
            // and Update.
            throw;
        }

        // 获取到所有信息
        // 存入 Data中

    }

    /// <summary>
    /// Payload is the accepted name as UTF-8 text; nothing happens when no start panel exists.
    /// </summary>
    private void OnGAMECONTROL_RESPONSE_NAME(Response response)
    {
        if (StartPanel.Instance() == null)
        {
            return;
        }

        string name = Encoding.UTF8.GetString(response.Responsebys);
        //更换名字
        //封装数据表到数据
        // 逻辑厅显示
        //恢复字体格式
        //隐藏弹框

        Static.Player.Name = name;
        StartPanel.Instance().IfNamed = true;
        Debug.LogError("服务器回调清除输入框");
        StartPanel.Instance().Server.Nameground.ClearNameField();
        StartPanel.Instance().Server.HideGround();
        StartPanel.Instance().Main.Showup();
    }

    /// <summary>
    /// Same as the name reply but also marks the account as registered and hides the registration
    /// view before showing the main menu.
    /// </summary>
    private void OnGAMECONTROL_RESPONSE_RENAME(Response response)
    {


        if (StartPanel.Instance() == null)
        {
            return;
        }
        string name = Encoding.UTF8.GetString(response.Responsebys);
        //更换名字
        Debug.Log(name);
        //封装数据表到数据
        // 逻辑厅显示
        //恢复字体格式
        //隐藏弹框
        Debug.LogError("服务器回调清除输入框");
        StartPanel.Instance().Server.Nameground.ClearNameField();
        Static.Player.Name = name;
        StartPanel.Instance().IfNamed = true;
        StartPanel.Instance().IfRegistered = true;
        StartPanel.Instance().Register.HideGround();
        StartPanel.Instance().Server.HideGround();
        StartPanel.Instance().Main.Showup();

    }



    /// <summary>
    /// Items are always granted first. What follows depends on LastPanel: "BoxPanel", "Shoppanel"
    /// and "Rankpanel" each update different box slots and statistics; any other value only shows
    /// the box items.
    /// </summary>
    private void OnBOX_RESPONSE(Response response)
    {
        var msg = Define.DataZip.DeSerialize<AllInfoProto.PropList>(response.Responsebys);
        WaitPanel.Hide();

        foreach (var item in msg.things)
        {
            PlayerAddItem(item);
        }


        Debug.LogError("LastPanel :" + LastPanel);
        if (LastPanel == "BoxPanel")
        {
            SoundManager.instance.Play("Itembox_open");


            BoothManager.Instance.PanelPush("BoxOpenPanel", null);

            //宝箱成功打开
            BoxOpenPanel.Instance.Msg = msg;


            Debug.LogError("shownumber : " + BoxOpenPanel.Instance.shownumber);
            // A showing number of 2 or more means a win box, which is removed at index showing
            // number plus 1; for example 3 removes index 4, shifting later boxes down.
            if (BoxPanel.Instance.DetailPanel.Showingnumber >= 2)
            {
                ReYunGame.Instance.Game_SetEvent("开启胜利宝箱");
                UmengSdk.Instance().Event("openWinBox");
                int i = BoxPanel.Instance.DetailPanel.Showingnumber + 1;
                Json.Log(Static.Shop.Boxlist);
                Static.Shop.Boxlist.RemoveAt(i);
                Json.Log(Static.Shop.Boxlist);
            }
            // After opening box 1 the win box's Cost is set to -10; FightSettlement's -1 check
            // then no longer matches and later wins count up from -10.
            if (BoxPanel.Instance.DetailPanel.Showingnumber == 1)
            {
                Static.Shop.Boxlist[2].Cost = -10;

            }

            // Opening the free box restarts its timer by storing the current milliseconds in box
            // 1's StartTime, the value FightSettlement compares against.
            if (BoxPanel.Instance.DetailPanel.Showingnumber == 0)
            {
                ReYunGame.Instance.Game_SetEvent("开启免费宝箱");
                UmengSdk.Instance().Event("openFreeBox");
                DateTime timestampStart = new DateTime(1970, 1, 1, 8, 0, 0);
                TimeSpan result = XTime.Now - timestampStart;
                Static.Shop.Boxlist[1].StartTime = result.Ticks / 10000;
            }

            // 开启宝箱
            Static.Achieve.Statistic.Add(SHeroType.Summary, Statistics.Type.BoxOpen, 1);

        }
        else if (LastPanel == "Shoppanel")
        {



            SoundManager.instance.Play("Itembox_open");

            BoothManager.Instance.PanelPush("BoxOpenPanel", null);

            //宝箱成功打开           
            BoxOpenPanel.Instance.Msg = msg;

            // The ruby price is taken by ShopPanel.SetSold, on the purchase's own reply.
            Static.Achieve.Statistic.Add(SHeroType.Summary, Statistics.Type.BoxOpen, 1);
        }
        else if (LastPanel == "Rankpanel")
        {

            // The rank reward's cooldown starts now: box 0's StartTime gets the current
            // milliseconds, then the rank panel restarts its timer display.
            DateTime timestampStart = new DateTime(1970, 1, 1, 8, 0, 0);
            TimeSpan result = XTime.Now - timestampStart;
            Static.Shop.Boxlist[0].StartTime = result.Ticks / 10000;

            RankPanel.Instance.InitTime();

            BoothManager.Instance.PanelPush("BoxOpenPanel", null);

            //宝箱成功打开
            BoxOpenPanel.Instance.Msg = msg;

            ReYunGame.Instance.Game_SetEvent("排行榜奖励领取");
            UmengSdk.Instance().Event("rankReward");
        }


        BoxOpenPanel.Instance.ShowBoxitem();

    }
    /// <summary>
    /// Must be called before requesting a box, since OnBOX_RESPONSE reads the stored name only when
    /// the reply arrives.
    /// </summary>
    public void BoxFrom(string name)
    {
        LastPanel = name;
    }
    private void OnApplicationQuit()
    {
        DataClient.DataClient.Close();
    }

    /// <summary>
    /// 玩家获取道具
    /// </summary>
    /// <param name="thing"></param>
    public void PlayerAddItem(ShopThing thing)
    {

        // Kinds with empty cases, and any kind not listed, change nothing.
        switch (thing.Kind)
        {
            case PropKind.PROP:

                if (!Static.Player.PropList.ContainsKey(thing.ID))
                {
                    AllInfoProto.Prop item = new AllInfoProto.Prop();
                    item.ID = thing.ID;
                    item.Num = 0;
                    Static.Player.PropList.Add(thing.ID, item);
                }
                Static.Player.PropList[thing.ID].Num += thing.Num;
                break;
            case PropKind.FAME:
                break;
            case PropKind.BOX:

                Json.Log(DataZip.DeSerialize<Box>(thing.Value));

                // The box list holds at most seven boxes; a box received when it is full is
                // dropped.
                if (Static.Shop.Boxlist.Count < 7)
                {
                    Static.Shop.Boxlist.Add(DataZip.DeSerialize<Box>(thing.Value));
                }
                break;
            case PropKind.HERO:

                HeroType htype = (HeroType)thing.ID;

                // A hero is unlocked only once; the collection statistic and new-item notice
                // happen only on the first unlock.
                if (Static.Player.Own[((HeroType)thing.ID).ToString()].isLock)
                {
                    Static.Player.Own[((HeroType)thing.ID).ToString()].isLock = false;
                    Static.Achieve.Statistic.Add(SHeroType.Summary
                        , Statistics.Type.HeroCollect, 1);
                    PropManager.Instance.AddNewProp(((HeroType)thing.ID).ToString(), 1, thing.ID);
                }
                else
                {
                    Debug.Log("英雄无法重复解锁" + (HeroType)thing.ID);
                }

                break;
            case PropKind.TOWER:
                if (!Static.Player.Unlocked_Towers.Contains(thing.ID))
                {


                    Static.Player.Unlocked_Towers.Add(thing.ID);
                    Static.Achieve.Statistic.Add(SHeroType.Summary
                        , Statistics.Type.TowerCollect, 1);


                    PropManager.Instance.AddNewProp("Tower", 4, thing.ID);
                }
                else
                {
                    Debug.Log("柱子无法重复解锁" + thing.ID);
                }

                break;
            case PropKind.SUPPLY:
                break;
            case PropKind.COLORING:
                break;
            case PropKind.SKIN:


                // The hero is the skin ID divided by 1000, for example skin 3005 belongs to hero
                // type 3.
                if (!Static.Player.Own[((HeroType)(thing.ID / 1000)).ToString()].SkinInfo.Contains(thing.ID))
                {
                    Static.Player.Own[((HeroType)(thing.ID / 1000)).ToString()].SkinInfo.Add(thing.ID);
                    Static.Achieve.Statistic.Add(SHeroType.Summary
                        , Statistics.Type.SkinCollect, 1);

                    PropManager.Instance.AddNewProp(((HeroType)(thing.ID / 1000)).ToString(), 2, thing.ID);
                }
                else
                {
                    Debug.Log("已经拥有的皮肤无法重复添加" + thing.ID);
                }

                break;
            case PropKind.WEAPON:

                // The weapon arrives as a serialized payload; it is added only if its key is new,
                // and is registered with the Lua manager and the new-item notice. Quality 6 also
                // counts toward the AngryWeapon statistic.
                AllInfoProto.Weapon weaponhead = Define.DataZip.DeSerialize<AllInfoProto.Weapon>(thing.Value);
                AllInfoProto.HeroType type = weaponhead.Hero;

                if (!Static.Player.Own[type.ToString()].WeaponInfo.ContainsKey(weaponhead.Key))
                {
                    Define.Weapon newWeapon = new Define.Weapon(weaponhead);
                    Static.Player.Own[type.ToString()].WeaponInfo.Add(newWeapon.Key, newWeapon);
                    LuaManager.Instance.AddWeapon(type.ToString(), newWeapon);
                    PropManager.Instance.AddNewProp(type.ToString(), 3, newWeapon.Key);
                    if (newWeapon.Quality == 6)
                    {
                        Static.Achieve.Statistic.Add(SHeroType.Summary
                            , Statistics.Type.AngryWeapon, 1);
                    }
                }
                else
                {
                    Debug.Log("已经拥有的武器无法重复添加" + weaponhead.Key);
                }

                break;
            case PropKind.TITLE:

                if (!Static.Player.Unlocked_Title.Contains(thing.ID))
                {
                    Static.Player.Unlocked_Title.Add(thing.ID);
                    PropManager.Instance.AddNewProp("Title", 5, thing.ID);
                }
                else
                {
                    Debug.Log("已经拥有的称号无法重复添加");
                }

                break;
            case PropKind.SHOPLIST:
                break;
            case PropKind.GOLDCOIN:

                // The compound assignment updates the player's coins and passes the new total to
                // the UI in one step.
                UIRoot.Instance.OnChangeCoin(Static.Player.GoldCoin += thing.Num);

                break;
            case PropKind.RUBY:
                // Ruby is only changed when the UI root exists, so rubies granted outside the main
                // UI are not added.
                if (UIRoot.Instance)
                {
                    UIRoot.Instance.OnChangeRuby(Static.Player.Ruby += thing.Num);
                }

                break;
            case PropKind.HONOR:
                break;
            case PropKind.SUPPLY_BOX:
                break;
            case PropKind.TALENT:
                break;
            case PropKind.ENERGY:
                break;
            case PropKind.AD:
                break;
        }

    }

    /// <summary>
    /// Sends only the ResponseCode to every subscriber; subscribers compare the code to learn which
    /// of their requests finished.
    /// </summary>
    public void OnBusinessHandler(Response response)
    {
        if (onBusinessHandler != null)
        {
            onBusinessHandler(response.ResponseCode);
        }
    }

    /// <summary>
    /// A null action is ignored; adding the same action twice makes it run twice per reply.
    /// </summary>
    public void AddBusinessHandlerEvent(System.Action<DataServerMessage.ResponseCode> action)
    {
        if (action != null)
        {
            onBusinessHandler += action;
        }
    }

    public void RemoveBusinessHandler(System.Action<DataServerMessage.ResponseCode> action)
    {
        if (action != null)
        {
            onBusinessHandler -= action;
        }
    }
    /// <summary>
    /// Removes every subscriber at once, including ones added by other panels.
    /// </summary>
    public void ClearBusinessHandler()
    {
        onBusinessHandler = null;
    }

    /// <summary>
    /// Weapon replies go only to subscribers added through AddWeaponBusinessHandlerEvent, not to
    /// the plain code subscribers.
    /// </summary>
    public void OnWeaponBusinessHandler(Response response, Define.Weapon weapon)
    {
        if (onWeaponBusinessHandler != null)
        {
            onWeaponBusinessHandler.Invoke(response.ResponseCode, weapon);
        }
    }

    public void AddWeaponBusinessHandlerEvent(System.Action<DataServerMessage.ResponseCode, Define.Weapon> action)
    {
        if (action != null)
        {
            onWeaponBusinessHandler += action;
        }
    }

    public void RemoveWeaponBusinessHandler(System.Action<DataServerMessage.ResponseCode, Define.Weapon> action)
    {
        if (action != null)
        {
            onWeaponBusinessHandler -= action;
        }
    }

    /// <summary>
    /// 退出游戏面板 
    /// </summary>
    public void OpenQuitGamePanel()
    {
    }

    /// <summary>
    /// 监视焦点
    /// </summary>
    /// <param name="focus"></param>
    public void OnApplicationFocus(bool focus)
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }
    }

    /// <summary>
    /// 清除文件夹
    /// </summary>
    /// <param name="path"></param>
    public void Clear(string path)
    {
        FileSystemInfo[] childfilearray = new DirectoryInfo(path).GetFileSystemInfos();


        foreach (var file in childfilearray)
        {
            // Exact equality means only entries whose attributes are Directory alone are treated
            // as folders.
            if (file.Attributes == FileAttributes.Directory)
            {
                Clear(path + "/" + file.Name);
                continue;
            }
            file.Delete();
        }

    }

    /// <summary>
    /// Deletes only top-level files whose names contain "mp4", "jpg" or "png" anywhere, for example
    /// "clip.mp4.tmp" too; subfolders are left unchanged.
    /// </summary>
    public void ClearCache(string path)
    {
        FileSystemInfo[] childfilearray = new DirectoryInfo(path).GetFileSystemInfos();

        foreach (var file in childfilearray)
        {
            if (file.Name.Contains("mp4") || file.Name.Contains("jpg") || file.Name.Contains("png"))
            {
                file.Delete();
            }
        }


    }

    /// <summary>
    /// Logs every file name under a folder recursively; the argument must be a DirectoryInfo.
    /// </summary>
    void LogFileNames(FileSystemInfo file)
    {
        DirectoryInfo dri = file as DirectoryInfo;
        FileSystemInfo[] childfilearray = dri.GetFileSystemInfos();
        foreach (var childfile in childfilearray)
        {
            FileInfo childfiles = childfile as FileInfo;
            if (childfiles != null)
            {
                Debug.Log(childfiles.Name);
                continue;
            }
            else
            {
                LogFileNames(childfile);
            }
        }
    }

    /// <summary>
    /// Waits 90 seconds on the calling thread and then loads the first scene in the build.
    /// </summary>
    void RunInBackground()
    {
        Thread.Sleep(90000);
        SceneManager.LoadScene(0);
    }


    public void ShowTransforming()
    {
        transforming.gameObject.SetActive(true);
    }

    public void HideTransforming()
    {
        transforming.gameObject.SetActive(false);
    }

    /// <summary>
    /// The warning image must have a child named "Text" holding a Text component; HideWarning
    /// clears that text again.
    /// </summary>
    public void ShowWarning(string str)
    {
        warning.gameObject.SetActive(true);
        warning.transform.Find("Text").GetComponent<Text>().text = str;
    }

    public void HideWarning()
    {
        warning.gameObject.SetActive(false);
        warning.transform.Find("Text").GetComponent<Text>().text = string.Empty;
    }

}
