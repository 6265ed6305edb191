/*
 * Declares the protobuf-net contracts used between client and server for the player's account data
 * and for control messages about shop, weapons, levels, boxes, matches, friends and rankings.
 * AllInfo gathers the player's records into one object made of the smaller contracts below. The
 * ProtoMember numbers, not the order in which fields are declared, decide the wire format.
 * Renumbering a field breaks data that was already serialized. Classes without ProtoContract are
 * not protobuf-net contracts, and their plain fields carry no tags.
 */
using System.Net.Sockets;
using Proto;
using System.Collections.Generic;
using ProtoBuf;

namespace Define
{
    /// <summary>
    /// Tags 1 to 6 and 8 to 21 are used. Own has no ProtoMember, so protobuf-net neither writes nor
    /// reads it.
    /// </summary>
    [ProtoContract]
    public class AllInfo : Proto.AllInfo
    {
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        [ProtoMember(1)]
        public string OnlyCode = string.Empty;

        [ProtoMember(2)]
        public int ID;

        [ProtoMember(3)]
        public string Name;

        [ProtoMember(4)]
        public int isban;

        [ProtoMember(5)]
        public int GoldCoin;

        [ProtoMember(6)]
        public int Honor;

        /// <summary>
        /// 角色
        /// </summary>
        public PlayerOwn Own;

        /// <summary>
        /// 统计
        /// </summary>
        [ProtoMember(8)]
        public Statistics.HeroDic Statistics;

        /// <summary>
        /// 解锁成就
        /// </summary>
        [ProtoMember(9)]
        public Unlocked_Achievements Unlocked_Achievements;

        /// <summary>
        /// 解锁塔楼
        /// </summary>
        [ProtoMember(10)]
        public Unlocked_Towers Unlocked_Towers;

        /// <summary>
        /// 解锁称号部分
        /// </summary>
        [ProtoMember(11)]
        public Unlocked_Title Unlocked_Title;

        /// <summary>
        /// 最近使用的30把武器
        /// </summary>
        [ProtoMember(12)]
        public Last30usedHero Last30usedHero;

        /// <summary>
        /// 英雄对应的塔楼道具
        /// </summary>
        [ProtoMember(13)]
        public HeroConfig HeroConfig;

        /// <summary>
        /// 对战中的英雄
        /// </summary>
        [ProtoMember(14)]
        public FightConfig FightConfig;

        /// <summary>
        /// 称号
        /// </summary>
        [ProtoMember(15)]
        public Title title;
        /// <summary>
        /// PVE
        /// </summary>
        [ProtoMember(16)]
        public PVEMessage Pve;
        /// <summary>
        /// 广告代币
        /// </summary>
        [ProtoMember(17)]
        public int ADWatch;
        /// <summary>
        /// 上次关联时间
        /// </summary>
        [ProtoMember(18)]
        public long LastHttpOperateTime;
        /// <summary>
        /// 上次小铺刷新时间
        /// </summary>
        [ProtoMember(19)]
        public long LastShopFlushedTime;
        /// <summary>
        /// 小铺
        /// </summary>
        [ProtoMember(20)]
        public Shop Shoplist;
        /// <summary>
        /// 盒子
        /// </summary>
        [ProtoMember(21)]
        public BoxList blist;
        public AllInfo(Proto.AllInfo a)
        {
        }

        public AllInfo()
        {
        }

        /// <summary>
        /// Each read builds a new, empty Proto.AllInfo, so changes made to the result are not kept
        /// anywhere.
        /// </summary>
        public Proto.AllInfo allInfo
        {
            get
            {
                return new Proto.AllInfo();
            }
        }
    }

    /// <summary>
    /// 角色对象
    /// </summary>
    [ProtoContract()]
    public class PlayerOwn
    {
        /// <summary>
        /// 键为枚举角色
        /// 值为角色的各属性值
        /// </summary>
        [ProtoMember(1)]
        public Dictionary<HeroType, RoleInfo> Own;

        public PlayerOwn()
        {
        }
    }

    /// <summary>
    /// 成就列表
    /// </summary>
    [ProtoContract()]
    public class Unlocked_Achievements
    {
        [ProtoMember(1)]
        public List<int> Achieves;

        public Unlocked_Achievements()
        {
        }
    }

    /// <summary>
    /// 解锁的Towers
    /// </summary>
    [ProtoContract()]
    public class Unlocked_Towers
    {
        [ProtoMember(1)]
        public List<int> Towers;

        public Unlocked_Towers()
        {
        }
    }

    /// <summary>
    /// 解锁的称号
    /// </summary>
    [ProtoContract()]
    public class Unlocked_Title
    {
        [ProtoMember(1)]
        public List<int> Titles;

        public Unlocked_Title()
        {
        }
    }

    /// <summary>
    /// 最近使用的30把武器
    /// </summary>
    [ProtoContract]
    public class Last30usedHero
    {
        [ProtoMember(1)]
        public List<HeroType> List;

        public Last30usedHero()
        {
        }
    }

    /// <summary>
    /// 英雄对应的Towers
    /// </summary>
    [ProtoContract()]
    public class HeroConfig
    {
        /// <summary>
        /// Maps each hero to its tower setup in a HeroZip.
        /// </summary>
        [ProtoMember(1)]
        public Dictionary<HeroType, HeroZip> Config;

        public HeroConfig()
        {
        }
    }

    /// <summary>
    /// 对战武器
    /// </summary>
    [ProtoContract()]
    public class FightConfig
    {
        [ProtoMember(1)]
        public List<HeroType> List;

        public FightConfig()
        {
        }
    }

    ///<summary>
    /// 商店
    /// </summary>
    [ProtoContract()]
    public class Shop
    {
        /// <summary>
        /// Shop pages keyed by an integer page number.
        /// </summary>
        [ProtoMember(1)]
        public Dictionary<int, Shop_Page> ShopMap;

        public Shop()
        {

        }
    }

    /// <summary>
    /// 盒子列表
    /// </summary>
    [ProtoContract()]
    public class BoxList
    {
        [ProtoMember(1)]
        public List<Box> Boxs;

        public BoxList()
        {
        }
    }

    public class IntegerList
    {
        public List<int> integers;

        public IntegerList()
        {
        }
    }

    /// <summary>
    /// 称号
    /// </summary>
    [ProtoContract()]
    public class Title
    {
        /// <summary>
        /// The title IDs, together with the isRandom flag stored in field 2.
        /// </summary>
        [ProtoMember(1)]
        public List<int> title;

        [ProtoMember(2)]
        public int isRandom;
        public Title()
        {
        }
    }

    /// <summary>
    /// 转入反序列化
    /// </summary>
    [ProtoContract()]
    public class WeaponControl
    {
        /// <summary>
        /// The requested operation, together with the device and player codes that identify who
        /// sends it.
        /// </summary>
        [ProtoMember(1)]
        public WeaponState state;

        [ProtoMember(2)]
        public string DeviceUniqueIdentifier;

        [ProtoMember(3)]
        public string OnlyCode;

        [ProtoMember(4)]
        public int Num;

        [ProtoMember(5)]
        public string Role;

        /// <summary>
        /// Extra argument strings whose meaning depends on state.
        /// </summary>
        [ProtoMember(6)]
        public List<string> values;

        public WeaponControl()
        {
        }
    }

    /// <summary>
    /// 商店一页的内容
    /// </summary>
   
    [ProtoContract()]
    public class Shop_Page
    {
        [ProtoMember(1)]
        public List<ShopThing> page;

      
        /// <summary>
        /// Protobuf-net builds instances through this parameterless constructor and then fills in
        /// the fields; the converting constructor below is for AllInfoProto data.
        /// </summary>
        public Shop_Page()
        {
        }

        public Shop_Page(AllInfoProto.Shop_Page value)
        {
            page = new List<ShopThing>();
            // Builds one ShopThing for each entry in value.thing, keeping their order. An empty
            // source gives an empty page, and a null source throws at the foreach.
            foreach (var item in value.thing)
            {
                page.Add(new ShopThing(item));
            }
        }
    }


    [ProtoContract()]
    public class PVEMessage
    {
        [ProtoMember(1)]
        public int Engery;

        /// <summary>
        /// Technology entries keyed by an integer.
        /// </summary>
        [ProtoMember(2)]
        public Dictionary<int ,Technology> Technologys;

        [ProtoMember(3)]
        public int Target_Level;

        [ProtoMember(4)]
        public int Max_Engery;
        public PVEMessage()
        {

        }
    }

    [ProtoContract()]
    public class Technology
    {
        /// <summary>
        /// With IsRequired, protobuf-net writes the field even when it is zero. Without it, ID = 0
        /// would be left out and come back as the initializer's 1 after reading.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int ID = 1;
        [ProtoMember(2, IsRequired = true)]
        public int Level = 2;
    }

    /// <summary>
    /// 单局游戏结算
    /// </summary>
    [ProtoContract()]
    public class Settlement
    {
        [ProtoMember(1)]
        public List<Box> boxlist;

        [ProtoMember(2)]
        public Statistics.HeroDic statistics;

        /// <summary>
        /// Weapons keyed by a long.
        /// </summary>
        [ProtoMember(3)]
        public Dictionary<long, Weapon> weaponlist;

        /// <summary>
        /// The coin and honor totals to sync after the match.
        /// </summary>
        [ProtoMember(4)]
        public int SyncCoin;

        [ProtoMember(5)]
        public int SyncHonor;

        [ProtoMember(6)]
        public long ServerTime;
        public Settlement()
        {

        }
    }

    /// <summary>
    /// 控制写入反序列化
    /// </summary>
    [ProtoContract()]
    public class LevelControl
    {
        [ProtoMember(1)]
        public string OnlyCode;

        [ProtoMember(2)]
        public LevelState State;

        [ProtoMember(3)]
        public int ID;

        [ProtoMember(4)]
        public string Value;

        public LevelControl()
        {
        }
    }

    [ProtoContract()]
    public class ShopThing 
    {
        /// <summary>
        /// ShopThing's tags run 1 to 7 while Value (tag 7) is declared second; only the tags matter
        /// on the wire.
        /// </summary>
        [ProtoMember(1)]
        public  string ID;
        [ProtoMember(7)]
        public  byte[] Value;//道具实例ID或道具ID
        [ProtoMember(2)]
        public PropKind Kind;
        [ProtoMember(3)]
        public  int Probability;
        [ProtoMember(4)]
        public  int Num;
        [ProtoMember(5)]
        public  int Price;
        [ProtoMember(6)]
        public Page Page;


        public ShopThing()
        {
        }

        public ShopThing(AllInfoProto.ShopThing item)
        {
            // Appending an empty string turns the source ID into its text form.
            this.ID = item.ID + string.Empty;
            // Kind and Page are cast without a range check, so an unknown number becomes an
            // unnamed enum value. Probability is not set here and keeps its default of zero.
            this.Kind = (PropKind)item.Kind;
            this.Num = item.Num;
            this.Page = (Page)item.Page;
            this.Price = item.Price;
            this.Value = item.Value;
        }
    }

    public class Request
    {
        /// <summary>
        /// This class has no ProtoContract, so protobuf-net does not serialize it.
        /// </summary>
        public byte[] bys;
    }

    [ProtoContract()]
    public class Response
    {
        [ProtoMember(1)]
        public ResponseCode Code;
        /// <summary>
        /// The raw payload that goes with the result code.
        /// </summary>
        [ProtoMember(2)]
        public byte[] bys;
    }

    /// <summary>
    /// 商店http行为
    /// </summary>
    [ProtoContract()]
    public class Business
    {
        /// <summary>
        /// 行为
        /// </summary>
        [ProtoMember(1)]
        public ShopCode ControlCode;

        /// <summary>
        ///设备码
        /// </summary>
        [ProtoMember(2)]
        //设备码
        public string DeviceUniqueIdentifier;

        /// <summary>
        /// The item IDs to buy; the int array in field 5 holds the purchase counts.
        /// </summary>
        [ProtoMember(3)]
        //道具ID
        public List<string> goodID;

        [ProtoMember(4)]
        public string user;
        [ProtoMember(5)]
        //购买数量
        public int[] num;
        ///<summary>
        ///购买英雄
        ///</summary>
        [ProtoMember(6)]
        public HeroType hero;

        public Business()
        {
        }
    }


    [ProtoContract()]
    public class GameControl
    {
        /// <summary>
        /// GameControl's tags run 1 to 8 in a different order from the declarations. SubState,
        /// SocketNum and num have no ProtoMember and are not sent.
        /// </summary>
        [ProtoMember(3)]
        public string winer;

        [ProtoMember(4)]
        public string loser;

        [ProtoMember(1)]
        public ControlState state;

        [ProtoMember(2)]
        public string DeviceUniqueIdentifier;

        /// <summary>
        /// PVE武器
        /// </summary>
        [ProtoMember(6)]
        public byte[][] values;

        [ProtoMember(8)]
        public string Role;

        [ProtoMember(5)]
        public string ServerID;

        public string SubState;

        public int SocketNum;

        public string num;

        [ProtoMember(7)]
        public string value;
        public GameControl()
        {
        }
    }

    /// <summary>
    /// 最先发起控制指令的包
    /// </summary>
    public class MainControl
    {
        /// <summary>
        /// A plain class with no protobuf attributes, pairing a player's code with a server UUID.
        /// </summary>
        public string OnlyCode;
        public string ServerUUID;
    }

    public class FriendList
    {
        /// <summary>
        /// Has no ProtoContract; it only wraps a list of Friend entries.
        /// </summary>
        public List<Friend> friendList;
    }

    [ProtoContract()]
    public class Friend
    {
        /// <summary>
        /// Friend's tags are declared out of order, from 5 to 2; reordering the fields is safe as
        /// long as the numbers stay the same.
        /// </summary>
        [ProtoMember(5)]
        public int ID;
        [ProtoMember(7)]
        public string Name;
        [ProtoMember(6)]
        public string TableHead;
        [ProtoMember(3)]
        public int Win;
        [ProtoMember(4)]
        public int Lose;
        [ProtoMember(1)]
        public int Honor;
        [ProtoMember(2)]
        public long LastTime;
    }

    /// <summary>
    /// Every field here is a string, including state, and the class has no protobuf attributes.
    /// </summary>
    public class GameControlRank
    {
        public string winer;//自己的UUID
        public string loser;//对手的UUID
        public string state;
        public string value;
        public string DeviceUniqueIdentifier;//谁的UUID
    }

    /// <summary>
    /// 宝箱控制类
    /// </summary>
    [ProtoContract()]
    public class BoxControl
    {
        [ProtoMember(1)]
        public string OnlyCode;

        [ProtoMember(2)]
        public BoxControlState state;

        [ProtoMember(3)]
        public string DeviceUniqueIdentifier;

        /// <summary>
        /// An ad string sent along with the box operation.
        /// </summary>
        [ProtoMember(4)]
        public string ADString;

        /// <summary>
        /// An integer that identifies the box the operation targets.
        /// </summary>
        [ProtoMember(5)]
        public int box;

        public BoxControl()
        {
        }
    }

    /// <summary>
    /// 盒子的各个参数
    /// </summary>
    [ProtoContract()]
    public class Box
    {
        /// <summary>
        /// The tags here are also out of declaration order; StartTime uses tag 2.
        /// </summary>
        [ProtoMember(1)]
        public BoxStyle style;
        /// <summary>
        /// 盒子品质
        /// </summary>
        [ProtoMember(4)]
        public BoxQuality quality;

        /// <summary>
        /// 开启限制物品数量
        /// </summary>
        [ProtoMember(6)]
        public int ObjectNum;

        /// <summary>
        /// 盒子等级属性
        /// </summary>
        [ProtoMember(3)]
        public int BoxLevel;

        /// <summary>
        /// 开启所需的钱
        /// </summary>
        [ProtoMember(5)]
        public int Cost;

        /// <summary>
        /// A long time value stored with the box.
        /// </summary>
        [ProtoMember(2)]
        public long StartTime;
    }

    [ProtoContract()]
    public class PVEInfo 
    {
        /// <summary>
        /// Sends the PVE progress together with the weapons used in PVE.
        /// </summary>
        [ProtoMember(1)]
        public PVEMessage message;

        [ProtoMember(2)]
        public List<Weapon> weapons;
    }
    /// <summary>
    /// 登入游戏时的奖励列表
    /// </summary>
    [ProtoContract()]
    public class RewardList
    {
        /// <summary>
        /// Each reward uses the NewBean.Prop contract.
        /// </summary>
        [ProtoMember(1)]
        public List<NewBean.Prop> list;
    }
    [ProtoContract()]
    public class RankList 
    {
        [ProtoMember(1)]
        public List<Friend> list;
    }
    [ProtoContract]
    public class Shop_Response 
    {
        /// <summary>
        /// The item list of a shop reply.
        /// </summary>
        [ProtoMember(1)]
        public List<ShopThing> shoplist;
    }
}
