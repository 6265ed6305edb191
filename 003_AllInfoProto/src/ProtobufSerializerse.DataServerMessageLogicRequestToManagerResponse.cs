/*
 * Converts several DataServerMessage types to and from the protobuf wire format by hand, as static
 * Write and Read overloads on a TypeModel subclass. LogicRequest, LoginResponse, ManagerRequest
 * and ManagerResponse each pair an enum code (field 1, varint) with a byte payload (field 2,
 * length-delimited), and three of the enum types also get writers and readers of their own. Each
 * message writer accepts only the exact type. It then skips the code when it is the member sent as
 * 0, writes the payload only when it is non-null, and finally replays stored unknown fields. Each
 * message reader loops over field headers and creates the target object on the first field,
 * registering it with the reader. It maps wire numbers back to enum members and keeps unrecognized
 * fields as extension data, so a later Write emits them again. Enum numbers are spelled out case
 * by case in paired write and read switches, so a member added to one switch must be added to its
 * partner or round trips throw.
 */
using ProtoBuf;
using ProtoBuf.Meta;
    using System;

    public sealed partial class ProtobufSerializerse : TypeModel
    {
        /// <summary>
        /// Serializes a LogicRequest. Example: Code = Logic_SyncInfo with bys = {1,2,3} produces
        /// the bytes 08 C8 01 12 03 01 02 03. Here 08 is the tag for field 1 as varint, C8 01 is
        /// 200 in two varint bytes, 12 is the tag for field 2 as length-delimited, and 03 is the
        /// payload length.
        /// </summary>
        private static void Write(DataServerMessage.LogicRequest instance, ProtoWriter writer)
        {
            // Only the exact LogicRequest type is accepted; a derived instance goes to
            // ThrowUnexpectedSubtype before anything reaches the writer, rather than being written
            // with this fixed two-field layout.
            if (instance.GetType() != typeof(DataServerMessage.LogicRequest))
                ThrowUnexpectedSubtype(typeof(DataServerMessage.LogicRequest), instance.GetType());

            // Logic_Default is treated as absent and nothing is written for field 1. The reader
            // leaves Code untouched when field 1 is missing, so the default survives a round trip
            // only if the reading object already holds Logic_Default.
            if (instance.Code != global::DataServerMessage.LogicRequestCode.Logic_Default)
            {
                // The tag goes out before the value and is written once here, because every branch
                // of the switch below writes only the number itself.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                // Each member is given a fixed wire number regardless of the C# enum's underlying
                // value. These numbers must match both Read(LogicRequest) and
                // Read(LogicRequestCode), or a written message fails to read back.
                switch (instance.Code)
                {
                    // Since Logic_Default is filtered out by the check above, this branch is
                    // entered only for other codes; the case mirrors the standalone enum writer
                    // further down.
                    case global::DataServerMessage.LogicRequestCode.Logic_Default:
                        ProtoWriter.WriteInt32(0, writer);
                        break;

                    case global::DataServerMessage.LogicRequestCode.Logic_Name:
                        ProtoWriter.WriteInt32(1, writer);
                        break;

                    case global::DataServerMessage.LogicRequestCode.Logic_ReName:
                        ProtoWriter.WriteInt32(2, writer);
                        break;

                    case global::DataServerMessage.LogicRequestCode.Logic_FightConfig:
                        ProtoWriter.WriteInt32(3, writer);
                        break;

                    case global::DataServerMessage.LogicRequestCode.Logic_HeroConfig:
                        ProtoWriter.WriteInt32(4, writer);
                        break;

                    case global::DataServerMessage.LogicRequestCode.Logic_UnlockHero:
                        ProtoWriter.WriteInt32(5, writer);
                        break;

                    case global::DataServerMessage.LogicRequestCode.Logic_TitleChange:
                        ProtoWriter.WriteInt32(6, writer);
                        break;

                    case global::DataServerMessage.LogicRequestCode.Logic_RankList:
                        ProtoWriter.WriteInt32(7, writer);
                        break;

                    case global::DataServerMessage.LogicRequestCode.Logic_PlayerIcon:
                        ProtoWriter.WriteInt32(8, writer);
                        break;

                    case global::DataServerMessage.LogicRequestCode.Logic_NewPlayer:
                        ProtoWriter.WriteInt32(9, writer);
                        break;

                    case global::DataServerMessage.LogicRequestCode.Logic_DeleteTitle:
                        ProtoWriter.WriteInt32(10, writer);
                        break;

                    case global::DataServerMessage.LogicRequestCode.Logic_SettlementGame:
                        ProtoWriter.WriteInt32(11, writer);
                        break;

                    case global::DataServerMessage.LogicRequestCode.Logic_Logic_SettlementBox:
                        ProtoWriter.WriteInt32(12, writer);
                        break;

                    case global::DataServerMessage.LogicRequestCode.Logic_Technology:
                        ProtoWriter.WriteInt32(13, writer);
                        break;

                    case global::DataServerMessage.LogicRequestCode.Logic_Timer:
                        ProtoWriter.WriteInt32(14, writer);
                        break;

                    case global::DataServerMessage.LogicRequestCode.Logic_Timer_Finished:
                        ProtoWriter.WriteInt32(15, writer);
                        break;

                    // Logic_SyncInfo jumps to 200, leaving 16 through 199 unassigned; a reader
                    // receiving any of those numbers rejects the message.
                    case global::DataServerMessage.LogicRequestCode.Logic_SyncInfo:
                        ProtoWriter.WriteInt32(200, writer);
                        break;

                    // A value missing from this list, such as an integer cast to the enum, makes
                    // ThrowEnumException fail the write after the field 1 tag has already been
                    // emitted.
                    default:
                        ProtoWriter.ThrowEnumException(writer, instance.Code);
                        break;
                }
            }
            // A null payload omits field 2 entirely. An empty but non-null array is still written,
            // as the tag 12 followed by a zero length, two bytes in all.
            if (instance.bys != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // Writes the varint byte count followed by the raw bytes unchanged; nothing inside
                // the payload is interpreted here.
                ProtoWriter.WriteBytes((byte[])instance.bys, writer);
            }
            // Emits fields that Read stored as extension data because their numbers were unknown,
            // placing them after fields 1 and 2 so they are passed on rather than lost.
            ProtoWriter.AppendExtensionData((IExtensible)instance, writer);
        }

        /// <summary>
        /// Fills the given instance, or a new LogicRequest when instance is null, and returns it.
        /// Fields may arrive in any order and may repeat; a repeated field 1 keeps the last value
        /// read.
        /// </summary>
        private static DataServerMessage.LogicRequest Read(DataServerMessage.LogicRequest instance, ProtoReader reader)
        {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the current message, which ends the loop;
            // each iteration handles exactly one field.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // The object is created lazily, on the first field of whatever number, and
                        // NoteObject registers it with the reader immediately after construction,
                        // before any of its members are set.
                        if (instance == null)
                        {
                            instance = new DataServerMessage.LogicRequest();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        DataServerMessage.LogicRequestCode code = new DataServerMessage.LogicRequestCode();
                        // The value is read as a 32-bit varint; it is this wire number, not the C#
                        // enum value, that selects the member below.
                        int num = reader.ReadInt32();
                        switch (num)
                        {
                            case 0:
                                code = global::DataServerMessage.LogicRequestCode.Logic_Default;
                                break;
                            case 1:
                                code = global::DataServerMessage.LogicRequestCode.Logic_Name;
                                break;
                            case 2:
                                code = global::DataServerMessage.LogicRequestCode.Logic_ReName;
                                break;
                            case 3:
                                code = global::DataServerMessage.LogicRequestCode.Logic_FightConfig;
                                break;
                            case 4:
                                code = global::DataServerMessage.LogicRequestCode.Logic_HeroConfig;
                                break;
                            case 5:
                                code = global::DataServerMessage.LogicRequestCode.Logic_UnlockHero;
                                break;
                            case 6:
                                code = global::DataServerMessage.LogicRequestCode.Logic_TitleChange;
                                break;
                            case 7:
                                code = global::DataServerMessage.LogicRequestCode.Logic_RankList;
                                break;
                            case 8:
                                code = global::DataServerMessage.LogicRequestCode.Logic_PlayerIcon;
                                break;
                            case 9:
                                code = global::DataServerMessage.LogicRequestCode.Logic_NewPlayer;
                                break;
                            case 10:
                                code = global::DataServerMessage.LogicRequestCode.Logic_DeleteTitle;
                                break;
                            case 11:
                                code = global::DataServerMessage.LogicRequestCode.Logic_SettlementGame;
                                break;
                            case 12:
                                code = global::DataServerMessage.LogicRequestCode.Logic_Logic_SettlementBox;
                                break;
                            case 13:
                                code = global::DataServerMessage.LogicRequestCode.Logic_Technology;
                                break;
                            case 14:
                                code = global::DataServerMessage.LogicRequestCode.Logic_Timer;
                                break;
                            case 15:
                                code = global::DataServerMessage.LogicRequestCode.Logic_Timer_Finished;
                                break;
                            // 200 arrives as the two bytes C8 01 and maps to Logic_SyncInfo; 16
                            // through 199 have no case and fall to the default branch.
                            case 200:
                                code = global::DataServerMessage.LogicRequestCode.Logic_SyncInfo;
                                break;
                            // An unknown number throws instead of being kept as extension data, so
                            // a sender using a code absent from this list makes the whole message
                            // fail to read.
                            default:
                                reader.ThrowEnumException(typeof(DataServerMessage.LogicRequestCode), num);
                                break;
                        }
                        // Code is set only after the switch has chosen a member, so a rejected
                        // number never reaches the property.
                        instance.Code = (DataServerMessage.LogicRequestCode)code;
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            instance = new DataServerMessage.LogicRequest();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        // The current bys is passed in so AppendBytes can extend it when field 2
                        // occurs more than once in the input; the result then replaces the
                        // property.
                        byte[] buffer = ProtoReader.AppendBytes(instance.bys, reader);
                        if (buffer != null)
                        {
                            instance.bys = buffer;
                            continue;
                        }
                        continue;
                    // Any other field number, for example a field 3 from a different schema, is
                    // stored on the instance as extension data instead of being skipped, which
                    // lets Write emit it again.
                    default:
                        if (instance == null)
                        {
                            instance = new DataServerMessage.LogicRequest();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        reader.AppendExtensionData((IExtensible)instance);
                        continue;
                }
            }
            // An input with no fields at all still yields a new, registered object rather than
            // null, with Code and bys left at whatever the constructor gives them.
            if (instance == null)
            {
                instance = new DataServerMessage.LogicRequest();
                ProtoReader.NoteObject(instance, reader);
            }
            return instance;
        }

        /// <summary>
        /// Writes a LogicRequestCode on its own under field 1. Unlike the message writer, it does
        /// not skip Logic_Default, which comes out as the two bytes 08 00.
        /// </summary>
        private static void Write(DataServerMessage.LogicRequestCode obj, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (obj)
            {
                case global::DataServerMessage.LogicRequestCode.Logic_Default:
                    ProtoWriter.WriteInt32(0, writer);
                    break;

                case global::DataServerMessage.LogicRequestCode.Logic_Name:
                    ProtoWriter.WriteInt32(1, writer);
                    break;

                case global::DataServerMessage.LogicRequestCode.Logic_ReName:
                    ProtoWriter.WriteInt32(2, writer);
                    break;

                case global::DataServerMessage.LogicRequestCode.Logic_FightConfig:
                    ProtoWriter.WriteInt32(3, writer);
                    break;

                case global::DataServerMessage.LogicRequestCode.Logic_HeroConfig:
                    ProtoWriter.WriteInt32(4, writer);
                    break;

                case global::DataServerMessage.LogicRequestCode.Logic_UnlockHero:
                    ProtoWriter.WriteInt32(5, writer);
                    break;

                case global::DataServerMessage.LogicRequestCode.Logic_TitleChange:
                    ProtoWriter.WriteInt32(6, writer);
                    break;

                case global::DataServerMessage.LogicRequestCode.Logic_RankList:
                    ProtoWriter.WriteInt32(7, writer);
                    break;

                case global::DataServerMessage.LogicRequestCode.Logic_PlayerIcon:
                    ProtoWriter.WriteInt32(8, writer);
                    break;

                case global::DataServerMessage.LogicRequestCode.Logic_NewPlayer:
                    ProtoWriter.WriteInt32(9, writer);
                    break;

                case global::DataServerMessage.LogicRequestCode.Logic_DeleteTitle:
                    ProtoWriter.WriteInt32(10, writer);
                    break;

                case global::DataServerMessage.LogicRequestCode.Logic_SettlementGame:
                    ProtoWriter.WriteInt32(11, writer);
                    break;

                case global::DataServerMessage.LogicRequestCode.Logic_Logic_SettlementBox:
                    ProtoWriter.WriteInt32(12, writer);
                    break;

                case global::DataServerMessage.LogicRequestCode.Logic_Technology:
                    ProtoWriter.WriteInt32(13, writer);
                    break;

                case global::DataServerMessage.LogicRequestCode.Logic_Timer:
                    ProtoWriter.WriteInt32(14, writer);
                    break;

                case global::DataServerMessage.LogicRequestCode.Logic_Timer_Finished:
                    ProtoWriter.WriteInt32(15, writer);
                    break;

                case global::DataServerMessage.LogicRequestCode.Logic_SyncInfo:
                    ProtoWriter.WriteInt32(200, writer);
                    break;

                default:
                    ProtoWriter.ThrowEnumException(writer, obj);
                    break;
            }
        }

        /// <summary>
        /// Reads a single varint and maps it to a LogicRequestCode. No field header is read here,
        /// so the reader must already be positioned on the value.
        /// </summary>
        private static DataServerMessage.LogicRequestCode Read(DataServerMessage.LogicRequestCode obj, ProtoReader reader)
        {
            DataServerMessage.LogicRequestCode code2 = new DataServerMessage.LogicRequestCode();
            int num = reader.ReadInt32();
            // Each known number returns its member at once, so only unknown numbers get past the
            // switch to the throw below.
            switch (num)
            {
                case 0:
                    return global::DataServerMessage.LogicRequestCode.Logic_Default;

                case 1:
                    return global::DataServerMessage.LogicRequestCode.Logic_Name;

                case 2:
                    return global::DataServerMessage.LogicRequestCode.Logic_ReName;

                case 3:
                    return global::DataServerMessage.LogicRequestCode.Logic_FightConfig;

                case 4:
                    return global::DataServerMessage.LogicRequestCode.Logic_HeroConfig;

                case 5:
                    return global::DataServerMessage.LogicRequestCode.Logic_UnlockHero;

                case 6:
                    return global::DataServerMessage.LogicRequestCode.Logic_TitleChange;

                case 7:
                    return global::DataServerMessage.LogicRequestCode.Logic_RankList;

                case 8:
                    return global::DataServerMessage.LogicRequestCode.Logic_PlayerIcon;

                case 9:
                    return global::DataServerMessage.LogicRequestCode.Logic_NewPlayer;

                case 10:
                    return global::DataServerMessage.LogicRequestCode.Logic_DeleteTitle;

                case 11:
                    return global::DataServerMessage.LogicRequestCode.Logic_SettlementGame;

                case 12:
                    return global::DataServerMessage.LogicRequestCode.Logic_Logic_SettlementBox;

                case 13:
                    return global::DataServerMessage.LogicRequestCode.Logic_Technology;

                case 14:
                    return global::DataServerMessage.LogicRequestCode.Logic_Timer;

                case 15:
                    return global::DataServerMessage.LogicRequestCode.Logic_Timer_Finished;

                case 200:
                    return global::DataServerMessage.LogicRequestCode.Logic_SyncInfo;
            }
            // Reached for any unlisted number, for example 16 or a negative value, which
            // ThrowEnumException reports together with the enum type.
            reader.ThrowEnumException(typeof(DataServerMessage.LogicRequestCode), num);
            return code2;
        }

        /// <summary>
        /// Serializes a LoginResponse in the same layout: LoginResponseCode as field 1 and
        /// LoginResponsebys as field 2. Example: LOGIN_PASSWORD_ERROR with a null payload produces
        /// just 08 03.
        /// </summary>
        private static void Write(DataServerMessage.LoginResponse instance, ProtoWriter writer)
        {
            if (instance.GetType() != typeof(DataServerMessage.LoginResponse))
                ThrowUnexpectedSubtype(typeof(DataServerMessage.LoginResponse), instance.GetType());

            // LOGIN_DEFAULT is left out, so a response holding only that code and no payload
            // serializes to zero bytes and reads back as a fresh object.
            if (instance.LoginResponseCode != global::DataServerMessage.LoginResponseCode.LOGIN_DEFAULT)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                // Wire numbers 0 through 6 follow the member order listed here and must agree with
                // both LoginResponse readers below.
                switch (instance.LoginResponseCode)
                {
                    case global::DataServerMessage.LoginResponseCode.LOGIN_DEFAULT:
                        ProtoWriter.WriteInt32(0, writer);
                        break;

                    case global::DataServerMessage.LoginResponseCode.LOGIN_SUCCESS:
                        ProtoWriter.WriteInt32(1, writer);
                        break;

                    case global::DataServerMessage.LoginResponseCode.LOGIN_ACCOUNT_NOEXIST:
                        ProtoWriter.WriteInt32(2, writer);
                        break;

                    case global::DataServerMessage.LoginResponseCode.LOGIN_PASSWORD_ERROR:
                        ProtoWriter.WriteInt32(3, writer);
                        break;

                    case global::DataServerMessage.LoginResponseCode.LOGIN_ACCOUNT_ONLINE:
                        ProtoWriter.WriteInt32(4, writer);
                        break;

                    case global::DataServerMessage.LoginResponseCode.LOGIN_ACCOUNT_UNACTIVE:
                        ProtoWriter.WriteInt32(5, writer);
                        break;
                    case global::DataServerMessage.LoginResponseCode.LOGIN_ACCOUNT_DATAEXCEPTION:
                        ProtoWriter.WriteInt32(6, writer);
                        break;

                    // Any value outside the seven listed members fails the write here, after the
                    // field 1 tag has already been written.
                    default:
                        ProtoWriter.ThrowEnumException(writer, instance.LoginResponseCode);
                        break;
                }
            }
            // The null rule matches LogicRequest: null omits field 2, while an empty array is
            // written with a zero length.
            if (instance.LoginResponsebys != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteBytes((byte[])instance.LoginResponsebys, writer);
            }
            // Unknown fields captured by the LoginResponse reader are written back after the two
            // known fields.
            ProtoWriter.AppendExtensionData((IExtensible)instance, writer);
        }

        /// <summary>
        /// Fills the given LoginResponse, or a new one when instance is null, using the same field
        /// loop as the LogicRequest reader. The last field 1 wins, and repeated field 2 data is
        /// appended.
        /// </summary>
        private static DataServerMessage.LoginResponse Read(DataServerMessage.LoginResponse instance, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // The object is created and registered with the reader on the first field
                        // seen, whichever its number.
                        if (instance == null)
                        {
                            instance = new DataServerMessage.LoginResponse();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        DataServerMessage.LoginResponseCode loginResponseCode = new DataServerMessage.LoginResponseCode();
                        int num = reader.ReadInt32();
                        switch (num)
                        {
                            case 0:
                                loginResponseCode = global::DataServerMessage.LoginResponseCode.LOGIN_DEFAULT;
                                break;
                            case 1:
                                loginResponseCode = global::DataServerMessage.LoginResponseCode.LOGIN_SUCCESS;
                                break;
                            case 2:
                                loginResponseCode = global::DataServerMessage.LoginResponseCode.LOGIN_ACCOUNT_NOEXIST;
                                break;
                            case 3:
                                loginResponseCode = global::DataServerMessage.LoginResponseCode.LOGIN_PASSWORD_ERROR;
                                break;
                            case 4:
                                loginResponseCode = global::DataServerMessage.LoginResponseCode.LOGIN_ACCOUNT_ONLINE;
                                break;
                            case 5:
                                loginResponseCode = global::DataServerMessage.LoginResponseCode.LOGIN_ACCOUNT_UNACTIVE;
                                break;
                            case 6:
                                loginResponseCode = global::DataServerMessage.LoginResponseCode.LOGIN_ACCOUNT_DATAEXCEPTION;
                                break;
                            default:
                                // Numbers above 6, or negative ones, fail the whole read here
                                // rather than being stored as an unknown code.
                                reader.ThrowEnumException(typeof(DataServerMessage.LoginResponseCode), num);
                                break;
                        }
                        // Assigned only once the switch has chosen a member, so a rejected number
                        // never reaches LoginResponseCode.
                        instance.LoginResponseCode = loginResponseCode;
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            instance = new DataServerMessage.LoginResponse();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        // The existing LoginResponsebys is handed to AppendBytes so a second field
                        // 2 extends the payload instead of replacing it.
                        byte[] buffer = ProtoReader.AppendBytes(instance.LoginResponsebys, reader);
                        if (buffer != null)
                        {
                            instance.LoginResponsebys = buffer;
                            continue;
                        }
                        continue;
                    // Fields other than 1 and 2 are kept as extension data on the instance for a
                    // later Write to emit.
                    default:
                        if (instance == null)
                        {
                            instance = new DataServerMessage.LoginResponse();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        reader.AppendExtensionData((IExtensible)instance);
                        continue;
                }
            }
            // Empty input still produces a registered LoginResponse, never null.
            if (instance == null)
            {
                instance = new DataServerMessage.LoginResponse();
                ProtoReader.NoteObject(instance, reader);
            }
            return instance;
        }

        /// <summary>
        /// Writes a LoginResponseCode on its own under field 1, always including LOGIN_DEFAULT,
        /// which comes out as 08 00.
        /// </summary>
        private static void Write(DataServerMessage.LoginResponseCode obj, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (obj)
            {
                case global::DataServerMessage.LoginResponseCode.LOGIN_DEFAULT:
                    ProtoWriter.WriteInt32(0, writer);
                    break;

                case global::DataServerMessage.LoginResponseCode.LOGIN_SUCCESS:
                    ProtoWriter.WriteInt32(1, writer);
                    break;

                case global::DataServerMessage.LoginResponseCode.LOGIN_ACCOUNT_NOEXIST:
                    ProtoWriter.WriteInt32(2, writer);
                    break;

                case global::DataServerMessage.LoginResponseCode.LOGIN_PASSWORD_ERROR:
                    ProtoWriter.WriteInt32(3, writer);
                    break;

                case global::DataServerMessage.LoginResponseCode.LOGIN_ACCOUNT_ONLINE:
                    ProtoWriter.WriteInt32(4, writer);
                    break;

                case global::DataServerMessage.LoginResponseCode.LOGIN_ACCOUNT_UNACTIVE:
                    ProtoWriter.WriteInt32(5, writer);
                    break;
                case global::DataServerMessage.LoginResponseCode.LOGIN_ACCOUNT_DATAEXCEPTION:
                    ProtoWriter.WriteInt32(6, writer);
                    break;

                default:
                    ProtoWriter.ThrowEnumException(writer, obj);
                    break;
            }
        }

        /// <summary>
        /// Reads one varint without a field header and maps 0 through 6 back to LoginResponseCode
        /// members; any other number goes to the throw after the switch.
        /// </summary>
        private static DataServerMessage.LoginResponseCode Read(DataServerMessage.LoginResponseCode obj, ProtoReader reader)
        {
            DataServerMessage.LoginResponseCode code2 = new DataServerMessage.LoginResponseCode();
            int num = reader.ReadInt32();
            switch (num)
            {
                case 0:
                    return global::DataServerMessage.LoginResponseCode.LOGIN_DEFAULT;

                case 1:
                    return global::DataServerMessage.LoginResponseCode.LOGIN_SUCCESS;

                case 2:
                    return global::DataServerMessage.LoginResponseCode.LOGIN_ACCOUNT_NOEXIST;

                case 3:
                    return global::DataServerMessage.LoginResponseCode.LOGIN_PASSWORD_ERROR;

                case 4:
                    return global::DataServerMessage.LoginResponseCode.LOGIN_ACCOUNT_ONLINE;

                case 5:
                    return global::DataServerMessage.LoginResponseCode.LOGIN_ACCOUNT_UNACTIVE;

                case 6:
                    return global::DataServerMessage.LoginResponseCode.LOGIN_ACCOUNT_DATAEXCEPTION;
            }
            reader.ThrowEnumException(typeof(DataServerMessage.LoginResponseCode), num);
            return code2;
        }

        /// <summary>
        /// Writes a ManagerCode on its own under field 1. The numbers are not contiguous: 0 through
        /// 6, then 10 and 99.
        /// </summary>
        private static void Write(DataServerMessage.ManagerCode obj, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (obj)
            {
                case global::DataServerMessage.ManagerCode.Manager_Default:
                    ProtoWriter.WriteInt32(0, writer);
                    break;

                case global::DataServerMessage.ManagerCode.Manager_Link_Data:
                    ProtoWriter.WriteInt32(1, writer);
                    break;

                case global::DataServerMessage.ManagerCode.Manager_Link_Match:
                    ProtoWriter.WriteInt32(2, writer);
                    break;

                case global::DataServerMessage.ManagerCode.Manager_Link_Fight:
                    ProtoWriter.WriteInt32(3, writer);
                    break;

                case global::DataServerMessage.ManagerCode.Manager_Link_Log:
                    ProtoWriter.WriteInt32(4, writer);
                    break;

                case global::DataServerMessage.ManagerCode.Manager_Link_LogCore:
                    ProtoWriter.WriteInt32(5, writer);
                    break;

                case global::DataServerMessage.ManagerCode.Manager_Link_Login:
                    ProtoWriter.WriteInt32(6, writer);
                    break;

                // 10 and 99 are both below 128 and fit in one varint byte, so Manager_HeartBeat
                // written alone comes out as 08 63.
                case global::DataServerMessage.ManagerCode.Manager_Match_Heartbeat:
                    ProtoWriter.WriteInt32(10, writer);
                    break;

                case global::DataServerMessage.ManagerCode.Manager_HeartBeat:
                    ProtoWriter.WriteInt32(99, writer);
                    break;

                // Values outside the nine listed members fail through ThrowEnumException after the
                // tag has been written.
                default:
                    ProtoWriter.ThrowEnumException(writer, obj);
                    break;
            }
        }

        /// <summary>
        /// Reads one varint without a field header and maps it to a ManagerCode. Numbers 7 through
        /// 9, 11 through 98, and anything above 99 have no case and throw below.
        /// </summary>
        private static DataServerMessage.ManagerCode Read(DataServerMessage.ManagerCode obj, ProtoReader reader)
        {
            DataServerMessage.ManagerCode code2 = new DataServerMessage.ManagerCode();
            int num = reader.ReadInt32();
            switch (num)
            {
                case 0:
                    return global::DataServerMessage.ManagerCode.Manager_Default;

                case 1:
                    return global::DataServerMessage.ManagerCode.Manager_Link_Data;

                case 2:
                    return global::DataServerMessage.ManagerCode.Manager_Link_Match;

                case 3:
                    return global::DataServerMessage.ManagerCode.Manager_Link_Fight;

                case 4:
                    return global::DataServerMessage.ManagerCode.Manager_Link_Log;

                case 5:
                    return global::DataServerMessage.ManagerCode.Manager_Link_LogCore;

                case 6:
                    return global::DataServerMessage.ManagerCode.Manager_Link_Login;

                case 10:
                    return global::DataServerMessage.ManagerCode.Manager_Match_Heartbeat;

                case 99:
                    return global::DataServerMessage.ManagerCode.Manager_HeartBeat;
            }
            reader.ThrowEnumException(typeof(DataServerMessage.ManagerCode), num);
            return code2;
        }

        /// <summary>
        /// Serializes a ManagerRequest as Code in field 1 and Bys in field 2, with the same
        /// exact-type check, default skip, null rule and extension replay as the other message
        /// writers.
        /// </summary>
        private static void Write(DataServerMessage.ManagerRequest instance, ProtoWriter writer)
        {
            if (instance.GetType() != typeof(DataServerMessage.ManagerRequest))
                ThrowUnexpectedSubtype(typeof(DataServerMessage.ManagerRequest), instance.GetType());

            // Manager_Default is omitted, so a request whose only content is that code produces no
            // bytes for field 1.
            if (instance.Code != global::DataServerMessage.ManagerCode.Manager_Default)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                // These numbers must stay equal to those in Write(ManagerCode) and in both
                // ManagerCode readers, since the same enum travels both inside this message and on
                // its own.
                switch (instance.Code)
                {
                    case global::DataServerMessage.ManagerCode.Manager_Default:
                        ProtoWriter.WriteInt32(0, writer);
                        break;

                    case global::DataServerMessage.ManagerCode.Manager_Link_Data:
                        ProtoWriter.WriteInt32(1, writer);
                        break;

                    case global::DataServerMessage.ManagerCode.Manager_Link_Match:
                        ProtoWriter.WriteInt32(2, writer);
                        break;

                    case global::DataServerMessage.ManagerCode.Manager_Link_Fight:
                        ProtoWriter.WriteInt32(3, writer);
                        break;

                    case global::DataServerMessage.ManagerCode.Manager_Link_Log:
                        ProtoWriter.WriteInt32(4, writer);
                        break;

                    case global::DataServerMessage.ManagerCode.Manager_Link_LogCore:
                        ProtoWriter.WriteInt32(5, writer);
                        break;

                    case global::DataServerMessage.ManagerCode.Manager_Link_Login:
                        ProtoWriter.WriteInt32(6, writer);
                        break;

                    case global::DataServerMessage.ManagerCode.Manager_Match_Heartbeat:
                        ProtoWriter.WriteInt32(10, writer);
                        break;

                    case global::DataServerMessage.ManagerCode.Manager_HeartBeat:
                        ProtoWriter.WriteInt32(99, writer);
                        break;

                    default:
                        ProtoWriter.ThrowEnumException(writer, instance.Code);
                        break;
                }
            }
            // Bys is written without a cast here; a null Bys omits field 2, and an empty array is
            // written with a zero length.
            if (instance.Bys != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteBytes(instance.Bys, writer);
            }
            ProtoWriter.AppendExtensionData((IExtensible)instance, writer);
        }

        /// <summary>
        /// Fills the given ManagerRequest, or a new one when instance is null. Field 1 is mapped
        /// through the same number set as Read(ManagerCode), field 2 is appended, and other fields
        /// are kept as extension data.
        /// </summary>
        private static DataServerMessage.ManagerRequest Read(DataServerMessage.ManagerRequest instance, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // The object is created and registered with the reader on the first field
                        // seen, before its value is decoded.
                        if (instance == null)
                        {
                            instance = new DataServerMessage.ManagerRequest();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        DataServerMessage.ManagerCode code = new DataServerMessage.ManagerCode();
                        int num = reader.ReadInt32();
                        // A heartbeat request arrives as 08 63, where 63 is 99 and selects
                        // Manager_HeartBeat; numbers between the listed ones throw.
                        switch (num)
                        {
                            case 0:
                                code = global::DataServerMessage.ManagerCode.Manager_Default;
                                break;
                            case 1:
                                code = global::DataServerMessage.ManagerCode.Manager_Link_Data;
                                break;
                            case 2:
                                code = global::DataServerMessage.ManagerCode.Manager_Link_Match;
                                break;
                            case 3:
                                code = global::DataServerMessage.ManagerCode.Manager_Link_Fight;
                                break;
                            case 4:
                                code = global::DataServerMessage.ManagerCode.Manager_Link_Log;
                                break;
                            case 5:
                                code = global::DataServerMessage.ManagerCode.Manager_Link_LogCore;
                                break;
                            case 6:
                                code = global::DataServerMessage.ManagerCode.Manager_Link_Login;
                                break;
                            case 10:
                                code = global::DataServerMessage.ManagerCode.Manager_Match_Heartbeat;
                                break;
                            case 99:
                                code = global::DataServerMessage.ManagerCode.Manager_HeartBeat;
                                break;
                            // An unknown manager code aborts the read instead of being stored, so
                            // the caller never receives a ManagerRequest holding an unlisted code.
                            default:
                                reader.ThrowEnumException(typeof(DataServerMessage.ManagerCode), num);
                                break;
                        }
                        instance.Code = (DataServerMessage.ManagerCode)code;
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            instance = new DataServerMessage.ManagerRequest();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        // Passing the current Bys lets a repeated field 2 extend the existing
                        // bytes; the combined array then replaces the property.
                        byte[] buffer = ProtoReader.AppendBytes(instance.Bys, reader);
                        if (buffer != null)
                        {
                            instance.Bys = buffer;
                            continue;
                        }
                        continue;
                    // Field numbers other than 1 and 2 are stored as extension data on the
                    // request.
                    default:
                        if (instance == null)
                        {
                            instance = new DataServerMessage.ManagerRequest();
                            ProtoReader.NoteObject(instance, reader);
                        }
                        reader.AppendExtensionData((IExtensible)instance);
                        continue;
                }
            }
            // An empty input yields a new, registered ManagerRequest with Code and Bys at their
            // constructor values.
            if (instance == null)
            {
                instance = new DataServerMessage.ManagerRequest();
                ProtoReader.NoteObject(instance, reader);
            }
            return instance;
        }

        /// <summary>
        /// Serializes a ManagerResponse as Code in field 1 and Bys in field 2, following the same
        /// order as the other message writers: exact-type check, optional code, optional payload,
        /// then extension data.
        /// </summary>
        private static void Write(DataServerMessage.ManagerResponse instance, ProtoWriter writer)
        {
            if (instance.GetType() != typeof(DataServerMessage.ManagerResponse))
                ThrowUnexpectedSubtype(typeof(DataServerMessage.ManagerResponse), instance.GetType());

            // Manager_Response_Default is omitted, so a response holding only that code and no
            // payload writes nothing for field 1.
            if (instance.Code != global::DataServerMessage.ManagerResponseCode.Manager_Response_Default)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                // Codes 0 through 5 each take one varint byte, while the two heartbeat codes are
                // placed far above them at 900 and 999.
                switch (instance.Code)
                {
                    case global::DataServerMessage.ManagerResponseCode.Manager_Response_Default:
                        ProtoWriter.WriteInt32(0, writer);
                        break;

                    case global::DataServerMessage.ManagerResponseCode.Manager_Response_Link_Success:
                        ProtoWriter.WriteInt32(1, writer);
                        break;

                    case global::DataServerMessage.ManagerResponseCode.Manager_Response_Link_Failed:
                        ProtoWriter.WriteInt32(2, writer);
                        break;

                    case global::DataServerMessage.ManagerResponseCode.Manager_Response_Lock:
                        ProtoWriter.WriteInt32(3, writer);
                        break;

                    case global::DataServerMessage.ManagerResponseCode.Manager_Response_HeadExsit:
                        ProtoWriter.WriteInt32(4, writer);
                        break;

                    case global::DataServerMessage.ManagerResponseCode.Manager_Response_Success:
                        ProtoWriter.WriteInt32(5, writer);
                        break;

                    // 900 needs two varint bytes, 84 07; 999 is E7 07. A heartbeat response with
                    // no payload is therefore 08 E7 07.
                    case global::DataServerMessage.ManagerResponseCode.Manager_Response_FirstHeartBeat:
                        ProtoWriter.WriteInt32(900, writer);
                        break;
                    case global::DataServerMessage.ManagerResponseCode.Manager_Response_HeartBeat:
                        ProtoWriter.WriteInt32(999, writer);
                        break;
                    // Any value outside the eight listed members fails the write after the tag for
                    // field 1 has already gone out.
                    default:
                        ProtoWriter.ThrowEnumException(writer, instance.Code);
                        break;
                }
            }
            // A null Bys omits field 2; otherwise the length and bytes follow the code.
            if (instance.Bys != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteBytes(instance.Bys, writer);
            }
            // Extension data held by the response is written last, after the two known fields.
            ProtoWriter.AppendExtensionData((IExtensible)instance, writer);
        }
    }
