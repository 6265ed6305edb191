public sealed partial class ProtobufSerializerse : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Reads one RegisterServerInfo message from the reader, field by field, until ReadFieldHeader
    /// returns 0. The instance argument may be null or an existing object. When it is an existing
    /// object, fields present on the wire overwrite its values or, for bytes, extend them, and
    /// fields absent from the wire keep their old values. When it is null, an object is created the
    /// first time any field is seen, or at the end if none were. The result is never null. Each
    /// field number is handled in its own case, and field numbers not listed here are kept as
    /// extension data.
    /// </summary>
    private static global::DataServerMessage.RegisterServerInfo Read(global::DataServerMessage.RegisterServerInfo instance, global::ProtoBuf.ProtoReader reader) {
        // Holds the enum value decoded from field 4. It is declared outside the loop, so each
        // occurrence of field 4 overwrites it, and the last occurrence wins.
        global::DataServerMessage.ServerKind kind = default(global::DataServerMessage.ServerKind);
        // Field number of the current header. A value of 0 or less ends the loop, which is how the
        // end of the message is detected.
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) { string text;
            // Each case creates the instance before touching it. This lazy creation repeats in
            // every branch because any field may be the first one read.
            switch (field) {
                case 1: {
                        // NoteObject registers the new object with the reader before its fields
                        // are filled. This keeps protobuf-net's object tracking pointing at the
                        // same instance that is returned.
                        if (((object)instance) == null) {
                            global::DataServerMessage.RegisterServerInfo created = new global::DataServerMessage.RegisterServerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        // Field 1 is a length-prefixed string. The property is only assigned when
                        // ReadString yields non-null, so a null result leaves any existing Name in
                        // place.
                        text = reader.ReadString();
                        if (((object)text) != null) {
                            instance.Name = text;
                        }
                        continue;
                    }
                case 2: {
                        if (((object)instance) == null) {
                            global::DataServerMessage.RegisterServerInfo created = new global::DataServerMessage.RegisterServerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        // Field 2 follows the same rule as field 1 but fills the lowercase area
                        // member. The casing of area is kept exactly as it stands, because
                        // renaming it here without renaming the member would not compile.
                        text = reader.ReadString();
                        if (((object)text) != null) {
                            instance.area = text;
                        }
                        continue;
                    }
                case 3: {
                        byte[] bytes; if (((object)instance) == null) {
                            global::DataServerMessage.RegisterServerInfo created = new global::DataServerMessage.RegisterServerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        // AppendBytes joins the incoming bytes onto the current Bys rather than
                        // replacing it. For example, if Bys already holds 3 bytes and the field
                        // carries 2, Bys ends up with 5. A repeated field 3, or reading into a
                        // pre-filled instance, therefore accumulates data.
                        bytes = global::ProtoBuf.ProtoReader.AppendBytes(instance.Bys, reader);
                        if (((object)bytes) != null) {
                            instance.Bys = bytes;
                        }
                        continue;
                    }
                case 4: { int number; if (((object)instance) == null) {
                            global::DataServerMessage.RegisterServerInfo created = new global::DataServerMessage.RegisterServerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        // Field 4 arrives as a varint and is mapped explicitly to ServerKind
                        // members 0 through 5. The value is not cast directly, so any number
                        // outside this table is rejected instead of becoming an undeclared enum
                        // value.
                        number = reader.ReadInt32();
                        switch (number) {
                            case 0: {
                                    kind = global::DataServerMessage.ServerKind.Default_Server;
                                    break;
                                }
                            case 1: {
                                    kind = global::DataServerMessage.ServerKind.Data_Server;
                                    break;
                                }
                            case 2: {
                                    kind = global::DataServerMessage.ServerKind.Login_Server;
                                    break;
                                }
                            case 3: {
                                    kind = global::DataServerMessage.ServerKind.Fight_Server;
                                    break;
                                }
                            case 4: {
                                    kind = global::DataServerMessage.ServerKind.Match_Server_3;
                                    break;
                                }
                            case 5: {
                                    kind = global::DataServerMessage.ServerKind.Match_Server_1;
                                    break;
                                }
                            default: {
                                    // A value such as 6 or -1 reaches this branch.
                                    // ThrowEnumException raises an error naming ServerKind and the
                                    // bad number, which aborts the whole read.
                                    reader.ThrowEnumException(typeof(global::DataServerMessage.ServerKind), number);
                                    break;
                                }
                        }
                        // The assignment sits after the switch, so it runs only when one of the
                        // listed cases matched.
                        instance.Kind = kind;
                        continue;
                    }
                case 5: { int number;
                        if (((object)instance) == null) {
                            global::DataServerMessage.RegisterServerInfo created = new global::DataServerMessage.RegisterServerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        // Field 5 is read as a plain Int32 with no range check. Negative and large
                        // values are stored unchanged in ChannelID.
                        number = reader.ReadInt32();
                        instance.ChannelID = number;
                        continue;
                    }
                // Unknown field numbers, for example a field 6 written by a newer schema, are
                // captured by AppendExtensionData onto the instance. They are kept rather than
                // dropped, so a later write can emit them again.
                default: {
                        if (((object)instance) == null) {
                            global::DataServerMessage.RegisterServerInfo created = new global::DataServerMessage.RegisterServerInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        reader.AppendExtensionData(instance);
                        continue;
                    }
            }
        }
        // This branch runs only when the message had no fields at all, for example an empty
        // payload. The caller then receives a freshly constructed default object instead of null.
        if (((object)instance) == null) {
            global::DataServerMessage.RegisterServerInfo created = new global::DataServerMessage.RegisterServerInfo();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Serializes a Request as field 1, the request code as a varint, and field 2, the payload
    /// bytes, followed by any retained extension data. Read(Request, ...) below decodes the same
    /// layout.
    /// </summary>
    private static void Write(global::DataServerMessage.Request instance, global::ProtoBuf.ProtoWriter writer) {
        // The type check is exact, so an instance of any class derived from Request is refused
        // with ThrowUnexpectedSubtype. This writer knows only the two fields of Request itself and
        // has no way to encode a subtype's extra data.
        if (((object)((object)instance).GetType()) != ((object)typeof(global::DataServerMessage.Request))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::DataServerMessage.Request), ((object)instance).GetType());
        }
        global::DataServerMessage.RequestCode code = instance.RequestCode;
        // A RequestCode of 0 is not written at all. The reader never assigns RequestCode when
        // field 1 is absent, so a round trip of a zero code relies on a new Request already
        // holding 0.
        if (code != ((global::DataServerMessage.RequestCode)0)) {
            // The header is written before the switch. If the code falls into the default branch,
            // the header is already in the stream when the exception is thrown.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // Each listed member writes its own integer value. Values outside this list, for
            // example a code cast from an arbitrary int, fall to the default branch and throw
            // instead of being written as an unknown number.
            switch (code) {
                case global::DataServerMessage.RequestCode.Default: {
                        global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.Default), writer);
                        break;
                    }
                case global::DataServerMessage.RequestCode.MainServerLogin: {
                        global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.MainServerLogin), writer);
                        break;
                    }
                case global::DataServerMessage.RequestCode.Login: {
                        global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.Login), writer);
                        break;
                    }
                case global::DataServerMessage.RequestCode.LoginServerLink: {
                        global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.LoginServerLink), writer);
                        break;
                    }
                case global::DataServerMessage.RequestCode.WeaponBusiness: {
                        global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.WeaponBusiness), writer);
                        break;
                    }
                case global::DataServerMessage.RequestCode.Shop_Business: {
                        global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.Shop_Business), writer);
                        break;
                    }
                case global::DataServerMessage.RequestCode.GameMail: {
                        global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.GameMail), writer);
                        break;
                    }
                case global::DataServerMessage.RequestCode.LogicBusiness: {
                        global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.LogicBusiness), writer);
                        break;
                    }
                case global::DataServerMessage.RequestCode.Settlement: {
                        global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.Settlement), writer);
                        break;
                    }
                case global::DataServerMessage.RequestCode.FightRegister: {
                        global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.FightRegister), writer);
                        break;
                    }
                case global::DataServerMessage.RequestCode.FightEnter: {
                        global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.FightEnter), writer);
                        break;
                    }
                case global::DataServerMessage.RequestCode.MatchMessage: {
                        global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.MatchMessage), writer);
                        break;
                    }
                case global::DataServerMessage.RequestCode.BoxControl: {
                        global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.BoxControl), writer);
                        break;
                    }
                case global::DataServerMessage.RequestCode.FightServerGet: {
                        global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.FightServerGet), writer);
                        break;
                    }
                case global::DataServerMessage.RequestCode.ClientClose: {
                        global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.ClientClose), writer);
                        break;
                    }
                case global::DataServerMessage.RequestCode.Achievement: {
                        global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.Achievement), writer);
                        break;
                    }
                case global::DataServerMessage.RequestCode.AdBusiness: {
                        global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.AdBusiness), writer);
                        break;
                    }
                case global::DataServerMessage.RequestCode.Reconnection: {
                        global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.Reconnection), writer);
                        break;
                    }
                case global::DataServerMessage.RequestCode.Register: {
                        global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.Register), writer);
                        break;
                    }
                case global::DataServerMessage.RequestCode.LineCheck: {
                        global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.LineCheck), writer);
                        break;
                    }
                // The reader accepts 10000 for HeartBeat, unlike the consecutive 0 to 19 of the
                // other members. A round trip therefore works only while this member's integer
                // value stays 10000 and the two switches are kept in step.
                case global::DataServerMessage.RequestCode.HeartBeat: {
                        global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.HeartBeat), writer);
                        break;
                    }
                default: {
                        // The rejected code is passed to ThrowEnumException, so the exception
                        // reports the exact value that could not be written.
                        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, code); break;
                    }
            }
        }
        // A null Requestbys omits field 2 entirely. An empty array is still written as a
        // zero-length field, and the reader then sees an empty payload instead of null.
        byte[] bytes = instance.Requestbys;
        if (bytes == null) {
        } else {
            // WireType.String marks field 2 as length-delimited. WriteBytes emits the length
            // followed by the raw bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteBytes(bytes, writer);
        }
        // Writes last any unknown fields that an earlier Read captured with AppendExtensionData.
        // They are passed through unchanged, after the known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Decodes a Request using the same loop, the same lazy creation and the same extension
    /// handling as the RegisterServerInfo reader above. Field 1 is the request code and field 2 is
    /// the payload. The method never returns null, because an empty message yields a new Request.
    /// </summary>
    private static global::DataServerMessage.Request Read(global::DataServerMessage.Request instance, global::ProtoBuf.ProtoReader reader) {
        // The decoded code is held in a local across loop passes. A repeated field 1 overwrites
        // it, so the last occurrence wins.
        global::DataServerMessage.RequestCode code = default(global::DataServerMessage.RequestCode);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) { byte[] bytes;
            switch (field) {
                case 1: {
                        if (((object)instance) == null) {
                            global::DataServerMessage.Request created = new global::DataServerMessage.Request();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        // The wire number is translated through a table that matches the Write
                        // switch. For example, wire value 14 becomes ClientClose. Wire values 20
                        // to 9999 are rejected, because only 0 to 19 and 10000 are listed.
                        int number = reader.ReadInt32();
                        switch (number) {
                            case 0: {
                                    code = global::DataServerMessage.RequestCode.Default;
                                    break;
                                }
                            case 1: {
                                    code = global::DataServerMessage.RequestCode.MainServerLogin;
                                    break;
                                }
                            case 2: {
                                    code = global::DataServerMessage.RequestCode.Login;
                                    break;
                                }
                            case 3: {
                                    code = global::DataServerMessage.RequestCode.LoginServerLink;
                                    break;
                                }
                            case 4: {
                                    code = global::DataServerMessage.RequestCode.WeaponBusiness;
                                    break;
                                }
                            case 5: {
                                    code = global::DataServerMessage.RequestCode.Shop_Business;
                                    break;
                                }
                            case 6: {
                                    code = global::DataServerMessage.RequestCode.GameMail;
                                    break;
                                }
                            case 7: {
                                    code = global::DataServerMessage.RequestCode.LogicBusiness;
                                    break;
                                }
                            case 8: {
                                    code = global::DataServerMessage.RequestCode.Settlement;
                                    break;
                                }
                            case 9: {
                                    code = global::DataServerMessage.RequestCode.FightRegister;
                                    break;
                                }
                            case 10: {
                                    code = global::DataServerMessage.RequestCode.FightEnter;
                                    break;
                                }
                            case 11: {
                                    code = global::DataServerMessage.RequestCode.MatchMessage;
                                    break;
                                }
                            case 12: {
                                    code = global::DataServerMessage.RequestCode.BoxControl;
                                    break;
                                }
                            case 13: {
                                    code = global::DataServerMessage.RequestCode.FightServerGet;
                                    break;
                                }
                            case 14: {
                                    code = global::DataServerMessage.RequestCode.ClientClose;
                                    break;
                                }
                            case 15: {
                                    code = global::DataServerMessage.RequestCode.Achievement;
                                    break;
                                }
                            case 16: {
                                    code = global::DataServerMessage.RequestCode.AdBusiness;
                                    break;
                                }
                            case 17: {
                                    code = global::DataServerMessage.RequestCode.Reconnection;
                                    break;
                                }
                            case 18: {
                                    code = global::DataServerMessage.RequestCode.Register;
                                    break;
                                }
                            case 19: {
                                    code = global::DataServerMessage.RequestCode.LineCheck;
                                    break;
                                }
                            // 10000 is the single non-consecutive entry. It must match the integer
                            // that the writers emit for HeartBeat.
                            case 10000: {
                                    code = global::DataServerMessage.RequestCode.HeartBeat;
                                    break;
                                }
                            default: {
                                    // An unlisted number throws. The instance that was already
                                    // partly filled by earlier fields is never returned to the
                                    // caller in that case.
                                    reader.ThrowEnumException(typeof(global::DataServerMessage.RequestCode), number);
                                    break;
                                }
                        }
                        // The property is set only after a successful mapping. If field 1 is
                        // missing from the stream, RequestCode keeps whatever the constructor or
                        // the caller's instance held.
                        instance.RequestCode = code;
                        continue;
                    }
                case 2: {
                        if (((object)instance) == null) {
                            global::DataServerMessage.Request created = new global::DataServerMessage.Request();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        // Like Bys above, the payload is appended to any existing Requestbys.
                        // Reading into a reused Request therefore concatenates its old bytes with
                        // the new ones instead of replacing them.
                        bytes = global::ProtoBuf.ProtoReader.AppendBytes(instance.Requestbys, reader);
                        if (((object)bytes) != null) {
                            instance.Requestbys = bytes;
                        }
                        continue;
                    }
                // Field numbers other than 1 and 2 are kept as extension data. This keeps data
                // from a wider schema intact through a read followed by a write.
                default: {
                        if (((object)instance) == null) {
                            global::DataServerMessage.Request created = new global::DataServerMessage.Request();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        reader.AppendExtensionData(instance);
                        continue;
                    }
            }
        }
        // Reached for an empty message. A default Request is returned and registered with
        // NoteObject, just like the lazily created objects in the branches above.
        if (((object)instance) == null) {
            global::DataServerMessage.Request created = new global::DataServerMessage.Request();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Writes a bare RequestCode as field 1. Unlike the member writer inside Write(Request, ...),
    /// it has no zero check, so Default is written out explicitly as 0 and is not omitted.
    /// </summary>
    private static void Write(global::DataServerMessage.RequestCode code, global::ProtoBuf.ProtoWriter writer) {
        // The field number is fixed at 1, and the value is always encoded as a varint.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (code) {
            case global::DataServerMessage.RequestCode.Default: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.Default), writer);
                    break;
                }
            case global::DataServerMessage.RequestCode.MainServerLogin: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.MainServerLogin), writer);
                    break;
                }
            case global::DataServerMessage.RequestCode.Login: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.Login), writer);
                    break;
                }
            case global::DataServerMessage.RequestCode.LoginServerLink: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.LoginServerLink), writer);
                    break;
                }
            case global::DataServerMessage.RequestCode.WeaponBusiness: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.WeaponBusiness), writer);
                    break;
                }
            case global::DataServerMessage.RequestCode.Shop_Business: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.Shop_Business), writer);
                    break;
                }
            case global::DataServerMessage.RequestCode.GameMail: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.GameMail), writer);
                    break;
                }
            case global::DataServerMessage.RequestCode.LogicBusiness: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.LogicBusiness), writer);
                    break;
                }
            case global::DataServerMessage.RequestCode.Settlement: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.Settlement), writer);
                    break;
                }
            case global::DataServerMessage.RequestCode.FightRegister: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.FightRegister), writer);
                    break;
                }
            case global::DataServerMessage.RequestCode.FightEnter: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.FightEnter), writer);
                    break;
                }
            case global::DataServerMessage.RequestCode.MatchMessage: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.MatchMessage), writer);
                    break;
                }
            case global::DataServerMessage.RequestCode.BoxControl: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.BoxControl), writer);
                    break;
                }
            case global::DataServerMessage.RequestCode.FightServerGet: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.FightServerGet), writer);
                    break;
                }
            case global::DataServerMessage.RequestCode.ClientClose: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.ClientClose), writer);
                    break;
                }
            case global::DataServerMessage.RequestCode.Achievement: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.Achievement), writer);
                    break;
                }
            case global::DataServerMessage.RequestCode.AdBusiness: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.AdBusiness), writer);
                    break;
                }
            case global::DataServerMessage.RequestCode.Reconnection: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.Reconnection), writer);
                    break;
                }
            case global::DataServerMessage.RequestCode.Register: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.Register), writer);
                    break;
                }
            case global::DataServerMessage.RequestCode.LineCheck: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.LineCheck), writer);
                    break;
                }
            // HeartBeat is written as its own integer value. The matching Read below maps only
            // 10000 back to HeartBeat.
            case global::DataServerMessage.RequestCode.HeartBeat: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(((int)global::DataServerMessage.RequestCode.HeartBeat), writer);
                    break;
                }
            default: {
                    // Out-of-range codes throw here after the header was written. The same thing
                    // happens in the member writer of Write(Request, ...).
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, code); break;
                }
        }
    }
    /// <summary>
    /// Reads a single varint and converts it to a RequestCode through the same table that
    /// Read(Request, ...) uses. The value parameter is not read: the result depends only on the
    /// wire number.
    /// </summary>
    private static global::DataServerMessage.RequestCode Read(global::DataServerMessage.RequestCode value, global::ProtoBuf.ProtoReader reader) {
        // Starts at default and is only reassigned by a matching case. That default can only be
        // returned if the throw below does not happen.
        global::DataServerMessage.RequestCode code = default(global::DataServerMessage.RequestCode);
        // The number is read without a field header. The caller must already have consumed the
        // header that belongs to this value.
        int number = reader.ReadInt32();
        switch (number) {
            case 0: {
                    code = global::DataServerMessage.RequestCode.Default;
                    return code;
                }
            case 1: {
                    code = global::DataServerMessage.RequestCode.MainServerLogin;
                    return code;
                }
            case 2: {
                    code = global::DataServerMessage.RequestCode.Login;
                    return code;
                }
            case 3: {
                    code = global::DataServerMessage.RequestCode.LoginServerLink;
                    return code;
                }
            case 4: {
                    code = global::DataServerMessage.RequestCode.WeaponBusiness;
                    return code;
                }
            case 5: {
                    code = global::DataServerMessage.RequestCode.Shop_Business;
                    return code;
                }
            case 6: {
                    code = global::DataServerMessage.RequestCode.GameMail;
                    return code;
                }
            case 7: {
                    code = global::DataServerMessage.RequestCode.LogicBusiness;
                    return code;
                }
            case 8: {
                    code = global::DataServerMessage.RequestCode.Settlement;
                    return code;
                }
            case 9: {
                    code = global::DataServerMessage.RequestCode.FightRegister;
                    return code;
                }
            case 10: {
                    code = global::DataServerMessage.RequestCode.FightEnter;
                    return code;
                }
            case 11: {
                    code = global::DataServerMessage.RequestCode.MatchMessage;
                    return code;
                }
            case 12: {
                    code = global::DataServerMessage.RequestCode.BoxControl;
                    return code;
                }
            case 13: {
                    code = global::DataServerMessage.RequestCode.FightServerGet;
                    return code;
                }
            case 14: {
                    code = global::DataServerMessage.RequestCode.ClientClose;
                    return code;
                }
            case 15: {
                    code = global::DataServerMessage.RequestCode.Achievement;
                    return code;
                }
            case 16: {
                    code = global::DataServerMessage.RequestCode.AdBusiness;
                    return code;
                }
            case 17: {
                    code = global::DataServerMessage.RequestCode.Reconnection;
                    return code;
                }
            case 18: {
                    code = global::DataServerMessage.RequestCode.Register;
                    return code;
                }
            case 19: {
                    code = global::DataServerMessage.RequestCode.LineCheck;
                    return code;
                }
            // Here too, 10000 is the wire number for HeartBeat. It must stay in step with both
            // writers and with the table in Read(Request, ...).
            case 10000: {
                    code = global::DataServerMessage.RequestCode.HeartBeat;
                    return code;
                }
        }
        // Reached only when no case returned, for example for wire value 20. ThrowEnumException
        // reports RequestCode together with the offending number.
        reader.ThrowEnumException(typeof(global::DataServerMessage.RequestCode), number);
        // The exception is raised inside a method call, so C# still requires a return statement
        // here. The statement returns the unassigned default code.
        return code;
    }
}
