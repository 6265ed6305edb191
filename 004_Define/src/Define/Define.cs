/*
 * Declares the game's shared numeric codes for box kinds, control requests, game results, level
 * and shop actions, item kinds, weapon actions, server kinds and response results. Seven of the
 * ten enums carry protobuf-net's ProtoContract; ResponseCode has ProtoEnum on its members only,
 * and GameResult and ServerType have neither. Nothing here runs, and the types only name numbers.
 */
using ProtoBuf;

namespace Define
{
    /// <summary>
    /// protobuf-net writes a BoxStyle as its number, so changing or reusing a value changes what
    /// earlier encoded data decodes to.
    /// </summary>
    [ProtoContract]
    public enum BoxStyle
    {
        [ProtoEnum]
        FREEBOX = 0,
        [ProtoEnum]
        FIGHTBOX = 1,
        [ProtoEnum]
        WEAPONBOX = 2,
        [ProtoEnum]
        SUPERBOX = 3,
        [ProtoEnum]
        HEROBOX = 4,
        [ProtoEnum]
        SHOPBOX = 5,
        [ProtoEnum]
        WINBOX = 6,
        [ProtoEnum]
        ACHIEVEMENTBOX = 7,
        [ProtoEnum]
        SMALLSUPPLY = 8,
        [ProtoEnum]
        MIDDLESUPPLY = 9,
        [ProtoEnum]
        BIGSUPPLY = 10,
        [ProtoEnum]
        SUPERSUPPLY = 11,
        [ProtoEnum]
        FAMEBOX = 12,
    }

    /// <summary>
    /// Values run 0 to 21 without gaps; a new state appended at 22 leaves every existing encoded
    /// value unchanged.
    /// </summary>
    [ProtoContract]
    public enum ControlState
    {
        [ProtoEnum]
        READY = 0,
        [ProtoEnum]
        ACHIEVEMENT = 1,
        [ProtoEnum]
        PLAY = 2,
        [ProtoEnum]
        NAME = 3,
        [ProtoEnum]
        FRIEND = 4,
        [ProtoEnum]
        FINDFRIEND = 5,
        [ProtoEnum]
        SGIN = 6,
        [ProtoEnum]
        RANK = 7,
        [ProtoEnum]
        RENAME = 8,
        [ProtoEnum]
        GAMBLING = 9,
        [ProtoEnum]
        MATCHING = 10,
        [ProtoEnum]
        ROLESETS = 11,
        [ProtoEnum]
        SETTLEMENT = 12,
        [ProtoEnum]
        ADDHONOR = 13,
        [ProtoEnum]
        GETBOX = 14,
        [ProtoEnum]
        SETTITLE = 15,
        [ProtoEnum]
        TESTDATAGET = 16,
        [ProtoEnum]
        BOXFRESH = 17,
        [ProtoEnum]
        FIGHTCONFIG = 18,
        [ProtoEnum]
        HEROCONFIG = 19,
        [ProtoEnum]
        INIT_USER = 20,
        [ProtoEnum]
        BUY_THINGS = 21,
    }

    /// <summary>
    /// Escape is 0, so an unset GameResult reads as Escape.
    /// </summary>
    public enum GameResult
    {
        Escape = 0,
        Defeat = 1,
    }

    [ProtoContract]
    public enum LevelState
    {
        [ProtoEnum]
        ENTER_LEVEL = 0,
        [ProtoEnum]
        _SETTLEMENT = 1,
        [ProtoEnum]
        UP_LEVEL = 2,
    }

    [ProtoContract]
    public enum Page
    {
        [ProtoEnum]
        SHOP = 0,
        [ProtoEnum]
        SUPPLYPAGE = 1,
        [ProtoEnum]
        PAYPAGE = 2,
    }

    /// <summary>
    /// PROP at 0 is the default, and NOTHING at 18 is the highest value.
    /// </summary>
    [ProtoContract]
    public enum PropKind
    {
        [ProtoEnum]
        PROP = 0,
        [ProtoEnum]
        FAME = 1,
        [ProtoEnum]
        BOX = 2,
        [ProtoEnum]
        HERO = 3,
        [ProtoEnum]
        TOWER = 4,
        [ProtoEnum]
        SUPPLY = 5,
        [ProtoEnum]
        COLORING = 6,
        [ProtoEnum]
        SKIN = 7,
        [ProtoEnum]
        WEAPON = 8,
        [ProtoEnum]
        TITLE = 9,
        [ProtoEnum]
        SHOPLIST = 10,
        [ProtoEnum]
        GOLDCOIN = 11,
        [ProtoEnum]
        AD = 12,
        [ProtoEnum]
        HONOR = 13,
        [ProtoEnum]
        SUPPLY_BOX = 14,
        [ProtoEnum]
        TALENT = 15,
        [ProtoEnum]
        ENERGY = 16,
        [ProtoEnum]
        RUBY = 17,
        [ProtoEnum]
        NOTHING = 18,
    }

    /// <summary>
    /// Codes are grouped by leading digits: 1xxx for ad and refresh results, 2xxx for business,
    /// weapon (21xx), box (22xx) and PVE (23xx), 3xxx for coin and time checks, 4xxx for game
    /// control, with 41xx holding failed or alternate outcomes and 4999 for UNKNOW, 5xxx for login,
    /// and the low values 0 to 10 for whole response kinds.
    /// </summary>
    public enum ResponseCode
    {
        [ProtoEnum]
        ACHIEVEMENT_RESPONSE = 0,
        [ProtoEnum]
        AD_RESPONSE = 1,
        [ProtoEnum]
        AD_RESPONSE_SUCCESS = 1001,
        [ProtoEnum]
        AD_RESPONSE_NOT_FINISHED = 1002,
        [ProtoEnum]
        FRESH_SUCCESS = 1003,
        [ProtoEnum]
        BUSINESS_SUCCESS = 2001,
        [ProtoEnum]
        BUSINESS_FAILED = 2002,
        [ProtoEnum]
        BUSINESS_GOOD_SELL_OUT = 2003,
        [ProtoEnum]
        WEAPON_UPDATE = 2103,
        [ProtoEnum]
        WEAPON_SELL = 2104,
        [ProtoEnum]
        WEAPON_NOT_EXIST = 2105,
        [ProtoEnum]
        WEAPON_EXP_FULL = 2106,
        [ProtoEnum]
        BOX_RESPONSE = 2201,
        [ProtoEnum]
        BOX_RESPONSE_NOT_EXIST = 2202,
        [ProtoEnum]
        PVE_SUCCESS_ENTER = 2300,
        [ProtoEnum]
        PVE_UP_TECHNOLOGY_NOT_EXSIT = 2301,
        [ProtoEnum]
        PVE_LEVEL_NOT_ACTIVE = 2302,
        [ProtoEnum]
        PVE_LEVEL_CANT_ACTIVE = 2303,
        /// <summary>
        /// This member is 2305 though declared before 2304; only the assigned numbers matter, not
        /// the declaration order.
        /// </summary>
        [ProtoEnum]
        PVE_LEVEL_NOT_ENOUGH_ENERGY = 2305,
        [ProtoEnum]
        PVE_UP_TECHNOLOGY_SUCCESS = 2304,
        [ProtoEnum]
        PVE_SETTLEMENT_SUCCESS = 2306,
        [ProtoEnum]
        PVE_SETTLEMENT_NO_POWER = 2307,
        [ProtoEnum]
        PVE_SETTLEMENT_DATA_EXCEPTION = 2308,
        [ProtoEnum]
        PVE_UP_TECHNOLOGY_MAX = 2309,
        [ProtoEnum]
        GOLDCOIN_NOT_ENOUGHT = 3001,
        [ProtoEnum]
        TIME_NOT_FINISHED = 3002,
        [ProtoEnum]
        GAMECONTROL_RESPONSE_RANK = 4001,
        [ProtoEnum]
        GAMECONTROL_RESPONSE_RENAME = 4002,
        [ProtoEnum]
        GAMECONTROL_RESPONSE_DATAILLEGAL = 4003,
        [ProtoEnum]
        GAMECONTROL_RESPONSE_FIGHTCONFIG = 4004,
        [ProtoEnum]
        GAMECONTROL_RESPONSE_HEROCONFIG = 4005,
        [ProtoEnum]
        GAMECONTROL_RESPONSE_ACHIEVEMENT = 4006,
        [ProtoEnum]
        GAMECONTROL_RESPONSE_INIT_USER = 4007,
        [ProtoEnum]
        GAMECONTROL_RESPONSE_SETTITLE = 4008,
        [ProtoEnum]
        GAMECONTROL_RESPONSE_BOXFRESH = 4009,
        [ProtoEnum]
        GAMECONTROL_RESPONSE_BUY_THINGS = 4010,
        [ProtoEnum]
        GAMECONTROL_RESPONSE_RANK_LOST = 4101,
        [ProtoEnum]
        GAMECONTROL_RESPONSE_RENAME_ILLEGAL = 4102,
        [ProtoEnum]
        GAMECONTROL_RESPONSE_FIGHTCONFIG_FAILED = 4103,
        [ProtoEnum]
        GAMECONTROL_RESPONSE_HEROCONFIG_FAILED = 4104,
        [ProtoEnum]
        GAMECONTROL_RESPONSE_ACHIEVEMENT_UNFINISHED = 4105,
        [ProtoEnum]
        GAMECONTROL_RESPONSE_ACHIEVEMENT_FINISHED = 4106,
        [ProtoEnum]
        GAMECONTROL_RESPONSE_INIT_USER_NOT_NEW_PLAYER = 4107,
        [ProtoEnum]
        GAMECONTROL_RESPONSE_SETTITLE_FAILED = 4108,
        [ProtoEnum]
        GAMECONTROL_RESPONSE_BOXFRESH_FAILED = 4109,
        [ProtoEnum]
        GAMECONTROL_RESPONSE_UNKNOW = 4999,
        [ProtoEnum]
        LOGIN_RESPONSE_SUCCESS = 5001,
        /// <summary>
        /// This value is 50002, five digits, and ACCOUNT_ERROR below is 50004, so a check for the
        /// 5001 to 5010 login run matches neither.
        /// </summary>
        [ProtoEnum]
        LOGIN_RESPONSE_UNKONW_ERROR = 50002,
        [ProtoEnum]
        LOGIN_RESPONSE_PASSWORD_ERROR = 5003,
        [ProtoEnum]
        LOGIN_RESPONSE_ACCOUNT_ERROR = 50004,
        [ProtoEnum]
        LOGIN_RESPONSE_ACCOUNT_EXIST = 5005,
        [ProtoEnum]
        LOGIN_RESPONSE_ACCOUNT_ILLEGAL = 5006,
        [ProtoEnum]
        LOGIN_RESPONSE_PASSWORD_ILLEGAL = 5007,
        [ProtoEnum]
        LOGIN_RESPONSE_ACCOUNT_UNLOGIN = 5008,
        [ProtoEnum]
        LOGIN_RESPONSE_ACCOUNT_LOGIN = 5009,
        [ProtoEnum]
        LOGIN_RESPONSE_NOPOWER = 5010,
        /// <summary>
        /// MANAGER_RESPONSE through REWARDROTE_RESPONSE take 6 to 10, the low numbers after
        /// AD_RESPONSE (1) and below the four-digit codes.
        /// </summary>
        [ProtoEnum]
        MANAGER_RESPONSE = 6,
        [ProtoEnum]
        MATCHRESPONSE = 7,
        [ProtoEnum]
        PAY_RESPONSE = 8,
        [ProtoEnum]
        REGISTER_RESPONSE = 9,
        [ProtoEnum]
        REWARDROTE_RESPONSE = 10,
    }

    public enum ServerType
    {
        ACCOUNT = 0,
        SQL = 1,
        PVP = 2,
    }

    /// <summary>
    /// Values 0 to 5 are contiguous, and SUPPLYBOX at 0 is the default.
    /// </summary>
    [ProtoContract]
    public enum ShopCode
    {
        [ProtoEnum]
        SUPPLYBOX = 0,
        [ProtoEnum]
        FRESH = 1,
        [ProtoEnum]
        INIT = 2,
        [ProtoEnum]
        BUY = 3,
        [ProtoEnum]
        GOLDFRESH = 4,
        [ProtoEnum]
        ADFRESH = 5,
    }

    /// <summary>
    /// UPRANK is 0, so an unset WeaponState reads as UPRANK.
    /// </summary>
    [ProtoContract]
    public enum WeaponState
    {
        [ProtoEnum]
        UPRANK = 0,
        [ProtoEnum]
        SELL = 1,
    }
}
