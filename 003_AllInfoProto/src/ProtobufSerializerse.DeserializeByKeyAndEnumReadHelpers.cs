public sealed partial class ProtobufSerializerse : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Dispatches one deserialization step by numeric type key. Each key from 0 to 249 selects one
	/// concrete type and the matching static Read overload, which consumes the reader and returns
	/// the resulting object. value is the existing instance to read into, or null when there is
	/// none. The key-to-type table here must stay in step with the keys this model hands out for
	/// those same types, because a shifted case would decode a payload as a different message. A
	/// key without a case, for example 250 or -1, falls through and returns null.
	/// </summary>
	protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source)
	{
		// The cases run without gaps from 0 to 249 and are grouped by namespace: AllInfoProto at 0
		// to 58, DataServerMessage at 59 to 147, Proto at 148 to 240, S2S at 241 to 246 and Zip at
		// 247 to 249.
		switch (key)
		{
		case 0:
			// For a reference type, a null value survives this cast as null and reaches Read
			// unchanged. A non-null value of another runtime type makes the cast throw
			// InvalidCastException before Read is called.
			return Read((AllInfoProto.AllInfo)value, source);
		case 1:
			return Read((AllInfoProto.Box)value, source);
		case 2:
			return Read((AllInfoProto.BoxList)value, source);
		case 3:
			// Some keys route through a helper instead of casting inline, because unboxing a null
			// object straight to a value type throws NullReferenceException. The helper checks for
			// null first, so value is passed here uncast.
			return ReadAllInfoBoxQuality(value, source);
		case 4:
			return ReadAllInfoBoxStyle(value, source);
		case 5:
			return Read((AllInfoProto.CountTimer)value, source);
		case 6:
			// Nested types such as CountTimer.StartTimesEntry get keys of their own, separate from
			// the type that contains them, so a containing message and its entries are read
			// through different cases.
			return Read((AllInfoProto.CountTimer.StartTimesEntry)value, source);
		case 7:
			return Read((AllInfoProto.Featrue)value, source);
		case 8:
			return Read((AllInfoProto.FigthConfig)value, source);
		case 9:
			return Read((AllInfoProto.HeroConfig)value, source);
		case 10:
			return Read((AllInfoProto.HerosConfig)value, source);
		case 11:
			return Read((AllInfoProto.HeroTechnologys)value, source);
		case 12:
			// AllInfoProto.HeroType and DataServerMessage.HeroType share a simple name, so each
			// helper name carries its namespace prefix to keep the two readers apart. The same
			// holds for BoxStyle, LogicRequestCode, Page and PropKind.
			return ReadAllInfoHeroType(value, source);
		case 13:
			return Read((AllInfoProto.HeroZip)value, source);
		case 14:
			return Read((AllInfoProto.Last30usedHero)value, source);
		case 15:
			return Read((AllInfoProto.LimitEntry)value, source);
		case 16:
			return Read((AllInfoProto.LimitEntry.LimitMessgeEntry)value, source);
		case 17:
			return Read((AllInfoProto.LimitInfo)value, source);
		case 18:
			return Read((AllInfoProto.LimitKind)value, source);
		case 19:
			return Read((AllInfoProto.LimitKind.LimitsEntry)value, source);
		case 20:
			return Read((AllInfoProto.LimitMessage)value, source);
		case 21:
			return Read((AllInfoProto.LimitMessage.LimitKindsEntry)value, source);
		case 22:
			return Read((AllInfoProto.LinearValue)value, source);
		case 23:
			return Read((AllInfoProto.LogicRequest)value, source);
		case 24:
			return ReadAllInfoLogicRequestCode(value, source);
		case 25:
			return ReadAllInfoPage(value, source);
		case 26:
			return Read((AllInfoProto.PlayerOwn)value, source);
		case 27:
			return Read((AllInfoProto.PlayerOwn.OwnEntry)value, source);
		case 28:
			return Read((AllInfoProto.Prop)value, source);
		case 29:
			return Read((AllInfoProto.PropEntry)value, source);
		case 30:
			return Read((AllInfoProto.PropEntry.PropsEntry)value, source);
		case 31:
			return ReadAllInfoPropKind(value, source);
		case 32:
			return Read((AllInfoProto.PropList)value, source);
		case 33:
			return Read((AllInfoProto.PVEMessage)value, source);
		case 34:
			return Read((AllInfoProto.PVEMessage.TechnologyMapEntry)value, source);
		case 35:
			return Read((AllInfoProto.RoleInfo)value, source);
		case 36:
			return Read((AllInfoProto.RoleInfo.WeaponInfoEntry)value, source);
		case 37:
			return Read((AllInfoProto.Shop)value, source);
		case 38:
			return Read((AllInfoProto.Shop_Page)value, source);
		case 39:
			return Read((AllInfoProto.Shop.ShopsEntry)value, source);
		case 40:
			return Read((AllInfoProto.ShopThing)value, source);
		case 41:
			return Read((AllInfoProto.Statistic)value, source);
		case 42:
			return Read((AllInfoProto.Statistic_2)value, source);
		case 43:
			return Read((AllInfoProto.Statistic_2.Index2Entry)value, source);
		case 44:
			return Read((AllInfoProto.Statistic.IndexEntry)value, source);
		case 45:
			return Read((AllInfoProto.Statistics)value, source);
		case 46:
			return Read((AllInfoProto.Statistics.IndexEntry)value, source);
		case 47:
			return Read((AllInfoProto.Technology)value, source);
		case 48:
			return Read((AllInfoProto.Technologys)value, source);
		case 49:
			return Read((AllInfoProto.Technologys.TechnologysEntry)value, source);
		case 50:
			return Read((AllInfoProto.Timer)value, source);
		case 51:
			return Read((AllInfoProto.Timer.CountTimerEntry)value, source);
		case 52:
			return Read((AllInfoProto.TimerKind)value, source);
		case 53:
			return Read((AllInfoProto.TimerKind.ProtoTimerKindEntry)value, source);
		case 54:
			return Read((AllInfoProto.Title)value, source);
		case 55:
			return Read((AllInfoProto.Unlocked_Achievements)value, source);
		case 56:
			return Read((AllInfoProto.Unlocked_Title)value, source);
		case 57:
			return Read((AllInfoProto.Unlocked_Towers)value, source);
		case 58:
			return Read((AllInfoProto.Weapon)value, source);
		case 59:
			// Key 59 opens the DataServerMessage block. Several of its types repeat names from
			// AllInfoProto, such as AllInfo, Box and BoxList, yet each is a distinct type with its
			// own key and Read overload.
			return Read((DataServerMessage.AllInfo)value, source);
		case 60:
			return Read((DataServerMessage.Box)value, source);
		case 61:
			return Read((DataServerMessage.BoxList)value, source);
		case 62:
			return Read((DataServerMessage.BoxRequest)value, source);
		case 63:
			return ReadDataServerBoxRequestCode(value, source);
		case 64:
			return ReadDataServerBoxStyle(value, source);
		case 65:
			return Read((DataServerMessage.DataServer)value, source);
		case 66:
			return Read((DataServerMessage.DataServerMap)value, source);
		case 67:
			return Read((DataServerMessage.DataServerMap.DatasEntry)value, source);
		case 68:
			return Read((DataServerMessage.Featrue)value, source);
		case 69:
			return Read((DataServerMessage.FightConfig)value, source);
		case 70:
			return Read((DataServerMessage.FightSettlement)value, source);
		case 71:
			return Read((DataServerMessage.FightSettlement.WeaponExpEntry)value, source);
		case 72:
			return Read((DataServerMessage.GameTimerRequest)value, source);
		case 73:
			return Read((DataServerMessage.GetServerResponse)value, source);
		case 74:
			return ReadDataServerGetServerResponseCode(value, source);
		case 75:
			return Read((DataServerMessage.HeroConfig)value, source);
		case 76:
			return Read((DataServerMessage.HeroDic)value, source);
		case 77:
			return Read((DataServerMessage.HeroDic.ProtoindexEntry)value, source);
		case 78:
			return Read((DataServerMessage.HerosConfig)value, source);
		case 79:
			return ReadDataServerHeroType(value, source);
		case 80:
			return Read((DataServerMessage.HitCoins)value, source);
		case 81:
			return ReadDataServerIconControlCode(value, source);
		case 82:
			return ReadDataServerKind(value, source);
		case 83:
			return Read((DataServerMessage.KindDic)value, source);
		case 84:
			return Read((DataServerMessage.KindDic.ProtoindexEntry)value, source);
		case 85:
			return Read((DataServerMessage.Last30usedHero)value, source);
		case 86:
			return Read((DataServerMessage.LinearValue)value, source);
		case 87:
			return Read((DataServerMessage.LogicRequest)value, source);
		case 88:
			return ReadDataServerLogicRequestCode(value, source);
		case 89:
			return Read((DataServerMessage.LoginResponse)value, source);
		case 90:
			return ReadDataServerLoginResponseCode(value, source);
		case 91:
			return ReadDataServerManagerCode(value, source);
		case 92:
			return Read((DataServerMessage.ManagerRequest)value, source);
		case 93:
			return Read((DataServerMessage.ManagerResponse)value, source);
		case 94:
			return ReadDataServerManagerResponseCode(value, source);
		case 95:
			return ReadDataServerNewPlayerCode(value, source);
		case 96:
			return Read((DataServerMessage.NewPlayerRequest)value, source);
		case 97:
			return ReadDataServerNowState(value, source);
		case 98:
			return ReadDataServerPage(value, source);
		case 99:
			return Read((DataServerMessage.Player)value, source);
		case 100:
			return Read((DataServerMessage.PlayerIconRequest)value, source);
		case 101:
			return Read((DataServerMessage.PlayerOwn)value, source);
		case 102:
			return Read((DataServerMessage.PlayerOwn.ProtoOwnEntry)value, source);
		case 103:
			return ReadDataServerPropKind(value, source);
		case 104:
			return Read((DataServerMessage.PVEMessage)value, source);
		case 105:
			return Read((DataServerMessage.PVEMessage.ProtoTechnologysEntry)value, source);
		case 106:
			return ReadDataServerRankKind(value, source);
		case 107:
			return Read((DataServerMessage.RankList)value, source);
		case 108:
			return ReadDataServerRegisterCode(value, source);
		case 109:
			return Read((DataServerMessage.RegisterResponse)value, source);
		case 110:
			return Read((DataServerMessage.RegisterServerInfo)value, source);
		case 111:
			return Read((DataServerMessage.Request)value, source);
		case 112:
			return ReadDataServerRequestCode(value, source);
		case 113:
			return Read((DataServerMessage.Response)value, source);
		case 114:
			return ReadDataServerResponseCode(value, source);
		case 115:
			return Read((DataServerMessage.RoleInfo)value, source);
		case 116:
			return Read((DataServerMessage.RoleInfo.ProtoWeaponInfoEntry)value, source);
		case 117:
			return Read((DataServerMessage.ServerInfo)value, source);
		case 118:
			return Read((DataServerMessage.ServerInfos)value, source);
		case 119:
			return ReadDataServerServerKind(value, source);
		case 120:
			return Read((DataServerMessage.ServerState)value, source);
		case 121:
			return ReadDataServerSettlementCode(value, source);
		case 122:
			return Read((DataServerMessage.SettlementRequest)value, source);
		case 123:
			return ReadDataServerSHeroType(value, source);
		case 124:
			return Read((DataServerMessage.Shop)value, source);
		case 125:
			return Read((DataServerMessage.Shop_Page)value, source);
		case 126:
			return Read((DataServerMessage.Shop.ProtoShopMapEntry)value, source);
		case 127:
			return Read((DataServerMessage.ShopRequest)value, source);
		case 128:
			return ReadDataServerShopRequestCode(value, source);
		case 129:
			return Read((DataServerMessage.ShopThing)value, source);
		case 130:
			return Read((DataServerMessage.SingleSettlement)value, source);
		case 131:
			return Read((DataServerMessage.Technology)value, source);
		case 132:
			return Read((DataServerMessage.Technology.ProtoTechnologyEntry)value, source);
		case 133:
			// Keys 133, 135, 138, 144 and 147 call separately named readers rather than a cast or
			// one of the helpers below. Like the helpers, they receive value uncast and return
			// their result as object.
			return _133(value, source);
		case 134:
			return Read((DataServerMessage.TechnologyRequest)value, source);
		case 135:
			return _135(value, source);
		case 136:
			return Read((DataServerMessage.Title)value, source);
		case 137:
			return Read((DataServerMessage.TitleList)value, source);
		case 138:
			return _138(value, source);
		case 139:
			return Read((DataServerMessage.TypeDic)value, source);
		case 140:
			return Read((DataServerMessage.TypeDic.ProtoindexEntry)value, source);
		case 141:
			return Read((DataServerMessage.Unlocked_Achievements)value, source);
		case 142:
			return Read((DataServerMessage.Unlocked_Title)value, source);
		case 143:
			return Read((DataServerMessage.Unlocked_Towers)value, source);
		case 144:
			return _144(value, source);
		case 145:
			return Read((DataServerMessage.Weapon)value, source);
		case 146:
			return Read((DataServerMessage.WeaponRequest)value, source);
		case 147:
			return _147(value, source);
		case 148:
			// Key 148 opens the Proto block. From here to the end of the switch every case is a
			// direct cast, with no helper calls.
			return Read((Proto.Aim)value, source);
		case 149:
			return Read((Proto.AllInfo)value, source);
		case 150:
			return Read((Proto.BattleInfo)value, source);
		case 151:
			return Read((Proto.Bonus)value, source);
		case 152:
			return Read((Proto.BookRoom)value, source);
		case 153:
			return Read((Proto.Box)value, source);
		case 154:
			return Read((Proto.BoxList)value, source);
		case 155:
			return Read((Proto.BuffBall)value, source);
		case 156:
			return Read((Proto.BuffBallMove)value, source);
		case 157:
			return Read((Proto.BuffBalls)value, source);
		case 158:
			return Read((Proto.BuffText)value, source);
		case 159:
			return Read((Proto.Bullets)value, source);
		case 160:
			return Read((Proto.BulletTimeLine)value, source);
		case 161:
			return Read((Proto.BulletTimeSpan)value, source);
		case 162:
			return Read((Proto.CtoS)value, source);
		case 163:
			return Read((Proto.EffShow)value, source);
		case 164:
			return Read((Proto.EffShows)value, source);
		case 165:
			return Read((Proto.Energy)value, source);
		case 166:
			return Read((Proto.FightConfig)value, source);
		case 167:
			return Read((Proto.GameStartInfo)value, source);
		case 168:
			return Read((Proto.GGInfo)value, source);
		case 169:
			return Read((Proto.Hero)value, source);
		case 170:
			return Read((Proto.HeroConfig)value, source);
		case 171:
			return Read((Proto.HeroConfigDic)value, source);
		case 172:
			return Read((Proto.HeroDic)value, source);
		case 173:
			return Read((Proto.HeroDic.DicEntry)value, source);
		case 174:
			return Read((Proto.HeroInfo)value, source);
		case 175:
			return Read((Proto.HeroZip)value, source);
		case 176:
			return Read((Proto.HitResult)value, source);
		case 177:
			return Read((Proto.HPGroup)value, source);
		case 178:
			return Read((Proto.HttpMatchInfo)value, source);
		case 179:
			return Read((Proto.HttpServerRequest)value, source);
		case 180:
			return Read((Proto.IntegerList)value, source);
		case 181:
			return Read((Proto.IntList)value, source);
		case 182:
			return Read((Proto.IPEndPoint)value, source);
		case 183:
			return Read((Proto.KindDic)value, source);
		case 184:
			return Read((Proto.KindDic.DicEntry)value, source);
		case 185:
			return Read((Proto.Last30usedHero)value, source);
		case 186:
			return Read((Proto.LongPair)value, source);
		case 187:
			return Read((Proto.MatchReq)value, source);
		case 188:
			return Read((Proto.MatchReq.NetStateEntry)value, source);
		case 189:
			return Read((Proto.MatchWeapon)value, source);
		case 190:
			return Read((Proto.MtoR_Code)value, source);
		case 191:
			return Read((Proto.NullFloat)value, source);
		case 192:
			return Read((Proto.NullInt)value, source);
		case 193:
			return Read((Proto.Nums)value, source);
		case 194:
			return Read((Proto.Order)value, source);
		case 195:
			return Read((Proto.OrderList)value, source);
		case 196:
			return Read((Proto.OwnDic)value, source);
		case 197:
			return Read((Proto.Pair)value, source);
		case 198:
			return Read((Proto.PlayerOwn)value, source);
		case 199:
			return Read((Proto.PropertyParams)value, source);
		case 200:
			return Read((Proto.PVEMessage)value, source);
		case 201:
			return Read((Proto.RawAllInfo)value, source);
		case 202:
			return Read((Proto.Request)value, source);
		case 203:
			return Read((Proto.Robust)value, source);
		case 204:
			return Read((Proto.RoleInfo)value, source);
		case 205:
			return Read((Proto.Round)value, source);
		case 206:
			return Read((Proto.RoundResult)value, source);
		case 207:
			return Read((Proto.RtoM_Code)value, source);
		case 208:
			return Read((Proto.ServerMatchInfo)value, source);
		case 209:
			return Read((Proto.ServerRegist)value, source);
		case 210:
			return Read((Proto.Shero)value, source);
		case 211:
			return Read((Proto.Shield)value, source);
		case 212:
			return Read((Proto.Shop)value, source);
		case 213:
			return Read((Proto.Shop_Page)value, source);
		case 214:
			return Read((Proto.ShopDic)value, source);
		case 215:
			return Read((Proto.ShopThing)value, source);
		case 216:
			return Read((Proto.SimpleBulletInfo)value, source);
		case 217:
			return Read((Proto.State)value, source);
		case 218:
			return Read((Proto.SyncInfo)value, source);
		case 219:
			return Read((Proto.Technology)value, source);
		case 220:
			return Read((Proto.TechnologysDic)value, source);
		case 221:
			return Read((Proto.Title)value, source);
		case 222:
			return Read((Proto.Tower)value, source);
		case 223:
			return Read((Proto.TowerMove)value, source);
		case 224:
			return Read((Proto.TypeDic)value, source);
		case 225:
			return Read((Proto.TypeDic.DicEntry)value, source);
		case 226:
			return Read((Proto.Unlocked_Achievements)value, source);
		case 227:
			return Read((Proto.Unlocked_Title)value, source);
		case 228:
			return Read((Proto.Unlocked_Towers)value, source);
		case 229:
			return Read((Proto.UpdateInfo)value, source);
		case 230:
			return Read((Proto.UpdateInfoList)value, source);
		case 231:
			return Read((Proto.V2)value, source);
		case 232:
			return Read((Proto.Vec2)value, source);
		case 233:
			return Read((Proto.Vec2_x100)value, source);
		case 234:
			return Read((Proto.Vel)value, source);
		case 235:
			return Read((Proto.Vel_x100)value, source);
		case 236:
			return Read((Proto.Wealth)value, source);
		case 237:
			return Read((Proto.Weapon)value, source);
		case 238:
			return Read((Proto.WeaponInfo)value, source);
		case 239:
			return Read((Proto.WeaponInfo.DicEntry)value, source);
		case 240:
			return Read((Proto.Wrath)value, source);
		case 241:
			return Read((S2S.DataLockInfo)value, source);
		case 242:
			return Read((S2S.Heartbeat)value, source);
		case 243:
			return Read((S2S.MatchSegment)value, source);
		case 244:
			return Read((S2S.ServerInfo)value, source);
		case 245:
			return Read((S2S.Settlement)value, source);
		case 246:
			return Read((S2S.SingleSettlement)value, source);
		case 247:
			// Zip.GameStartInfo at 247 and Proto.GameStartInfo at 167 are different types with
			// different keys, so picking a key picks the exact namespace as well as the name.
			return Read((Zip.GameStartInfo)value, source);
		case 248:
			return Read((Zip.Hero)value, source);
		case 249:
			return Read((Zip.PlayerInfo)value, source);
		}
		// Reached only when key matched no case. Callers get null rather than an exception, so an
		// unknown key shows up as a missing result, not as a failure here.
		return null;
	}

	/// <summary>
	/// Reader for AllInfoProto.BoxQuality, reached from key 3. With an existing value it unboxes
	/// that value and reads onward from it; with null it starts from
	/// default(AllInfoProto.BoxQuality), the type's zero value, so both paths hand Read a real
	/// value instead of throwing on the unbox.
	/// </summary>
	internal static object ReadAllInfoBoxQuality(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((AllInfoProto.BoxQuality)value, source);
		}
		// Null means no prior value, for example when the field is read for the first time, and
		// default(...) gives Read the zero value as a start.
		return Read(default(AllInfoProto.BoxQuality), source);
	}

	/// <summary>
	/// Reached from key 4, with the same null-guarded pattern as the BoxQuality reader. The cast on
	/// the guarded line cannot meet null, but it still throws InvalidCastException when value holds
	/// a boxed value of an unrelated type.
	/// </summary>
	internal static object ReadAllInfoBoxStyle(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((AllInfoProto.BoxStyle)value, source);
		}
		return Read(default(AllInfoProto.BoxStyle), source);
	}

	/// <summary>
	/// Reached from key 12, and only for the AllInfoProto type. DataServerMessage.HeroType at key
	/// 79 has its own reader further down, and swapping the two would read into the other
	/// namespace's type.
	/// </summary>
	internal static object ReadAllInfoHeroType(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((AllInfoProto.HeroType)value, source);
		}
		return Read(default(AllInfoProto.HeroType), source);
	}

	/// <summary>
	/// Reached from key 24. Whatever Read returns for AllInfoProto.LogicRequestCode is handed back
	/// typed as object, so Deserialize can return it from the same switch as the class cases.
	/// </summary>
	internal static object ReadAllInfoLogicRequestCode(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((AllInfoProto.LogicRequestCode)value, source);
		}
		return Read(default(AllInfoProto.LogicRequestCode), source);
	}

	/// <summary>
	/// Reached from key 25, for AllInfoProto.Page. The null branch and the non-null branch differ
	/// only in the starting value given to Read; source is passed on untouched in both.
	/// </summary>
	internal static object ReadAllInfoPage(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((AllInfoProto.Page)value, source);
		}
		return Read(default(AllInfoProto.Page), source);
	}

	/// <summary>
	/// Reached from key 31. Key 103 reaches the DataServerMessage.PropKind reader instead, and both
	/// keep the same guard so that a null value never reaches an unboxing cast.
	/// </summary>
	internal static object ReadAllInfoPropKind(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((AllInfoProto.PropKind)value, source);
		}
		return Read(default(AllInfoProto.PropKind), source);
	}

	/// <summary>
	/// First of the DataServerMessage helpers, reached from key 63. As in the AllInfoProto helpers,
	/// a non-null value is unboxed as DataServerMessage.BoxRequestCode and used as the start of the
	/// read.
	/// </summary>
	internal static object ReadDataServerBoxRequestCode(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((DataServerMessage.BoxRequestCode)value, source);
		}
		return Read(default(DataServerMessage.BoxRequestCode), source);
	}

	/// <summary>
	/// Reached from key 64, not key 4. The two BoxStyle readers differ only in namespace, and each
	/// passes its own default when value is null.
	/// </summary>
	internal static object ReadDataServerBoxStyle(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((DataServerMessage.BoxStyle)value, source);
		}
		return Read(default(DataServerMessage.BoxStyle), source);
	}

	/// <summary>
	/// Reached from key 74, next to key 73, which reads the DataServerMessage.GetServerResponse
	/// message by direct cast.
	/// </summary>
	internal static object ReadDataServerGetServerResponseCode(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((DataServerMessage.GetServerResponseCode)value, source);
		}
		return Read(default(DataServerMessage.GetServerResponseCode), source);
	}

	/// <summary>
	/// Reached from key 79. For example, Deserialize(79, null, source) takes the null branch and
	/// calls Read(default(DataServerMessage.HeroType), source), while Deserialize(79, boxed,
	/// source) unboxes boxed and reads from that.
	/// </summary>
	internal static object ReadDataServerHeroType(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((DataServerMessage.HeroType)value, source);
		}
		return Read(default(DataServerMessage.HeroType), source);
	}

	/// <summary>
	/// Reached from key 81. The guard checks only for null, not for the runtime type of value, so a
	/// value of an unrelated type fails at the cast.
	/// </summary>
	internal static object ReadDataServerIconControlCode(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((DataServerMessage.IconControlCode)value, source);
		}
		return Read(default(DataServerMessage.IconControlCode), source);
	}

	/// <summary>
	/// Reached from key 82 for DataServerMessage.Kind. The nearby KindDic at key 83 and its entry
	/// at 84 are read by direct casts instead.
	/// </summary>
	internal static object ReadDataServerKind(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((DataServerMessage.Kind)value, source);
		}
		return Read(default(DataServerMessage.Kind), source);
	}

	/// <summary>
	/// Reached from key 88, the DataServerMessage counterpart of the reader at key 24.
	/// </summary>
	internal static object ReadDataServerLogicRequestCode(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((DataServerMessage.LogicRequestCode)value, source);
		}
		return Read(default(DataServerMessage.LogicRequestCode), source);
	}

	/// <summary>
	/// Reached from key 90. Key 89, right before it, reads LoginResponse by cast, so the message
	/// and this code each have their own case.
	/// </summary>
	internal static object ReadDataServerLoginResponseCode(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((DataServerMessage.LoginResponseCode)value, source);
		}
		return Read(default(DataServerMessage.LoginResponseCode), source);
	}

	/// <summary>
	/// Reached from key 91. ManagerCode, ManagerRequest, ManagerResponse and ManagerResponseCode
	/// sit at keys 91 to 94, with this helper and the one for key 94 taking the guarded path.
	/// </summary>
	internal static object ReadDataServerManagerCode(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((DataServerMessage.ManagerCode)value, source);
		}
		return Read(default(DataServerMessage.ManagerCode), source);
	}

	/// <summary>
	/// Reached from key 94. Null input yields a read that starts from
	/// default(DataServerMessage.ManagerResponseCode).
	/// </summary>
	internal static object ReadDataServerManagerResponseCode(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((DataServerMessage.ManagerResponseCode)value, source);
		}
		return Read(default(DataServerMessage.ManagerResponseCode), source);
	}

	/// <summary>
	/// Reached from key 95, just before NewPlayerRequest at 96, which uses a direct cast.
	/// </summary>
	internal static object ReadDataServerNewPlayerCode(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((DataServerMessage.NewPlayerCode)value, source);
		}
		return Read(default(DataServerMessage.NewPlayerCode), source);
	}

	/// <summary>
	/// Reached from key 97. Null maps to default(DataServerMessage.NowState), while a boxed value
	/// keeps whatever it holds as the starting point.
	/// </summary>
	internal static object ReadDataServerNowState(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((DataServerMessage.NowState)value, source);
		}
		return Read(default(DataServerMessage.NowState), source);
	}

	/// <summary>
	/// Reached from key 98, separate from the AllInfoProto.Page reader at key 25.
	/// </summary>
	internal static object ReadDataServerPage(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((DataServerMessage.Page)value, source);
		}
		return Read(default(DataServerMessage.Page), source);
	}

	/// <summary>
	/// Reached from key 103. It returns Read's result as object, the same contract as every other
	/// branch of Deserialize.
	/// </summary>
	internal static object ReadDataServerPropKind(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((DataServerMessage.PropKind)value, source);
		}
		return Read(default(DataServerMessage.PropKind), source);
	}

	/// <summary>
	/// Reached from key 106, with RankList at 107 read by cast.
	/// </summary>
	internal static object ReadDataServerRankKind(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((DataServerMessage.RankKind)value, source);
		}
		return Read(default(DataServerMessage.RankKind), source);
	}

	/// <summary>
	/// Reached from key 108. RegisterResponse at 109 follows as a direct cast case.
	/// </summary>
	internal static object ReadDataServerRegisterCode(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((DataServerMessage.RegisterCode)value, source);
		}
		return Read(default(DataServerMessage.RegisterCode), source);
	}

	/// <summary>
	/// Reached from key 112, paired with Request at 111.
	/// </summary>
	internal static object ReadDataServerRequestCode(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((DataServerMessage.RequestCode)value, source);
		}
		return Read(default(DataServerMessage.RequestCode), source);
	}

	/// <summary>
	/// Reached from key 114, paired with Response at 113. A null value reads from
	/// default(DataServerMessage.ResponseCode).
	/// </summary>
	internal static object ReadDataServerResponseCode(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((DataServerMessage.ResponseCode)value, source);
		}
		return Read(default(DataServerMessage.ResponseCode), source);
	}

	/// <summary>
	/// Reached from key 119, after ServerInfo and ServerInfos at 117 and 118.
	/// </summary>
	internal static object ReadDataServerServerKind(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((DataServerMessage.ServerKind)value, source);
		}
		return Read(default(DataServerMessage.ServerKind), source);
	}

	/// <summary>
	/// Reached from key 121, just ahead of SettlementRequest at 122.
	/// </summary>
	internal static object ReadDataServerSettlementCode(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((DataServerMessage.SettlementCode)value, source);
		}
		return Read(default(DataServerMessage.SettlementCode), source);
	}

	/// <summary>
	/// Reached from key 123. SHeroType is a separate type from DataServerMessage.HeroType at key 79
	/// and has its own helper and key.
	/// </summary>
	internal static object ReadDataServerSHeroType(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((DataServerMessage.SHeroType)value, source);
		}
		return Read(default(DataServerMessage.SHeroType), source);
	}

	/// <summary>
	/// Reached from key 128, the highest key routed to one of these Read-prefixed helpers.
	/// ShopRequest at 127 precedes it as a cast case.
	/// </summary>
	internal static object ReadDataServerShopRequestCode(object value, ProtoBuf.ProtoReader source)
	{
		if (value != null)
		{
			return Read((DataServerMessage.ShopRequestCode)value, source);
		}
		return Read(default(DataServerMessage.ShopRequestCode), source);
	}
}
