/*
 * Serializes one object to a protobuf-net ProtoWriter by turning an integer type key into a call
 * to the matching strongly typed Write overload on this class. The TypeModel base class resolves
 * the key for the object's type and then calls Serialize, so the meaning of each key depends on
 * how that lookup and this switch line up. The keys run from 0 to 249 with no gaps, one per
 * message type. They are grouped by namespace: AllInfoProto, then DataServerMessage, then Proto,
 * then S2S, then Zip. Serialize keeps no state of its own, and each call writes one object into
 * the writer it is given.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Xml.Serialization;
using ProtoBuf;

public sealed partial class ProtobufSerializerse : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Overrides the TypeModel hook that protobuf-net calls once it has mapped an object's runtime
    /// type to a key. Because stype is typed as object, each case casts it to its concrete type
    /// before calling Write. That cast checks the runtime type and also picks, at compile time,
    /// which Write overload handles it. If the key and the object's actual type disagree, the cast
    /// throws InvalidCastException before anything is written to dest. For example, key 3 with an
    /// AllInfoProto.Box instance fails at the BoxQuality cast rather than writing Box data under
    /// the wrong layout. The method returns nothing; all output goes through dest.
    /// </summary>
    protected override void Serialize(int key, object stype, ProtoWriter dest)
    {
        // Each key is a position in the model's type list and is not derived from the type name,
        // so a case number must keep pairing with the same type as the key lookup. Inserting a
        // type in the middle would shift every later number and require renumbering all of them
        // together. Appending after 249 avoids that shift. Within a namespace the order is not
        // strict character order. For example, Shop_Page (38) comes before Shop.ShopsEntry (39),
        // so re-sorting the cases by name would silently remap keys.
        switch (key)
        {
            // Keys 0 through 58 cover the AllInfoProto namespace, 59 types in all. Each type name
            // is fully qualified with global:: because the same short names recur across
            // namespaces, such as AllInfo at keys 0, 59 and 149. The global:: prefix makes the
            // lookup start at the root namespace. Without it, a nested namespace or type that
            // happens to be named AllInfoProto, DataServerMessage, Proto, S2S or Zip could shadow
            // the intended one, and the case would cast to the wrong type.
            case 0: Write((global::AllInfoProto.AllInfo)stype, dest); break;
            case 1: Write((global::AllInfoProto.Box)stype, dest); break;
            case 2: Write((global::AllInfoProto.BoxList)stype, dest); break;
            case 3: Write((global::AllInfoProto.BoxQuality)stype, dest); break;
            case 4: Write((global::AllInfoProto.BoxStyle)stype, dest); break;
            case 5: Write((global::AllInfoProto.CountTimer)stype, dest); break;
            // Nested types such as CountTimer.StartTimesEntry get their own key and their own
            // Write overload, just like top-level types. Tracing key 6: stype is cast to
            // AllInfoProto.CountTimer.StartTimesEntry and passed to the overload for that exact
            // type. The outer CountTimer type stays at key 5, so the two are written by separate
            // calls whenever the model asks for each.
            case 6: Write((global::AllInfoProto.CountTimer.StartTimesEntry)stype, dest); break;
            case 7: Write((global::AllInfoProto.Featrue)stype, dest); break;
            case 8: Write((global::AllInfoProto.FigthConfig)stype, dest); break;
            case 9: Write((global::AllInfoProto.HeroConfig)stype, dest); break;
            case 10: Write((global::AllInfoProto.HerosConfig)stype, dest); break;
            case 11: Write((global::AllInfoProto.HeroTechnologys)stype, dest); break;
            case 12: Write((global::AllInfoProto.HeroType)stype, dest); break;
            case 13: Write((global::AllInfoProto.HeroZip)stype, dest); break;
            case 14: Write((global::AllInfoProto.Last30usedHero)stype, dest); break;
            case 15: Write((global::AllInfoProto.LimitEntry)stype, dest); break;
            case 16: Write((global::AllInfoProto.LimitEntry.LimitMessgeEntry)stype, dest); break;
            case 17: Write((global::AllInfoProto.LimitInfo)stype, dest); break;
            case 18: Write((global::AllInfoProto.LimitKind)stype, dest); break;
            case 19: Write((global::AllInfoProto.LimitKind.LimitsEntry)stype, dest); break;
            case 20: Write((global::AllInfoProto.LimitMessage)stype, dest); break;
            case 21: Write((global::AllInfoProto.LimitMessage.LimitKindsEntry)stype, dest); break;
            case 22: Write((global::AllInfoProto.LinearValue)stype, dest); break;
            case 23: Write((global::AllInfoProto.LogicRequest)stype, dest); break;
            case 24: Write((global::AllInfoProto.LogicRequestCode)stype, dest); break;
            case 25: Write((global::AllInfoProto.Page)stype, dest); break;
            case 26: Write((global::AllInfoProto.PlayerOwn)stype, dest); break;
            case 27: Write((global::AllInfoProto.PlayerOwn.OwnEntry)stype, dest); break;
            case 28: Write((global::AllInfoProto.Prop)stype, dest); break;
            case 29: Write((global::AllInfoProto.PropEntry)stype, dest); break;
            case 30: Write((global::AllInfoProto.PropEntry.PropsEntry)stype, dest); break;
            case 31: Write((global::AllInfoProto.PropKind)stype, dest); break;
            case 32: Write((global::AllInfoProto.PropList)stype, dest); break;
            case 33: Write((global::AllInfoProto.PVEMessage)stype, dest); break;
            case 34: Write((global::AllInfoProto.PVEMessage.TechnologyMapEntry)stype, dest); break;
            case 35: Write((global::AllInfoProto.RoleInfo)stype, dest); break;
            case 36: Write((global::AllInfoProto.RoleInfo.WeaponInfoEntry)stype, dest); break;
            case 37: Write((global::AllInfoProto.Shop)stype, dest); break;
            case 38: Write((global::AllInfoProto.Shop_Page)stype, dest); break;
            // Shop.ShopsEntry sits at 39, after Shop_Page at 38, even though it is nested in Shop
            // at 37. The key order is the model's own and must be kept exactly as it is, not
            // grouped by parent type.
            case 39: Write((global::AllInfoProto.Shop.ShopsEntry)stype, dest); break;
            case 40: Write((global::AllInfoProto.ShopThing)stype, dest); break;
            case 41: Write((global::AllInfoProto.Statistic)stype, dest); break;
            case 42: Write((global::AllInfoProto.Statistic_2)stype, dest); break;
            case 43: Write((global::AllInfoProto.Statistic_2.Index2Entry)stype, dest); break;
            case 44: Write((global::AllInfoProto.Statistic.IndexEntry)stype, dest); break;
            case 45: Write((global::AllInfoProto.Statistics)stype, dest); break;
            case 46: Write((global::AllInfoProto.Statistics.IndexEntry)stype, dest); break;
            case 47: Write((global::AllInfoProto.Technology)stype, dest); break;
            case 48: Write((global::AllInfoProto.Technologys)stype, dest); break;
            case 49: Write((global::AllInfoProto.Technologys.TechnologysEntry)stype, dest); break;
            case 50: Write((global::AllInfoProto.Timer)stype, dest); break;
            case 51: Write((global::AllInfoProto.Timer.CountTimerEntry)stype, dest); break;
            case 52: Write((global::AllInfoProto.TimerKind)stype, dest); break;
            case 53: Write((global::AllInfoProto.TimerKind.ProtoTimerKindEntry)stype, dest); break;
            case 54: Write((global::AllInfoProto.Title)stype, dest); break;
            case 55: Write((global::AllInfoProto.Unlocked_Achievements)stype, dest); break;
            case 56: Write((global::AllInfoProto.Unlocked_Title)stype, dest); break;
            case 57: Write((global::AllInfoProto.Unlocked_Towers)stype, dest); break;
            case 58: Write((global::AllInfoProto.Weapon)stype, dest); break;
            // Key 59 starts the DataServerMessage namespace, which runs through key 147 and holds
            // 89 types. DataServerMessage.AllInfo is a different type from AllInfoProto.AllInfo at
            // key 0, even though the short names match. An object of one type reaching the other
            // key fails at the cast instead of being written with the other type's fields.
            case 59: Write((global::DataServerMessage.AllInfo)stype, dest); break;
            case 60: Write((global::DataServerMessage.Box)stype, dest); break;
            case 61: Write((global::DataServerMessage.BoxList)stype, dest); break;
            case 62: Write((global::DataServerMessage.BoxRequest)stype, dest); break;
            case 63: Write((global::DataServerMessage.BoxRequestCode)stype, dest); break;
            case 64: Write((global::DataServerMessage.BoxStyle)stype, dest); break;
            case 65: Write((global::DataServerMessage.DataServer)stype, dest); break;
            case 66: Write((global::DataServerMessage.DataServerMap)stype, dest); break;
            case 67: Write((global::DataServerMessage.DataServerMap.DatasEntry)stype, dest); break;
            case 68: Write((global::DataServerMessage.Featrue)stype, dest); break;
            case 69: Write((global::DataServerMessage.FightConfig)stype, dest); break;
            case 70: Write((global::DataServerMessage.FightSettlement)stype, dest); break;
            case 71: Write((global::DataServerMessage.FightSettlement.WeaponExpEntry)stype, dest); break;
            case 72: Write((global::DataServerMessage.GameTimerRequest)stype, dest); break;
            case 73: Write((global::DataServerMessage.GetServerResponse)stype, dest); break;
            case 74: Write((global::DataServerMessage.GetServerResponseCode)stype, dest); break;
            // HeroConfig appears three times in the switch: AllInfoProto at key 9,
            // DataServerMessage at key 75 and Proto at key 170. Each case resolves to a different
            // Write overload because overload choice follows the full type named in the cast.
            // Editing one of these cases has no effect on the other two.
            case 75: Write((global::DataServerMessage.HeroConfig)stype, dest); break;
            case 76: Write((global::DataServerMessage.HeroDic)stype, dest); break;
            case 77: Write((global::DataServerMessage.HeroDic.ProtoindexEntry)stype, dest); break;
            case 78: Write((global::DataServerMessage.HerosConfig)stype, dest); break;
            case 79: Write((global::DataServerMessage.HeroType)stype, dest); break;
            case 80: Write((global::DataServerMessage.HitCoins)stype, dest); break;
            case 81: Write((global::DataServerMessage.IconControlCode)stype, dest); break;
            case 82: Write((global::DataServerMessage.Kind)stype, dest); break;
            case 83: Write((global::DataServerMessage.KindDic)stype, dest); break;
            case 84: Write((global::DataServerMessage.KindDic.ProtoindexEntry)stype, dest); break;
            case 85: Write((global::DataServerMessage.Last30usedHero)stype, dest); break;
            case 86: Write((global::DataServerMessage.LinearValue)stype, dest); break;
            case 87: Write((global::DataServerMessage.LogicRequest)stype, dest); break;
            case 88: Write((global::DataServerMessage.LogicRequestCode)stype, dest); break;
            case 89: Write((global::DataServerMessage.LoginResponse)stype, dest); break;
            case 90: Write((global::DataServerMessage.LoginResponseCode)stype, dest); break;
            case 91: Write((global::DataServerMessage.ManagerCode)stype, dest); break;
            case 92: Write((global::DataServerMessage.ManagerRequest)stype, dest); break;
            case 93: Write((global::DataServerMessage.ManagerResponse)stype, dest); break;
            case 94: Write((global::DataServerMessage.ManagerResponseCode)stype, dest); break;
            case 95: Write((global::DataServerMessage.NewPlayerCode)stype, dest); break;
            case 96: Write((global::DataServerMessage.NewPlayerRequest)stype, dest); break;
            case 97: Write((global::DataServerMessage.NowState)stype, dest); break;
            case 98: Write((global::DataServerMessage.Page)stype, dest); break;
            case 99: Write((global::DataServerMessage.Player)stype, dest); break;
            case 100: Write((global::DataServerMessage.PlayerIconRequest)stype, dest); break;
            case 101: Write((global::DataServerMessage.PlayerOwn)stype, dest); break;
            case 102: Write((global::DataServerMessage.PlayerOwn.ProtoOwnEntry)stype, dest); break;
            case 103: Write((global::DataServerMessage.PropKind)stype, dest); break;
            case 104: Write((global::DataServerMessage.PVEMessage)stype, dest); break;
            case 105: Write((global::DataServerMessage.PVEMessage.ProtoTechnologysEntry)stype, dest); break;
            case 106: Write((global::DataServerMessage.RankKind)stype, dest); break;
            case 107: Write((global::DataServerMessage.RankList)stype, dest); break;
            case 108: Write((global::DataServerMessage.RegisterCode)stype, dest); break;
            case 109: Write((global::DataServerMessage.RegisterResponse)stype, dest); break;
            case 110: Write((global::DataServerMessage.RegisterServerInfo)stype, dest); break;
            case 111: Write((global::DataServerMessage.Request)stype, dest); break;
            case 112: Write((global::DataServerMessage.RequestCode)stype, dest); break;
            case 113: Write((global::DataServerMessage.Response)stype, dest); break;
            case 114: Write((global::DataServerMessage.ResponseCode)stype, dest); break;
            case 115: Write((global::DataServerMessage.RoleInfo)stype, dest); break;
            case 116: Write((global::DataServerMessage.RoleInfo.ProtoWeaponInfoEntry)stype, dest); break;
            case 117: Write((global::DataServerMessage.ServerInfo)stype, dest); break;
            case 118: Write((global::DataServerMessage.ServerInfos)stype, dest); break;
            case 119: Write((global::DataServerMessage.ServerKind)stype, dest); break;
            case 120: Write((global::DataServerMessage.ServerState)stype, dest); break;
            case 121: Write((global::DataServerMessage.SettlementCode)stype, dest); break;
            case 122: Write((global::DataServerMessage.SettlementRequest)stype, dest); break;
            case 123: Write((global::DataServerMessage.SHeroType)stype, dest); break;
            case 124: Write((global::DataServerMessage.Shop)stype, dest); break;
            case 125: Write((global::DataServerMessage.Shop_Page)stype, dest); break;
            case 126: Write((global::DataServerMessage.Shop.ProtoShopMapEntry)stype, dest); break;
            case 127: Write((global::DataServerMessage.ShopRequest)stype, dest); break;
            case 128: Write((global::DataServerMessage.ShopRequestCode)stype, dest); break;
            case 129: Write((global::DataServerMessage.ShopThing)stype, dest); break;
            case 130: Write((global::DataServerMessage.SingleSettlement)stype, dest); break;
            case 131: Write((global::DataServerMessage.Technology)stype, dest); break;
            case 132: Write((global::DataServerMessage.Technology.ProtoTechnologyEntry)stype, dest); break;
            case 133: Write((global::DataServerMessage.TechnologyCode)stype, dest); break;
            case 134: Write((global::DataServerMessage.TechnologyRequest)stype, dest); break;
            case 135: Write((global::DataServerMessage.TimerRequestCode)stype, dest); break;
            case 136: Write((global::DataServerMessage.Title)stype, dest); break;
            case 137: Write((global::DataServerMessage.TitleList)stype, dest); break;
            case 138: Write((global::DataServerMessage.Type)stype, dest); break;
            case 139: Write((global::DataServerMessage.TypeDic)stype, dest); break;
            case 140: Write((global::DataServerMessage.TypeDic.ProtoindexEntry)stype, dest); break;
            case 141: Write((global::DataServerMessage.Unlocked_Achievements)stype, dest); break;
            case 142: Write((global::DataServerMessage.Unlocked_Title)stype, dest); break;
            case 143: Write((global::DataServerMessage.Unlocked_Towers)stype, dest); break;
            case 144: Write((global::DataServerMessage.UpWay)stype, dest); break;
            case 145: Write((global::DataServerMessage.Weapon)stype, dest); break;
            case 146: Write((global::DataServerMessage.WeaponRequest)stype, dest); break;
            case 147: Write((global::DataServerMessage.WeaponRequestCode)stype, dest); break;
            // Key 148 starts the Proto namespace, which runs through key 240 and holds 93 types,
            // the largest group. As in the earlier groups, nested types such as HeroDic.DicEntry
            // (173) and MatchReq.NetStateEntry (188) take their own keys. Each one is placed right
            // after its outer type.
            case 148: Write((global::Proto.Aim)stype, dest); break;
            case 149: Write((global::Proto.AllInfo)stype, dest); break;
            case 150: Write((global::Proto.BattleInfo)stype, dest); break;
            case 151: Write((global::Proto.Bonus)stype, dest); break;
            case 152: Write((global::Proto.BookRoom)stype, dest); break;
            case 153: Write((global::Proto.Box)stype, dest); break;
            case 154: Write((global::Proto.BoxList)stype, dest); break;
            case 155: Write((global::Proto.BuffBall)stype, dest); break;
            case 156: Write((global::Proto.BuffBallMove)stype, dest); break;
            case 157: Write((global::Proto.BuffBalls)stype, dest); break;
            case 158: Write((global::Proto.BuffText)stype, dest); break;
            case 159: Write((global::Proto.Bullets)stype, dest); break;
            case 160: Write((global::Proto.BulletTimeLine)stype, dest); break;
            case 161: Write((global::Proto.BulletTimeSpan)stype, dest); break;
            case 162: Write((global::Proto.CtoS)stype, dest); break;
            case 163: Write((global::Proto.EffShow)stype, dest); break;
            case 164: Write((global::Proto.EffShows)stype, dest); break;
            case 165: Write((global::Proto.Energy)stype, dest); break;
            case 166: Write((global::Proto.FightConfig)stype, dest); break;
            case 167: Write((global::Proto.GameStartInfo)stype, dest); break;
            case 168: Write((global::Proto.GGInfo)stype, dest); break;
            case 169: Write((global::Proto.Hero)stype, dest); break;
            case 170: Write((global::Proto.HeroConfig)stype, dest); break;
            case 171: Write((global::Proto.HeroConfigDic)stype, dest); break;
            case 172: Write((global::Proto.HeroDic)stype, dest); break;
            case 173: Write((global::Proto.HeroDic.DicEntry)stype, dest); break;
            case 174: Write((global::Proto.HeroInfo)stype, dest); break;
            case 175: Write((global::Proto.HeroZip)stype, dest); break;
            case 176: Write((global::Proto.HitResult)stype, dest); break;
            // The short names here carry no separate handling. Whatever they hold, each key simply
            // casts stype and forwards it to the Write overload for that exact type, in the same
            // way as every other case.
            case 177: Write((global::Proto.HPGroup)stype, dest); break;
            case 178: Write((global::Proto.HttpMatchInfo)stype, dest); break;
            case 179: Write((global::Proto.HttpServerRequest)stype, dest); break;
            case 180: Write((global::Proto.IntegerList)stype, dest); break;
            case 181: Write((global::Proto.IntList)stype, dest); break;
            case 182: Write((global::Proto.IPEndPoint)stype, dest); break;
            case 183: Write((global::Proto.KindDic)stype, dest); break;
            case 184: Write((global::Proto.KindDic.DicEntry)stype, dest); break;
            case 185: Write((global::Proto.Last30usedHero)stype, dest); break;
            case 186: Write((global::Proto.LongPair)stype, dest); break;
            case 187: Write((global::Proto.MatchReq)stype, dest); break;
            case 188: Write((global::Proto.MatchReq.NetStateEntry)stype, dest); break;
            case 189: Write((global::Proto.MatchWeapon)stype, dest); break;
            case 190: Write((global::Proto.MtoR_Code)stype, dest); break;
            case 191: Write((global::Proto.NullFloat)stype, dest); break;
            case 192: Write((global::Proto.NullInt)stype, dest); break;
            case 193: Write((global::Proto.Nums)stype, dest); break;
            case 194: Write((global::Proto.Order)stype, dest); break;
            case 195: Write((global::Proto.OrderList)stype, dest); break;
            case 196: Write((global::Proto.OwnDic)stype, dest); break;
            case 197: Write((global::Proto.Pair)stype, dest); break;
            case 198: Write((global::Proto.PlayerOwn)stype, dest); break;
            case 199: Write((global::Proto.PropertyParams)stype, dest); break;
            case 200: Write((global::Proto.PVEMessage)stype, dest); break;
            case 201: Write((global::Proto.RawAllInfo)stype, dest); break;
            case 202: Write((global::Proto.Request)stype, dest); break;
            case 203: Write((global::Proto.Robust)stype, dest); break;
            case 204: Write((global::Proto.RoleInfo)stype, dest); break;
            case 205: Write((global::Proto.Round)stype, dest); break;
            case 206: Write((global::Proto.RoundResult)stype, dest); break;
            case 207: Write((global::Proto.RtoM_Code)stype, dest); break;
            case 208: Write((global::Proto.ServerMatchInfo)stype, dest); break;
            case 209: Write((global::Proto.ServerRegist)stype, dest); break;
            case 210: Write((global::Proto.Shero)stype, dest); break;
            case 211: Write((global::Proto.Shield)stype, dest); break;
            case 212: Write((global::Proto.Shop)stype, dest); break;
            case 213: Write((global::Proto.Shop_Page)stype, dest); break;
            case 214: Write((global::Proto.ShopDic)stype, dest); break;
            case 215: Write((global::Proto.ShopThing)stype, dest); break;
            case 216: Write((global::Proto.SimpleBulletInfo)stype, dest); break;
            case 217: Write((global::Proto.State)stype, dest); break;
            case 218: Write((global::Proto.SyncInfo)stype, dest); break;
            case 219: Write((global::Proto.Technology)stype, dest); break;
            case 220: Write((global::Proto.TechnologysDic)stype, dest); break;
            case 221: Write((global::Proto.Title)stype, dest); break;
            case 222: Write((global::Proto.Tower)stype, dest); break;
            case 223: Write((global::Proto.TowerMove)stype, dest); break;
            case 224: Write((global::Proto.TypeDic)stype, dest); break;
            case 225: Write((global::Proto.TypeDic.DicEntry)stype, dest); break;
            case 226: Write((global::Proto.Unlocked_Achievements)stype, dest); break;
            case 227: Write((global::Proto.Unlocked_Title)stype, dest); break;
            case 228: Write((global::Proto.Unlocked_Towers)stype, dest); break;
            case 229: Write((global::Proto.UpdateInfo)stype, dest); break;
            case 230: Write((global::Proto.UpdateInfoList)stype, dest); break;
            case 231: Write((global::Proto.V2)stype, dest); break;
            case 232: Write((global::Proto.Vec2)stype, dest); break;
            case 233: Write((global::Proto.Vec2_x100)stype, dest); break;
            case 234: Write((global::Proto.Vel)stype, dest); break;
            case 235: Write((global::Proto.Vel_x100)stype, dest); break;
            case 236: Write((global::Proto.Wealth)stype, dest); break;
            case 237: Write((global::Proto.Weapon)stype, dest); break;
            case 238: Write((global::Proto.WeaponInfo)stype, dest); break;
            // WeaponInfo.DicEntry at 239 is nested in WeaponInfo at 238. Writing a WeaponInfo and
            // writing one of its entries on its own are separate dispatches, each reached only
            // through its own key.
            case 239: Write((global::Proto.WeaponInfo.DicEntry)stype, dest); break;
            case 240: Write((global::Proto.Wrath)stype, dest); break;
            // Key 241 starts the S2S namespace, which runs through key 246. Its ServerInfo at 244
            // and SingleSettlement at 246 are distinct types from DataServerMessage.ServerInfo
            // (117) and DataServerMessage.SingleSettlement (130). The full name in each cast keeps
            // them apart.
            case 241: Write((global::S2S.DataLockInfo)stype, dest); break;
            case 242: Write((global::S2S.Heartbeat)stype, dest); break;
            case 243: Write((global::S2S.MatchSegment)stype, dest); break;
            case 244: Write((global::S2S.ServerInfo)stype, dest); break;
            case 245: Write((global::S2S.Settlement)stype, dest); break;
            case 246: Write((global::S2S.SingleSettlement)stype, dest); break;
            // Keys 247 to 249 belong to the Zip namespace. Key 249 is the highest key in the
            // switch, so a type appended to the model would take key 250 and need a new case here
            // with that number.
            case 247: Write((global::Zip.GameStartInfo)stype, dest); break;
            case 248: Write((global::Zip.Hero)stype, dest); break;
            case 249: Write((global::Zip.PlayerInfo)stype, dest); break;
            // Any key outside 0 to 249, including negative values, falls through to this branch.
            // Nothing is written to dest and no exception is thrown. For example, key 250 or key
            // -1 returns silently, and the output simply has no data for that object. A type that
            // the model can resolve but that has no case here is therefore serialized as empty
            // rather than reported as an error.
            default: break;
        }
    }
}
