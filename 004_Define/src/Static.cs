/*
 * Holds the client's process-wide state as nested static classes: server endpoints, settings,
 * matchmaking state, battle rounds, the player profile, coins, PVE and shop data.
 * Player.AbsorbAllInfo fills Player, PVE, Shop and Achieve.Statistic from one AllInfo message,
 * replacing the earlier collections. Matching starts at Server.MatchAddress, which builds
 * FirstMatch. Match.StartMatch then copies that endpoint into Server.Match and sends the join
 * request. Confirm, CancelMatch and Game.Quit send to Server.Match or Server.Battle depending on
 * Match.GameState. Game.Quit also closes the client socket, and Restart follows it by loading the
 * Login scene.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using UnityEngine.SceneManagement;
using Define;
using UnityEngine;
using HttpBean;
using DataServerMessage;
using AllInfoProto;
using System.Threading;
using System.Security.Cryptography;
using Proto;
using Net;
using IPEndPoint = System.Net.IPEndPoint;
using Round = Define.Round;
using BattleInfo = Define.BattleInfo;
using RoleInfo = Define.RoleInfo;
using HeroInfo = Define.HeroInfo;
using Title = Define.Title;
using AllInfo = AllInfoProto.AllInfo;
using Technology = Define.Technology;
using Shop_Page = Define.Shop_Page;
using Box = AllInfoProto.Box;
using IntegerList = Proto.IntegerList;
using MatchReq = Proto.MatchReq;

public static class Static
{
    public static class Server
    {
        public static string Login;
        public static User User;

        public static string Data { get { return null; } }

        public static bool IsLogin;
        public static bool IsRegister;

        /// <summary>
        /// FirstMatch is rebuilt on every MatchAddress assignment. Match receives it when
        /// StartMatch leaves the Idle state. Battle is the target of the QuitGame message in
        /// Game.Quit.
        /// </summary>
        public static IPEndPoint FirstMatch;
        public static IPEndPoint Match;
        public static IPEndPoint Battle;

        /// <summary>
        /// Keyed by server name. StartMatch looks up User.LastLoginServer here to send that
        /// server's IP with the match request, and the dictionary indexer throws if the name is
        /// absent.
        /// </summary>
        public static Dictionary<string, DataServer> dataServers = new Dictionary<string, DataServer>();
        public static DataServerMap DataServers;
        public static string LastLoginServer;

        private static string matchAddress;
        public static string MatchAddress
        {
            get
            {
                return matchAddress;
            }
            set
            {
                // The literal "Local" resolves this machine's host name through DNS and takes the
                // first address in the list. Any other value is stored as given and must parse as
                // an IP address, or IPAddress.Parse on the next line throws.
                if (value == "Local")
                {
                    IPHostEntry ip = Dns.GetHostByName(Dns.GetHostName());
                    IPAddress ipad = ip.AddressList[0];
                    matchAddress = ipad.ToString();
                }
                else
                {
                    matchAddress = value;
                }
                // UnityEngine.Random.Range with int arguments excludes the upper bound, so the
                // port is one of 13000 to 13009. For example, a draw of 4 gives 13004. Each
                // assignment picks a new port, even when the address is unchanged.
                FirstMatch = new IPEndPoint(IPAddress.Parse(matchAddress), 13000 + UnityEngine.Random.Range(0, 10));
                //匹配服务器FirstMatch构造方法 传IP和端口
            }
        }

        public static Dictionary<string, List<string>> Fight { get; internal set; }

        public static NetStateManager NetStateManager;

        private static IEnumerator GetServer(string ServerKind)
        {

            yield return null;
        }
    }

    public static class Config
    {
        public static bool TestEnvironment;
        public static string Version;
        public static int ChannelID = 10000;
        public static bool IsPhone = true;
        private static bool Inited = false;
        public static bool BulletScreen;
        public static DateTime MainStart;
        public static bool Abletolostnet;
        public static bool LoginEnd;
        public static string deviceUniqueIdentifier;

        /// <summary>
        /// 调用该方法,打开设置界面,用于外部脚本
        /// </summary>
        public static void OpenSettingPanel()
        {
            // Does nothing when the Eternal singleton has not been created yet, so external
            // scripts can call this at any time without a null check.
            if (Static.Eternal.Instance == null) return;
            Static.Eternal.Instance.OpenSetting();
        }

        /// <summary>
        /// 调用该方法,关闭设置界面,用于外部脚本
        /// </summary>
        public static void CloseSettingPanel()
        {
            if (Static.Eternal.Instance == null) return;
            Static.Eternal.Instance.CloseSetting();
        }

        /// <summary>
        /// 当 Eternal 单件生成的时候调用,用于游戏的诸多初始化设置
        /// </summary>
        public static void Init()
        {
            // The Inited flag makes repeated calls harmless, so Language.Init runs at most once
            // per process.
            if (Inited) return;
            Inited = true;
            Language.Init();
        }
    }

    public static class Eternal
    {
        public static global::Eternal.Eternal Instance;
        public static bool Inited = false;
    }

    public static class Match
    {
        public static string ForbidMsg = "当前模式已禁用,服务器即将关闭";
        public static bool IsSingleTest = true;
        public static bool Matchable = true;
        private static MatchState GameState_;
        public static MatchState GameState
        {
            get
            {
                return GameState_;
            }

            set
            {
                GameState_ = value;
            }
        }
        public static string Confirmingstate;
        public static int ConfirmingHash;
        public static bool BacktoMatch;

        /// <summary>
        /// True only while matching and more than 7 seconds have passed since LastCheck. For
        /// example, with LastCheck at 10:00:00, a read at 10:00:08 gives true and a read at
        /// 10:00:06 gives false. In every other state it is false, however old LastCheck is.
        /// </summary>
        public static bool DisConnected
        {
            get
            {
                return (GameState == MatchState.Matching && (DateTime.Now - LastCheck).TotalSeconds > 7);
            }
        }
        public static DateTime LastCheck;
        public static DateTime LastMatch;
        public static float OnlineCheckDelay = 3;

        public static void StartMatch()
        {
            // The request is sent only from Idle or Matching, so repeated calls while matching
            // resend the join request. The state change, LastCheck reset and endpoint switch
            // happen only on the first call from Idle.
            if (GameState == MatchState.Idle || GameState == MatchState.Matching)
            {
                Debug.Log("StartMatch");
                if (GameState == MatchState.Idle)
                {
                    GameState = MatchState.Matching;
                    LastCheck = DateTime.Now;
                    Static.Server.Match = Static.Server.FirstMatch;//匹配后更换端口


                }
                // LastMatch is refreshed here, just before the 15-second check below. In the Idle
                // and Matching cases that check therefore compares against a time just written. It
                // can only reset the state when this block was skipped, meaning the state was
                // Confirming, Loading or another state, and the last send is older than 15
                // seconds.
                LastMatch = XTime.Now;
                // IsSingleTest is cleared before the send, so the ternary below always picks
                // Corder.JoinMatch_N.
                IsSingleTest = false;
                // The request carries the player's UID, the IP of the last login server, and the
                // current net state, or null when no NetStateManager exists because Game.Init has
                // not run.
                MatchReq mreq = new MatchReq(Static.Player.UID, Static.Server.dataServers[Static.Server.User.LastLoginServer].IP, Static.Server.NetStateManager == null ? null : Static.Server.NetStateManager.NetState);
                Client.SendCorder_B(Static.Server.Match, (IsSingleTest == true ? Corder.JoinSingleTest : Corder.JoinMatch_N), DataZip.Serialize<MatchReq>(mreq));
            }
            // Falling back to Idle and reinitialising the socket lets a later StartMatch call send
            // a fresh join request from scratch.
            if ((XTime.Now - LastMatch).TotalSeconds > 15)
            {
                GameState = MatchState.Idle;
                Client.InitSocket();
            }
        }

        public static void CancelMatch()
        {
            // The state is set to Idle before the send, so DisConnected reads false and StartMatch
            // may start again, whether or not LeaveMatch reaches the server.
            GameState = MatchState.Idle;
            byte[] bytes = ProtobufHelper.Instance.Serialize(Static.Player.UID);
            Client.SendCorder_B(Static.Server.Match, Corder.LeaveMatch, bytes);
        }

        public static void Confirm()
        {
            Debug.LogError("Confirm");
            // The server receives the pending confirmation's hash together with the player's UID
            // in one Nums message. Quit sends the same pair with CancelConfirm.
            Nums nums = new Nums()
            {
                Int = ConfirmingHash,
                Lon = Static.Player.UID
            };
            byte[] bytes = ProtobufHelper.Instance.Serialize(nums);
            Client.SendCorder_B(Static.Server.Match, Corder.CheckBack, bytes);
        }
    }

    public static class Login
    {
        public static bool InitEnd;
        public static GameObject Panel;
        public static bool PlayerDataGet;
    }

    public static class Battle
    {
        /// <summary>
        /// RoomID and isLeft together form the two integers that Game.Quit sends with QuitGame: the
        /// room number, then 1 for the left side or 0 for the right.
        /// </summary>
        public static int RoomID = 0;
        public static List<Round> Roundlist = new List<Round>();
        public static bool isLeft = false;
        public static DateTime GameStart;

        public static Round CurrentRound
        {
            get
            {
                // Any failure of the lookup, such as an index outside Roundlist, is logged
                // together with the whole round list as JSON and turned into a null result.
                // Callers must therefore handle null rather than catch an exception.
                try
                {
                    return Roundlist[CurrentRoundIndex];
                }
                catch (Exception e)
                {
                    Debug.Log(e);
                    Debug.Log(Json.GetJson(Roundlist) + ":::::" + CurrentRoundIndex);
                    return null;
                }
            }
        }

        public static BattleInfo LeftInfo
        {
            get
            {
                // The getter evaluates CurrentRound twice, so an out-of-range index logs the
                // exception twice before LeftInfo logs its own error and returns null.
                if (CurrentRound != null)
                {
                    // With isLeft true this returns the round's Left side, otherwise its Right
                    // side. RightInfo takes the opposite choice, so the two properties always name
                    // different sides of the same round.
                    return isLeft?CurrentRound.Left : CurrentRound.Right;
                }
                else
                {
                    Debug.LogError("CurrentRound is null");
                }

                return null;
            }
        }

        public static BattleInfo RightInfo
        {
            get
            {
                if (CurrentRound != null)
                {
                    return isLeft ? CurrentRound.Right : CurrentRound.Left;
                }
                else
                {
                    Debug.LogError("CurrentRound is null");
                }

                return null;
            }
        }

        public static bool AIFight;

        public static int CurrentRoundIndex;

        /// <summary>
        /// 保存已经处理过的攻击事件DID
        /// </summary>
        public static List<int> ProcessedDIDList = new List<int>();

        public static GGInfo TempGGinfo;

        public static ServerMatchInfo templeft;
        public static ServerMatchInfo tempright;

    }

    public static class Game
    {
        public static DateTime Start;

        public static bool IsEnd { get; set; }

        public static bool inited = false;
        /// <summary>
        /// Runs only once per process. These serialization flags apply to every ServerMatchInfo
        /// serialized afterwards; the net-state probe starts here and runs for the process.
        /// </summary>
        public static void Init()
        {
            if (!inited)
            {
                inited = true;
                Static.Server.NetStateManager = new NetStateManager();
                // The frame rate cap and the two ServerMatchInfo flags are global settings.
                // Because of the inited guard they are set only on the first call, and later
                // changes elsewhere are not undone by calling Init again.
                Application.targetFrameRate = 60;
                ServerMatchInfo.shouldSerializeIP = false;
                ServerMatchInfo.shouldSerializeOnlyCode = true;
            }
        }

        public static void Quit()
        {
            try
            {
                int[] cc = new int[0];
                byte[] bytes = new byte[0];
                IntegerList il = new IntegerList();
                // The message sent depends on how far the player has got. Matching sends
                // LeaveMatch with no payload to the match server. Confirming sends CancelConfirm
                // with the hash and UID. Loading, Gaming and SingleTesting send QuitGame to the
                // battle server with the room number and side. Idle and any other state send
                // nothing.
                switch (Static.Match.GameState)
                {
                    case MatchState.Idle:
                        break;
                    case MatchState.Matching:
                        Client.SendCorder_B(Static.Server.Match, Corder.LeaveMatch, null);
                        break;
                    case MatchState.Confirming:
                        Nums nums = new Nums()
                        {
                            Int = Static.Match.ConfirmingHash,
                            Lon = Static.Player.UID
                        };
                        bytes = ProtobufHelper.Instance.Serialize(nums);
                        Client.SendCorder_B(Static.Server.Match, Corder.CancelConfirm, bytes);
                        break;
                    case MatchState.Loading:
                        // For example, RoomID 42 on the left side gives the payload [42, 1]. On
                        // the right side it gives [42, 0].
                        cc = new int[2] { Static.Battle.RoomID, Static.Battle.isLeft == true ? 1 : 0 };
                        il.integers.AddRange(cc);
                        bytes = ProtobufHelper.Instance.Serialize(il);
                        Client.SendCorder_B(Static.Server.Battle, Corder.QuitGame, bytes);
                        break;
                    case MatchState.Gaming:
                        cc = new int[2] { Static.Battle.RoomID, Static.Battle.isLeft == true ? 1 : 0 };
                        il = new IntegerList();
                        il.integers.AddRange(cc);
                        bytes = ProtobufHelper.Instance.Serialize(il);
                        Client.SendCorder_B(Static.Server.Battle, Corder.QuitGame, bytes);
                        break;
                    case MatchState.SingleTesting:
                        cc = new int[2] { Static.Battle.RoomID, Static.Battle.isLeft == true ? 1 : 0 };
                        il = new IntegerList();
                        il.integers.AddRange(cc);
                        bytes = ProtobufHelper.Instance.Serialize(il);
                        Client.SendCorder_B(Static.Server.Battle, Corder.QuitGame, bytes);
                        break;
                    default:
                        break;
                }
                // The quit flag is raised and the calling thread then sleeps 100 ms, so the socket
                // close below happens at least that long after the state message was sent.
                Client.isQuit = true;
                Thread.Sleep(100);
                if (Client.Client_S != null)
                {
                    Client.Client_S.Close();
                }

                Client.OM.ResetAll();
            }
            catch (Exception e)
            {
                // Any exception ends the sequence at the point where it is thrown. For example, a
                // failed send skips setting isQuit, closing the socket and OM.ResetAll. The
                // exception is only logged, so Restart still goes on to load the Login scene.
                Debug.Log(e);
            }
        }

        public static void Restart()
        {
            Quit();
            SceneManager.LoadScene("Login");
        }
    }

    public static class Player
    {
        public static bool coinIsInit = false;
        public static bool rubyIsInit = false;
        public static List<int> Unlocked_Towers = new List<int>();

        public static string OnlyCode = string.Empty;

        /// <summary>
        /// 金币，现象
        /// </summary>
        public static int GoldCoin
        {
            get
            {
                return goldCoin;
            }

            set
            {
                // The first assignment only sets the initial value. Later assignments record the
                // difference as a statistic. For example, 100 to 130 adds 30 as Coin, 130 to 90
                // adds 40 as CostCoin, and assigning the same value adds 0 as CostCoin.
                // Achieve.Statistic must exist once coinIsInit is true.
                if (coinIsInit)
                {
                    if (value > goldCoin)
                    {
                        Achieve.Statistic.Add(SHeroType.Summary, Statistics.Type.Coin, value - goldCoin);
                    }
                    else
                    {
                        Achieve.Statistic.Add(SHeroType.Summary, Statistics.Type.CostCoin, goldCoin - value);
                    }
                }
                coinIsInit = true;
                goldCoin = value;
            }
        }

        /// <summary>
        /// 钻石，星尘
        /// </summary>
        public static int Ruby
        {
            get
            {
                return ruby;
            }

            set
            {
                // Follows the same rule as GoldCoin. The first assignment is silent, rises go to
                // Ruby, and falls or unchanged values go to CostRuby with the positive difference.
                if (rubyIsInit)
                {
                    if (value > ruby)
                    {
                        Achieve.Statistic.Add(SHeroType.Summary, Statistics.Type.Ruby, value - ruby);
                    }
                    else
                    {
                        Achieve.Statistic.Add(SHeroType.Summary, Statistics.Type.CostRuby, ruby - value);
                    }
                }
                rubyIsInit = true;
                ruby = value;
            }
        }

        public static int ID;
        public static string Name;
        public static int isban;
        private static int goldCoin;
        private static int ruby;
        public static int Honor;
        public static Dictionary<string, RoleInfo> Own;
        public static List<int> Unlocked_Achievements;
        public static List<int> Unlocked_Title;
        public static List<HeroType> Last30usedHero;
        public static List<int> FightConfig;
        public static Dictionary<int, AllInfoProto.Prop> PropList = new Dictionary<int, AllInfoProto.Prop>();
        public static Dictionary<int, List<int>> Technologys = new Dictionary<int, List<int>>();
        /// <summary>
        /// Nesting is type, then key, then id, then LimitInfo. AbsorbAllInfo guarantees that at
        /// least type 1 exists, which HandleLimitInfo relies on because it indexes the type level
        /// directly.
        /// </summary>
        public static Dictionary<int, Dictionary<long, Dictionary<int, LimitInfo>>> limitInfo = new Dictionary<int, Dictionary<long, Dictionary<int, LimitInfo>>>();
        /// <summary>
        /// Nesting is kind, then page, then id, then a start time in milliseconds counted from
        /// 1970-01-01 08:00. AddInToTimer writes these values, and the other timer methods read or
        /// change them.
        /// </summary>
        public static ConcurrentDictionary<int, ConcurrentDictionary<int, ConcurrentDictionary<int, long>>> timer = new ConcurrentDictionary<int, ConcurrentDictionary<int, ConcurrentDictionary<int, long>>>();


        public static Title Title;
        /// <summary>
        /// Computed on every read from OnlyCode and ID, so it follows AbsorbAllInfo's values with
        /// no separate field to keep in sync.
        /// </summary>
        public static long UID { get { return global::OnlyCode.IntIndex(OnlyCode, ID); } }
        public static string IconPath;

        public static void AbsorbAllInfo(AllInfo info)
        {
            // A fresh Statistics object is created first because the GoldCoin and Ruby setters
            // below record into Achieve.Statistic. On a second absorb, the difference from the
            // previous balances lands in this new object.
            Achieve.Statistic = new Statistics(info.Statistics.index);

            OnlyCode = info.OnlyCode;
            ID = info.ID;
            Name = info.Name;
            isban = info.Isban;
            GoldCoin = info.GoldCoin;
            Honor = info.Honor;
            Ruby = info.Ruby;

            PropList = new Dictionary<int, AllInfoProto.Prop>();
            foreach (var item in info.Props.Props)
            {
                // Dictionary.Add throws on a duplicate key, so a message that repeats a prop id,
                // hero key, technology key or shop key stops the absorb partway. Any fields
                // assigned before that point keep their new values.
                PropList.Add(item.key, item.value);
            }

            Own = new Dictionary<string, RoleInfo>();
            foreach (var item in info.Own.Own)
            {
                // Own is keyed by the HeroType enum name built from the numeric key, while
                // herolist below is keyed by the number itself. RemoveWeapon, UpgradeWeapon and
                // HeroWeaponIsFull all look heroes up by that name.
                Own.Add(((HeroType)item.key).ToString(), new RoleInfo(item.value));
            }
            Dictionary<int, HeroInfo> herolist = new Dictionary<int, HeroInfo>();
            Dictionary<int, HeroInfo> herotemp = new Dictionary<int, HeroInfo>();
            foreach (var item in info.Own.Own)
            {
                int orig = item.key;
                RoleInfo role = new RoleInfo(item.value);
                herolist.Add(orig, new HeroInfo(item.value, info.FightConfig.CurrentTower));
            }
            Technologys = new Dictionary<int, List<int>>();
            foreach (var item in info.Technology.technologys)
            {
                List<int> l = new List<int>();
                l.AddRange(item.value.ID);
                Technologys.Add(item.key, l);
            }

            Unlocked_Achievements = info.Achievements.Achieves;
            Unlocked_Towers = info.Towers.Towers;
            // A missing Titles section yields an empty list, so TitleIsFull can read Count without
            // a null check.
            if (info.Titles != null)
                Unlocked_Title = info.Titles.Titles;
            else
                Unlocked_Title = new List<int>();
            Last30usedHero = new List<HeroType>();
            foreach (var item in info.Last30useHero.Last30useHero)
            {
                Last30usedHero.Add((HeroType)item);
            }
            FightConfig = new List<int>();
            // FightConfig keeps the configured hero numbers in order, and herotemp maps each slot
            // index to that hero's info. For example, the configuration [3, 7] gives slots 0 to
            // hero 3 and 1 to hero 7. A configured hero that is not in Own makes the herolist
            // lookup throw.
            for (int i = 0; i < info.FightConfig.FightConfig.Count; i++)
            {
                FightConfig.Add((int)info.FightConfig.FightConfig[i]);
                herotemp.Add(i, herolist[(int)info.FightConfig.FightConfig[i]]);
            }
            HeroListInfo.Instance.InitHeroInfo(herotemp, herolist);
            Title = new Title() { isRandom = info.Titlebean.IsRandom, title = info.Titlebean.Titlebean };
            Static.PVE.Engery = info.Pve.Engery;
            Static.PVE.Technologys = new Dictionary<int, Technology>();
            foreach (var item in info.Pve.TechnologyMap)
            {
                Static.PVE.Technologys.Add(item.key, new Technology() { ID = item.value.ID, Level = item.value.Level });
            }
            IconPath = info.IconPath;
            Static.PVE.Target_Level = info.Pve.Target_Level;
            Static.PVE.Max_Engery = info.Pve.Max_Engery;

            timer = new ConcurrentDictionary<int, ConcurrentDictionary<int, ConcurrentDictionary<int, long>>>();
            foreach (var item in info.Timer.CountTimer)
            {
                ConcurrentDictionary<int, ConcurrentDictionary<int, long>> temp = new ConcurrentDictionary<int, ConcurrentDictionary<int, long>>();
                foreach (var item2 in item.value.ProtoTimerKind)
                {
                    ConcurrentDictionary<int, long> temp2 = new ConcurrentDictionary<int, long>();
                    foreach (var item3 in item2.value.StartTimes)
                    {
                        // The timer copy uses TryAdd, so a duplicate key at any level is silently
                        // dropped and only the first entry is kept. The limit copy further down
                        // uses Add, which throws on duplicates.
                        temp2.TryAdd(item3.key, item3.value);
                    }
                    temp.TryAdd(item2.key, temp2);
                }
                timer.TryAdd(item.key, temp);
            }

            // A name that is not blank after trimming marks the start panel as already registered.
            if (Name.Trim() != string.Empty)
            {
                StartPanel.Instance().IfRegistered = true;//当为已注册时设置
            }

            Static.Shop.ADWatch = info.ADWatch;
            // The server value is read as milliseconds and converted to ticks by multiplying by
            // 10000. It is then added to 1970-01-01 08:00. For example, 1000 gives 1970-01-01
            // 08:00:01. The shop flush time below uses the same conversion.
            Static.Shop.LastHttpOperateTime = new DateTime(1970, 1, 1, 8, 0, 0) + new TimeSpan(info.LastHttpOperateTime * 10000);
            Static.Shop.LastShopFlushedTime = new DateTime(1970, 1, 1, 8, 0, 0) + new TimeSpan(info.LastShopFlushedTime * 10000);
            Static.Shop.Shoplist = new Dictionary<int, Shop_Page>();
            foreach (var item in info.Shops.Shops)
            {
                Static.Shop.Shoplist.Add(item.key, new Shop_Page(item.value));
            }
            Static.Shop.Boxlist = info.Blist.box;

            limitInfo = new Dictionary<int, Dictionary<long, Dictionary<int, LimitInfo>>>();
            foreach (var item in info.limitMessge.limitMessge)
            {
                Dictionary<long, Dictionary<int, LimitInfo>> kinds = new Dictionary<long, Dictionary<int, LimitInfo>>();
                foreach (var item2 in item.value.limit_kinds)
                {
                    Dictionary<int, LimitInfo> limits = new Dictionary<int, LimitInfo>();
                    foreach (var item3 in item2.value.limits)
                    {
                        limits.Add(item3.key, item3.value);
                    }
                    kinds.Add(item2.key, limits);
                }
                limitInfo.Add(item.key, kinds);
            }
            // An empty limit section still produces a type 1 entry, so HandleLimitInfo with type 1
            // finds its outer level even for a player with no limits.
            if(limitInfo.Count == 0)
            {
                limitInfo.Add(1, new Dictionary<long, Dictionary<int, LimitInfo>>());
            }
        }

        /// <summary>
        /// GoldCoin += num already records statistics through the setter once coinIsInit is true,
        /// so this method records num itself only when the coins were not yet initialised. A num
        /// of 0 goes to the CostCoin branch with an amount of 0.
        /// </summary>
        public static void ChangeCoin(int num)
        {
            bool recorded = coinIsInit;
            GoldCoin += num;
            if (recorded)
                return;
            // Reached only when this call was the first assignment, so the setter recorded
            // nothing. For example, with coins uninitialised, num 50 sets GoldCoin to 50 and then
            // records 50 as Coin, while num -20 records 20 as CostCoin.
            if (num > 0)
            {
                Achieve.Statistic.Add(SHeroType.Summary, Statistics.Type.Coin, num);

            }
            else
            {
                Achieve.Statistic.Add(SHeroType.Summary, Statistics.Type.CostCoin, -num);
            }
        }

        public static void RemoveWeapon(string hero, List<long> keys)
        {
            // The hero is looked up by its enum name. A hero that is not owned makes the
            // dictionary indexer throw before any weapon is touched.
            Own[hero].RemoveWeapon(keys);
        }

        public static void UpgradeWeapon(string hero, long weaponId, int exp)
        {
            Own[hero].UpgradeWeapon(weaponId, exp);
        }

        public static void HandleLimitInfo(int type, long key, int id, int data)
        {
            // Missing key and id entries are created on demand, but the type level must already
            // exist or limitInfo[type] throws. The final step overwrites LimitNum rather than
            // adding to it. For example, a stored 2 followed by data 5 leaves 5.
            if (!limitInfo[type].ContainsKey(key))
            {
                limitInfo[type].Add(key, new Dictionary<int, LimitInfo>());
            }
            if (!limitInfo[type][key].ContainsKey(id))
            {
                limitInfo[type][key].Add(id, new LimitInfo() { ID = id, LimitNum = 0 });
            }
            limitInfo[type][key][id].LimitNum = data;
        }

        public static void HandleProp(int id, int handleNum)
        {
            if (!PropList.ContainsKey(id))
            {
                PropList.Add(id, new AllInfoProto.Prop() { ID = id, Num = 0 });
            }
            // The change is applied and floored at zero, and an unknown id first gets an entry
            // with 0. For example, Num 3 with handleNum -5 stores 0, and an unknown id with
            // handleNum 4 stores 4.
            int num = Mathf.Max(0, PropList[id].Num + handleNum);
            PropList[id].Num = num;
        }

        public static bool TitleIsFull()
        {
            // The title list counts as full at 500 or more entries.
            if (Unlocked_Title.Count >= 500)
                return true;
            else
                return false;
        }

        public static bool HeroWeaponIsFull(HeroType hero)
        {
            // A hero's weapon list counts as full at 50 or more weapons.
            if (Own[hero.ToString()].WeaponInfo.Count >= 50)
                return true;
            else
                return false;
        }

        public static bool AnyHeroWeaponIsFull()
        {
            // Checks every HeroType value, so Own must contain an entry for each enum name or
            // HeroWeaponIsFull throws. It returns at the first full hero.
            foreach (HeroType hero in Enum.GetValues(typeof(HeroType)))
            {
                if (HeroWeaponIsFull(hero))
                    return true;
            }
            return false;
        }

        public static void AddInToTimer(int kind, int page, int id)
        {
            if (timer.ContainsKey(kind))
            {
                ConcurrentDictionary<int, ConcurrentDictionary<int, long>> pages = timer[kind];
                if (pages.ContainsKey(page))
                {
                    ConcurrentDictionary<int, long> infos = pages[page];
                    if (infos.ContainsKey(id))
                    {
                        // An id that already exists keeps its original start time. The call only
                        // logs an error, so restarting a timer requires RemoveTimerTarget first.
                        Debug.LogError("Timer Already Start");
                        return;
                    }
                    else
                    {
                        // The start time is the XTime.Now offset from 1970-01-01 08:00, converted
                        // from ticks to milliseconds by dividing by 10000. For example, 08:00:02
                        // on that date gives 2000. This is the same scale AbsorbAllInfo uses when
                        // copying server timers.
                        timer[kind][page].TryAdd(id, (XTime.Now - new DateTime(1970, 1, 1, 8, 0, 0)).Ticks / 10000);
                        return;
                    }
                }
                else
                {
                    ConcurrentDictionary<int, long> infos = new ConcurrentDictionary<int, long>();
                    infos.TryAdd(id, (XTime.Now - new DateTime(1970, 1, 1, 8, 0, 0)).Ticks / 10000);
                    timer[kind].TryAdd(page, infos);
                    return;
                }
            }
            else
            {
                ConcurrentDictionary<int, ConcurrentDictionary<int, long>> pages = new ConcurrentDictionary<int, ConcurrentDictionary<int, long>>();
                ConcurrentDictionary<int, long> infos = new ConcurrentDictionary<int, long>();
                infos.TryAdd(id, (XTime.Now - new DateTime(1970, 1, 1, 8, 0, 0)).Ticks / 10000);
                pages.TryAdd(page, infos);
                timer.TryAdd(kind, pages);
                return;
            }
        }

        public static void RemoveTimerTarget(int kind, int page, int id)
        {
            // Any missing level makes this a silent no-op. Removing the last id leaves an empty
            // page dictionary in place, and the kind level is kept too.
            if (timer.ContainsKey(kind))
            {
                if (timer[kind].ContainsKey(page))
                {
                    if (timer[kind][page].ContainsKey(id))
                    {
                        long temp;
                        timer[kind][page].TryRemove(id, out temp);
                        return;
                    }
                    else
                        return;
                }
                else
                    return;
            }
            else
                return;
        }

        public static void UpDateTimerTarget(int kind, int page, int id, long time)
        {
            if (timer.ContainsKey(kind))
            {
                if (timer[kind].ContainsKey(page))
                {
                    // Only an existing entry is overwritten. Unlike AddInToTimer, no missing kind,
                    // page or id is created, so an update for an unknown timer is lost.
                    if (timer[kind][page].ContainsKey(id))
                    {
                        timer[kind][page][id] = time;
                        return;
                    }
                    else
                        return;
                }
                else
                    return;
            }
            else
                return;
        }

        public static long GetTimerTarget(int kind, int page, int id)
        {
            if (timer.ContainsKey(kind))
            {
                if (timer[kind].ContainsKey(page))
                {
                    // A missing kind, page or id all return 0, so a caller cannot tell an absent
                    // timer from one stored with the value 0.
                    if (timer[kind][page].ContainsKey(id))
                    {
                        return timer[kind][page][id];
                    }
                    else
                        return 0;
                }
                else
                    return 0;
            }
            else
                return 0;
        }
    }

    public static class Coin
    {
        public static List<CoinPanel> Manager = new List<CoinPanel>();

        public static void Change(int change)
        {
            // A zero change is skipped entirely, so neither a statistic nor a panel refresh
            // happens. Otherwise the GoldCoin setter records the difference, and every registered
            // panel that is not null is refreshed. Destroyed Unity objects compare equal to null
            // and are skipped.
            if (change != 0)
            {
                Player.GoldCoin += change;
                for (int i = 0; i < Manager.Count; i++)
                {
                    if (Manager[i] != null)
                        Manager[i].ChangeNum();
                }
            }
        }

        public static void Init()
        {
            // Panels are visited in registration order and null entries are skipped. Entries are
            // not removed from Manager here.
            for (int i = 0; i < Manager.Count; i++)
            {
                if (Manager[i] != null)
                    Manager[i].SetInit();
            }
        }
    }

    public static class Achieve
    {
        public static Statistics Statistic;
        public static bool Updated = true;
    }

    public static class PVE
    {
        /// <summary>
        /// Energy, technologies, target level and max energy are all replaced by AbsorbAllInfo.
        /// Technologys stays null until the first absorb.
        /// </summary>
        public static int Engery;
        public static Dictionary<int, Technology> Technologys;
        public static int Target_Level;
        public static int Max_Engery;
    }

    public static class Shop
    {
        /// <summary>
        /// ADWatch, both times, Shoplist and Boxlist are set by AbsorbAllInfo. Both times are
        /// converted from server milliseconds counted from 1970-01-01 08:00.
        /// </summary>
        public static int ADWatch;
        public static DateTime LastHttpOperateTime;
        public static DateTime LastShopFlushedTime;
        public static Dictionary<int, Shop_Page> Shoplist;
        public static List<Box> Boxlist;
        public static int UnlockBox;
        public static int NewBox;

    }

    public static class Time
    {
        public static TimeSpan Ping;
    }
}
