/*
 * Maps DataServerMessage values to and from protobuf-net's wire format inside a partial TypeModel.
 * A flat table turns ResponseCode wire numbers into members. RoleInfo and ServerInfo objects are
 * written field by field. RoleInfo is read back field by field, and so are the
 * ProtoWeaponInfoEntry items nested in it, which pass their Weapon payload to the Weapon overloads
 * of Write and Read. Writers skip any field that still holds its default value and add stored
 * extension data last. Readers create their target object only when the first field arrives. Every
 * nested message sits between a StartSubItem and EndSubItem pair that shares one token.
 */
using System.Collections.Generic;
using DataServerMessage;
using ProtoBuf;

public sealed partial class ProtobufSerializerse : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads one varint from the reader's current field and returns the matching ResponseCode
    /// member. The value parameter is not consulted, so the result depends only on the number read.
    /// Callers must already have consumed the field header, because this method reads just the
    /// value.
    /// </summary>
    private static global::DataServerMessage.ResponseCode Read(global::DataServerMessage.ResponseCode value, global::ProtoBuf.ProtoReader source)
    {
        // Only a placeholder to satisfy definite assignment: every matched case overwrites it, and
        // the default branch hands off to ThrowEnumException instead of returning it.
        global::DataServerMessage.ResponseCode result = default;

        // The number read is the wire value. The switch ties each wire value to a member
        // explicitly, so the mapping holds whatever numeric values the C# enum members carry.
        int num = source.ReadInt32();
        // Matching is by value, so the order of the case labels does not matter. Any integer
        // without a label falls to the default branch, including values that sit in gaps between
        // the groups below.
        switch (num)
        {
            // A wire value of 0 yields RESPONSE_Default. It is the lowest label in the table, and
            // negative numbers have no case.
            case 0:
                {
                    result = global::DataServerMessage.ResponseCode.RESPONSE_Default;
                    break;
                }

            // Wire values 1001 to 1003 form one contiguous group; 1000 and 1004 have no case.
            case 1001:
                {
                    result = global::DataServerMessage.ResponseCode.AD_RESPONSE_SUCCESS;
                    break;
                }

            case 1002:
                {
                    result = global::DataServerMessage.ResponseCode.AD_RESPONSE_NOT_FINISHED;
                    break;
                }

            case 1003:
                {
                    result = global::DataServerMessage.ResponseCode.FRESH_SUCCESS;
                    break;
                }

            // Wire values 2001 to 2007 form the BUSINESS group. For example, 2003 maps to
            // BUSINESS_GOOD_SELL_OUT and 2008 reaches the default branch.
            case 2001:
                {
                    result = global::DataServerMessage.ResponseCode.BUSINESS_SUCCESS;
                    break;
                }

            case 2002:
                {
                    result = global::DataServerMessage.ResponseCode.BUSINESS_FAILED;
                    break;
                }

            case 2003:
                {
                    result = global::DataServerMessage.ResponseCode.BUSINESS_GOOD_SELL_OUT;
                    break;
                }

            case 2004:
                {
                    result = global::DataServerMessage.ResponseCode.BUSINESS_PAY_KEY;
                    break;
                }

            case 2005:
                {
                    result = global::DataServerMessage.ResponseCode.BUSINESS_PAY_SUCCESS;
                    break;
                }

            case 2006:
                {
                    result = global::DataServerMessage.ResponseCode.BUSINESS_SUPPLY_SUCCESS;
                    break;
                }

            case 2007:
                {
                    result = global::DataServerMessage.ResponseCode.BUSINESS_UNLOCK_HERO;
                    break;
                }

            // The WEAPON group runs from 2103 to 2120. Values 2100 to 2102 have no case, so
            // reading 2101 ends in the enum exception, not in a weapon member.
            case 2103:
                {
                    result = global::DataServerMessage.ResponseCode.WEAPON_UPDATE;
                    break;
                }

            case 2104:
                {
                    result = global::DataServerMessage.ResponseCode.WEAPON_SELL;
                    break;
                }

            case 2105:
                {
                    result = global::DataServerMessage.ResponseCode.WEAPON_NOT_EXIST;
                    break;
                }

            case 2106:
                {
                    result = global::DataServerMessage.ResponseCode.WEAPON_EXP_FULL;
                    break;
                }

            case 2107:
                {
                    result = global::DataServerMessage.ResponseCode.WEAPON_CANT_UPEXP;
                    break;
                }

            case 2108:
                {
                    result = global::DataServerMessage.ResponseCode.WEAPON_MAGIC_CHANGE;
                    break;
                }

            case 2109:
                {
                    // Trace: a varint of 2109 stops here and returns WEAPON_THAWING.
                    result = global::DataServerMessage.ResponseCode.WEAPON_THAWING;
                    break;
                }

            case 2110:
                {
                    result = global::DataServerMessage.ResponseCode.WEAPON_LIQUID_NOT_ENOUGH;
                    break;
                }

            case 2111:
                {
                    result = global::DataServerMessage.ResponseCode.WEAPON_USE_FAILED;
                    break;
                }

            case 2112:
                {
                    result = global::DataServerMessage.ResponseCode.WEAPON_USE;
                    break;
                }

            case 2113:
                {
                    result = global::DataServerMessage.ResponseCode.WEAPON_MAGIC_CHANGE_FAILED;
                    break;
                }

            case 2114:
                {
                    result = global::DataServerMessage.ResponseCode.WEAPON_CHIP_FAILED;
                    break;
                }

            case 2115:
                {
                    result = global::DataServerMessage.ResponseCode.WEAPON_CUBE_USE;
                    break;
                }

            case 2116:
                {
                    result = global::DataServerMessage.ResponseCode.WEAPON_CHIP_USE;
                    break;
                }

            case 2117:
                {
                    result = global::DataServerMessage.ResponseCode.WEAPON_MAGIC_STONE;
                    break;
                }

            case 2118:
                {
                    result = global::DataServerMessage.ResponseCode.WEAPON_RESET_FAILED;
                    break;
                }

            case 2119:
                {
                    result = global::DataServerMessage.ResponseCode.WEAPON_RESET;
                    break;
                }

            case 2120:
                {
                    result = global::DataServerMessage.ResponseCode.WEAPON_MAGIC_STONE_FAILED;
                    break;
                }

            // BOX codes occupy 2201 to 2205 with no gaps; 2200 and 2206 fall through to the
            // default branch.
            case 2201:
                {
                    result = global::DataServerMessage.ResponseCode.BOX_RESPONSE;
                    break;
                }

            case 2202:
                {
                    result = global::DataServerMessage.ResponseCode.BOX_RESPONSE_NOT_EXIST;
                    break;
                }

            case 2203:
                {
                    result = global::DataServerMessage.ResponseCode.BOX_RESPONSE_STARTTIME;
                    break;
                }

            case 2204:
                {
                    result = global::DataServerMessage.ResponseCode.BOX_RESPONSE_OPEN;
                    break;
                }

            case 2205:
                {
                    result = global::DataServerMessage.ResponseCode.BOX_RESPONSE_NOT_FINISHED;
                    break;
                }

            // PVE codes cover 2300 to 2309. The 2305 label comes before 2304 in source order, but
            // since the switch matches by value each number still reaches its own member.
            case 2300:
                {
                    result = global::DataServerMessage.ResponseCode.PVE_SUCCESS_ENTER;
                    break;
                }

            case 2301:
                {
                    result = global::DataServerMessage.ResponseCode.PVE_UP_TECHNOLOGY_NOT_EXSIT;
                    break;
                }

            case 2302:
                {
                    result = global::DataServerMessage.ResponseCode.PVE_LEVEL_NOT_ACTIVE;
                    break;
                }

            case 2303:
                {
                    result = global::DataServerMessage.ResponseCode.PVE_LEVEL_CANT_ACTIVE;
                    break;
                }

            case 2305:
                {
                    result = global::DataServerMessage.ResponseCode.PVE_LEVEL_NOT_ENOUGH_ENERGY;
                    break;
                }

            case 2304:
                {
                    result = global::DataServerMessage.ResponseCode.PVE_UP_TECHNOLOGY_SUCCESS;
                    break;
                }

            case 2306:
                {
                    result = global::DataServerMessage.ResponseCode.PVE_SETTLEMENT_SUCCESS;
                    break;
                }

            case 2307:
                {
                    result = global::DataServerMessage.ResponseCode.PVE_SETTLEMENT_NO_POWER;
                    break;
                }

            case 2308:
                {
                    result = global::DataServerMessage.ResponseCode.PVE_SETTLEMENT_DATA_EXCEPTION;
                    break;
                }

            case 2309:
                {
                    result = global::DataServerMessage.ResponseCode.PVE_UP_TECHNOLOGY_MAX;
                    break;
                }

            // 2401 is the only label in the 2400 range, so any neighbour such as 2400 or 2402
            // throws.
            case 2401:
                {
                    result = global::DataServerMessage.ResponseCode.GOOD_NOT_ENOUTH;
                    break;
                }

            // 3001 and 3002 are the only labels in the 3000 range.
            case 3001:
                {
                    result = global::DataServerMessage.ResponseCode.GOLDCOIN_NOT_ENOUGHT;
                    break;
                }

            case 3002:
                {
                    result = global::DataServerMessage.ResponseCode.TIME_NOT_FINISHED;
                    break;
                }

            // GAMECONTROL codes start at 4001 and run without gaps to 4013. The failure-style
            // counterparts start again at 4101, so 4014 to 4100 have no case.
            case 4001:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_RANK;
                    break;
                }

            case 4002:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_RENAME;
                    break;
                }

            case 4003:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_DATAILLEGAL;
                    break;
                }

            case 4004:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_FIGHTCONFIG;
                    break;
                }

            case 4005:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_HEROCONFIG;
                    break;
                }

            case 4006:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_ACHIEVEMENT;
                    break;
                }

            case 4007:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_INIT_USER;
                    break;
                }

            case 4008:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_SETTITLE;
                    break;
                }

            case 4009:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_BOXFRESH;
                    break;
                }

            case 4010:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_BUY_THINGS;
                    break;
                }

            case 4011:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_NAME;
                    break;
                }

            case 4012:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_RANK_WIN;
                    break;
                }

            case 4013:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_RANK_FAME;
                    break;
                }

            // 4101 to 4112 are contiguous. For example, 4105 yields
            // GAMECONTROL_RESPONSE_ACHIEVEMENT_UNFINISHED.
            case 4101:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_RANK_LOST;
                    break;
                }

            case 4102:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_RENAME_ILLEGAL;
                    break;
                }

            case 4103:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_FIGHTCONFIG_FAILED;
                    break;
                }

            case 4104:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_HEROCONFIG_FAILED;
                    break;
                }

            case 4105:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_ACHIEVEMENT_UNFINISHED;
                    break;
                }

            case 4106:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_ACHIEVEMENT_FINISHED;
                    break;
                }

            case 4107:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_INIT_USER_NOT_NEW_PLAYER;
                    break;
                }

            case 4108:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_SETTITLE_FAILED;
                    break;
                }

            case 4109:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_BOXFRESH_FAILED;
                    break;
                }

            case 4110:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_FIGHTSERVER;
                    break;
                }

            case 4111:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_DELETETITLE;
                    break;
                }

            case 4112:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_HEROPOSITION_NOT_ENOUGH;
                    break;
                }

            // 4200, 4201 and 4300 to 4302 are small separate groups; values such as 4202 or 4303
            // reach the default branch.
            case 4200:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_ICONCHANGE;
                    break;
                }

            case 4201:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_ICONCANTUSER;
                    break;
                }

            case 4300:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_NEW_PLAYER;
                    break;
                }

            case 4301:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_NEW_PLAYER_PASSED;
                    break;
                }

            case 4302:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_NEW_PLAYER_HIT_COIN;
                    break;
                }

            // The TECHNOLOGY codes run from 4400 to 4407. 4999 below is a lone label above them.
            case 4400:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_TECHNOLOGY_TIMER_START;
                    break;
                }

            case 4401:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_TECHNOLOGY_FINISHED;
                    break;
                }

            case 4402:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_TECHNOLOGY_PERPOSITION;
                    break;
                }

            case 4403:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_TECHNOLOGY_RANK_NOT_ENOUGH;
                    break;
                }

            case 4404:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_TECHNOLOGY_TIMER;
                    break;
                }

            case 4405:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_TECHNOLOGY_TIMER_FINISHED;
                    break;
                }

            case 4406:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_TECHNOLOGY_TIMER_NOT_FINISHED;
                    break;
                }

            case 4407:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_TECHNOLOGY_TIMER_AD_SUCCESS;
                    break;
                }

            case 4999:
                {
                    result = global::DataServerMessage.ResponseCode.GAMECONTROL_RESPONSE_UNKNOW;
                    break;
                }

            // LOGIN codes use 5001 to 5003 and 5005 to 5012. The account-error member sits on the
            // label 50004, so an incoming 5004 matches nothing and reaches the default branch,
            // while 50004 yields that member.
            case 5001:
                {
                    result = global::DataServerMessage.ResponseCode.LOGIN_RESPONSE_SUCCESS;
                    break;
                }

            case 5002:
                {
                    result = global::DataServerMessage.ResponseCode.LOGIN_RESPONSE_UNKONW_ERROR;
                    break;
                }

            case 5003:
                {
                    result = global::DataServerMessage.ResponseCode.LOGIN_RESPONSE_PASSWORD_ERROR;
                    break;
                }

            case 50004:
                {
                    result = global::DataServerMessage.ResponseCode.LOGIN_RESPONSE_ACCOUNT_ERROR;
                    break;
                }

            case 5005:
                {
                    result = global::DataServerMessage.ResponseCode.LOGIN_RESPONSE_ACCOUNT_EXIST;
                    break;
                }

            case 5006:
                {
                    result = global::DataServerMessage.ResponseCode.LOGIN_RESPONSE_ACCOUNT_ILLEGAL;
                    break;
                }

            case 5007:
                {
                    result = global::DataServerMessage.ResponseCode.LOGIN_RESPONSE_PASSWORD_ILLEGAL;
                    break;
                }

            case 5008:
                {
                    result = global::DataServerMessage.ResponseCode.LOGIN_RESPONSE_ACCOUNT_UNLOGIN;
                    break;
                }

            case 5009:
                {
                    result = global::DataServerMessage.ResponseCode.LOGIN_RESPONSE_ACCOUNT_LOGIN;
                    break;
                }

            case 5010:
                {
                    result = global::DataServerMessage.ResponseCode.LOGIN_RESPONSE_NOPOWER;
                    break;
                }

            case 5011:
                {
                    result = global::DataServerMessage.ResponseCode.LOGIN_UNALLOW;
                    break;
                }

            case 5012:
                {
                    result = global::DataServerMessage.ResponseCode.LOGIN_RESPONSE_FIGHTING;
                    break;
                }

            // A few members use single-digit wire values: 6, 8, 9 and 10. Values 1 to 5 and 7 have
            // no label.
            case 6:
                {
                    result = global::DataServerMessage.ResponseCode.MANAGER_RESPONSE;
                    break;
                }

            // 7000 to 7008 are contiguous, covering the match, fight-registration and settlement
            // results.
            case 7000:
                {
                    result = global::DataServerMessage.ResponseCode.MATCHRESPONSE;
                    break;
                }

            case 7001:
                {
                    result = global::DataServerMessage.ResponseCode.MATCHRESPONSE_FAILED;
                    break;
                }

            case 7002:
                {
                    result = global::DataServerMessage.ResponseCode.FIGHT_SETTLEMENT;
                    break;
                }

            case 7003:
                {
                    result = global::DataServerMessage.ResponseCode.FIGHT_REGISTER_SUCCESS;
                    break;
                }

            case 7004:
                {
                    result = global::DataServerMessage.ResponseCode.SETTLEMENT_GAME_INIT;
                    break;
                }

            case 7005:
                {
                    result = global::DataServerMessage.ResponseCode.SETTLEMENT_GAME_FINSHED;
                    break;
                }

            case 7006:
                {
                    result = global::DataServerMessage.ResponseCode.SETTLEMENT_GAME_FRESH;
                    break;
                }

            case 7007:
                {
                    result = global::DataServerMessage.ResponseCode.SETTLEMENT_GAME_LOST;
                    break;
                }

            case 7008:
                {
                    result = global::DataServerMessage.ResponseCode.SETTLEMENT_GAME_BOXOPEN;
                    break;
                }

            case 8:
                {
                    result = global::DataServerMessage.ResponseCode.PAY_RESPONSE;
                    break;
                }

            case 9:
                {
                    result = global::DataServerMessage.ResponseCode.REGISTER_RESPONSE;
                    break;
                }

            case 10:
                {
                    result = global::DataServerMessage.ResponseCode.REWARDROTE_RESPONSE;
                    break;
                }

            // SERVER codes occupy 6000 to 6003, which sit numerically below the 7000 group listed
            // above them.
            case 6000:
                {
                    result = global::DataServerMessage.ResponseCode.SERVER_LINK_SUCCESS;
                    break;
                }

            case 6001:
                {
                    result = global::DataServerMessage.ResponseCode.SERVER_LINK_FAILED;
                    break;
                }

            case 6002:
                {
                    result = global::DataServerMessage.ResponseCode.SERVER_OVERLOAD;
                    break;
                }

            case 6003:
                {
                    result = global::DataServerMessage.ResponseCode.SERVER_WILL_STOP;
                    break;
                }

            // 8000, the 9000 to 9003 mail group, 9998, 9999 and 10000 are the remaining labels;
            // 10000 is the largest value this table accepts.
            case 8000:
                {
                    result = global::DataServerMessage.ResponseCode.OTHER_DEVICE_LOGIN;
                    break;
                }

            case 9000:
                {
                    result = global::DataServerMessage.ResponseCode.MAIL_RESPONSE;
                    break;
                }

            case 9001:
                {
                    result = global::DataServerMessage.ResponseCode.MAIL_RESPONSE_REWARD;
                    break;
                }

            case 9002:
                {
                    result = global::DataServerMessage.ResponseCode.MAIL_RESPONSE_DELETE;
                    break;
                }

            case 9003:
                {
                    result = global::DataServerMessage.ResponseCode.MAIL_RESPONSE_READ;
                    break;
                }

            case 9998:
                {
                    result = global::DataServerMessage.ResponseCode.RECONNECTION_FAILED;
                    break;
                }

            case 9999:
                {
                    result = global::DataServerMessage.ResponseCode.RECONNECTION_SUCCESS;
                    break;
                }

            case 10000:
                {
                    result = global::DataServerMessage.ResponseCode.HEART_BEAT;
                    break;
                }

            // Any unlisted number goes to ThrowEnumException with the enum type and the raw value,
            // so the failure names both. The trailing break only satisfies the compiler's switch
            // rules.
            default:
                source.ThrowEnumException(typeof(global::DataServerMessage.ResponseCode), num); break;
        }

        // Reached only after a case matched, so result always holds the member for num here.
        return result;
    }

    /// <summary>
    /// Writes a RoleInfo's fields as protobuf fields 1 to 6 in ascending order. Each present field
    /// gets a header (number plus wire type) followed by its value. The caller owns the surrounding
    /// framing, whether that is a root stream or a sub-item opened by an enclosing Write.
    /// </summary>
    private static void Write(global::DataServerMessage.RoleInfo instance, global::ProtoBuf.ProtoWriter dest)
    {
        // The exact-type check rejects derived classes. Their extra members would not be written
        // by this fixed field list, so ThrowUnexpectedSubtype is raised instead.
        if ((((object)instance).GetType() != typeof(global::DataServerMessage.RoleInfo)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::DataServerMessage.RoleInfo), ((object)instance).GetType());
        }
        {
            // Field 1 holds the hero type. Sniper is treated as the default and produces no bytes
            // at all, so a reader that never sees field 1 keeps its own initial value.
            global::DataServerMessage.HeroType val = instance.ProtoID;
            if ((val != global::DataServerMessage.HeroType.Sniper))
            {
                // The header must precede the value. Writing a value with no header would shift
                // every later field when the stream is read.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                // Each HeroType member is written as an explicit ordinal from 0 to 9, the same
                // table that Read uses when it rebuilds the enum. For example, Bowman goes out as
                // 5.
                switch (val)
                {
                    case global::DataServerMessage.HeroType.Sniper:
                        {
                            global::ProtoBuf.ProtoWriter.WriteInt32(((int)0), dest);
                            break;
                        }

                    case global::DataServerMessage.HeroType.Revolver:
                        {
                            global::ProtoBuf.ProtoWriter.WriteInt32(((int)1), dest);
                            break;
                        }

                    case global::DataServerMessage.HeroType.Bazooka:
                        {
                            global::ProtoBuf.ProtoWriter.WriteInt32(((int)2), dest);
                            break;
                        }

                    case global::DataServerMessage.HeroType.Ninjia:
                        {
                            global::ProtoBuf.ProtoWriter.WriteInt32(((int)3), dest);
                            break;
                        }

                    case global::DataServerMessage.HeroType.Firemagic:
                        {
                            global::ProtoBuf.ProtoWriter.WriteInt32(((int)4), dest);
                            break;
                        }

                    case global::DataServerMessage.HeroType.Bowman:
                        {
                            global::ProtoBuf.ProtoWriter.WriteInt32(((int)5), dest);
                            break;
                        }

                    case global::DataServerMessage.HeroType.Police:
                        {
                            global::ProtoBuf.ProtoWriter.WriteInt32(((int)6), dest);
                            break;
                        }

                    case global::DataServerMessage.HeroType.Blackman:
                        {
                            global::ProtoBuf.ProtoWriter.WriteInt32(((int)7), dest);
                            break;
                        }

                    case global::DataServerMessage.HeroType.Clown:
                        {
                            global::ProtoBuf.ProtoWriter.WriteInt32(((int)8), dest);
                            break;
                        }

                    case global::DataServerMessage.HeroType.Qigong:
                        {
                            global::ProtoBuf.ProtoWriter.WriteInt32(((int)9), dest);
                            break;
                        }

                    // A HeroType value outside the ten listed members cannot be encoded, so the
                    // writer raises an enum exception instead of emitting an arbitrary number.
                    default:
                        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val); break;
                }

            }
        }
        {
            // Field 2 is written only when non-zero. A skin of 0 and an absent field read back the
            // same way.
            int val = instance.ProtoCurrentSkin;
            if ((val != ((int)0)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // Field 3 is a 64-bit varint. A value of 0 is skipped just like the int fields.
            long val = instance.ProtoCurrentWeapon;
            if ((val != ((long)0)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(val, dest);
            }
        }
        {
            // Field 4 is written unpacked: every element gets its own header. A null list and an
            // empty list both emit nothing. A list of {3, 7} becomes two field-4 headers, each
            // followed by one varint.
            global::System.Collections.Generic.List<int> val = instance.ProtoSkinInfo;
            if ((val != null))
            {
                global::System.Collections.Generic.List<int> list = val;
                foreach (int item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
        }
        {
            // Field 5 appears only when true, so false and absence are indistinguishable on the
            // wire.
            bool val = instance.ProtoisLock;
            if ((val != ((bool)false)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
            }
        }
        {
            // Field 6 repeats once per weapon entry. Each entry is a length-delimited sub-message,
            // which is why the wire type is String rather than Variant.
            global::System.Collections.Generic.List<global::DataServerMessage.RoleInfo.ProtoWeaponInfoEntry> val = instance.ProtoWeaponInfo;
            if ((val != null))
            {
                global::System.Collections.Generic.List<global::DataServerMessage.RoleInfo.ProtoWeaponInfoEntry> list = val;
                foreach (global::DataServerMessage.RoleInfo.ProtoWeaponInfoEntry item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem opens the length-prefixed region for this entry. The token it
                    // returns must be passed to the matching EndSubItem, and nesting must stay
                    // balanced.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    // Overload resolution sends this to the ProtoWeaponInfoEntry writer, not back
                    // into this method.
                    Write(item, dest);
                    // Closing the sub-item fixes the length prefix for the entry. Skipping it
                    // would leave the entry's bytes unframed for every reader.
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        // Unknown fields kept from an earlier read are written after the known ones, so a
        // read-then-write round trip does not lose them.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)instance), dest);
    }
    /// <summary>
    /// Reads a RoleInfo from the current message until its fields run out. If instance is null, a
    /// new one is created on the first field. Otherwise fields are merged into the passed object,
    /// overwriting scalars and appending to lists.
    /// </summary>
    private static global::DataServerMessage.RoleInfo Read(global::DataServerMessage.RoleInfo instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. A positive value is the field number just read.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // Every case repeats this lazy creation, so the object is only allocated once
                    // the first field, known or unknown, arrives.
                    if ((instance == null))
                    {
                        instance = new global::DataServerMessage.RoleInfo();
                        // NoteObject registers the freshly created instance with the reader before
                        // any of its fields are filled in.
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    {
                        // Starts at Sniper. Every recognised ordinal overwrites it, and anything
                        // else throws, so Sniper is stored only for ordinal 0.
                        global::DataServerMessage.HeroType num = global::DataServerMessage.HeroType.Sniper;
                        // The ordinal is the same 0 to 9 scheme that Write emits. A varint of 9
                        // becomes Qigong.
                        int ordinal = source.ReadInt32();
                        switch (ordinal)
                        {
                            case ((int)0):
                                {
                                    num = global::DataServerMessage.HeroType.Sniper;
                                    break;
                                }

                            case ((int)1):
                                {
                                    num = global::DataServerMessage.HeroType.Revolver;
                                    break;
                                }

                            case ((int)2):
                                {
                                    num = global::DataServerMessage.HeroType.Bazooka;
                                    break;
                                }

                            case ((int)3):
                                {
                                    num = global::DataServerMessage.HeroType.Ninjia;
                                    break;
                                }

                            case ((int)4):
                                {
                                    num = global::DataServerMessage.HeroType.Firemagic;
                                    break;
                                }

                            case ((int)5):
                                {
                                    num = global::DataServerMessage.HeroType.Bowman;
                                    break;
                                }

                            case ((int)6):
                                {
                                    num = global::DataServerMessage.HeroType.Police;
                                    break;
                                }

                            case ((int)7):
                                {
                                    num = global::DataServerMessage.HeroType.Blackman;
                                    break;
                                }

                            case ((int)8):
                                {
                                    num = global::DataServerMessage.HeroType.Clown;
                                    break;
                                }

                            case ((int)9):
                                {
                                    num = global::DataServerMessage.HeroType.Qigong;
                                    break;
                                }

                            default:
                                source.ThrowEnumException(typeof(global::DataServerMessage.HeroType), ordinal); break;
                        }

                        // A repeated field 1 simply overwrites the earlier value, so the last
                        // occurrence wins.
                        instance.ProtoID = num;
                    }
                    break;
                case 2:
                    if ((instance == null))
                    {
                        instance = new global::DataServerMessage.RoleInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Last occurrence wins here as well; there is no accumulation of scalar
                    // fields.
                    instance.ProtoCurrentSkin = source.ReadInt32();
                    break;
                case 3:
                    if ((instance == null))
                    {
                        instance = new global::DataServerMessage.RoleInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Read as 64-bit to match WriteInt64 in the writer.
                    instance.ProtoCurrentWeapon = source.ReadInt64();
                    break;
                case 4:
                    if ((instance == null))
                    {
                        instance = new global::DataServerMessage.RoleInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    {
                        // Starts from the object's existing list so that repeated runs of field 4
                        // append to what is already there. A fresh list is made only when the
                        // property is null.
                        global::System.Collections.Generic.List<int> list = instance.ProtoSkinInfo;
                        if ((list == null))
                        {
                            list = new global::System.Collections.Generic.List<int>();
                        }

                        // Field 4 may arrive either unpacked (Variant headers, as Write produces)
                        // or packed (one length-delimited block). The wire type of the current
                        // header decides which branch runs.
                        if ((source.WireType != global::ProtoBuf.WireType.String))
                        {
                            // Unpacked path: the first value belongs to the header already
                            // consumed. TryReadFieldHeader then consumes the next header only if
                            // it carries the same field number, so consecutive field-4 entries are
                            // read in one pass. A different field ends the loop and is left for
                            // the outer switch.
                            int num2 = source.FieldNumber;
                            do
                            {
                                list.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(num2));
                        }
                        else
                        {
                            // Packed path: the block is opened as a sub-item, and varints are read
                            // until HasSubValue reports that its bytes are used up. For example, a
                            // packed block holding 3, 7 and 9 adds three items.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                list.Add(source.ReadInt32());
                            }

                            // Closing the sub-item returns the reader to the enclosing RoleInfo
                            // message. It must run even when the block is empty.
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                    }
                    break;
                case 5:
                    if ((instance == null))
                    {
                        instance = new global::DataServerMessage.RoleInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.ProtoisLock = source.ReadBoolean();
                    break;
                case 6:
                    if ((instance == null))
                    {
                        instance = new global::DataServerMessage.RoleInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    {
                        // Field 6 follows the same append-to-existing pattern as field 4, but each
                        // element is a whole message.
                        global::System.Collections.Generic.List<global::DataServerMessage.RoleInfo.ProtoWeaponInfoEntry> list_2 = instance.ProtoWeaponInfo;
                        if ((list_2 == null))
                        {
                            list_2 = new global::System.Collections.Generic.List<global::DataServerMessage.RoleInfo.ProtoWeaponInfoEntry>();
                        }

                        {
                            // Remembers the field number so the do-while keeps reading adjacent
                            // field-6 entries, as in the unpacked int path.
                            int num5 = source.FieldNumber;
                            do
                            {
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                // Passing null makes the entry reader build a new
                                // ProtoWeaponInfoEntry for every element. Entries are never merged
                                // with one another.
                                global::DataServerMessage.RoleInfo.ProtoWeaponInfoEntry entry = Read((global::DataServerMessage.RoleInfo.ProtoWeaponInfoEntry)null, source);
                                // EndSubItem must follow the nested Read with the same token.
                                // Otherwise the reader would stay inside the entry's bytes.
                                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                                // The entry is added only after its sub-item is closed, so it is
                                // fully read by then.
                                list_2.Add(entry);
                            }
                            while (source.TryReadFieldHeader(num5));
                        }
                    }
                    break;
                default:
                    // Unrecognised field numbers are not an error. Their raw data goes into the
                    // instance's extension store, which the writer later replays through
                    // AppendExtensionData.
                    if ((instance == null))
                    {
                        instance = new global::DataServerMessage.RoleInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }

        // A message with no fields at all, such as a zero-length payload, still returns a new,
        // registered RoleInfo instead of null.
        if ((instance == null))
        {
            instance = new global::DataServerMessage.RoleInfo();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes one weapon entry as field 1 (a 64-bit key) and field 2 (a nested Weapon message). It
    /// is called only from inside the RoleInfo field-6 sub-item, so its output is framed by the
    /// caller.
    /// </summary>
    private static void Write(global::DataServerMessage.RoleInfo.ProtoWeaponInfoEntry instance, global::ProtoBuf.ProtoWriter dest)
    {
        // As with RoleInfo, any subclass of the entry type is refused before a byte is written.
        if ((((object)instance).GetType() != typeof(global::DataServerMessage.RoleInfo.ProtoWeaponInfoEntry)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::DataServerMessage.RoleInfo.ProtoWeaponInfoEntry), ((object)instance).GetType());
        }
        {
            // A key of 0 is omitted, so the reader leaves its key at the default of a new entry.
            long val = instance.key;
            if ((val != ((long)0)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(val, dest);
            }
        }
        {
            // A null Weapon writes nothing for field 2. A non-null one is framed in its own
            // sub-item and handed to the Weapon overload of Write.
            global::DataServerMessage.Weapon val = instance.value;
            if ((val != null))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Replays unknown fields captured when this entry was read.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)instance), dest);
    }
    /// <summary>
    /// Reads one entry's fields until the enclosing sub-item ends. The RoleInfo reader always
    /// passes null, so a new entry is built each time it runs.
    /// </summary>
    private static global::DataServerMessage.RoleInfo.ProtoWeaponInfoEntry Read(global::DataServerMessage.RoleInfo.ProtoWeaponInfoEntry instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if ((instance == null))
                    {
                        instance = new global::DataServerMessage.RoleInfo.ProtoWeaponInfoEntry();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Field 1 is read as Int64, matching the writer; a second field 1 overwrites
                    // the first.
                    instance.key = source.ReadInt64();
                    break;
                case 2:
                    if ((instance == null))
                    {
                        instance = new global::DataServerMessage.RoleInfo.ProtoWeaponInfoEntry();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    {
                        // The current Weapon, possibly null, is passed to the Weapon reader so
                        // that a second field 2 can merge into the first instead of starting over.
                        global::DataServerMessage.Weapon oldVal = instance.value;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // The StartSubItem call before this and the EndSubItem call after it
                        // bracket the nested read, so the Weapon reader sees only the bytes of
                        // this field.
                        global::DataServerMessage.Weapon val = Read(oldVal, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // The property is assigned only when the Weapon reader returned an object,
                        // so an existing value is never replaced by null.
                        if ((val != null))
                        {
                            instance.value = val;
                        }
                    }
                    break;
                default:
                    if ((instance == null))
                    {
                        instance = new global::DataServerMessage.RoleInfo.ProtoWeaponInfoEntry();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Unknown fields inside an entry are kept on the entry itself, not on the
                    // owning RoleInfo.
                    source.AppendExtensionData(instance);
                    break;
            }
        }

        // An entry that arrives with zero fields still comes back as a new object, so the RoleInfo
        // list never receives null from this path.
        if ((instance == null))
        {
            instance = new global::DataServerMessage.RoleInfo.ProtoWeaponInfoEntry();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a ServerInfo as fields 1 to 5: three strings, a state enum and an int. Defaults are
    /// skipped as in the RoleInfo writer.
    /// </summary>
    private static void Write(global::DataServerMessage.ServerInfo instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Subclasses are refused, as in the other writers.
        if ((((object)instance).GetType() != typeof(global::DataServerMessage.ServerInfo)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::DataServerMessage.ServerInfo), ((object)instance).GetType());
        }
        {
            // A string field is emitted only when it is neither null nor empty, so both cases
            // leave field 1 absent on the wire.
            string val = instance.Name;
            if ((val != null))
            {
                if ((val != ((string)"")))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
                else
                {
                }
            }
        }
        {
            // Field 2 follows the same null-or-empty rule as the name.
            string val = instance.Ip;
            if ((val != null))
            {
                if ((val != ((string)"")))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
                else
                {
                }
            }
        }
        {
            // The port is carried as a string, not a number, so it goes out as a length-delimited
            // field 3.
            string val = instance.Port;
            if ((val != null))
            {
                if ((val != ((string)"")))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
                else
                {
                }
            }
        }
        {
            // Normal is the default state and is not written. Crowd, Hot and Offline go out as 1,
            // 2 and 3 under field 4.
            global::DataServerMessage.NowState val = instance.State;
            if ((val != global::DataServerMessage.NowState.Normal))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                switch (val)
                {
                    case global::DataServerMessage.NowState.Normal:
                        {
                            global::ProtoBuf.ProtoWriter.WriteInt32(((int)0), dest);
                            break;
                        }

                    case global::DataServerMessage.NowState.Crowd:
                        {
                            global::ProtoBuf.ProtoWriter.WriteInt32(((int)1), dest);
                            break;
                        }

                    case global::DataServerMessage.NowState.Hot:
                        {
                            global::ProtoBuf.ProtoWriter.WriteInt32(((int)2), dest);
                            break;
                        }

                    case global::DataServerMessage.NowState.Offline:
                        {
                            global::ProtoBuf.ProtoWriter.WriteInt32(((int)3), dest);
                            break;
                        }

                    default:
                        // Any NowState value outside the four listed members throws instead of
                        // being written.
                        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val); break;
                }

            }
        }
        {
            // Field 5 is written only when ServerSign is non-zero.
            int val = instance.ServerSign;
            if ((val != ((int)0)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        // Extension data captured on a ServerInfo is appended after the known fields, as in the
        // other writers.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)instance), dest);
    }
}
