/*
 * Converts several DataServerMessage types to and from the protobuf wire format through
 * protobuf-net's ProtoReader and ProtoWriter: server descriptions, server lists, server load,
 * settlement requests and shop data, plus standalone converters for three enums. Each message
 * reader loops over field headers until none remain, creates its instance lazily on the first
 * field, and fills properties by field number. Each writer emits fields in field-number order,
 * skipping zero, default or null values, and then re-emits any kept extension data. Nested
 * messages are framed by StartSubItem/EndSubItem pairs around a call to the Read or Write overload
 * chosen by parameter type. Enums map members to fixed integers and throw on anything outside that
 * mapping.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class ProtobufSerializerse : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges one ServerInfo message into instance, or into a new object when instance is null, and
    /// returns it; when the message is nested, the caller wraps the call in a sub-item, as
    /// Read(ServerState) does for field 5.
    /// </summary>
    private static DataServerMessage.ServerInfo Read(DataServerMessage.ServerInfo instance, ProtoBuf.ProtoReader source)
    {
        // Holds the last decoded NowState and lives outside the loop, so if field 4 occurs more
        // than once each occurrence overwrites State again and the last one wins.
        DataServerMessage.NowState state = default;
        int num;
        // ReadFieldHeader returns the next field number, and 0 once the message or the enclosing
        // sub-item is exhausted, which ends the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // Every case creates the object on first use and registers it with the reader
                    // through NoteObject before any field is stored, so an input containing only
                    // unknown fields still yields an instance that holds them.
                    if (instance is null)
                    {
                        instance = new DataServerMessage.ServerInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }

                    var value0 = source.ReadString();
                    // The null guard leaves the existing Name in place, which matters when merging
                    // into a passed-in instance; Ip and Port below follow the same rule.
                    if (value0 is not null)
                    {
                        instance.Name = value0;
                    }

                    break;
                case 2:
                    if (instance is null)
                    {
                        instance = new DataServerMessage.ServerInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }

                    var value1 = source.ReadString();
                    if (value1 is not null)
                    {
                        instance.Ip = value1;
                    }

                    break;
                case 3:
                    if (instance is null)
                    {
                        instance = new DataServerMessage.ServerInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }

                    var value2 = source.ReadString();
                    if (value2 is not null)
                    {
                        instance.Port = value2;
                    }

                    break;
                case 4:
                    if (instance is null)
                    {
                        instance = new DataServerMessage.ServerInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }

                    var value4 = source.ReadInt32();
                    // Wire integers map to NowState as 0 Normal, 1 Crowd, 2 Hot, 3 Offline; for
                    // example 2 sets State to Hot, while 7 reaches ThrowEnumException before State
                    // is assigned.
                    switch (value4)
                    {
                        case 0: state = DataServerMessage.NowState.Normal; break;
                        case 1: state = DataServerMessage.NowState.Crowd; break;
                        case 2: state = DataServerMessage.NowState.Hot; break;
                        case 3: state = DataServerMessage.NowState.Offline; break;
                        default: source.ThrowEnumException(typeof(DataServerMessage.NowState), value4); break;
                    }

                    instance.State = state;
                    break;
                case 5:
                    if (instance is null)
                    {
                        instance = new DataServerMessage.ServerInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }

                    // ServerSign is a plain Int32 varint with no range check.
                    var value3 = source.ReadInt32();
                    instance.ServerSign = value3;
                    break;
                // Unknown field numbers are not dropped: AppendExtensionData keeps the raw field
                // on the instance so a later write through AppendExtensionData can emit it again.
                default:
                    if (instance is null)
                    {
                        instance = new DataServerMessage.ServerInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }

                    source.AppendExtensionData(instance);
                    break;
            }
        }

        // An empty message with no fields at all still returns a new registered object rather than
        // null, so callers such as the ServerState reader always receive an instance.
        if (instance is null)
        {
            instance = new DataServerMessage.ServerInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source);
        }

        return instance;
    }

    /// <summary>
    /// Writes a ServerInfos as two repeated string fields, each list entry under its own header
    /// rather than in a packed block.
    /// </summary>
    private static void Write(DataServerMessage.ServerInfos instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact ServerInfos type is accepted; a derived instance throws through
        // ThrowUnexpectedSubtype, since this writer emits only ServerInfos fields and a subtype's
        // extra data would otherwise be lost.
        if (((object)instance).GetType() != (object)typeof(DataServerMessage.ServerInfos))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataServerMessage.ServerInfos), instance.GetType());
        }
        var list0 = instance.MatchServers;
        // A null or empty list writes nothing; for example MatchServers holding "a" and "b"
        // produces two field-1 records, one per string.
        if (list0 is not null)
        {
            foreach (var item0 in list0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(item0, dest);
            }
        }

        var list1 = instance.DataServers;
        if (list1 is not null)
        {
            foreach (var item1 in list1)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(item1, dest);
            }
        }

        // Re-emits any unknown fields that a reader kept, after all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads repeated string fields 1 and 2, merging into instance when one is passed and creating
    /// a registered object otherwise.
    /// </summary>
    private static DataServerMessage.ServerInfos Read(DataServerMessage.ServerInfos instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance is null)
                        {
                            instance = new DataServerMessage.ServerInfos(); ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        var list0 = instance.MatchServers;
                        if (list0 is null)
                        {
                            list0 = new System.Collections.Generic.List<string>();

                        }

                        // FieldNumber is captured so TryReadFieldHeader consumes the next header
                        // only when it repeats this same field; any other header is left for the
                        // outer loop. Example: headers 1, 1, 2 read two strings here, then the
                        // outer loop handles field 2.
                        var tmp0 = source.FieldNumber;
                        do
                        {
                            list0.Add(source.ReadString());
                        }
                        while (source.TryReadFieldHeader(tmp0));
                        break;
                    }
                case 2:
                    {
                        if (instance is null)
                        {
                            instance = new DataServerMessage.ServerInfos(); ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        var list1 = instance.DataServers;
                        if (list1 is null)
                        {
                            list1 = new System.Collections.Generic.List<string>();

                        }

                        // Same run-gathering as field 1: consecutive field-2 records are read in
                        // one pass.
                        var tmp1 = source.FieldNumber;
                        do
                        {
                            list1.Add(source.ReadString());
                        }
                        while (source.TryReadFieldHeader(tmp1));
                        break;
                    }
                default:
                    {
                        if (instance is null)
                        {
                            instance = new DataServerMessage.ServerInfos(); ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        // Unknown fields are kept as extension data, as in Read(ServerInfo).
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }

        if (instance is null)
        {
            instance = new DataServerMessage.ServerInfos(); ProtoBuf.ProtoReader.NoteObject(instance, source);
        }

        return instance;
    }

    /// <summary>
    /// Writes a standalone ServerKind as a field-1 varint, so it can be the whole body of a
    /// message.
    /// </summary>
    private static void Write(DataServerMessage.ServerKind value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // The wire value comes from this switch, not from the digit in a member name:
        // Match_Server_3 is written as 4 and Match_Server_1 as 5. Changing a number here also
        // requires changing Read(ServerKind).
        switch (value)
        {
            case DataServerMessage.ServerKind.Default_Server:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case DataServerMessage.ServerKind.Data_Server:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case DataServerMessage.ServerKind.Login_Server:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case DataServerMessage.ServerKind.Fight_Server:
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            case DataServerMessage.ServerKind.Match_Server_3:
                ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;
            case DataServerMessage.ServerKind.Match_Server_1:
                ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                break;
            default:
                // A value outside the six listed members, such as an arbitrary int cast to
                // ServerKind, makes ThrowEnumException abort the write.
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
        }
    }

    /// <summary>
    /// Reads the bare varint for the header the caller has already consumed, and maps it back with
    /// the inverse of the table in Write(ServerKind).
    /// </summary>
    private static DataServerMessage.ServerKind Read(DataServerMessage.ServerKind value, ProtoBuf.ProtoReader source)
    {
        DataServerMessage.ServerKind result = default;
        var value0 = source.ReadInt32();
        switch (value0)
        {
            case 0: result = DataServerMessage.ServerKind.Default_Server; break;
            case 1: result = DataServerMessage.ServerKind.Data_Server; break;
            case 2: result = DataServerMessage.ServerKind.Login_Server; break;
            case 3: result = DataServerMessage.ServerKind.Fight_Server; break;
            case 4: result = DataServerMessage.ServerKind.Match_Server_3; break;
            case 5: result = DataServerMessage.ServerKind.Match_Server_1; break;
            // Negative numbers or numbers above 5 throw, so result is returned only for 0 through
            // 5; for example 4 becomes Match_Server_3.
            default: source.ThrowEnumException(typeof(DataServerMessage.ServerKind), value0); break;
        }

        return result;
    }

    /// <summary>
    /// Writes server load as four Int32 fields plus an optional nested ServerInfo on field 5.
    /// </summary>
    private static void Write(DataServerMessage.ServerState instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance).GetType() != (object)typeof(DataServerMessage.ServerState))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataServerMessage.ServerState), instance.GetType());
        }
        var value0 = instance.FreeCPU;
        // Zero counts as the default and is omitted. On reading, an absent field leaves the
        // property as the target object already had it, so a zero survives a round trip only if
        // that object starts at zero.
        if (value0 is not 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value0, dest);
        }

        var value1 = instance.FreeMemory;
        if (value1 is not 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value1, dest);
        }

        var value2 = instance.FreeDisk;
        if (value2 is not 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value2, dest);
        }

        var value3 = instance.NetWork;
        if (value3 is not 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value3, dest);
        }

        var obj0 = instance.Info;
        if (obj0 is not null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            var token0 = ProtoBuf.ProtoWriter.StartSubItem(obj0, dest);
            Write(obj0, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
        }

        // Kept unknown fields follow the five known ones.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Merges a ServerState message into instance or a new object; field 5 recurses into
    /// Read(ServerInfo) inside a sub-item.
    /// </summary>
    private static DataServerMessage.ServerState Read(DataServerMessage.ServerState instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance is null)
                        {
                            instance = new DataServerMessage.ServerState(); ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        // Fields 1 to 4 are plain Int32 varints with no range check; a later
                        // duplicate overwrites the earlier value.
                        var value0 = source.ReadInt32();
                        instance.FreeCPU = value0;
                        break;
                    }
                case 2:
                    {
                        if (instance is null)
                        {
                            instance = new DataServerMessage.ServerState(); ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        var value1 = source.ReadInt32();
                        instance.FreeMemory = value1;
                        break;
                    }
                case 3:
                    {
                        if (instance is null)
                        {
                            instance = new DataServerMessage.ServerState(); ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        var value2 = source.ReadInt32();
                        instance.FreeDisk = value2;
                        break;
                    }
                case 4:
                    {
                        if (instance is null)
                        {
                            instance = new DataServerMessage.ServerState(); ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        var value3 = source.ReadInt32();
                        instance.NetWork = value3;
                        break;
                    }
                case 5:
                    {
                        if (instance is null)
                        {
                            instance = new DataServerMessage.ServerState(); ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        // The existing Info is handed to Read(ServerInfo), so a nested message
                        // merges into it field by field instead of replacing it. For example, an
                        // Info with Name set that receives a sub-message carrying only Port keeps
                        // its Name. When Info is null, that reader creates a new object.
                        var obj0 = instance.Info;
                        // StartSubItem limits the reader to this length-delimited block, so the
                        // inner loop's ReadFieldHeader stops at the block boundary; EndSubItem
                        // then restores the outer message.
                        var token0 = ProtoBuf.ProtoReader.StartSubItem(source);
                        DataServerMessage.ServerInfo tmp0 = Read(obj0, source);
                        ProtoBuf.ProtoReader.EndSubItem(token0, source);
                        var value0 = tmp0;
                        // Read(ServerInfo) never returns null, so Info is always assigned here,
                        // either to the merged existing object or to a new one.
                        if (value0 is not null)
                        {
                            instance.Info = value0;
                        }

                        break;
                    }
                default:
                    {
                        if (instance is null)
                        {
                            instance = new DataServerMessage.ServerState(); ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }

        // An empty message still yields a registered ServerState rather than null.
        if (instance is null)
        {
            instance = new DataServerMessage.ServerState(); ProtoBuf.ProtoReader.NoteObject(instance, source);
        }

        return instance;
    }

    /// <summary>
    /// Writes a standalone SettlementCode as a field-1 varint using the fixed numbers 0 to 5. The
    /// same table is repeated inline in Write(SettlementRequest), Read(SettlementCode) and
    /// Read(SettlementRequest), so changing a number means changing all of them.
    /// </summary>
    private static void Write(DataServerMessage.SettlementCode value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (value)
        {
            case DataServerMessage.SettlementCode.Settlement_Default:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case DataServerMessage.SettlementCode.Settlement_Finished:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case DataServerMessage.SettlementCode.Settlement_Fresh:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case DataServerMessage.SettlementCode.Settlement_Init:
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            case DataServerMessage.SettlementCode.Settlement_ADOpen:
                ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;
            case DataServerMessage.SettlementCode.Settlement_GoldOpen:
                ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
        }
    }

    /// <summary>
    /// Inverse of Write(SettlementCode): for example 3 becomes Settlement_Init, and any number
    /// outside 0 to 5 throws.
    /// </summary>
    private static DataServerMessage.SettlementCode Read(DataServerMessage.SettlementCode value, ProtoBuf.ProtoReader source)
    {
        DataServerMessage.SettlementCode result = default;
        var value0 = source.ReadInt32();
        switch (value0)
        {
            case 0: result = DataServerMessage.SettlementCode.Settlement_Default; break;
            case 1: result = DataServerMessage.SettlementCode.Settlement_Finished; break;
            case 2: result = DataServerMessage.SettlementCode.Settlement_Fresh; break;
            case 3: result = DataServerMessage.SettlementCode.Settlement_Init; break;
            case 4: result = DataServerMessage.SettlementCode.Settlement_ADOpen; break;
            case 5: result = DataServerMessage.SettlementCode.Settlement_GoldOpen; break;
            default: source.ThrowEnumException(typeof(DataServerMessage.SettlementCode), value0); break;
        }

        return result;
    }

    /// <summary>
    /// Writes a settlement request as an enum code, a repeated Int32 list and a 64-bit ID.
    /// </summary>
    private static void Write(DataServerMessage.SettlementRequest instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance).GetType() != (object)typeof(DataServerMessage.SettlementRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataServerMessage.SettlementRequest), instance.GetType());
        }
        var value0 = instance.Code;
        // Code is written only when it differs from the enum's default value, so a request
        // carrying the default Code has no field 1, and the reader leaves Code as the new object
        // has it.
        if (value0 != default(DataServerMessage.SettlementCode))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            switch (value0)
            {
                case DataServerMessage.SettlementCode.Settlement_Default:
                    ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                case DataServerMessage.SettlementCode.Settlement_Finished:
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case DataServerMessage.SettlementCode.Settlement_Fresh:
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case DataServerMessage.SettlementCode.Settlement_Init:
                    ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case DataServerMessage.SettlementCode.Settlement_ADOpen:
                    ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                case DataServerMessage.SettlementCode.Settlement_GoldOpen:
                    ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, value0); break;
            }
        }

        // HitList is written unpacked, as one field-2 varint per entry, and the reader accepts
        // this form as well as the packed form. For example, [7, 9] yields two field-2 records.
        var list0 = instance.HitList;
        if (list0 is not null)
        {
            foreach (var item0 in list0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(item0, dest);
            }
        }

        var value1 = instance.ID;
        // ID is a 64-bit varint on field 3 and is omitted when zero.
        if (value1 is not 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(value1, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    private static DataServerMessage.SettlementRequest Read(DataServerMessage.SettlementRequest instance, ProtoBuf.ProtoReader source)
    {
        // Shared across iterations like state in Read(ServerInfo), so a repeated field 1 leaves
        // Code with the last value.
        DataServerMessage.SettlementCode code = default;
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance is null)
                    {
                        instance = new DataServerMessage.SettlementRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }

                    var raw0 = source.ReadInt32();
                    switch (raw0)
                    {
                        case 0: code = DataServerMessage.SettlementCode.Settlement_Default; break;
                        case 1: code = DataServerMessage.SettlementCode.Settlement_Finished; break;
                        case 2: code = DataServerMessage.SettlementCode.Settlement_Fresh; break;
                        case 3: code = DataServerMessage.SettlementCode.Settlement_Init; break;
                        case 4: code = DataServerMessage.SettlementCode.Settlement_ADOpen; break;
                        case 5: code = DataServerMessage.SettlementCode.Settlement_GoldOpen; break;
                        default: source.ThrowEnumException(typeof(DataServerMessage.SettlementCode), raw0); break;
                    }

                    instance.Code = code;
                    break;
                case 2:
                    {
                        if (instance is null)
                        {
                            instance = new DataServerMessage.SettlementRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        var list0 = instance.HitList;
                        if (list0 is null)
                        {
                            list0 = new System.Collections.Generic.List<int>();

                        }

                        // Field 2 may arrive in either encoding. A non-String wire type means one
                        // unpacked value per header, gathered with the same-field
                        // TryReadFieldHeader loop; String wire type means a packed,
                        // length-delimited block of varints.
                        if (source.WireType != ProtoBuf.WireType.String)
                        {
                            var tmp0 = source.FieldNumber;
                            do
                            {
                                list0.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(tmp0));
                        }
                        else
                        {
                            // In the packed form, HasSubValue returns true while varints remain in
                            // the block. A block holding 1, 2, 3 adds three entries, and then
                            // EndSubItem leaves the block.
                            var token0 = ProtoBuf.ProtoReader.StartSubItem(source);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                list0.Add(source.ReadInt32());
                            }

                            ProtoBuf.ProtoReader.EndSubItem(token0, source);
                        }

                        break;
                    }
                case 3:
                    {
                        if (instance is null)
                        {
                            instance = new DataServerMessage.SettlementRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        // Read as Int64 to match the writer, so the full 64-bit range round-trips.
                        var value0 = source.ReadInt64();
                        instance.ID = value0;
                        break;
                    }
                default:
                    {
                        if (instance is null)
                        {
                            instance = new DataServerMessage.SettlementRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        // Unknown fields are kept as extension data on the request.
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }

        if (instance is null)
        {
            instance = new DataServerMessage.SettlementRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source);
        }

        return instance;
    }

    /// <summary>
    /// Writes a standalone SHeroType as a field-1 varint.
    /// </summary>
    private static void Write(DataServerMessage.SHeroType value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // Members map to 0 through 9 in the order listed here, with SHeroType_Summary set apart at
        // 255, so no member uses 10 to 254.
        switch (value)
        {
            case DataServerMessage.SHeroType.SHeroType_Sniper:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case DataServerMessage.SHeroType.SHeroType_Revolver:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case DataServerMessage.SHeroType.SHeroType_Bazooka:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case DataServerMessage.SHeroType.SHeroType_Ninjia:
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            case DataServerMessage.SHeroType.SHeroType_Firemagic:
                ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;
            case DataServerMessage.SHeroType.SHeroType_Bowman:
                ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                break;
            case DataServerMessage.SHeroType.SHeroType_Police:
                ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                break;
            case DataServerMessage.SHeroType.SHeroType_Blackman:
                ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                break;
            case DataServerMessage.SHeroType.SHeroType_Clown:
                ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                break;
            case DataServerMessage.SHeroType.SHeroType_Qigong:
                ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                break;
            case DataServerMessage.SHeroType.SHeroType_Summary:
                ProtoBuf.ProtoWriter.WriteInt32(255, dest);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
        }
    }

    /// <summary>
    /// Inverse mapping: 255 becomes SHeroType_Summary and 9 becomes SHeroType_Qigong, while any
    /// number from 10 to 254, or any negative number, throws through ThrowEnumException.
    /// </summary>
    private static DataServerMessage.SHeroType Read(DataServerMessage.SHeroType value, ProtoBuf.ProtoReader source)
    {
        DataServerMessage.SHeroType result = default;
        var value0 = source.ReadInt32();
        switch (value0)
        {
            case 0: result = DataServerMessage.SHeroType.SHeroType_Sniper; break;
            case 1: result = DataServerMessage.SHeroType.SHeroType_Revolver; break;
            case 2: result = DataServerMessage.SHeroType.SHeroType_Bazooka; break;
            case 3: result = DataServerMessage.SHeroType.SHeroType_Ninjia; break;
            case 4: result = DataServerMessage.SHeroType.SHeroType_Firemagic; break;
            case 5: result = DataServerMessage.SHeroType.SHeroType_Bowman; break;
            case 6: result = DataServerMessage.SHeroType.SHeroType_Police; break;
            case 7: result = DataServerMessage.SHeroType.SHeroType_Blackman; break;
            case 8: result = DataServerMessage.SHeroType.SHeroType_Clown; break;
            case 9: result = DataServerMessage.SHeroType.SHeroType_Qigong; break;
            case 255: result = DataServerMessage.SHeroType.SHeroType_Summary; break;
            default: source.ThrowEnumException(typeof(DataServerMessage.SHeroType), value0); break;
        }

        return result;
    }

    /// <summary>
    /// ProtoShopMap is held as a list of key/value entry messages, each written as its own
    /// length-delimited field-1 sub-message through Write(ProtoShopMapEntry); list order becomes
    /// wire order.
    /// </summary>
    private static void Write(DataServerMessage.Shop instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance).GetType() != (object)typeof(DataServerMessage.Shop))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataServerMessage.Shop), instance.GetType());
        }
        var list0 = instance.ProtoShopMap;
        if (list0 is not null)
        {
            foreach (var item0 in list0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                var token0 = ProtoBuf.ProtoWriter.StartSubItem(item0, dest);
                Write(item0, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a Shop by collecting every field-1 entry sub-message; other fields are kept as
    /// extension data.
    /// </summary>
    private static DataServerMessage.Shop Read(DataServerMessage.Shop instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance is null)
                        {
                            instance = new DataServerMessage.Shop(); ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        var list0 = instance.ProtoShopMap;
                        if (list0 is null)
                        {
                            list0 = new System.Collections.Generic.List<DataServerMessage.Shop.ProtoShopMapEntry>();

                        }

                        var tmp0 = source.FieldNumber;
                        do
                        {
                            var obj0 = list0;
                            var token0 = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null rather than an existing entry means no earlier entry is
                            // merged into. Entries are appended in wire order, and a key that
                            // appears twice produces two list entries, since nothing here looks
                            // keys up.
                            DataServerMessage.Shop.ProtoShopMapEntry tmp1 = Read((DataServerMessage.Shop.ProtoShopMapEntry)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token0, source);
                            obj0.Add(tmp1);
                        }
                        while (source.TryReadFieldHeader(tmp0));
                        break;
                    }
                default:
                    {
                        if (instance is null)
                        {
                            instance = new DataServerMessage.Shop(); ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }

        if (instance is null)
        {
            instance = new DataServerMessage.Shop(); ProtoBuf.ProtoReader.NoteObject(instance, source);
        }

        return instance;
    }

    /// <summary>
    /// Protopage entries are written as consecutive field-1 sub-messages, each framed by
    /// StartSubItem/EndSubItem around the ShopThing writer.
    /// </summary>
    private static void Write(DataServerMessage.Shop_Page instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance).GetType() != (object)typeof(DataServerMessage.Shop_Page))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataServerMessage.Shop_Page), instance.GetType());
        }
        var list0 = instance.Protopage;
        if (list0 is not null)
        {
            foreach (var item0 in list0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                var token0 = ProtoBuf.ProtoWriter.StartSubItem(item0, dest);
                Write(item0, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    private static DataServerMessage.Shop_Page Read(DataServerMessage.Shop_Page instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance is null)
                        {
                            instance = new DataServerMessage.Shop_Page(); ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        var list0 = instance.Protopage;
                        if (list0 is null)
                        {
                            list0 = new System.Collections.Generic.List<DataServerMessage.ShopThing>();

                        }

                        // All consecutive field-1 records are read in one pass; each ShopThing is
                        // decoded inside its own sub-item from a null instance and appended, so
                        // wire order is preserved.
                        var tmp0 = source.FieldNumber;
                        do
                        {
                            var obj0 = list0;
                            var token0 = ProtoBuf.ProtoReader.StartSubItem(source);
                            DataServerMessage.ShopThing tmp1 = Read((DataServerMessage.ShopThing)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token0, source);
                            obj0.Add(tmp1);
                        }
                        while (source.TryReadFieldHeader(tmp0));
                        break;
                    }
                default:
                    {
                        if (instance is null)
                        {
                            instance = new DataServerMessage.Shop_Page(); ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }

                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }

        if (instance is null)
        {
            instance = new DataServerMessage.Shop_Page(); ProtoBuf.ProtoReader.NoteObject(instance, source);
        }

        return instance;
    }

    /// <summary>
    /// Writes one map entry: key as a field-1 varint, omitted when 0, and value as a field-2
    /// sub-message, omitted when null. An entry with key 0 therefore arrives with no field 1 at
    /// all.
    /// </summary>
    private static void Write(DataServerMessage.Shop.ProtoShopMapEntry instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance).GetType() != (object)typeof(DataServerMessage.Shop.ProtoShopMapEntry))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataServerMessage.Shop.ProtoShopMapEntry), instance.GetType());
        }
        var value0 = instance.key;
        if (value0 is not 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value0, dest);
        }

        var obj0 = instance.value;
        if (obj0 is not null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            var token0 = ProtoBuf.ProtoWriter.StartSubItem(obj0, dest);
            Write(obj0, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
        }

        // Any kept unknown fields of the entry are written after key and value.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
