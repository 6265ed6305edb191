/*
 * Encodes and decodes several message types (Weapon, WeaponInfo and its DicEntry pairs, Wrath,
 * DataLockInfo, Heartbeat, MatchSegment, ServerInfo, Settlement, SingleSettlement) in the protocol
 * buffers wire format, using protobuf-net's ProtoWriter and ProtoReader. Each Write emits its
 * fields in ascending field number and skips scalars that are zero, strings that are null or
 * empty, and references that are null. It nests child messages as length-delimited sub-items by
 * calling the matching Write overload, and it ends by replaying any unknown fields kept from an
 * earlier read. Each Read loops over field headers until the reader reports the end of the current
 * message. It creates the target object on the first field, switches on the field number, and
 * recurses into child Read overloads between StartSubItem and EndSubItem. Unknown field numbers go
 * into extension data, so a read followed by a write keeps them.
 */
#pragma warning disable CS1591, CS0612, CS3021

public sealed partial class ProtobufSerializerse : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes Weapon fields 1 to 6 in order. When a Weapon is nested, the caller (the DicEntry
    /// writer here) wraps this call in StartSubItem and EndSubItem so that these bytes receive a
    /// length prefix.
    /// </summary>
    private static void Write(global::Proto.Weapon value, global::ProtoBuf.ProtoWriter writer)
    {
        // The exact type must match, so ThrowUnexpectedSubtype rejects any derived instance
        // instead of writing only the base members listed below.
        if (value.GetType() != typeof(global::Proto.Weapon))
        {
            ThrowUnexpectedSubtype(typeof(global::Proto.Weapon), value.GetType());
        }
        long key = value.Key;
        // Zero is the wire default, so it is omitted, and a reader that never sees field 1 leaves
        // Key at zero. When Key is present, the header byte is (1 << 3) | 0 = 0x08.
        if (key != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(key, writer);
        }
        byte[] sqrn = value.SQRN;
        // Only null suppresses this field. An empty array still writes header 0x12 followed by a
        // length of 0.
        if (sqrn != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteBytes(sqrn, writer);
        }
        int hero = value.Hero;
        // WriteInt32 on a Variant sign-extends negative values to 64 bits, so a Hero of -1 takes
        // ten payload bytes, while a Hero of 5 takes one.
        if (hero != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(hero, writer);
        }
        int exp = value.Exp;
        if (exp != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(exp, writer);
        }
        byte[] features = value.Featrues;
        if (features != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteBytes(features, writer);
        }
        // The repeated field is written unpacked, with one header 0x30 per item, so [5, 7] becomes
        // 30 05 30 07. Zero items are written, unlike the scalar fields, and a null or empty list
        // writes nothing.
        global::System.Collections.Generic.List<int> magicProperty = value.MagicProperty;
        if (magicProperty != null)
        {
            foreach (int item in magicProperty)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
        // Replays the unknown fields captured by the default branch of Read, after all known
        // fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads until ReadFieldHeader returns 0, which happens at the end of the input or at the end
    /// of the sub-item limit set by a caller's StartSubItem. A non-null value is merged into:
    /// scalars are overwritten, byte fields are concatenated, and repeated values are added to the
    /// existing list.
    /// </summary>
    private static global::Proto.Weapon Read(global::Proto.Weapon value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The object is built only once a field actually arrives, and NoteObject registers it
            // with the reader immediately after construction, before any of its fields are read.
            if (value == null)
            {
                value = new global::Proto.Weapon();
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    // When field 1 occurs more than once, each occurrence overwrites the previous
                    // one, so the last one wins.
                    value.Key = reader.ReadInt64();
                    break;
                case 2:
                {
                    // AppendBytes concatenates onto the current array. If SQRN already holds 3
                    // bytes and another field 2 carries 2, SQRN ends up with 5 bytes.
                    byte[] bytes = global::ProtoBuf.ProtoReader.AppendBytes(value.SQRN, reader);
                    if (bytes != null)
                    {
                        value.SQRN = bytes;
                    }
                    break;
                }
                case 3:
                    value.Hero = reader.ReadInt32();
                    break;
                case 4:
                    value.Exp = reader.ReadInt32();
                    break;
                case 5:
                {
                    byte[] bytes = global::ProtoBuf.ProtoReader.AppendBytes(value.Featrues, reader);
                    if (bytes != null)
                    {
                        value.Featrues = bytes;
                    }
                    break;
                }
                case 6:
                {
                    // Items are added to MagicProperty when it is already set; otherwise they are
                    // added to a new local list.
                    global::System.Collections.Generic.List<int> list = value.MagicProperty ?? new global::System.Collections.Generic.List<int>();
                    // Both encodings of field 6 are accepted. The packed form is one
                    // length-delimited block of varints, so 32 02 05 07 yields 5 and 7. The
                    // unpacked form is what Write emits.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue stays true while bytes remain inside the packed block, so
                        // each iteration reads one varint until the block is used up.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            list.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // The first header of the run has already been consumed.
                        // TryReadFieldHeader consumes the next header only if it carries the same
                        // number, so 30 05 30 07 is read in one pass, and a different field's
                        // header is left for the outer ReadFieldHeader.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                default:
                    // Keeps fields this reader does not know, so the closing AppendExtensionData
                    // in Write can reproduce them.
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // Input with no fields at all still produces a fresh Weapon rather than null.
        if (value == null)
        {
            value = new global::Proto.Weapon();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// WeaponInfo carries only repeated field 1. Each element is a DicEntry holding a key and a
    /// Weapon, and each is written as its own length-delimited message.
    /// </summary>
    private static void Write(global::Proto.WeaponInfo value, global::ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(global::Proto.WeaponInfo))
        {
            ThrowUnexpectedSubtype(typeof(global::Proto.WeaponInfo), value.GetType());
        }
        global::System.Collections.Generic.List<global::Proto.WeaponInfo.DicEntry> dic = value.Dic;
        if (dic != null)
        {
            foreach (global::Proto.WeaponInfo.DicEntry item in dic)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                // StartSubItem reserves space for the length prefix and EndSubItem fills it in
                // once the entry's bytes are known, so these three calls must stay in this order.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    private static global::Proto.WeaponInfo Read(global::Proto.WeaponInfo value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new global::Proto.WeaponInfo();
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                {
                    // Each occurrence is read with a null target, so a new DicEntry is created per
                    // entry rather than being merged into a previous one.
                    global::System.Collections.Generic.List<global::Proto.WeaponInfo.DicEntry> list = value.Dic ?? new global::System.Collections.Generic.List<global::Proto.WeaponInfo.DicEntry>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        // StartSubItem reads the length prefix and bounds the reader to it, which
                        // makes the nested ReadFieldHeader return 0 at the entry's end. EndSubItem
                        // then restores the outer message's bound.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::Proto.WeaponInfo.DicEntry item = Read(default(global::Proto.WeaponInfo.DicEntry), reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new global::Proto.WeaponInfo();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// DicEntry holds an int64 key in field 1 and a nested Weapon in field 2, which is written
    /// through the Weapon overload above.
    /// </summary>
    private static void Write(global::Proto.WeaponInfo.DicEntry value, global::ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(global::Proto.WeaponInfo.DicEntry))
        {
            ThrowUnexpectedSubtype(typeof(global::Proto.WeaponInfo.DicEntry), value.GetType());
        }
        long key = value.key;
        if (key != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(key, writer);
        }
        global::Proto.Weapon weapon = value.value;
        // A null Weapon is left out entirely. A Weapon whose fields are all defaults still writes
        // header 0x12 followed by a length of 0 when it has no extension data.
        if (weapon != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(weapon, writer);
            Write(weapon, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads one DicEntry inside the sub-item bounds that WeaponInfo's Read has already opened.
    /// </summary>
    private static global::Proto.WeaponInfo.DicEntry Read(global::Proto.WeaponInfo.DicEntry value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new global::Proto.WeaponInfo.DicEntry();
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.key = reader.ReadInt64();
                    break;
                case 2:
                {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing value.value merges a repeated field 2 into the Weapon already held.
                    // For example, a second Weapon's Key overwrites the first, and its SQRN bytes
                    // are appended.
                    global::Proto.Weapon weapon = Read(value.value, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (weapon != null)
                    {
                        value.value = weapon;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new global::Proto.WeaponInfo.DicEntry();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Wrath has two int32 fields, CurrentTime as field 1 and Current as field 2, and both are
    /// omitted when zero.
    /// </summary>
    private static void Write(global::Proto.Wrath value, global::ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(global::Proto.Wrath))
        {
            ThrowUnexpectedSubtype(typeof(global::Proto.Wrath), value.GetType());
        }
        int currentTime = value.CurrentTime;
        if (currentTime != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(currentTime, writer);
        }
        int current = value.Current;
        if (current != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(current, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// A Wrath with both fields at zero round-trips as an empty message and reads back through the
    /// null fallback below.
    /// </summary>
    private static global::Proto.Wrath Read(global::Proto.Wrath value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new global::Proto.Wrath();
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.CurrentTime = reader.ReadInt32();
                    break;
                case 2:
                    value.Current = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new global::Proto.Wrath();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// DataLockInfo has an int64 Onlycode as field 1, Port as field 2 and RoomID as field 3.
    /// </summary>
    private static void Write(global::S2S.DataLockInfo value, global::ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(global::S2S.DataLockInfo))
        {
            ThrowUnexpectedSubtype(typeof(global::S2S.DataLockInfo), value.GetType());
        }
        long onlycode = value.Onlycode;
        if (onlycode != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // As a worked example, an Onlycode of 300 is written as 08 AC 02. The low seven bits
            // 0101100 get the continuation bit to make 0xAC, and the remaining bits 10 make 0x02.
            global::ProtoBuf.ProtoWriter.WriteInt64(onlycode, writer);
        }
        int port = value.Port;
        if (port != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            // A Port of zero is omitted, so a reader cannot tell a zero port from an unset one.
            global::ProtoBuf.ProtoWriter.WriteInt32(port, writer);
        }
        int roomId = value.RoomID;
        if (roomId != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(roomId, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Fields can arrive in any order, and each case simply overwrites its own property.
    /// </summary>
    private static global::S2S.DataLockInfo Read(global::S2S.DataLockInfo value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new global::S2S.DataLockInfo();
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.Onlycode = reader.ReadInt64();
                    break;
                case 2:
                    value.Port = reader.ReadInt32();
                    break;
                case 3:
                    value.RoomID = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new global::S2S.DataLockInfo();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Heartbeat has an int32 Load as field 1, repeated MatchSegment messages as field 2, and a
    /// Name string as field 3.
    /// </summary>
    private static void Write(global::S2S.Heartbeat value, global::ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(global::S2S.Heartbeat))
        {
            ThrowUnexpectedSubtype(typeof(global::S2S.Heartbeat), value.GetType());
        }
        int load = value.Load;
        if (load != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(load, writer);
        }
        global::System.Collections.Generic.List<global::S2S.MatchSegment> serverList = value.ServerList;
        if (serverList != null)
        {
            // Each segment gets its own 0x12 header and length prefix. Elements must be non-null,
            // because the nested Write calls GetType on its argument.
            foreach (global::S2S.MatchSegment item in serverList)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        string name = value.Name;
        // Null and "" are both treated as absent, so neither writes anything.
        if (name != null && name != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Segments are collected the same way as WeaponInfo entries: one fresh MatchSegment per
    /// occurrence, read within its sub-item bounds.
    /// </summary>
    private static global::S2S.Heartbeat Read(global::S2S.Heartbeat value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new global::S2S.Heartbeat();
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.Load = reader.ReadInt32();
                    break;
                case 2:
                {
                    global::System.Collections.Generic.List<global::S2S.MatchSegment> list = value.ServerList ?? new global::System.Collections.Generic.List<global::S2S.MatchSegment>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::S2S.MatchSegment item = Read(default(global::S2S.MatchSegment), reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 3:
                {
                    // When field 3 repeats, the last string read replaces Name.
                    string name = reader.ReadString();
                    if (name != null)
                    {
                        value.Name = name;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new global::S2S.Heartbeat();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// MatchSegment has an int32 Load as field 1 and two strings, IpAddress as field 2 and Name as
    /// field 3, with empty strings omitted.
    /// </summary>
    private static void Write(global::S2S.MatchSegment value, global::ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(global::S2S.MatchSegment))
        {
            ThrowUnexpectedSubtype(typeof(global::S2S.MatchSegment), value.GetType());
        }
        int load = value.Load;
        if (load != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(load, writer);
        }
        string ipAddress = value.IpAddress;
        // WriteString emits UTF-8 bytes after a varint length, so an IpAddress of "ab" is written
        // as 12 02 61 62.
        if (ipAddress != null && ipAddress != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(ipAddress, writer);
        }
        string name = value.Name;
        if (name != null && name != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Fields are handled exactly as in Heartbeat's scalar cases, and there is no nested message
    /// here.
    /// </summary>
    private static global::S2S.MatchSegment Read(global::S2S.MatchSegment value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new global::S2S.MatchSegment();
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.Load = reader.ReadInt32();
                    break;
                case 2:
                {
                    string ipAddress = reader.ReadString();
                    if (ipAddress != null)
                    {
                        value.IpAddress = ipAddress;
                    }
                    break;
                }
                case 3:
                {
                    string name = reader.ReadString();
                    if (name != null)
                    {
                        value.Name = name;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new global::S2S.MatchSegment();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// ServerInfo has two repeated string lists, MatchServers as field 1 and DataServers as field
    /// 2. They are unpacked because length-delimited values cannot be packed.
    /// </summary>
    private static void Write(global::S2S.ServerInfo value, global::ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(global::S2S.ServerInfo))
        {
            ThrowUnexpectedSubtype(typeof(global::S2S.ServerInfo), value.GetType());
        }
        global::System.Collections.Generic.List<string> matchServers = value.MatchServers;
        if (matchServers != null)
        {
            // Empty strings inside the lists are still written as a header plus length 0. Only the
            // scalar string fields elsewhere skip "".
            foreach (string item in matchServers)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(item, writer);
            }
        }
        global::System.Collections.Generic.List<string> dataServers = value.DataServers;
        if (dataServers != null)
        {
            foreach (string item in dataServers)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(item, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Only the unpacked form exists for repeated strings, so, unlike Weapon field 6, there is no
    /// packed branch.
    /// </summary>
    private static global::S2S.ServerInfo Read(global::S2S.ServerInfo value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new global::S2S.ServerInfo();
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                {
                    global::System.Collections.Generic.List<string> list = value.MatchServers ?? new global::System.Collections.Generic.List<string>();
                    // Interleaved input such as 1, 2, 1 re-enters case 1 for the second run and
                    // adds to MatchServers again when that list is set.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        list.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 2:
                {
                    global::System.Collections.Generic.List<string> list = value.DataServers ?? new global::System.Collections.Generic.List<string>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        list.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new global::S2S.ServerInfo();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Settlement has a nested SingleSettlement for Winner as field 1 and Loser as field 2, plus a
    /// ReplayFileName string as field 3.
    /// </summary>
    private static void Write(global::S2S.Settlement value, global::ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(global::S2S.Settlement))
        {
            ThrowUnexpectedSubtype(typeof(global::S2S.Settlement), value.GetType());
        }
        // A nested field is written only when its ShouldSerialize hook returns true and its value
        // is non-null.
        if (value.ShouldSerializeWinner())
        {
            global::S2S.SingleSettlement winner = value.Winner;
            if (winner != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                // Winner and Loser share the same SingleSettlement writer. Only the field number,
                // 1 or 2, tells them apart on the wire.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(winner, writer);
                Write(winner, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (value.ShouldSerializeLoser())
        {
            global::S2S.SingleSettlement loser = value.Loser;
            if (loser != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(loser, writer);
                Write(loser, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // The replay name follows the same null-or-empty rule as the other string fields.
        string replayFileName = value.ReplayFileName;
        if (replayFileName != null && replayFileName != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(replayFileName, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads in whatever order the fields arrive, and lets the nested cases merge into any Winner
    /// or Loser that is already set.
    /// </summary>
    private static global::S2S.Settlement Read(global::S2S.Settlement value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new global::S2S.Settlement();
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // A repeated field 1 merges into the Winner already present instead of
                    // replacing it: later scalars overwrite, and an earlier Statistic stays as the
                    // target of further reads.
                    global::S2S.SingleSettlement winner = Read(value.Winner, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (winner != null)
                    {
                        value.Winner = winner;
                    }
                    break;
                }
                case 2:
                {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Loser follows the same bounded sub-item pattern as Winner, under field
                    // number 2.
                    global::S2S.SingleSettlement loser = Read(value.Loser, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (loser != null)
                    {
                        value.Loser = loser;
                    }
                    break;
                }
                case 3:
                {
                    string replayFileName = reader.ReadString();
                    if (replayFileName != null)
                    {
                        value.ReplayFileName = replayFileName;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new global::S2S.Settlement();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// SingleSettlement has an int64 Onlycode as field 1, Fame as field 2, Coin as field 3, and a
    /// nested HeroDic called Statistic as field 4.
    /// </summary>
    private static void Write(global::S2S.SingleSettlement value, global::ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(global::S2S.SingleSettlement))
        {
            ThrowUnexpectedSubtype(typeof(global::S2S.SingleSettlement), value.GetType());
        }
        long onlycode = value.Onlycode;
        if (onlycode != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(onlycode, writer);
        }
        int fame = value.Fame;
        if (fame != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(fame, writer);
        }
        int coin = value.Coin;
        if (coin != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(coin, writer);
        }
        // Statistic is written through the HeroDic overload of Write inside its own
        // length-prefixed sub-item, and it is skipped when null.
        global::Proto.HeroDic statistic = value.Statistic;
        if (statistic != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(statistic, writer);
            Write(statistic, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Unknown fields come last here as well, after field 4.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
}
