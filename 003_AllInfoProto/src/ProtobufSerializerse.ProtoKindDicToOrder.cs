/*
 * Hand-written protobuf-net serialization routines for a group of Proto message types, kept as
 * static Write/Read overload pairs on a partial TypeModel subclass. Each Write checks the exact
 * runtime type, emits fields in ascending field-number order, skips default-valued scalars, and
 * finishes with the object's extension data. Each Read loops over field headers until the reader
 * reports the end of the current message or sub-item. It creates the target lazily and merges
 * incoming fields into whatever instance was passed in. Nested messages are handled by calling the
 * matching overload between StartSubItem and EndSubItem, for example Order to NullInt and MatchReq
 * to NetStateEntry to IntList.
 */
using Proto;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

/// <summary>
/// ProtoBuf序列化 (反)序列化
/// </summary>
public sealed partial class ProtobufSerializerse:TypeModel {
    /// <summary>
    /// Merges a DicEntry (int key in field 1, TypeDic sub-message in field 2) into obj, which may
    /// be null. ReadFieldHeader returns 0 at the end of the enclosing message or sub-item, and that
    /// ends the loop.
    /// </summary>
    private static Proto.KindDic.DicEntry Read(Proto.KindDic.DicEntry obj, ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    // The instance is created only when the first field arrives, and NoteObject
                    // registers the new object with the reader. The same guard is repeated in
                    // every case because any field may come first.
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.KindDic.DicEntry(), reader);
                    int key = reader.ReadInt32();
                    obj.key = key;
                    continue;
                }
                case 2: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.KindDic.DicEntry(), reader);
                    // The current value is passed into the nested Read, so a second occurrence of
                    // field 2 merges into the same TypeDic. The result is stored only when
                    // non-null.
                    Proto.TypeDic oldValue = obj.value;
                    // StartSubItem reads the length prefix and confines the nested Read to that
                    // many bytes. EndSubItem must then be called with the same token, or the
                    // reader's position stays inside the sub-message.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    Proto.TypeDic newValue = (Read(oldValue, reader));
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if((newValue) != null) obj.value = newValue;
                    continue;
                }
                // Unrecognised field numbers are stored as extension data on obj instead of being
                // dropped. The Write methods re-emit such data through AppendExtensionData.
                default: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.KindDic.DicEntry(), reader);
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        // A message with no fields at all still produces a fresh instance. Callers of any Read in
        // this class therefore get a non-null result.
        if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new Proto.KindDic.DicEntry(), reader);
        return obj;
    }

    /// <summary>
    /// Writes Last30usedHero's int list as repeated field 1. A null list writes nothing, and so
    /// does an empty one, because the loop body never runs.
    /// </summary>
    private static void Write(Proto.Last30usedHero obj, ProtoBuf.ProtoWriter writer) {
        // Only an exact Last30usedHero is accepted. A derived instance is reported through
        // ThrowUnexpectedSubtype rather than written with just the base fields.
        if(((object)obj).GetType() != typeof(Proto.Last30usedHero))
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto.Last30usedHero), ((object)obj).GetType());
        List<int> list = obj.List;
        if(list != null) {
            List<int> items = list;
            foreach(int item in items) {
                // Unpacked encoding gives each element its own header. For example, [5, 7] becomes
                // 08 05 08 07: header byte 08 (field 1, varint), then the value, twice.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((item),writer);
            }
        }
        // Extension data goes after the known fields, so unknown fields captured by Read survive a
        // read/write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads field 1 in either protobuf encoding, packed or unpacked, because a sender may use
    /// either form for a repeated scalar.
    /// </summary>
    private static Proto.Last30usedHero Read(Proto.Last30usedHero obj, ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.Last30usedHero(), reader);
                    // Values are appended to the list obj.List returns, so several occurrences of
                    // field 1 accumulate rather than replace each other.
                    List<int> list = obj.List;
                    if((list) == null) {
                        list = new List<int>();
                    }
                    // Wire type String marks the packed form: one length-delimited block of
                    // varints. For example, 0A 02 05 07 is field 1, length 2, values 5 and 7.
                    // HasSubValue stays true until those 2 bytes are used up.
                    if(reader.WireType == ProtoBuf.WireType.String) {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                            int packedItem = reader.ReadInt32();
                            (list).Add(packedItem);
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } else {
                        // In the unpacked form each value has its own header. TryReadFieldHeader
                        // consumes the next header only if it carries this same field number, so a
                        // run of field-1 entries is read here and any other field returns to the
                        // outer switch.
                        int fieldNumber = reader.FieldNumber;
                        do {
                            int item = reader.ReadInt32();
                            (list).Add(item);
                        } while(reader.TryReadFieldHeader(fieldNumber));
                    }
                    continue;
                }
                default: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.Last30usedHero(), reader);
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new Proto.Last30usedHero(), reader);
        return obj;
    }

    /// <summary>
    /// Writes LongPair's string as field 1 and its long as field 2. Default values (null or empty
    /// string, zero long) are omitted entirely.
    /// </summary>
    private static void Write(Proto.LongPair obj, ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(Proto.LongPair))
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto.LongPair), ((object)obj).GetType());
        string str = obj.Str;
        // Null and "" are both skipped, so after a round trip the reader cannot tell them apart.
        // Read leaves Str at whatever the instance already held.
        if(str != null && str != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString((str), writer);
        }
        long longValue = obj.Long;
        // A zero long is left out. Read then never assigns Long, so it keeps the value the new or
        // passed-in instance already had.
        if(longValue != (long)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64((longValue), writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges LongPair fields into obj. A later occurrence of the same field overwrites the earlier
    /// value.
    /// </summary>
    private static Proto.LongPair Read(Proto.LongPair obj, ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.LongPair(), reader);
                    string str = reader.ReadString();
                    // ReadString's result is assigned only when non-null, so a null result leaves
                    // the existing Str in place.
                    if((str) != null) obj.Str = str;
                    continue;
                }
                case 2: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.LongPair(), reader);
                    long longValue = reader.ReadInt64();
                    (obj).Long = longValue;
                    continue;
                }
                default: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.LongPair(), reader);
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new Proto.LongPair(), reader);
        return obj;
    }

    /// <summary>
    /// Writes MatchReq: a long in field 1, a string in field 2, and a list of NetStateEntry
    /// sub-messages as repeated field 3, in the shape of protobuf map entries.
    /// </summary>
    private static void Write(Proto.MatchReq obj, ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(Proto.MatchReq))
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto.MatchReq), ((object)obj).GetType());
        long onlycode = obj.Onlycode;
        // Zero is the protobuf default for int64, so it is not sent. Read treats an absent field 1
        // as leaving Onlycode unchanged.
        if(onlycode != (long)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64((onlycode), writer);
        }
        string dataServer = obj.DataServer;
        if(dataServer != null && dataServer != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString((dataServer), writer);
        }
        List<Proto.MatchReq.NetStateEntry> netState = obj.NetState;
        if(netState != null) {
            List<Proto.MatchReq.NetStateEntry> entries = netState;
            foreach(Proto.MatchReq.NetStateEntry entry in entries) {
                // Each entry gets its own field-3 header with wire type String, because a nested
                // message is encoded as a length-delimited block.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-delimited region, and EndSubItem closes it with the
                // byte count the nested Write produced. The two calls must stay paired around the
                // Write.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((entry), writer);
                Write((entry), writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges MatchReq fields into obj. Field 3 may occur many times, and every occurrence adds one
    /// NetStateEntry.
    /// </summary>
    private static Proto.MatchReq Read(Proto.MatchReq obj, ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.MatchReq(), reader);
                    long onlycode = reader.ReadInt64();
                    (obj).Onlycode = onlycode;
                    continue;
                }
                case 2: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.MatchReq(), reader);
                    string dataServer = reader.ReadString();
                    if((dataServer) != null) obj.DataServer = dataServer;
                    continue;
                }
                case 3: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.MatchReq(), reader);
                    global::System.Collections.Generic.List<Proto.MatchReq.NetStateEntry> netState = obj.NetState;
                    if((netState) == null) {
                        netState = new List<Proto.MatchReq.NetStateEntry>();
                    }
                    // The header's field number is captured so that TryReadFieldHeader below only
                    // continues through consecutive field-3 entries.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        List<Proto.MatchReq.NetStateEntry> entries = netState;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // A null target is passed for each entry, so every entry is a new object.
                        // This differs from the single sub-message fields, which merge into the
                        // existing value.
                        Proto.MatchReq.NetStateEntry entry = (Read((Proto.MatchReq.NetStateEntry)null, reader));
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        (entries).Add(entry);
                    } while(reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                default: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.MatchReq(), reader);
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new Proto.MatchReq(), reader);
        return obj;
    }

    /// <summary>
    /// Writes one NetStateEntry: string key as field 1 and an IntList sub-message as field 2, using
    /// the IntList overload of Write.
    /// </summary>
    private static void Write(Proto.MatchReq.NetStateEntry obj, ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(Proto.MatchReq.NetStateEntry))
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto.MatchReq.NetStateEntry), ((object)obj).GetType());
        string key = obj.key;
        // Null and empty keys are both omitted, so an entry whose key is "" reads back with key
        // left at its default.
        if(key != null && key != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString((key), writer);
        }
        Proto.IntList value = obj.value;
        // A null value writes no field 2 at all. A non-null IntList is written even if it holds
        // nothing, as a header with length zero, so its presence still survives.
        if(value != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((value), writer);
            Write((value), writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges NetStateEntry fields into obj. MatchReq's Read calls it with null, so each entry
    /// starts fresh there.
    /// </summary>
    private static Proto.MatchReq.NetStateEntry Read(Proto.MatchReq.NetStateEntry obj, ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.MatchReq.NetStateEntry(), reader);
                    string key = reader.ReadString();
                    if((key) != null) obj.key = key;
                    continue;
                }
                case 2: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.MatchReq.NetStateEntry(), reader);
                    // Passing the current IntList lets a repeated field 2 within one entry merge
                    // into the same list object instead of replacing it.
                    Proto.IntList oldValue = obj.value;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    Proto.IntList newValue = (Read((oldValue), reader));
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if((newValue) != null) obj.value = newValue;
                    continue;
                }
                default: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.MatchReq.NetStateEntry(), reader);
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new Proto.MatchReq.NetStateEntry(), reader);
        return obj;
    }

    /// <summary>
    /// Writes MatchWeapon. Field 1 depends only on SQRN being non-null. Fields 2 to 4 are written
    /// only when the type's matching ShouldSerialize method returns true.
    /// </summary>
    private static void Write(Proto.MatchWeapon obj, ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(Proto.MatchWeapon))
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto.MatchWeapon), ((object)obj).GetType());
        byte[] sqrn = obj.SQRN;
        // A non-null but empty array is still written, as a header plus length 0. Only null omits
        // the field.
        if(sqrn != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteBytes((sqrn), writer);
        }
        // Unlike the other int fields in this class, Exp has no zero check here. Once
        // ShouldSerializeExp allows it, even 0 is written.
        if(obj.ShouldSerializeExp()) {
            int exp = obj.Exp;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((exp), writer);
        }
        // Featrues needs both the ShouldSerialize gate and a non-null array before anything is
        // written.
        if(obj.ShouldSerializeFeatrues()) {
            byte[] featrues = obj.Featrues;
            if(featrues != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteBytes((featrues), writer);
            }
        }
        if(obj.ShouldSerializeMagicProperty()) {
            List<int> magicProperty = obj.MagicProperty;
            if(magicProperty != null) {
                List<int> items = magicProperty;
                // MagicProperty is written unpacked, one field-4 header per element, the same way
                // Last30usedHero writes field 1.
                foreach(int item in items) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32((item),writer);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges MatchWeapon fields into obj, including both encodings of the repeated int field 4.
    /// </summary>
    private static Proto.MatchWeapon Read(Proto.MatchWeapon obj, ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.MatchWeapon(), reader);
                    // AppendBytes receives the current array and returns the one to store. A null
                    // result leaves SQRN unchanged.
                    byte[] sqrn = ProtoBuf.ProtoReader.AppendBytes(obj.SQRN, reader);
                    if((sqrn) != null) obj.SQRN = sqrn;
                    continue;
                }
                case 2: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.MatchWeapon(), reader);
                    int exp = reader.ReadInt32();
                    (obj).Exp = exp;
                    continue;
                }
                case 3: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.MatchWeapon(), reader);
                    byte[] featrues = ProtoBuf.ProtoReader.AppendBytes(obj.Featrues, reader);
                    if((featrues) != null) obj.Featrues = featrues;
                    continue;
                }
                case 4: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.MatchWeapon(), reader);
                    List<int> magicProperty = obj.MagicProperty;
                    if((magicProperty) == null) {
                        magicProperty = new List<int>();
                    }
                    // This reads both encodings like Last30usedHero's Read, with the branches
                    // swapped. Any non-String wire type is taken as unpacked, and String as a
                    // packed block.
                    if(reader.WireType != ProtoBuf.WireType.String) {
                        int fieldNumber = reader.FieldNumber;
                        do {
                            int item = reader.ReadInt32();
                            (magicProperty).Add(item);
                        } while(reader.TryReadFieldHeader(fieldNumber));
                    } else {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                            int packedItem = reader.ReadInt32();
                            (magicProperty).Add(packedItem);
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    continue;
                }
                default: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.MatchWeapon(), reader);
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new Proto.MatchWeapon(), reader);
        return obj;
    }

    /// <summary>
    /// Writes MtoR_Code: an int code in field 1 and a byte array in field 2.
    /// </summary>
    private static void Write(Proto.MtoR_Code obj, ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(Proto.MtoR_Code))
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto.MtoR_Code), ((object)obj).GetType());
        int code = obj.Code;
        // A zero code is omitted, so Read leaves Code at the instance's existing value. Bytes is
        // written whenever non-null, even when empty.
        if(code != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((code), writer);
        }
        byte[] bytes = obj.Bytes;
        if(bytes != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteBytes((bytes), writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges MtoR_Code fields into obj. Repeated field 2 goes through AppendBytes with the current
    /// array.
    /// </summary>
    private static Proto.MtoR_Code Read(Proto.MtoR_Code obj, ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.MtoR_Code(), reader);
                    int code = reader.ReadInt32();
                    (obj).Code = code;
                    continue;
                }
                case 2: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.MtoR_Code(), reader);
                    byte[] bytes = ProtoBuf.ProtoReader.AppendBytes(obj.Bytes, reader);
                    if((bytes) != null) obj.Bytes = bytes;
                    continue;
                }
                default: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.MtoR_Code(), reader);
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new Proto.MtoR_Code(), reader);
        return obj;
    }

    /// <summary>
    /// Writes NullFloat: a float in field 1 using the Fixed32 wire type (always four bytes) and a
    /// bool in field 2.
    /// </summary>
    private static void Write(Proto.NullFloat obj, ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(Proto.NullFloat))
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto.NullFloat), ((object)obj).GetType());
        float floatValue = obj.Float;
        // In C#, -0f == 0f is true, so negative zero is skipped as well. NaN != 0 is true, so NaN
        // is written.
        if(floatValue != (float)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle((floatValue), writer);
        }
        bool boolValue = obj.Bool;
        // False is the default and is skipped. True is written as a varint of value 1.
        if(boolValue) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean((boolValue), writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges NullFloat fields into obj. The Float and Bool assignments are unconditional, because
    /// value types have no null to check.
    /// </summary>
    private static Proto.NullFloat Read(Proto.NullFloat obj, ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.NullFloat(), reader);
                    // ReadSingle consumes the Fixed32 payload that Write produced for field 1.
                    float floatValue = reader.ReadSingle();
                    (obj).Float = floatValue;
                    continue;
                }
                case 2: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.NullFloat(), reader);
                    bool boolValue = reader.ReadBoolean();
                    (obj).Bool = boolValue;
                    continue;
                }
                default: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.NullFloat(), reader);
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new Proto.NullFloat(), reader);
        return obj;
    }

    /// <summary>
    /// Writes NullInt: an int in field 1 and a bool in field 2. Each is omitted when it holds its
    /// default (0 or false).
    /// </summary>
    private static void Write(Proto.NullInt obj, ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(Proto.NullInt))
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto.NullInt), ((object)obj).GetType());
        int intValue = obj.Int;
        if(intValue != (int)0) {
            // WriteInt32 uses the plain int32 varint encoding, so a negative value is
            // sign-extended. For example, -1 takes ten bytes on the wire.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((intValue), writer);
        }
        bool boolValue = obj.Bool;
        if(boolValue) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean((boolValue), writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges NullInt fields into obj. Order's Read calls it for each of its four NullInt
    /// sub-messages.
    /// </summary>
    private static Proto.NullInt Read(Proto.NullInt obj, ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.NullInt(), reader);
                    int intValue = reader.ReadInt32();
                    (obj).Int = intValue;
                    continue;
                }
                case 2: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.NullInt(), reader);
                    bool boolValue = reader.ReadBoolean();
                    (obj).Bool = boolValue;
                    continue;
                }
                default: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.NullInt(), reader);
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new Proto.NullInt(), reader);
        return obj;
    }

    /// <summary>
    /// Writes Nums: a long in field 1 and an int in field 2. Each is omitted when it is zero.
    /// </summary>
    private static void Write(Proto.Nums obj, ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(Proto.Nums))
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto.Nums), ((object)obj).GetType());
        long lon = obj.Lon;
        if(lon != (long)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64((lon), writer);
        }
        int intValue = obj.Int;
        if(intValue != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((intValue), writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges Nums fields into obj. An absent field keeps whatever value the instance already held.
    /// </summary>
    private static Proto.Nums Read(Proto.Nums obj, ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.Nums(), reader);
                    long lon = reader.ReadInt64();
                    (obj).Lon = lon;
                    continue;
                }
                case 2: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.Nums(), reader);
                    int intValue = reader.ReadInt32();
                    (obj).Int = intValue;
                    continue;
                }
                default: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.Nums(), reader);
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new Proto.Nums(), reader);
        return obj;
    }

    /// <summary>
    /// Writes Order as four optional NullInt sub-messages (fields 1 to 4) followed by a byte array
    /// in field 5. Each sub-message is skipped only when its reference is null.
    /// </summary>
    private static void Write(Proto.Order obj, ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(Proto.Order))
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto.Order), ((object)obj).GetType());
        Proto.NullInt index = obj.Index;
        // A NullInt whose Int is 0 and Bool is false still produces a field, 0A 00 (field 1,
        // length 0). Read then builds an empty NullInt, so a set-but-default Index comes back
        // non-null.
        if(index != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken indexToken = ProtoBuf.ProtoWriter.StartSubItem((index), writer);
            Write((index), writer);
            ProtoBuf.ProtoWriter.EndSubItem(indexToken, writer);
        }
        Proto.NullInt backIndex = obj.BackIndex;
        if(backIndex != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken backIndexToken = ProtoBuf.ProtoWriter.StartSubItem((backIndex), writer);
            Write((backIndex), writer);
            ProtoBuf.ProtoWriter.EndSubItem(backIndexToken, writer);
        }
        Proto.NullInt last32 = obj.Last32;
        if(last32 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken last32Token = ProtoBuf.ProtoWriter.StartSubItem((last32), writer);
            Write((last32), writer);
            ProtoBuf.ProtoWriter.EndSubItem(last32Token, writer);
        }
        Proto.NullInt type = obj.Type;
        if(type != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken typeToken = ProtoBuf.ProtoWriter.StartSubItem((type), writer);
            Write((type), writer);
            ProtoBuf.ProtoWriter.EndSubItem(typeToken, writer);
        }
        byte[] bytes = obj.Bytes;
        // As in the other byte fields, an empty array is written and only null omits field 5.
        if(bytes != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteBytes((bytes), writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges Order fields into obj. Each NullInt field is read into the instance it already holds.
    /// </summary>
    private static Proto.Order Read(Proto.Order obj, ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.Order(), reader);
                    // If Index is already set, the nested Read overwrites only the fields present
                    // in the sub-message. If it is null, the nested Read returns a new NullInt
                    // even for a zero-length block.
                    Proto.NullInt oldIndex = obj.Index;
                    ProtoBuf.SubItemToken indexToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    Proto.NullInt newIndex = (Read((oldIndex), reader));
                    ProtoBuf.ProtoReader.EndSubItem(indexToken, reader);
                    if((newIndex) != null) obj.Index = newIndex;
                    continue;
                }
                case 2: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.Order(), reader);
                    Proto.NullInt oldBackIndex = obj.BackIndex;
                    ProtoBuf.SubItemToken backIndexToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    Proto.NullInt newBackIndex = (Read((oldBackIndex), reader));
                    ProtoBuf.ProtoReader.EndSubItem(backIndexToken, reader);
                    if((newBackIndex) != null) obj.BackIndex = newBackIndex;
                    continue;
                }
                case 3: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.Order(), reader);
                    Proto.NullInt oldLast32 = obj.Last32;
                    ProtoBuf.SubItemToken last32Token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    Proto.NullInt newLast32 = (Read((oldLast32), reader));
                    ProtoBuf.ProtoReader.EndSubItem(last32Token, reader);
                    if((newLast32) != null) obj.Last32 = newLast32;
                    continue;
                }
                case 4: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.Order(), reader);
                    Proto.NullInt oldType = obj.Type;
                    ProtoBuf.SubItemToken typeToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    Proto.NullInt newType = (Read((oldType), reader));
                    ProtoBuf.ProtoReader.EndSubItem(typeToken, reader);
                    if((newType) != null) obj.Type = newType;
                    continue;
                }
                case 5: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.Order(), reader);
                    // As with MatchWeapon, the current array goes through AppendBytes, and a null
                    // result keeps the existing Bytes.
                    byte[] bytes = ProtoBuf.ProtoReader.AppendBytes(obj.Bytes, reader);
                    if((bytes) != null) obj.Bytes = bytes;
                    continue;
                }
                default: {
                    if(obj == null)
                        ProtoBuf.ProtoReader.NoteObject(obj = new Proto.Order(), reader);
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new Proto.Order(), reader);
        return obj;
    }
}
