/*
 * Converts a set of message types to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader, with static Write and Read overloads that each handle one message
 * type. A static table gives every listed message, enum and nested entry type, across the
 * AllInfoProto, DataServerMessage, Proto, S2S and Zip namespaces, a sequential integer. Write
 * emits fields in ascending field-number order and skips default values. It descends into nested
 * messages through the overload for their static type, bracketed by sub-item tokens, and ends by
 * re-emitting any unknown fields kept on the object. Read loops over field headers, creates its
 * target on demand, merges nested messages into instances already present, and stores unrecognized
 * fields as extension data, so decoding and re-encoding keeps them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

sealed public partial class ProtobufSerializerse : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Maps each listed type to a distinct integer, numbered 0 to 249 in listing order, 250 entries
    /// in all, including nested types such as CountTimer.StartTimesEntry. The collection
    /// initializer calls Add for each pair. Listing a type twice therefore throws ArgumentException
    /// during static initialization, and the whole class becomes unusable. Inserting a type in the
    /// middle shifts the number of every type after it.
    /// </summary>
    private static readonly Dictionary<System.Type, int> knownTypes = new Dictionary<System.Type, int>
    {
        { typeof(global::AllInfoProto.AllInfo), 0 },
        { typeof(global::AllInfoProto.Box), 1 },
        { typeof(global::AllInfoProto.BoxList), 2 },
        { typeof(global::AllInfoProto.BoxQuality), 3 },
        { typeof(global::AllInfoProto.BoxStyle), 4 },
        { typeof(global::AllInfoProto.CountTimer), 5 },
        { typeof(global::AllInfoProto.CountTimer.StartTimesEntry), 6 },
        { typeof(global::AllInfoProto.Featrue), 7 },
        { typeof(global::AllInfoProto.FigthConfig), 8 },
        { typeof(global::AllInfoProto.HeroConfig), 9 },
        { typeof(global::AllInfoProto.HerosConfig), 10 },
        { typeof(global::AllInfoProto.HeroTechnologys), 11 },
        { typeof(global::AllInfoProto.HeroType), 12 },
        { typeof(global::AllInfoProto.HeroZip), 13 },
        { typeof(global::AllInfoProto.Last30usedHero), 14 },
        { typeof(global::AllInfoProto.LimitEntry), 15 },
        { typeof(global::AllInfoProto.LimitEntry.LimitMessgeEntry), 16 },
        { typeof(global::AllInfoProto.LimitInfo), 17 },
        { typeof(global::AllInfoProto.LimitKind), 18 },
        { typeof(global::AllInfoProto.LimitKind.LimitsEntry), 19 },
        { typeof(global::AllInfoProto.LimitMessage), 20 },
        { typeof(global::AllInfoProto.LimitMessage.LimitKindsEntry), 21 },
        { typeof(global::AllInfoProto.LinearValue), 22 },
        { typeof(global::AllInfoProto.LogicRequest), 23 },
        { typeof(global::AllInfoProto.LogicRequestCode), 24 },
        { typeof(global::AllInfoProto.Page), 25 },
        { typeof(global::AllInfoProto.PlayerOwn), 26 },
        { typeof(global::AllInfoProto.PlayerOwn.OwnEntry), 27 },
        { typeof(global::AllInfoProto.Prop), 28 },
        { typeof(global::AllInfoProto.PropEntry), 29 },
        { typeof(global::AllInfoProto.PropEntry.PropsEntry), 30 },
        { typeof(global::AllInfoProto.PropKind), 31 },
        { typeof(global::AllInfoProto.PropList), 32 },
        { typeof(global::AllInfoProto.PVEMessage), 33 },
        { typeof(global::AllInfoProto.PVEMessage.TechnologyMapEntry), 34 },
        { typeof(global::AllInfoProto.RoleInfo), 35 },
        { typeof(global::AllInfoProto.RoleInfo.WeaponInfoEntry), 36 },
        { typeof(global::AllInfoProto.Shop), 37 },
        { typeof(global::AllInfoProto.Shop_Page), 38 },
        { typeof(global::AllInfoProto.Shop.ShopsEntry), 39 },
        { typeof(global::AllInfoProto.ShopThing), 40 },
        { typeof(global::AllInfoProto.Statistic), 41 },
        { typeof(global::AllInfoProto.Statistic_2), 42 },
        { typeof(global::AllInfoProto.Statistic_2.Index2Entry), 43 },
        { typeof(global::AllInfoProto.Statistic.IndexEntry), 44 },
        { typeof(global::AllInfoProto.Statistics), 45 },
        { typeof(global::AllInfoProto.Statistics.IndexEntry), 46 },
        { typeof(global::AllInfoProto.Technology), 47 },
        { typeof(global::AllInfoProto.Technologys), 48 },
        { typeof(global::AllInfoProto.Technologys.TechnologysEntry), 49 },
        { typeof(global::AllInfoProto.Timer), 50 },
        { typeof(global::AllInfoProto.Timer.CountTimerEntry), 51 },
        { typeof(global::AllInfoProto.TimerKind), 52 },
        { typeof(global::AllInfoProto.TimerKind.ProtoTimerKindEntry), 53 },
        { typeof(global::AllInfoProto.Title), 54 },
        { typeof(global::AllInfoProto.Unlocked_Achievements), 55 },
        { typeof(global::AllInfoProto.Unlocked_Title), 56 },
        { typeof(global::AllInfoProto.Unlocked_Towers), 57 },
        { typeof(global::AllInfoProto.Weapon), 58 },
        { typeof(global::DataServerMessage.AllInfo), 59 },
        { typeof(global::DataServerMessage.Box), 60 },
        { typeof(global::DataServerMessage.BoxList), 61 },
        { typeof(global::DataServerMessage.BoxRequest), 62 },
        { typeof(global::DataServerMessage.BoxRequestCode), 63 },
        { typeof(global::DataServerMessage.BoxStyle), 64 },
        { typeof(global::DataServerMessage.DataServer), 65 },
        { typeof(global::DataServerMessage.DataServerMap), 66 },
        { typeof(global::DataServerMessage.DataServerMap.DatasEntry), 67 },
        { typeof(global::DataServerMessage.Featrue), 68 },
        { typeof(global::DataServerMessage.FightConfig), 69 },
        { typeof(global::DataServerMessage.FightSettlement), 70 },
        { typeof(global::DataServerMessage.FightSettlement.WeaponExpEntry), 71 },
        { typeof(global::DataServerMessage.GameTimerRequest), 72 },
        { typeof(global::DataServerMessage.GetServerResponse), 73 },
        { typeof(global::DataServerMessage.GetServerResponseCode), 74 },
        { typeof(global::DataServerMessage.HeroConfig), 75 },
        { typeof(global::DataServerMessage.HeroDic), 76 },
        { typeof(global::DataServerMessage.HeroDic.ProtoindexEntry), 77 },
        { typeof(global::DataServerMessage.HerosConfig), 78 },
        { typeof(global::DataServerMessage.HeroType), 79 },
        { typeof(global::DataServerMessage.HitCoins), 80 },
        { typeof(global::DataServerMessage.IconControlCode), 81 },
        { typeof(global::DataServerMessage.Kind), 82 },
        { typeof(global::DataServerMessage.KindDic), 83 },
        { typeof(global::DataServerMessage.KindDic.ProtoindexEntry), 84 },
        { typeof(global::DataServerMessage.Last30usedHero), 85 },
        { typeof(global::DataServerMessage.LinearValue), 86 },
        { typeof(global::DataServerMessage.LogicRequest), 87 },
        { typeof(global::DataServerMessage.LogicRequestCode), 88 },
        { typeof(global::DataServerMessage.LoginResponse), 89 },
        { typeof(global::DataServerMessage.LoginResponseCode), 90 },
        { typeof(global::DataServerMessage.ManagerCode), 91 },
        { typeof(global::DataServerMessage.ManagerRequest), 92 },
        { typeof(global::DataServerMessage.ManagerResponse), 93 },
        { typeof(global::DataServerMessage.ManagerResponseCode), 94 },
        { typeof(global::DataServerMessage.NewPlayerCode), 95 },
        { typeof(global::DataServerMessage.NewPlayerRequest), 96 },
        { typeof(global::DataServerMessage.NowState), 97 },
        { typeof(global::DataServerMessage.Page), 98 },
        { typeof(global::DataServerMessage.Player), 99 },
        { typeof(global::DataServerMessage.PlayerIconRequest), 100 },
        { typeof(global::DataServerMessage.PlayerOwn), 101 },
        { typeof(global::DataServerMessage.PlayerOwn.ProtoOwnEntry), 102 },
        { typeof(global::DataServerMessage.PropKind), 103 },
        { typeof(global::DataServerMessage.PVEMessage), 104 },
        { typeof(global::DataServerMessage.PVEMessage.ProtoTechnologysEntry), 105 },
        { typeof(global::DataServerMessage.RankKind), 106 },
        { typeof(global::DataServerMessage.RankList), 107 },
        { typeof(global::DataServerMessage.RegisterCode), 108 },
        { typeof(global::DataServerMessage.RegisterResponse), 109 },
        { typeof(global::DataServerMessage.RegisterServerInfo), 110 },
        { typeof(global::DataServerMessage.Request), 111 },
        { typeof(global::DataServerMessage.RequestCode), 112 },
        { typeof(global::DataServerMessage.Response), 113 },
        { typeof(global::DataServerMessage.ResponseCode), 114 },
        { typeof(global::DataServerMessage.RoleInfo), 115 },
        { typeof(global::DataServerMessage.RoleInfo.ProtoWeaponInfoEntry), 116 },
        { typeof(global::DataServerMessage.ServerInfo), 117 },
        { typeof(global::DataServerMessage.ServerInfos), 118 },
        { typeof(global::DataServerMessage.ServerKind), 119 },
        { typeof(global::DataServerMessage.ServerState), 120 },
        { typeof(global::DataServerMessage.SettlementCode), 121 },
        { typeof(global::DataServerMessage.SettlementRequest), 122 },
        { typeof(global::DataServerMessage.SHeroType), 123 },
        { typeof(global::DataServerMessage.Shop), 124 },
        { typeof(global::DataServerMessage.Shop_Page), 125 },
        { typeof(global::DataServerMessage.Shop.ProtoShopMapEntry), 126 },
        { typeof(global::DataServerMessage.ShopRequest), 127 },
        { typeof(global::DataServerMessage.ShopRequestCode), 128 },
        { typeof(global::DataServerMessage.ShopThing), 129 },
        { typeof(global::DataServerMessage.SingleSettlement), 130 },
        { typeof(global::DataServerMessage.Technology), 131 },
        { typeof(global::DataServerMessage.Technology.ProtoTechnologyEntry), 132 },
        { typeof(global::DataServerMessage.TechnologyCode), 133 },
        { typeof(global::DataServerMessage.TechnologyRequest), 134 },
        { typeof(global::DataServerMessage.TimerRequestCode), 135 },
        { typeof(global::DataServerMessage.Title), 136 },
        { typeof(global::DataServerMessage.TitleList), 137 },
        { typeof(global::DataServerMessage.Type), 138 },
        { typeof(global::DataServerMessage.TypeDic), 139 },
        { typeof(global::DataServerMessage.TypeDic.ProtoindexEntry), 140 },
        { typeof(global::DataServerMessage.Unlocked_Achievements), 141 },
        { typeof(global::DataServerMessage.Unlocked_Title), 142 },
        { typeof(global::DataServerMessage.Unlocked_Towers), 143 },
        { typeof(global::DataServerMessage.UpWay), 144 },
        { typeof(global::DataServerMessage.Weapon), 145 },
        { typeof(global::DataServerMessage.WeaponRequest), 146 },
        { typeof(global::DataServerMessage.WeaponRequestCode), 147 },
        { typeof(global::Proto.Aim), 148 },
        { typeof(global::Proto.AllInfo), 149 },
        { typeof(global::Proto.BattleInfo), 150 },
        { typeof(global::Proto.Bonus), 151 },
        { typeof(global::Proto.BookRoom), 152 },
        { typeof(global::Proto.Box), 153 },
        { typeof(global::Proto.BoxList), 154 },
        { typeof(global::Proto.BuffBall), 155 },
        { typeof(global::Proto.BuffBallMove), 156 },
        { typeof(global::Proto.BuffBalls), 157 },
        { typeof(global::Proto.BuffText), 158 },
        { typeof(global::Proto.Bullets), 159 },
        { typeof(global::Proto.BulletTimeLine), 160 },
        { typeof(global::Proto.BulletTimeSpan), 161 },
        { typeof(global::Proto.CtoS), 162 },
        { typeof(global::Proto.EffShow), 163 },
        { typeof(global::Proto.EffShows), 164 },
        { typeof(global::Proto.Energy), 165 },
        { typeof(global::Proto.FightConfig), 166 },
        { typeof(global::Proto.GameStartInfo), 167 },
        { typeof(global::Proto.GGInfo), 168 },
        { typeof(global::Proto.Hero), 169 },
        { typeof(global::Proto.HeroConfig), 170 },
        { typeof(global::Proto.HeroConfigDic), 171 },
        { typeof(global::Proto.HeroDic), 172 },
        { typeof(global::Proto.HeroDic.DicEntry), 173 },
        { typeof(global::Proto.HeroInfo), 174 },
        { typeof(global::Proto.HeroZip), 175 },
        { typeof(global::Proto.HitResult), 176 },
        { typeof(global::Proto.HPGroup), 177 },
        { typeof(global::Proto.HttpMatchInfo), 178 },
        { typeof(global::Proto.HttpServerRequest), 179 },
        { typeof(global::Proto.IntegerList), 180 },
        { typeof(global::Proto.IntList), 181 },
        { typeof(global::Proto.IPEndPoint), 182 },
        { typeof(global::Proto.KindDic), 183 },
        { typeof(global::Proto.KindDic.DicEntry), 184 },
        { typeof(global::Proto.Last30usedHero), 185 },
        { typeof(global::Proto.LongPair), 186 },
        { typeof(global::Proto.MatchReq), 187 },
        { typeof(global::Proto.MatchReq.NetStateEntry), 188 },
        { typeof(global::Proto.MatchWeapon), 189 },
        { typeof(global::Proto.MtoR_Code), 190 },
        { typeof(global::Proto.NullFloat), 191 },
        { typeof(global::Proto.NullInt), 192 },
        { typeof(global::Proto.Nums), 193 },
        { typeof(global::Proto.Order), 194 },
        { typeof(global::Proto.OrderList), 195 },
        { typeof(global::Proto.OwnDic), 196 },
        { typeof(global::Proto.Pair), 197 },
        { typeof(global::Proto.PlayerOwn), 198 },
        { typeof(global::Proto.PropertyParams), 199 },
        { typeof(global::Proto.PVEMessage), 200 },
        { typeof(global::Proto.RawAllInfo), 201 },
        { typeof(global::Proto.Request), 202 },
        { typeof(global::Proto.Robust), 203 },
        { typeof(global::Proto.RoleInfo), 204 },
        { typeof(global::Proto.Round), 205 },
        { typeof(global::Proto.RoundResult), 206 },
        { typeof(global::Proto.RtoM_Code), 207 },
        { typeof(global::Proto.ServerMatchInfo), 208 },
        { typeof(global::Proto.ServerRegist), 209 },
        { typeof(global::Proto.Shero), 210 },
        { typeof(global::Proto.Shield), 211 },
        { typeof(global::Proto.Shop), 212 },
        { typeof(global::Proto.Shop_Page), 213 },
        { typeof(global::Proto.ShopDic), 214 },
        { typeof(global::Proto.ShopThing), 215 },
        { typeof(global::Proto.SimpleBulletInfo), 216 },
        { typeof(global::Proto.State), 217 },
        { typeof(global::Proto.SyncInfo), 218 },
        { typeof(global::Proto.Technology), 219 },
        { typeof(global::Proto.TechnologysDic), 220 },
        { typeof(global::Proto.Title), 221 },
        { typeof(global::Proto.Tower), 222 },
        { typeof(global::Proto.TowerMove), 223 },
        { typeof(global::Proto.TypeDic), 224 },
        { typeof(global::Proto.TypeDic.DicEntry), 225 },
        { typeof(global::Proto.Unlocked_Achievements), 226 },
        { typeof(global::Proto.Unlocked_Title), 227 },
        { typeof(global::Proto.Unlocked_Towers), 228 },
        { typeof(global::Proto.UpdateInfo), 229 },
        { typeof(global::Proto.UpdateInfoList), 230 },
        { typeof(global::Proto.V2), 231 },
        { typeof(global::Proto.Vec2), 232 },
        { typeof(global::Proto.Vec2_x100), 233 },
        { typeof(global::Proto.Vel), 234 },
        { typeof(global::Proto.Vel_x100), 235 },
        { typeof(global::Proto.Wealth), 236 },
        { typeof(global::Proto.Weapon), 237 },
        { typeof(global::Proto.WeaponInfo), 238 },
        { typeof(global::Proto.WeaponInfo.DicEntry), 239 },
        { typeof(global::Proto.Wrath), 240 },
        { typeof(global::S2S.DataLockInfo), 241 },
        { typeof(global::S2S.Heartbeat), 242 },
        { typeof(global::S2S.MatchSegment), 243 },
        { typeof(global::S2S.ServerInfo), 244 },
        { typeof(global::S2S.Settlement), 245 },
        { typeof(global::S2S.SingleSettlement), 246 },
        { typeof(global::Zip.GameStartInfo), 247 },
        { typeof(global::Zip.Hero), 248 },
        { typeof(global::Zip.PlayerInfo), 249 },
    };
    /// <summary>
    /// Writes one AllInfo into the writer's current message as fields 1 through 28 in ascending
    /// order, then its extension data. Each scalar is skipped when it holds its default (0, 0L,
    /// null or empty string), and each sub-message is skipped when null. An AllInfo with nothing
    /// set therefore produces only its extension data, which can be zero bytes. Nested messages go
    /// to the Write overload chosen by the member's declared type.
    /// </summary>
    private static void Write(global::AllInfoProto.AllInfo obj, ProtoBuf.ProtoWriter writer) {
        // The comparison is on the exact runtime type, so an instance of a class derived from
        // AllInfo is rejected through ThrowUnexpectedSubtype instead of being written as its base
        // type. GetType is called on obj first, so obj must not be null.
        if((object) ((object) obj).GetType() != (object) typeof (global::AllInfoProto.AllInfo)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::AllInfoProto.AllInfo), ((object) obj).GetType());
        }
        {
            // Strings are written only when they are neither null nor empty, so null and "" both
            // leave field 1 off the wire and a reader cannot tell them apart.
            string value = obj.OnlyCode;
            if(value == null) {
            } else
        if(value != "") {
                // The header packs field number and wire type into one varint: (1 << 3) | 2 is the
                // single byte 0x0A. WriteString then adds the UTF-8 byte length followed by the
                // bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            } else {
            }
        }
        {
            // Int32 scalars omit only zero; every other value, negative ones included, is written.
            global::System.Int32 value = obj.ID;
            if(value != 0) {
                // Field 2 with the Variant wire type gives the header byte (2 << 3) | 0 = 0x10. A
                // value of 300 then follows as the two varint bytes 0xAC 0x02.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                // Under protobuf varint rules a negative Int32 is sign-extended to 64 bits, so a
                // value like -1 takes ten bytes on the wire instead of five.
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            } else {
            }
        }
        {
            // Name as field 3 gets the same null-or-empty skip as field 1; its header byte is (3
            // << 3) | 2 = 0x1A.
            string value = obj.Name;
            if(value == null) {
            } else
        if(value != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            } else {
            }
        }
        {
            // Fields 4, 5 and 6 are plain Int32 varints under the zero-skip rule. Their order here
            // follows their field numbers, so fields appear on the wire in ascending order.
            global::System.Int32 value = obj.Isban;
            if(value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            } else {
            }
        }
        {
            // With the Variant wire type the header for field 5 is (5 << 3) | 0 = 0x28.
            global::System.Int32 value = obj.GoldCoin;
            if(value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            } else {
            }
        }
        {
            global::System.Int32 value = obj.Honor;
            if(value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            } else {
            }
        }
        {
            // A null sub-message writes nothing for field 7. A non-null one is always emitted,
            // header and length prefix included, however little it contains.
            global::AllInfoProto.PlayerOwn value = obj.Own;
            if(value == null) {
            } else {
                // Sub-messages use the length-delimited String wire type, so the header is (7 <<
                // 3) | 2 = 0x3A and a length prefix comes before the nested bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-delimited block for the nested object and returns a
                // token. The block's length is settled only when EndSubItem receives that same
                // token, so only the nested fields may be written between the two calls.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                // Overload resolution on the declared type PlayerOwn picks the Write routine for
                // that type, which writes into the block just opened.
                Write(value, writer);
                // Closing with the token completes the block, returning the writer to the AllInfo
                // message before field 8 is written.
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // Fields 8 through 15 repeat the sub-message pattern of field 7, each with its own
            // header; field 8 gives (8 << 3) | 2 = 0x42.
            global::AllInfoProto.Statistics value = obj.Statistics;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // Achievements has the declared type Unlocked_Achievements, and that type, not the
            // member name, selects the nested Write overload.
            global::AllInfoProto.Unlocked_Achievements value = obj.Achievements;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // Towers, as field 10, takes the header byte (10 << 3) | 2 = 0x52.
            global::AllInfoProto.Unlocked_Towers value = obj.Towers;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // Titles is an Unlocked_Title message at field 11, while Titlebean at field 14 is a
            // single Title; each goes to a different overload.
            global::AllInfoProto.Unlocked_Title value = obj.Titles;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // The member Last30useHero has the declared type Last30usedHero, and that type picks
            // the overload called below.
            global::AllInfoProto.Last30usedHero value = obj.Last30useHero;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // The member FightConfig has the declared type FigthConfig, so field 13 is written by
            // the FigthConfig overload.
            global::AllInfoProto.FigthConfig value = obj.FightConfig;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AllInfoProto.Title value = obj.Titlebean;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // Field 15 is the last field whose header still fits one byte: (15 << 3) | 2 = 0x7A.
            global::AllInfoProto.PVEMessage value = obj.Pve;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // From field 16 on the header no longer fits one byte: (16 << 3) | 0 = 128 is written
            // as the varint bytes 0x80 0x01.
            global::System.Int32 value = obj.ADWatch;
            if(value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            } else {
            }
        }
        {
            // Int64 fields are skipped only at exactly 0L; any other 64-bit value is written as a
            // varint of up to ten bytes.
            global::System.Int64 value = obj.LastHttpOperateTime;
            if(value != 0L) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            } else {
            }
        }
        {
            global::System.Int64 value = obj.LastShopFlushedTime;
            if(value != 0L) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            } else {
            }
        }
        {
            // Field 19 as a sub-message has the header (19 << 3) | 2 = 154, written as 0x9A 0x01.
            global::AllInfoProto.Shop value = obj.Shops;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // Blist at field 20 gets the header (20 << 3) | 2 = 162, written as 0xA2 0x01.
            global::AllInfoProto.BoxList value = obj.Blist;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // Fields 21 and 22 are Int64 like 17 and 18 and follow the same 0L skip rule.
            global::System.Int64 value = obj.RegisterTime;
            if(value != 0L) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            } else {
            }
        }
        {
            global::System.Int64 value = obj.LastMailTime;
            if(value != 0L) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            } else {
            }
        }
        {
            // IconPath, as field 23, follows the same null-or-empty skip as fields 1 and 3.
            string value = obj.IconPath;
            if(value == null) {
            } else
        if(value != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            } else {
            }
        }
        {
            // Props has the declared type PropEntry, so field 24, with header (24 << 3) | 2 = 194
            // written as 0xC2 0x01, goes to the PropEntry overload.
            global::AllInfoProto.PropEntry value = obj.Props;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // The member limitMessge is written as field 25 through the overload that takes
            // LimitEntry.
            global::AllInfoProto.LimitEntry value = obj.limitMessge;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // Ruby sits between two sub-message fields but keeps the Variant wire type and the
            // zero skip; its header is (26 << 3) | 0 = 208, written as 0xD0 0x01.
            global::System.Int32 value = obj.Ruby;
            if(value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            } else {
            }
        }
        {
            // The member Technology has the declared type Technologys, so field 27 is written by
            // the Technologys overload, not a Technology one.
            global::AllInfoProto.Technologys value = obj.Technology;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // Field 28 is the highest known field, with header (28 << 3) | 2 = 226 written as 0xE2
            // 0x01. Any field with a number not handled here survives only as extension data.
            global::AllInfoProto.Timer value = obj.Timer;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Unknown fields collected by Read's default case are written again after all known ones,
        // so an AllInfo decoded and re-encoded here keeps fields that have no case of their own.
        // Their bytes follow field 28 even when their numbers are lower.
        ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }
    /// <summary>
    /// Reads one AllInfo message until the reader reports no further field header. It merges into
    /// obj when the caller passes one and creates a new instance otherwise, and returns the result
    /// because obj may have been replaced. A repeated field number overwrites scalars with the last
    /// value and merges sub-messages, following protobuf's rules for repeated singular fields.
    /// </summary>
    private static global::AllInfoProto.AllInfo Read(global::AllInfoProto.AllInfo obj, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns the next field number, or 0 once the current message or sub-item
        // is exhausted, which ends the loop. Inside a sub-item that boundary is the nested length
        // prefix, not the end of the stream.
        while((field = reader.ReadFieldHeader()) > 0) switch(field) {
    case 1:
        // Every case starts with this creation on demand, so an instance exists before its first
        // field is assigned. A non-null obj from the caller skips it and is filled in place.
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            // The new instance is registered with the reader right after construction and before
            // any field is set, so the reader's object tracking sees it from the start.
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            string value;
            // Only a null result is ignored, which keeps an existing OnlyCode in that case; an
            // empty string from the wire does replace it.
            value = reader.ReadString();
            if(value != null) {
                obj.OnlyCode = value;
            }
            break;
        }
    // Cases are keyed only on field number; the typed ReadInt32 call reads according to the wire
    // type in the header just read.
    case 2:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::System.Int32 value;
            // Int32 values are assigned unconditionally, so an explicit 0 on the wire overwrites
            // what the target held, even though Write never emits 0 itself.
            value = reader.ReadInt32();
            obj.ID = value;
            break;
        }
    case 3:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            string value;
            value = reader.ReadString();
            if(value != null) {
                obj.Name = value;
            }
            break;
        }
    case 4:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::System.Int32 value;
            value = reader.ReadInt32();
            obj.Isban = value;
            break;
        }
    case 5:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::System.Int32 value;
            value = reader.ReadInt32();
            obj.GoldCoin = value;
            break;
        }
    case 6:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::System.Int32 value;
            value = reader.ReadInt32();
            obj.Honor = value;
            break;
        }
    case 7:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            // The current Own value is passed in, so a second field 7 or a caller-supplied obj
            // merges into the existing PlayerOwn instead of replacing it. When Own is null the
            // nested Read receives null and has to produce an instance itself.
            global::AllInfoProto.PlayerOwn value = obj.Own;
            // StartSubItem reads the length prefix and bounds the reader to that many bytes, so
            // the nested Read's loop stops at the sub-message's end.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            // The nested Read consumes only the bytes inside the sub-item, and its return value
            // may be a different instance from the one passed in.
            global::AllInfoProto.PlayerOwn result = Read(value, reader);
            // EndSubItem with the matching token returns the reader to the outer AllInfo level; it
            // must run before the next ReadFieldHeader here.
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            // Assigning only non-null results means a nested Read that returned null cannot clear
            // an existing Own.
            if(value != null) {
                obj.Own = value;
            }
            break;
        }
    case 8:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            // Fields 8 through 15 repeat this read-merge-assign sequence, each passing the
            // member's current value as the merge target.
            global::AllInfoProto.Statistics value = obj.Statistics;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.Statistics result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.Statistics = value;
            }
            break;
        }
    case 9:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::AllInfoProto.Unlocked_Achievements value = obj.Achievements;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.Unlocked_Achievements result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.Achievements = value;
            }
            break;
        }
    case 10:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::AllInfoProto.Unlocked_Towers value = obj.Towers;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.Unlocked_Towers result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.Towers = value;
            }
            break;
        }
    case 11:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::AllInfoProto.Unlocked_Title value = obj.Titles;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.Unlocked_Title result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.Titles = value;
            }
            break;
        }
    case 12:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::AllInfoProto.Last30usedHero value = obj.Last30useHero;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.Last30usedHero result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.Last30useHero = value;
            }
            break;
        }
    case 13:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            // The member FightConfig is read through the FigthConfig overload, matching the type
            // used when writing field 13.
            global::AllInfoProto.FigthConfig value = obj.FightConfig;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.FigthConfig result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.FightConfig = value;
            }
            break;
        }
    case 14:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::AllInfoProto.Title value = obj.Titlebean;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.Title result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.Titlebean = value;
            }
            break;
        }
    case 15:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::AllInfoProto.PVEMessage value = obj.Pve;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.PVEMessage result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.Pve = value;
            }
            break;
        }
    case 16:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::System.Int32 value;
            // Field 16 is read as Int32 like fields 2, 4, 5 and 6, and a 0 on the wire is assigned
            // like any other value.
            value = reader.ReadInt32();
            obj.ADWatch = value;
            break;
        }
    case 17:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::System.Int64 value;
            // Int64 fields 17, 18, 21 and 22 read the full 64-bit varint and, like the Int32 ones,
            // assign whatever arrives, 0 included.
            value = reader.ReadInt64();
            obj.LastHttpOperateTime = value;
            break;
        }
    case 18:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::System.Int64 value;
            value = reader.ReadInt64();
            obj.LastShopFlushedTime = value;
            break;
        }
    case 19:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            // Shops merges like the other sub-messages; its declared type is Shop, not Shop_Page.
            global::AllInfoProto.Shop value = obj.Shops;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.Shop result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.Shops = value;
            }
            break;
        }
    case 20:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::AllInfoProto.BoxList value = obj.Blist;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.BoxList result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.Blist = value;
            }
            break;
        }
    case 21:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::System.Int64 value;
            value = reader.ReadInt64();
            obj.RegisterTime = value;
            break;
        }
    case 22:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::System.Int64 value;
            value = reader.ReadInt64();
            obj.LastMailTime = value;
            break;
        }
    case 23:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            string value;
            // IconPath follows the same rule as fields 1 and 3: a null result leaves the existing
            // value in place.
            value = reader.ReadString();
            if(value != null) {
                obj.IconPath = value;
            }
            break;
        }
    case 24:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::AllInfoProto.PropEntry value = obj.Props;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.PropEntry result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.Props = value;
            }
            break;
        }
    case 25:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            // The value is stored in limitMessge and read with the LimitEntry overload, mirroring
            // how field 25 is written.
            global::AllInfoProto.LimitEntry value = obj.limitMessge;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.LimitEntry result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.limitMessge = value;
            }
            break;
        }
    case 26:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::System.Int32 value;
            value = reader.ReadInt32();
            obj.Ruby = value;
            break;
        }
    case 27:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            // Field 27 is decoded with the Technologys overload and stored in the member named
            // Technology.
            global::AllInfoProto.Technologys value = obj.Technology;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.Technologys result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.Technology = value;
            }
            break;
        }
    case 28:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            // Timer, as field 28, is the last known case; the branch below handles every other
            // number.
            global::AllInfoProto.Timer value = obj.Timer;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.Timer result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.Timer = value;
            }
            break;
        }
    // Any field number without a case, including numbers above 28, still makes sure the instance
    // exists before its raw data is stored.
    default:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        // The unknown field's bytes are kept on obj as extension data instead of being discarded,
        // and the AllInfo Write appends them again at its end.
        reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
        break;
    }
        // This is reached when the message had no fields at all, for example a zero-length
        // sub-item or empty input with obj null. The caller then gets a fresh AllInfo instead of
        // null.
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        // Returning obj matters because the caller's argument may have been null and replaced
        // here.
        return obj;
    }
    /// <summary>
    /// Writes a Box's five known fields in ascending order, then its extension data, using the same
    /// default-skip rules as AllInfo. Style is omitted at Free_box and the numeric fields at zero.
    /// </summary>
    private static void Write(global::AllInfoProto.Box obj, ProtoBuf.ProtoWriter writer) {
        // Same exact-type check as for AllInfo: a derived Box instance is rejected before any byte
        // is written.
        if((object) ((object) obj).GetType() != (object) typeof (global::AllInfoProto.Box)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::AllInfoProto.Box), ((object) obj).GetType());
        }
        {
            global::AllInfoProto.BoxStyle value = obj.Style;
            // Free_box is the value treated as the one to omit, so a reader that never sees field
            // 1 keeps whatever Style its target already had.
            if(value != global::AllInfoProto.BoxStyle.Free_box) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                // Every named BoxStyle member writes its integer value through WriteInt32. The
                // switch separates defined members from arbitrary integers cast to BoxStyle.
                switch(value) {
    case global::AllInfoProto.BoxStyle.Free_box:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.Win_box:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.Fight_Sbox:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.Fight_Mbox:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.Fight_Lbox:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.Weapon_box:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.MagicItem_box:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.Skin_box:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.Random_box:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.Shop_Sbox:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.Shop_Mbox:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.Shop_Lbox:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.Shop_XLbox:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.Fame_box:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    default:
        // A BoxStyle value with no named member, such as an integer cast into the enum, reaches
        // this branch, and ThrowEnumException stops the write after the field header has already
        // gone out.
        ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
        break;
    }
            } else {
            }
        }
        {
            // StartTime is Int64 field 2, omitted only at 0L, with header byte 0x10.
            global::System.Int64 value = obj.StartTime;
            if(value != 0L) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            } else {
            }
        }
        {
            // BoxLevel, Cost and BoxID are Int32 fields 3 to 5 under the zero-skip rule. A box
            // with all three at zero and Style at Free_box writes only its extension data.
            global::System.Int32 value = obj.BoxLevel;
            if(value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            } else {
            }
        }
        {
            global::System.Int32 value = obj.Cost;
            if(value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            } else {
            }
        }
        {
            // BoxID as field 5 gets the header (5 << 3) | 0 = 0x28, the same byte as GoldCoin in
            // AllInfo, because headers depend only on field number and wire type.
            global::System.Int32 value = obj.BoxID;
            if(value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            } else {
            }
        }
        // As in the AllInfo writer, unknown fields captured on this Box by an earlier read are
        // appended after the known ones.
        ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }
}
