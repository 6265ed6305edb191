/*
 * Defines the status codes carried in protobuf-net messages. Each member is encoded as its Value
 * number, and its Name string labels it in schema output. Most codes fall in numeric bands that
 * share a name prefix: 1000s ads, 2000s shop, weapon, box, PVE and goods, 3000s coin and time,
 * 4000s game control, 5000s login, 6000s server links, 7000s matching and settlement, 8000 and
 * 9000s device, mail and reconnection. A few members use small values instead. Each value is used
 * once, so a switch can give every member its own case.
 */
namespace DataServerMessage
{
	/// <summary>
	/// The Name strings here and on each member are labels for schema output only. Binary protobuf
	/// carries just the integer, so changing a Value changes which member a peer built with the old
	/// numbers will decode.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
	public enum ResponseCode
	{
	   /// <summary>
	   /// Zero is default(ResponseCode), so a ResponseCode field that is never assigned holds
	   /// RESPONSE_Default. No other member uses 0, so a zero never collides with a real result.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"RESPONSE_Default", Value=0)]
            RESPONSE_Default = 0,
	   /// <summary>
	   /// The 1000 band holds only these three codes. Protobuf writes an enum as a varint, 7 bits
	   /// per byte. Anything from 128 to 16383 takes two bytes, so 1001 costs the same two bytes as
	   /// every four-digit code here.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"AD_RESPONSE_SUCCESS", Value=1001)]
            AD_RESPONSE_SUCCESS = 1001,
	   [global::ProtoBuf.ProtoEnum(Name=@"AD_RESPONSE_NOT_FINISHED", Value=1002)]
            AD_RESPONSE_NOT_FINISHED = 1002,
	   [global::ProtoBuf.ProtoEnum(Name=@"FRESH_SUCCESS", Value=1003)]
            FRESH_SUCCESS = 1003,
	   /// <summary>
	   /// The business band runs from 2001 to 2009 with no gaps, so a single range test covers
	   /// every shop and purchase result in it.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"BUSINESS_SUCCESS", Value=2001)]
            BUSINESS_SUCCESS = 2001,
	   [global::ProtoBuf.ProtoEnum(Name=@"BUSINESS_FAILED", Value=2002)]
            BUSINESS_FAILED = 2002,
	   [global::ProtoBuf.ProtoEnum(Name=@"BUSINESS_GOOD_SELL_OUT", Value=2003)]
            BUSINESS_GOOD_SELL_OUT = 2003,
	   [global::ProtoBuf.ProtoEnum(Name=@"BUSINESS_PAY_KEY", Value=2004)]
            BUSINESS_PAY_KEY = 2004,
	   [global::ProtoBuf.ProtoEnum(Name=@"BUSINESS_PAY_SUCCESS", Value=2005)]
            BUSINESS_PAY_SUCCESS = 2005,
	   [global::ProtoBuf.ProtoEnum(Name=@"BUSINESS_SUPPLY_SUCCESS", Value=2006)]
            BUSINESS_SUPPLY_SUCCESS = 2006,
	   [global::ProtoBuf.ProtoEnum(Name=@"BUSINESS_UNLOCK_HERO", Value=2007)]
            BUSINESS_UNLOCK_HERO = 2007,
	   /// <summary>
	   /// These two keep the 2000 business band despite their different prefixes, so a check for
	   /// 2001 to 2009 also matches a refresh that is overdue and a crowded purchase.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"RESPONSE_FLUSHSHOP_OVERDUE", Value=2008)]
            RESPONSE_FLUSHSHOP_OVERDUE = 2008,
	   [global::ProtoBuf.ProtoEnum(Name=@"SHOP_BUY_CROWDED", Value=2009)]
            SHOP_BUY_CROWDED = 2009,
	   /// <summary>
	   /// Weapon results start at 2103 rather than 2101 and run without gaps to 2130. That run
	   /// includes the REPAIR, UPPURITY and UPWEAPON names, so a weapon range test has to span 2103
	   /// to 2130.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"WEAPON_UPDATE", Value=2103)]
            WEAPON_UPDATE = 2103,
	   [global::ProtoBuf.ProtoEnum(Name=@"WEAPON_SELL", Value=2104)]
            WEAPON_SELL = 2104,
	   [global::ProtoBuf.ProtoEnum(Name=@"WEAPON_NOT_EXIST", Value=2105)]
            WEAPON_NOT_EXIST = 2105,
	   [global::ProtoBuf.ProtoEnum(Name=@"WEAPON_EXP_FULL", Value=2106)]
            WEAPON_EXP_FULL = 2106,
	   [global::ProtoBuf.ProtoEnum(Name=@"WEAPON_CANT_UPEXP", Value=2107)]
            WEAPON_CANT_UPEXP = 2107,
	   [global::ProtoBuf.ProtoEnum(Name=@"WEAPON_MAGIC_CHANGE", Value=2108)]
            WEAPON_MAGIC_CHANGE = 2108,
	   [global::ProtoBuf.ProtoEnum(Name=@"WEAPON_THAWING", Value=2109)]
            WEAPON_THAWING = 2109,
	   [global::ProtoBuf.ProtoEnum(Name=@"WEAPON_LIQUID_NOT_ENOUGH", Value=2110)]
            WEAPON_LIQUID_NOT_ENOUGH = 2110,
	   /// <summary>
	   /// Success and failure codes for one action sit at no fixed distance. WEAPON_USE_FAILED is
	   /// 2111 and WEAPON_USE is 2112, while WEAPON_MAGIC_CHANGE is 2108 and
	   /// WEAPON_MAGIC_CHANGE_FAILED is 2113, so each code has to be looked up by name.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"WEAPON_USE_FAILED", Value=2111)]
            WEAPON_USE_FAILED = 2111,
	   [global::ProtoBuf.ProtoEnum(Name=@"WEAPON_USE", Value=2112)]
            WEAPON_USE = 2112,
	   [global::ProtoBuf.ProtoEnum(Name=@"WEAPON_MAGIC_CHANGE_FAILED", Value=2113)]
            WEAPON_MAGIC_CHANGE_FAILED = 2113,
	   [global::ProtoBuf.ProtoEnum(Name=@"WEAPON_CHIP_FAILED", Value=2114)]
            WEAPON_CHIP_FAILED = 2114,
	   [global::ProtoBuf.ProtoEnum(Name=@"WEAPON_CUBE_USE", Value=2115)]
            WEAPON_CUBE_USE = 2115,
	   [global::ProtoBuf.ProtoEnum(Name=@"WEAPON_CHIP_USE", Value=2116)]
            WEAPON_CHIP_USE = 2116,
	   [global::ProtoBuf.ProtoEnum(Name=@"WEAPON_MAGIC_STONE", Value=2117)]
            WEAPON_MAGIC_STONE = 2117,
	   [global::ProtoBuf.ProtoEnum(Name=@"WEAPON_RESET_FAILED", Value=2118)]
            WEAPON_RESET_FAILED = 2118,
	   [global::ProtoBuf.ProtoEnum(Name=@"WEAPON_RESET", Value=2119)]
            WEAPON_RESET = 2119,
	   [global::ProtoBuf.ProtoEnum(Name=@"WEAPON_MAGIC_STONE_FAILED", Value=2120)]
            WEAPON_MAGIC_STONE_FAILED = 2120,
	   [global::ProtoBuf.ProtoEnum(Name=@"REPAIR_SUCCESS", Value=2121)]
            REPAIR_SUCCESS = 2121,
	   [global::ProtoBuf.ProtoEnum(Name=@"UPPURITY_SUCCESS", Value=2122)]
            UPPURITY_SUCCESS = 2122,
	   [global::ProtoBuf.ProtoEnum(Name=@"UPPURITY_SUCCESS_JOBILATION", Value=2123)]
            UPPURITY_SUCCESS_JOBILATION = 2123,
	   /// <summary>
	   /// The UPPURITY_FAILD codes from 2124 to 2128 each mark a separate failure case. Catching
	   /// any purity failure means testing that whole run, not this one value.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"UPPURITY_FAILD", Value=2124)]
            UPPURITY_FAILD = 2124,
	   [global::ProtoBuf.ProtoEnum(Name=@"UPPURITY_FAILD_LIQUIDNOTENOUGH", Value=2125)]
            UPPURITY_FAILD_LIQUIDNOTENOUGH = 2125,
	   [global::ProtoBuf.ProtoEnum(Name=@"UPPURITY_FAILD_HASJOBILATION", Value=2126)]
            UPPURITY_FAILD_HASJOBILATION = 2126,
	   [global::ProtoBuf.ProtoEnum(Name=@"UPPURITY_FAILD_HASNOJOBILATION", Value=2127)]
            UPPURITY_FAILD_HASNOJOBILATION = 2127,
	   [global::ProtoBuf.ProtoEnum(Name=@"UPPURITY_FAILD_HASVETERANANDJOBI", Value=2128)]
            UPPURITY_FAILD_HASVETERANANDJOBI = 2128,
	   [global::ProtoBuf.ProtoEnum(Name=@"UPWEAPON_FAILD_JOBILATION", Value=2129)]
            UPWEAPON_FAILD_JOBILATION = 2129,
	   [global::ProtoBuf.ProtoEnum(Name=@"UPWEAPON_FAILD_CROWDED", Value=2130)]
            UPWEAPON_FAILD_CROWDED = 2130,
	   /// <summary>
	   /// Box results fill 2201 to 2205 with no gaps.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"BOX_RESPONSE", Value=2201)]
            BOX_RESPONSE = 2201,
	   [global::ProtoBuf.ProtoEnum(Name=@"BOX_RESPONSE_NOT_EXIST", Value=2202)]
            BOX_RESPONSE_NOT_EXIST = 2202,
	   [global::ProtoBuf.ProtoEnum(Name=@"BOX_RESPONSE_STARTTIME", Value=2203)]
            BOX_RESPONSE_STARTTIME = 2203,
	   [global::ProtoBuf.ProtoEnum(Name=@"BOX_RESPONSE_OPEN", Value=2204)]
            BOX_RESPONSE_OPEN = 2204,
	   [global::ProtoBuf.ProtoEnum(Name=@"BOX_RESPONSE_NOT_FINISHED", Value=2205)]
            BOX_RESPONSE_NOT_FINISHED = 2205,
	   /// <summary>
	   /// The PVE band starts at 2300 itself rather than 2301 and ends at 2309.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"PVE_SUCCESS_ENTER", Value=2300)]
            PVE_SUCCESS_ENTER = 2300,
	   [global::ProtoBuf.ProtoEnum(Name=@"PVE_UP_TECHNOLOGY_NOT_EXSIT", Value=2301)]
            PVE_UP_TECHNOLOGY_NOT_EXSIT = 2301,
	   [global::ProtoBuf.ProtoEnum(Name=@"PVE_LEVEL_NOT_ACTIVE", Value=2302)]
            PVE_LEVEL_NOT_ACTIVE = 2302,
	   [global::ProtoBuf.ProtoEnum(Name=@"PVE_LEVEL_CANT_ACTIVE", Value=2303)]
            PVE_LEVEL_CANT_ACTIVE = 2303,
	   /// <summary>
	   /// This is declared ahead of PVE_UP_TECHNOLOGY_SUCCESS yet numbered 2305 against its 2304.
	   /// Every member has an explicit Value, so declaration order has no effect on encoding.
	   /// Enum.GetValues returns members sorted by value, which lists this one after 2304.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"PVE_LEVEL_NOT_ENOUGH_ENERGY", Value=2305)]
            PVE_LEVEL_NOT_ENOUGH_ENERGY = 2305,
	   [global::ProtoBuf.ProtoEnum(Name=@"PVE_UP_TECHNOLOGY_SUCCESS", Value=2304)]
            PVE_UP_TECHNOLOGY_SUCCESS = 2304,
	   [global::ProtoBuf.ProtoEnum(Name=@"PVE_SETTLEMENT_SUCCESS", Value=2306)]
            PVE_SETTLEMENT_SUCCESS = 2306,
	   [global::ProtoBuf.ProtoEnum(Name=@"PVE_SETTLEMENT_NO_POWER", Value=2307)]
            PVE_SETTLEMENT_NO_POWER = 2307,
	   [global::ProtoBuf.ProtoEnum(Name=@"PVE_SETTLEMENT_DATA_EXCEPTION", Value=2308)]
            PVE_SETTLEMENT_DATA_EXCEPTION = 2308,
	   [global::ProtoBuf.ProtoEnum(Name=@"PVE_UP_TECHNOLOGY_MAX", Value=2309)]
            PVE_UP_TECHNOLOGY_MAX = 2309,
	   /// <summary>
	   /// This is the only code in the 2400s.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"GOOD_NOT_ENOUTH", Value=2401)]
            GOOD_NOT_ENOUTH = 2401,
	   /// <summary>
	   /// The 3000 band holds only 3001 and 3002.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"GOLDCOIN_NOT_ENOUGHT", Value=3001)]
            GOLDCOIN_NOT_ENOUGHT = 3001,
	   [global::ProtoBuf.ProtoEnum(Name=@"TIME_NOT_FINISHED", Value=3002)]
            TIME_NOT_FINISHED = 3002,
	   /// <summary>
	   /// Game control codes fill 4001 to 4014. Their failure counterparts fill 4101 to 4113,
	   /// followed by icon codes at 4200, new-player codes at 4300 and technology codes at 4400,
	   /// with 4999 at the top.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_RANK", Value=4001)]
            GAMECONTROL_RESPONSE_RANK = 4001,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_RENAME", Value=4002)]
            GAMECONTROL_RESPONSE_RENAME = 4002,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_DATAILLEGAL", Value=4003)]
            GAMECONTROL_RESPONSE_DATAILLEGAL = 4003,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_FIGHTCONFIG", Value=4004)]
            GAMECONTROL_RESPONSE_FIGHTCONFIG = 4004,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_HEROCONFIG", Value=4005)]
            GAMECONTROL_RESPONSE_HEROCONFIG = 4005,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_ACHIEVEMENT", Value=4006)]
            GAMECONTROL_RESPONSE_ACHIEVEMENT = 4006,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_INIT_USER", Value=4007)]
            GAMECONTROL_RESPONSE_INIT_USER = 4007,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_SETTITLE", Value=4008)]
            GAMECONTROL_RESPONSE_SETTITLE = 4008,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_BOXFRESH", Value=4009)]
            GAMECONTROL_RESPONSE_BOXFRESH = 4009,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_BUY_THINGS", Value=4010)]
            GAMECONTROL_RESPONSE_BUY_THINGS = 4010,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_NAME", Value=4011)]
            GAMECONTROL_RESPONSE_NAME = 4011,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_RANK_WIN", Value=4012)]
            GAMECONTROL_RESPONSE_RANK_WIN = 4012,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_RANK_FAME", Value=4013)]
            GAMECONTROL_RESPONSE_RANK_FAME = 4013,
	   /// <summary>
	   /// This lacks the GAMECONTROL prefix but its value 4014 keeps it inside the 4001 to 4014
	   /// run.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"CHANGEHERONAME", Value=4014)]
            CHANGEHERONAME = 4014,
	   /// <summary>
	   /// Failure codes are not a fixed offset from their 40xx partners. RANK is 4001 and RANK_LOST
	   /// is 4101, a gap of 100, but FIGHTCONFIG is 4004 and FIGHTCONFIG_FAILED is 4103, a gap of
	   /// 99. Adding 100 to a code does not give its failure.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_RANK_LOST", Value=4101)]
            GAMECONTROL_RESPONSE_RANK_LOST = 4101,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_RENAME_ILLEGAL", Value=4102)]
            GAMECONTROL_RESPONSE_RENAME_ILLEGAL = 4102,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_FIGHTCONFIG_FAILED", Value=4103)]
            GAMECONTROL_RESPONSE_FIGHTCONFIG_FAILED = 4103,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_HEROCONFIG_FAILED", Value=4104)]
            GAMECONTROL_RESPONSE_HEROCONFIG_FAILED = 4104,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_ACHIEVEMENT_UNFINISHED", Value=4105)]
            GAMECONTROL_RESPONSE_ACHIEVEMENT_UNFINISHED = 4105,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_ACHIEVEMENT_FINISHED", Value=4106)]
            GAMECONTROL_RESPONSE_ACHIEVEMENT_FINISHED = 4106,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_INIT_USER_NOT_NEW_PLAYER", Value=4107)]
            GAMECONTROL_RESPONSE_INIT_USER_NOT_NEW_PLAYER = 4107,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_SETTITLE_FAILED", Value=4108)]
            GAMECONTROL_RESPONSE_SETTITLE_FAILED = 4108,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_BOXFRESH_FAILED", Value=4109)]
            GAMECONTROL_RESPONSE_BOXFRESH_FAILED = 4109,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_FIGHTSERVER", Value=4110)]
            GAMECONTROL_RESPONSE_FIGHTSERVER = 4110,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_DELETETITLE", Value=4111)]
            GAMECONTROL_RESPONSE_DELETETITLE = 4111,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_HEROPOSITION_NOT_ENOUGH", Value=4112)]
            GAMECONTROL_RESPONSE_HEROPOSITION_NOT_ENOUGH = 4112,
	   [global::ProtoBuf.ProtoEnum(Name=@"CHANGENAME_FAILD", Value=4113)]
            CHANGENAME_FAILD = 4113,
	   /// <summary>
	   /// The icon codes are 4200 and 4201.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_ICONCHANGE", Value=4200)]
            GAMECONTROL_RESPONSE_ICONCHANGE = 4200,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_ICONCANTUSER", Value=4201)]
            GAMECONTROL_RESPONSE_ICONCANTUSER = 4201,
	   /// <summary>
	   /// The new-player codes run from 4300 to 4302.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_NEW_PLAYER", Value=4300)]
            GAMECONTROL_RESPONSE_NEW_PLAYER = 4300,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_NEW_PLAYER_PASSED", Value=4301)]
            GAMECONTROL_RESPONSE_NEW_PLAYER_PASSED = 4301,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_NEW_PLAYER_HIT_COIN", Value=4302)]
            GAMECONTROL_RESPONSE_NEW_PLAYER_HIT_COIN = 4302,
	   /// <summary>
	   /// The technology codes fill 4400 to 4407 with no gaps.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_TECHNOLOGY_TIMER_START", Value=4400)]
            GAMECONTROL_RESPONSE_TECHNOLOGY_TIMER_START = 4400,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_TECHNOLOGY_FINISHED", Value=4401)]
            GAMECONTROL_RESPONSE_TECHNOLOGY_FINISHED = 4401,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_TECHNOLOGY_PERPOSITION", Value=4402)]
            GAMECONTROL_RESPONSE_TECHNOLOGY_PERPOSITION = 4402,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_TECHNOLOGY_RANK_NOT_ENOUGH", Value=4403)]
            GAMECONTROL_RESPONSE_TECHNOLOGY_RANK_NOT_ENOUGH = 4403,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_TECHNOLOGY_TIMER", Value=4404)]
            GAMECONTROL_RESPONSE_TECHNOLOGY_TIMER = 4404,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_TECHNOLOGY_TIMER_FINISHED", Value=4405)]
            GAMECONTROL_RESPONSE_TECHNOLOGY_TIMER_FINISHED = 4405,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_TECHNOLOGY_TIMER_NOT_FINISHED", Value=4406)]
            GAMECONTROL_RESPONSE_TECHNOLOGY_TIMER_NOT_FINISHED = 4406,
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_TECHNOLOGY_TIMER_AD_SUCCESS", Value=4407)]
            GAMECONTROL_RESPONSE_TECHNOLOGY_TIMER_AD_SUCCESS = 4407,
	   /// <summary>
	   /// 4999 sits well above every other 4000s run, so it never falls inside a test for a
	   /// specific game control range.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"GAMECONTROL_RESPONSE_UNKNOW", Value=4999)]
            GAMECONTROL_RESPONSE_UNKNOW = 4999,
	   /// <summary>
	   /// The login codes run from 5001 to 5013, apart from the one member below.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_RESPONSE_SUCCESS", Value=5001)]
            LOGIN_RESPONSE_SUCCESS = 5001,
	   [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_RESPONSE_UNKONW_ERROR", Value=5002)]
            LOGIN_RESPONSE_UNKONW_ERROR = 5002,
	   [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_RESPONSE_PASSWORD_ERROR", Value=5003)]
            LOGIN_RESPONSE_PASSWORD_ERROR = 5003,
	   /// <summary>
	   /// Its value, 50004, lies outside the 5001 to 5013 run of the other login codes. A range
	   /// test over that run leaves it out, and as a varint it takes three bytes, since it is above
	   /// 16383.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_RESPONSE_ACCOUNT_ERROR", Value=50004)]
            LOGIN_RESPONSE_ACCOUNT_ERROR = 50004,
	   [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_RESPONSE_ACCOUNT_EXIST", Value=5005)]
            LOGIN_RESPONSE_ACCOUNT_EXIST = 5005,
	   [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_RESPONSE_ACCOUNT_ILLEGAL", Value=5006)]
            LOGIN_RESPONSE_ACCOUNT_ILLEGAL = 5006,
	   [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_RESPONSE_PASSWORD_ILLEGAL", Value=5007)]
            LOGIN_RESPONSE_PASSWORD_ILLEGAL = 5007,
	   [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_RESPONSE_ACCOUNT_UNLOGIN", Value=5008)]
            LOGIN_RESPONSE_ACCOUNT_UNLOGIN = 5008,
	   [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_RESPONSE_ACCOUNT_LOGIN", Value=5009)]
            LOGIN_RESPONSE_ACCOUNT_LOGIN = 5009,
	   [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_RESPONSE_NOPOWER", Value=5010)]
            LOGIN_RESPONSE_NOPOWER = 5010,
	   [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_UNALLOW", Value=5011)]
            LOGIN_UNALLOW = 5011,
	   [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_RESPONSE_FIGHTING", Value=5012)]
            LOGIN_RESPONSE_FIGHTING = 5012,
	   [global::ProtoBuf.ProtoEnum(Name=@"CHANGEKEY_FAILD", Value=5013)]
            CHANGEKEY_FAILD = 5013,
	   /// <summary>
	   /// This takes the small value 6. PAY_RESPONSE is 8, REGISTER_RESPONSE is 9 and
	   /// REWARDROTE_RESPONSE is 10, and 7 is unused. All of these encode in a single byte and sit
	   /// far below every band, so no band range test matches them.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"MANAGER_RESPONSE", Value=6)]
            MANAGER_RESPONSE = 6,
	   /// <summary>
	   /// The matching and settlement codes fill 7000 to 7008 with no gaps.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"MATCHRESPONSE", Value=7000)]
            MATCHRESPONSE = 7000,
	   [global::ProtoBuf.ProtoEnum(Name=@"MATCHRESPONSE_FAILED", Value=7001)]
            MATCHRESPONSE_FAILED = 7001,
	   [global::ProtoBuf.ProtoEnum(Name=@"FIGHT_SETTLEMENT", Value=7002)]
            FIGHT_SETTLEMENT = 7002,
	   [global::ProtoBuf.ProtoEnum(Name=@"FIGHT_REGISTER_SUCCESS", Value=7003)]
            FIGHT_REGISTER_SUCCESS = 7003,
	   /// <summary>
	   /// These cannot be computed from SettlementCode by adding a constant. Settlement_Init is 3
	   /// but SETTLEMENT_GAME_INIT is 7004, and Settlement_Finished is 1 but
	   /// SETTLEMENT_GAME_FINSHED is 7005. SETTLEMENT_GAME_LOST has no SettlementCode partner at
	   /// all.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"SETTLEMENT_GAME_INIT", Value=7004)]
            SETTLEMENT_GAME_INIT = 7004,
	   [global::ProtoBuf.ProtoEnum(Name=@"SETTLEMENT_GAME_FINSHED", Value=7005)]
            SETTLEMENT_GAME_FINSHED = 7005,
	   [global::ProtoBuf.ProtoEnum(Name=@"SETTLEMENT_GAME_FRESH", Value=7006)]
            SETTLEMENT_GAME_FRESH = 7006,
	   [global::ProtoBuf.ProtoEnum(Name=@"SETTLEMENT_GAME_LOST", Value=7007)]
            SETTLEMENT_GAME_LOST = 7007,
	   [global::ProtoBuf.ProtoEnum(Name=@"SETTLEMENT_GAME_BOXOPEN", Value=7008)]
            SETTLEMENT_GAME_BOXOPEN = 7008,
	   /// <summary>
	   /// This is declared among four-digit codes, but only its explicit value matters for encoding
	   /// and comparison.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"PAY_RESPONSE", Value=8)]
            PAY_RESPONSE = 8,
	   [global::ProtoBuf.ProtoEnum(Name=@"REGISTER_RESPONSE", Value=9)]
            REGISTER_RESPONSE = 9,
	   [global::ProtoBuf.ProtoEnum(Name=@"REWARDROTE_RESPONSE", Value=10)]
            REWARDROTE_RESPONSE = 10,
	   /// <summary>
	   /// The server link codes are numbered 6000 to 6003 although they are declared after the 7000
	   /// band.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"SERVER_LINK_SUCCESS", Value=6000)]
            SERVER_LINK_SUCCESS = 6000,
	   [global::ProtoBuf.ProtoEnum(Name=@"SERVER_LINK_FAILED", Value=6001)]
            SERVER_LINK_FAILED = 6001,
	   [global::ProtoBuf.ProtoEnum(Name=@"SERVER_OVERLOAD", Value=6002)]
            SERVER_OVERLOAD = 6002,
	   [global::ProtoBuf.ProtoEnum(Name=@"SERVER_WILL_STOP", Value=6003)]
            SERVER_WILL_STOP = 6003,
	   /// <summary>
	   /// 8000 is the only code in its thousand.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"OTHER_DEVICE_LOGIN", Value=8000)]
            OTHER_DEVICE_LOGIN = 8000,
	   /// <summary>
	   /// The mail codes fill 9000 to 9003.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"MAIL_RESPONSE", Value=9000)]
            MAIL_RESPONSE = 9000,
	   [global::ProtoBuf.ProtoEnum(Name=@"MAIL_RESPONSE_REWARD", Value=9001)]
            MAIL_RESPONSE_REWARD = 9001,
	   [global::ProtoBuf.ProtoEnum(Name=@"MAIL_RESPONSE_DELETE", Value=9002)]
            MAIL_RESPONSE_DELETE = 9002,
	   [global::ProtoBuf.ProtoEnum(Name=@"MAIL_RESPONSE_READ", Value=9003)]
            MAIL_RESPONSE_READ = 9003,
	   /// <summary>
	   /// The reconnection codes take the last two values below 10000, 9998 and 9999.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"RECONNECTION_FAILED", Value=9998)]
            RECONNECTION_FAILED = 9998,
	   [global::ProtoBuf.ProtoEnum(Name=@"RECONNECTION_SUCCESS", Value=9999)]
            RECONNECTION_SUCCESS = 9999,
	   /// <summary>
	   /// 10000 is the largest value apart from 50004, and it still fits a two-byte varint. As the
	   /// last member it has no trailing comma, so a member added below it needs a comma here.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"HEART_BEAT", Value=10000)]
            HEART_BEAT = 10000
	}
	
}
