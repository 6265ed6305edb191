/*
 * Declares request, binding, forget, phone-code, player and server-state codes.
 * ServerResponseCode2 repeats every name and value of Define.ResponseCode but carries
 * ProtoContract on the enum itself. The remaining enums are plain, and each has a 0 member that an
 * unset value reads as.
 */
using ProtoBuf;

namespace HttpBean
{
    /// <summary>
    /// PING_SERVER is 0, the default request.
    /// </summary>
    public enum AddressRequestCode
    {
        PING_SERVER = 0,
        DATASERVER = 1,
    }

    /// <summary>
    /// Codes 1 to 7 name specific failures and 8 and 9 the final outcome; Default at 0 is the unset
    /// value.
    /// </summary>
    public enum BindResponseCode
    {
        Default = 0,
        AccountNotExsit = 1,
        PasswordError = 2,
        PhoneNumberError = 3,
        CheckCodeError = 4,
        CheckCodeNotExsit = 5,
        CheckCodeTimeOut = 6,
        CheckCodeErrorToMany = 7,
        BindSuccess = 8,
        BindFailed = 9,
    }

    public enum ForgetResponseCode
    {
        Forget_Default = 0,
        Forget_Get_Check = 1,
        Forget_Change_Success = 2,
    }

    public enum PhoneResponseCode
    {
        Phone_Default = 0,
        Phone_Number_Error = 1,
        Phone_Code_Error = 2,
        Phone_Code_TimeOut = 3,
        Phone_Code_Error_Many = 4,
        Phone_Code_Pass = 5,
        Phone_Code_NOT_Exsit = 6,
        Phone_Code_Account_Registered = 7,
        Phone_Code_Send = 8,
        Phone_Code_System_Error = 9,
    }

    /// <summary>
    /// LOGIN_RESPONSE_SUCCESS shares 5001 with the same-named member of ServerResponseCode2, while
    /// SERVER_BUSY at 0 has the number of ACHIEVEMENT_RESPONSE there, so comparing across the two
    /// enums by number alone confuses these.
    /// </summary>
    public enum PlayerResponseCode
    {
        SERVER_BUSY = 0,
        LOGIN_RESPONSE_SUCCESS = 5001,
    }

    /// <summary>
    /// DATASERVER is 0 here but 1 in AddressRequestCode, so casting between the two enums by number
    /// does not keep the name.
    /// </summary>
    public enum REQUESTSERVERTYPE
    {
        DATASERVER = 0,
        MATCHSERVER = 1,
        PINGSERVER = 2,
    }

    /// <summary>
    /// Values match Define.ResponseCode one for one; changing a number in only one of them makes
    /// the same name stand for different numbers in the two enums.
    /// </summary>
    [ProtoContract]
    public enum ServerResponseCode2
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
        /// As in Define.ResponseCode, this is 50002 and ACCOUNT_ERROR is 50004, outside the 5001 to
        /// 5010 run.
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

    /// <summary>
    /// States run from Normal (0) to Offline (3), and an unset state reads as Normal.
    /// </summary>
    public enum ServerState
    {
        Normal = 0,
        Crowd = 1,
        Hot = 2,
        Offline = 3,
    }
}
