/*
 * Reads and writes several DataServerMessage types with protobuf-net's ProtoWriter and
 * ProtoReader, using fixed field numbers instead of reflection. Each message writer first rejects
 * any subtype. It then emits only non-default fields, each preceded by a field header, and
 * finishes by appending stored extension data. Each message reader loops over field headers and
 * creates its instance on the first field it meets, registering it with the reader through
 * NoteObject. Unknown field numbers are kept as extension data, and an empty message still
 * produces a new instance. Enum routines map members to fixed wire integers and throw on unknown
 * values; TypeDic nests entry sub-messages that need matched StartSubItem/EndSubItem calls.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;


// ReSharper disable once CheckNamespace
public sealed partial class ProtobufSerializerse : TypeModel
{
    /// <summary>
    /// Writes fields 1, 2 and 3 in ascending order, then the extension data. A field holding its
    /// default value is left out entirely, so a reader leaves that property as it was when the
    /// instance was created or passed in.
    /// </summary>
    private static void Write(DataServerMessage.TechnologyRequest instance, ProtoWriter writer)
    {
        // The exact type must match, because this writer only knows this type's three fields; a
        // derived instance is rejected rather than silently losing its extra data.
        if (instance.GetType() != typeof (DataServerMessage.TechnologyRequest))
        {
            ThrowUnexpectedSubtype(typeof (DataServerMessage.TechnologyRequest), instance.GetType());
        }
        var technologyCode = instance.ProtoTechnologyCode;
        // TechnologyDefault is treated as the default, so only TechnologyUnLock or TechnologySkip
        // reach the wire here.
        if (technologyCode != DataServerMessage.TechnologyCode.TechnologyDefault)
        {
            // Field 1 is a varint. The switch translates each member into its wire number
            // (TechnologyUnLock becomes 1, TechnologySkip becomes 2), and any value outside the
            // known members throws through ThrowEnumException.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (technologyCode)
            {
                case DataServerMessage.TechnologyCode.TechnologyDefault:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case DataServerMessage.TechnologyCode.TechnologyUnLock:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case DataServerMessage.TechnologyCode.TechnologySkip:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, technologyCode);
                    break;
            }
        }
        var protoTechnologyID = instance.ProtoTechnologyID;
        // Only zero is skipped, so a negative ID is still written as a varint.
        if (protoTechnologyID != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(protoTechnologyID, writer);
        }
        var protoTechnologyPage = instance.ProtoTechnologyPage;
        if (protoTechnologyPage != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(protoTechnologyPage, writer);
        }
        // Writes back unknown fields that were captured in the instance's extension data during an
        // earlier read, so a round trip keeps fields this code does not model.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    
    /// <summary>
    /// The instance may be null, in which case one is created, or an existing object to merge into.
    /// Fields found in the stream overwrite its properties, absent fields leave them untouched, and
    /// the same or new instance is returned.
    /// </summary>
    private static DataServerMessage.TechnologyRequest Read(DataServerMessage.TechnologyRequest instance, ProtoReader reader)
    {
        // ReadFieldHeader returns zero when the current message or sub-item has no more fields,
        // which ends the loop.
        while (reader.ReadFieldHeader() > 0)
        {
            int num;
            switch (reader.FieldNumber)
            {
                case 1:
                {
                    // The instance is created only once a field is seen, and it is registered with
                    // NoteObject right after construction, before any of its fields are filled.
                    if (instance == null)
                    {
                        var obj = new DataServerMessage.TechnologyRequest();
                        ProtoReader.NoteObject(obj, reader);
                        instance = obj;
                    }
                    // Maps the wire integer back to a member, the reverse of the writer; for
                    // example, a 2 on the wire becomes TechnologySkip.
                    num = reader.ReadInt32();
                    DataServerMessage.TechnologyCode protoTechnologyCode;
                    switch (num)
                    {
                        case 0:
                            protoTechnologyCode = DataServerMessage.TechnologyCode.TechnologyDefault;
                            break;
                        case 1:
                            protoTechnologyCode = DataServerMessage.TechnologyCode.TechnologyUnLock;
                            break;
                        case 2:
                            protoTechnologyCode = DataServerMessage.TechnologyCode.TechnologySkip;
                            break;
                        default:
                            // ThrowEnumException reports a wire number with no matching member.
                            // The following assignment gives the variable a value on this path so
                            // that the C# definite-assignment rule is met.
                            reader.ThrowEnumException(typeof (DataServerMessage.TechnologyCode), num);
                            protoTechnologyCode = DataServerMessage.TechnologyCode.TechnologyDefault;
                            break;
                    }
                    // If field 1 appears more than once, each later occurrence overwrites the
                    // earlier one, so the last value wins.
                    instance.ProtoTechnologyCode = protoTechnologyCode;
                    // Every known field ends with continue, so the code after the switch runs only
                    // for unrecognised field numbers.
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        var obj = new DataServerMessage.TechnologyRequest();
                        ProtoReader.NoteObject(obj, reader);
                        instance = obj;
                    }
                    num = reader.ReadInt32();
                    instance.ProtoTechnologyID = num;
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        var obj = new DataServerMessage.TechnologyRequest();
                        ProtoReader.NoteObject(obj, reader);
                        instance = obj;
                    }
                    num = reader.ReadInt32();
                    instance.ProtoTechnologyPage = num;
                    continue;
                }
            }
            // An unknown field is not discarded. It is stored on the instance as extension data,
            // and Write appends it again later.
            if (instance == null)
            {
                var obj = new DataServerMessage.TechnologyRequest();
                ProtoReader.NoteObject(obj, reader);
                instance = obj;
            }
            reader.AppendExtensionData(instance);
        }
        // A message with no fields at all still yields a fresh, non-null instance, never null.
        if (instance == null)
        {
            var obj = new DataServerMessage.TechnologyRequest();
            ProtoReader.NoteObject(obj, reader);
            instance = obj;
        }
        return instance;
    }
    
    /// <summary>
    /// Unlike the message writers, this routine writes its own field 1 header and does not skip the
    /// default. Timer_Default is written as 0, Timer_Start as 1 and Timer_Reduce as 2.
    /// </summary>
    private static void Write(DataServerMessage.TimerRequestCode value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value)
        {
            case DataServerMessage.TimerRequestCode.Timer_Default:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case DataServerMessage.TimerRequestCode.Timer_Start:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case DataServerMessage.TimerRequestCode.Timer_Reduce:
                ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    
    /// <summary>
    /// Reads a bare varint with no header handling, so the caller must already have read the field
    /// header. For example, a 1 on the wire becomes Timer_Start, and a 3 throws.
    /// </summary>
    private static DataServerMessage.TimerRequestCode Read(DataServerMessage.TimerRequestCode value, ProtoReader reader)
    {
        var num = reader.ReadInt32();
        DataServerMessage.TimerRequestCode result;
        switch (num)
        {
            case 0:
                result = DataServerMessage.TimerRequestCode.Timer_Default;
                break;
            case 1:
                result = DataServerMessage.TimerRequestCode.Timer_Start;
                break;
            case 2:
                result = DataServerMessage.TimerRequestCode.Timer_Reduce;
                break;
            default:
                reader.ThrowEnumException(typeof (DataServerMessage.TimerRequestCode), num);
                result = DataServerMessage.TimerRequestCode.Timer_Default;
                break;
        }
        return result;
    }
    
    /// <summary>
    /// The repeated int field 1 is written unpacked, with its own header for each element; for
    /// example, [5, 7] becomes header, 5, header, 7. A null list and an empty list both produce
    /// nothing for field 1.
    /// </summary>
    private static void Write(DataServerMessage.Title instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof (DataServerMessage.Title))
        {
            ThrowUnexpectedSubtype(typeof (DataServerMessage.Title), instance.GetType());
        }
        var prototitle = instance.Prototitle;
        if (prototitle != null)
        {
            foreach (var num in prototitle)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(num, writer);
            }
        }
        // A zero ProtoisRandom is omitted, just like the other default-valued scalars.
        var protoisRandom = instance.ProtoisRandom;
        if (protoisRandom != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(protoisRandom, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    
    /// <summary>
    /// Field 1 accepts both the unpacked and the packed encodings of the repeated ints, so data
    /// from writers that pack repeated scalars is read as well.
    /// </summary>
    private static DataServerMessage.Title Read(DataServerMessage.Title instance, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            int num;
            switch (reader.FieldNumber)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        var obj = new DataServerMessage.Title();
                        ProtoReader.NoteObject(obj, reader);
                        instance = obj;
                    }
                    // When the instance already has a list, decoded values are appended to it, so
                    // merging extends the existing items rather than replacing them.
                    var list = instance.Prototitle ?? new List<int>();
                    // A length-delimited wire type means packed encoding, one length prefix
                    // followed by consecutive varints; any other wire type means one header per
                    // element.
                    if (reader.WireType != WireType.String)
                    {
                        // TryReadFieldHeader consumes the next header only if it carries the same
                        // field number. A run of three unpacked elements is therefore read in one
                        // pass, and a different field is left for the outer ReadFieldHeader.
                        var fieldNumber = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // The token from StartSubItem must be handed to EndSubItem, which closes
                        // the length-limited block. HasSubValue stays true while bytes remain
                        // inside that block.
                        var token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            list.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    }
                    // Skips the extension-data branch below, because field 1 has already been
                    // consumed.
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        var obj = new DataServerMessage.Title();
                        ProtoReader.NoteObject(obj, reader);
                        instance = obj;
                    }
                    num = reader.ReadInt32();
                    instance.ProtoisRandom = num;
                    continue;
                }
            }
            // Reached only for field numbers other than 1 and 2; the raw field goes into the
            // instance's extension data.
            if (instance == null)
            {
                var obj = new DataServerMessage.Title();
                ProtoReader.NoteObject(obj, reader);
                instance = obj;
            }
            reader.AppendExtensionData(instance);
        }
        // Guarantees a non-null result even when the stream held no fields.
        if (instance == null)
        {
            var obj = new DataServerMessage.Title();
            ProtoReader.NoteObject(obj, reader);
            instance = obj;
        }
        return instance;
    }
    
    /// <summary>
    /// Same layout as the Title writer but with only one field: each int in titles gets its own
    /// field 1 header, and a null list writes nothing.
    /// </summary>
    private static void Write(DataServerMessage.TitleList instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof (DataServerMessage.TitleList))
        {
            ThrowUnexpectedSubtype(typeof (DataServerMessage.TitleList), instance.GetType());
        }
        var titles = instance.titles;
        if (titles != null)
        {
            foreach (var num in titles)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(num, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    
    private static DataServerMessage.TitleList Read(DataServerMessage.TitleList instance, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            // A plain if/else replaces the switch because field 1 is the only known field; every
            // other number goes to extension data.
            if (reader.FieldNumber != 1)
            {
                if (instance == null)
                {
                    var obj = new DataServerMessage.TitleList();
                    ProtoReader.NoteObject(obj, reader);
                    instance = obj;
                }
                reader.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    var obj = new DataServerMessage.TitleList();
                    ProtoReader.NoteObject(obj, reader);
                    instance = obj;
                }
                // Appends to an existing titles list when present, using the same
                // packed-or-unpacked logic as Title's field 1.
                var list = instance.titles ?? new List<int>();
                if (reader.WireType != WireType.String)
                {
                    var fieldNumber = reader.FieldNumber;
                    do
                    {
                        list.Add(reader.ReadInt32());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    var token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                    {
                        list.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
            }
        }
        if (instance == null)
        {
            var obj = new DataServerMessage.TitleList();
            ProtoReader.NoteObject(obj, reader);
            instance = obj;
        }
        return instance;
    }
    
    /// <summary>
    /// Wire numbers run contiguously from 0 for Type_Default to 35 for TripleKill, then jump to 101
    /// through 106. For example, LifeTime is written as 101 and WeaponExp as 106, and a value not
    /// listed throws.
    /// </summary>
    private static void Write(DataServerMessage.Type value, ProtoWriter writer)
    {
        // As with TimerRequestCode, the header is written here, and Type_Default is emitted as 0
        // rather than skipped.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value)
        {
            case DataServerMessage.Type.Type_Default:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case DataServerMessage.Type.Total:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case DataServerMessage.Type.Win:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case DataServerMessage.Type.NoInjuredWin:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case DataServerMessage.Type.Coin:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case DataServerMessage.Type.Time:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case DataServerMessage.Type.Kill:
                ProtoWriter.WriteInt32(6, writer);
                break;
            case DataServerMessage.Type.Type_Dead:
                ProtoWriter.WriteInt32(7, writer);
                break;
            case DataServerMessage.Type.Distance:
                ProtoWriter.WriteInt32(8, writer);
                break;
            case DataServerMessage.Type.AimmingTime:
                ProtoWriter.WriteInt32(9, writer);
                break;
            case DataServerMessage.Type.Fire:
                ProtoWriter.WriteInt32(10, writer);
                break;
            case DataServerMessage.Type.Type_Hit:
                ProtoWriter.WriteInt32(11, writer);
                break;
            case DataServerMessage.Type.Damage:
                ProtoWriter.WriteInt32(12, writer);
                break;
            case DataServerMessage.Type.OverDamage:
                ProtoWriter.WriteInt32(13, writer);
                break;
            case DataServerMessage.Type.Injured:
                ProtoWriter.WriteInt32(14, writer);
                break;
            case DataServerMessage.Type.Healed:
                ProtoWriter.WriteInt32(15, writer);
                break;
            case DataServerMessage.Type.DestroyBullet:
                ProtoWriter.WriteInt32(16, writer);
                break;
            case DataServerMessage.Type.Type_SkillKill:
                ProtoWriter.WriteInt32(17, writer);
                break;
            case DataServerMessage.Type.Type_LimitKill:
                ProtoWriter.WriteInt32(18, writer);
                break;
            case DataServerMessage.Type.DistroyBullet:
                ProtoWriter.WriteInt32(19, writer);
                break;
            case DataServerMessage.Type.Type_Dodge:
                ProtoWriter.WriteInt32(20, writer);
                break;
            case DataServerMessage.Type.HeadShot:
                ProtoWriter.WriteInt32(21, writer);
                break;
            case DataServerMessage.Type.HeadShot_2:
                ProtoWriter.WriteInt32(22, writer);
                break;
            case DataServerMessage.Type.HeadShot_3:
                ProtoWriter.WriteInt32(23, writer);
                break;
            case DataServerMessage.Type.MultiHit:
                ProtoWriter.WriteInt32(24, writer);
                break;
            case DataServerMessage.Type.MultiHitCount:
                ProtoWriter.WriteInt32(25, writer);
                break;
            case DataServerMessage.Type.MultiHit_3:
                ProtoWriter.WriteInt32(26, writer);
                break;
            case DataServerMessage.Type.MultiHit_4:
                ProtoWriter.WriteInt32(27, writer);
                break;
            case DataServerMessage.Type.MultiHit_5:
                ProtoWriter.WriteInt32(28, writer);
                break;
            case DataServerMessage.Type.MoveHitBody:
                ProtoWriter.WriteInt32(29, writer);
                break;
            case DataServerMessage.Type.MoveHitHead:
                ProtoWriter.WriteInt32(30, writer);
                break;
            case DataServerMessage.Type.Taunt:
                ProtoWriter.WriteInt32(31, writer);
                break;
            case DataServerMessage.Type.HitHat:
                ProtoWriter.WriteInt32(32, writer);
                break;
            case DataServerMessage.Type.Taunted:
                ProtoWriter.WriteInt32(33, writer);
                break;
            case DataServerMessage.Type.HatFall:
                ProtoWriter.WriteInt32(34, writer);
                break;
            case DataServerMessage.Type.TripleKill:
                ProtoWriter.WriteInt32(35, writer);
                break;
            // The numbering restarts at 101; no member here maps to 36 through 100.
            case DataServerMessage.Type.LifeTime:
                ProtoWriter.WriteInt32(101, writer);
                break;
            case DataServerMessage.Type.MaxMuiltiHit:
                ProtoWriter.WriteInt32(102, writer);
                break;
            case DataServerMessage.Type.MaxHeadShot:
                ProtoWriter.WriteInt32(103, writer);
                break;
            case DataServerMessage.Type.MaxWin:
                ProtoWriter.WriteInt32(104, writer);
                break;
            case DataServerMessage.Type.IsWin:
                ProtoWriter.WriteInt32(105, writer);
                break;
            case DataServerMessage.Type.WeaponExp:
                ProtoWriter.WriteInt32(106, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    
    /// <summary>
    /// The reverse of the writer: it reads a bare varint and picks the member with that exact wire
    /// number. For example, 103 becomes MaxHeadShot, and 50 falls into the gap and throws.
    /// </summary>
    private static DataServerMessage.Type Read(DataServerMessage.Type value, ProtoReader reader)
    {
        var num = reader.ReadInt32();
        DataServerMessage.Type result;
        switch (num)
        {
            case 0:
                result = DataServerMessage.Type.Type_Default;
                break;
            case 1:
                result = DataServerMessage.Type.Total;
                break;
            case 2:
                result = DataServerMessage.Type.Win;
                break;
            case 3:
                result = DataServerMessage.Type.NoInjuredWin;
                break;
            case 4:
                result = DataServerMessage.Type.Coin;
                break;
            case 5:
                result = DataServerMessage.Type.Time;
                break;
            case 6:
                result = DataServerMessage.Type.Kill;
                break;
            case 7:
                result = DataServerMessage.Type.Type_Dead;
                break;
            case 8:
                result = DataServerMessage.Type.Distance;
                break;
            case 9:
                result = DataServerMessage.Type.AimmingTime;
                break;
            case 10:
                result = DataServerMessage.Type.Fire;
                break;
            case 11:
                result = DataServerMessage.Type.Type_Hit;
                break;
            case 12:
                result = DataServerMessage.Type.Damage;
                break;
            case 13:
                result = DataServerMessage.Type.OverDamage;
                break;
            case 14:
                result = DataServerMessage.Type.Injured;
                break;
            case 15:
                result = DataServerMessage.Type.Healed;
                break;
            case 16:
                result = DataServerMessage.Type.DestroyBullet;
                break;
            case 17:
                result = DataServerMessage.Type.Type_SkillKill;
                break;
            case 18:
                result = DataServerMessage.Type.Type_LimitKill;
                break;
            case 19:
                result = DataServerMessage.Type.DistroyBullet;
                break;
            case 20:
                result = DataServerMessage.Type.Type_Dodge;
                break;
            case 21:
                result = DataServerMessage.Type.HeadShot;
                break;
            case 22:
                result = DataServerMessage.Type.HeadShot_2;
                break;
            case 23:
                result = DataServerMessage.Type.HeadShot_3;
                break;
            case 24:
                result = DataServerMessage.Type.MultiHit;
                break;
            case 25:
                result = DataServerMessage.Type.MultiHitCount;
                break;
            case 26:
                result = DataServerMessage.Type.MultiHit_3;
                break;
            case 27:
                result = DataServerMessage.Type.MultiHit_4;
                break;
            case 28:
                result = DataServerMessage.Type.MultiHit_5;
                break;
            case 29:
                result = DataServerMessage.Type.MoveHitBody;
                break;
            case 30:
                result = DataServerMessage.Type.MoveHitHead;
                break;
            case 31:
                result = DataServerMessage.Type.Taunt;
                break;
            case 32:
                result = DataServerMessage.Type.HitHat;
                break;
            case 33:
                result = DataServerMessage.Type.Taunted;
                break;
            case 34:
                result = DataServerMessage.Type.HatFall;
                break;
            case 35:
                result = DataServerMessage.Type.TripleKill;
                break;
            case 101:
                result = DataServerMessage.Type.LifeTime;
                break;
            case 102:
                result = DataServerMessage.Type.MaxMuiltiHit;
                break;
            case 103:
                result = DataServerMessage.Type.MaxHeadShot;
                break;
            case 104:
                result = DataServerMessage.Type.MaxWin;
                break;
            case 105:
                result = DataServerMessage.Type.IsWin;
                break;
            case 106:
                result = DataServerMessage.Type.WeaponExp;
                break;
            default:
                reader.ThrowEnumException(typeof (DataServerMessage.Type), num);
                // Only gives the variable a value on the throwing path; any wire number outside
                // the table is rejected.
                result = DataServerMessage.Type.Type_Default;
                break;
        }
        return result;
    }
    
    /// <summary>
    /// Each entry in Protoindex is written as its own length-delimited field 1 sub-message. A null
    /// list writes nothing.
    /// </summary>
    private static void Write(DataServerMessage.TypeDic instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof (DataServerMessage.TypeDic))
        {
            ThrowUnexpectedSubtype(typeof (DataServerMessage.TypeDic), instance.GetType());
        }
        var protoindex = instance.Protoindex;
        if (protoindex != null)
        {
            foreach (var entry in protoindex)
            {
                // The String wire type marks a length-prefixed payload, which StartSubItem and
                // EndSubItem frame around the nested write.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(entry, writer);
                // Overload resolution picks the ProtoindexEntry writer, which emits the entry's
                // key and value.
                Write(entry, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    
    /// <summary>
    /// Unlike the int lists, field 1 here is always read as length-delimited sub-messages, because
    /// messages cannot use packed encoding.
    /// </summary>
    private static DataServerMessage.TypeDic Read(DataServerMessage.TypeDic instance, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (reader.FieldNumber != 1)
            {
                if (instance == null)
                {
                    var obj = new DataServerMessage.TypeDic();
                    ProtoReader.NoteObject(obj, reader);
                    instance = obj;
                }
                reader.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    var obj = new DataServerMessage.TypeDic();
                    ProtoReader.NoteObject(obj, reader);
                    instance = obj;
                }
                // An existing Protoindex list is appended to, so repeated reads merge their
                // entries.
                var list = instance.Protoindex ?? new List<DataServerMessage.TypeDic.ProtoindexEntry>();
                var fieldNumber = reader.FieldNumber;
                do
                {
                    var token = ProtoReader.StartSubItem(reader);
                    // default(ProtoindexEntry) is null, because the entry reader compares it with
                    // null, so every iteration builds a new entry from the framed bytes.
                    var entry = Read(default(DataServerMessage.TypeDic.ProtoindexEntry), reader);
                    // Must run before the next header check; it verifies the sub-item was fully
                    // consumed and restores the outer message's read limit.
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(entry);
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        if (instance == null)
        {
            var obj = new DataServerMessage.TypeDic();
            ProtoReader.NoteObject(obj, reader);
            instance = obj;
        }
        return instance;
    }
    
    /// <summary>
    /// A zero key or zero value is left out. For example, key 3 with value 0 writes only field 1,
    /// and reading it back leaves value at the new entry's initial value.
    /// </summary>
    private static void Write(DataServerMessage.TypeDic.ProtoindexEntry instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof (DataServerMessage.TypeDic.ProtoindexEntry))
        {
            ThrowUnexpectedSubtype(typeof (DataServerMessage.TypeDic.ProtoindexEntry), instance.GetType());
        }
        if (instance.key != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.key, writer);
        }
        if (instance.value != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.value, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    
    /// <summary>
    /// Field 1 fills key, field 2 fills value, and any other field number is kept as extension data
    /// on the entry.
    /// </summary>
    private static DataServerMessage.TypeDic.ProtoindexEntry Read(DataServerMessage.TypeDic.ProtoindexEntry instance, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            int num;
            switch (reader.FieldNumber)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        var obj = new DataServerMessage.TypeDic.ProtoindexEntry();
                        ProtoReader.NoteObject(obj, reader);
                        instance = obj;
                    }
                    num = reader.ReadInt32();
                    instance.key = num;
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        var obj = new DataServerMessage.TypeDic.ProtoindexEntry();
                        ProtoReader.NoteObject(obj, reader);
                        instance = obj;
                    }
                    num = reader.ReadInt32();
                    instance.value = num;
                    continue;
                }
            }
            if (instance == null)
            {
                var obj = new DataServerMessage.TypeDic.ProtoindexEntry();
                ProtoReader.NoteObject(obj, reader);
                instance = obj;
            }
            // Entries keep unknown fields too, so a nested round trip preserves them.
            reader.AppendExtensionData(instance);
        }
        // An empty sub-message, zero bytes between the frame markers, still returns a new entry.
        if (instance == null)
        {
            var obj = new DataServerMessage.TypeDic.ProtoindexEntry();
            ProtoReader.NoteObject(obj, reader);
            instance = obj;
        }
        return instance;
    }
    
    /// <summary>
    /// Writes ProtoAchieve as unpacked repeated ints on field 1, one header per element; for
    /// example, [1, 4] writes two headers.
    /// </summary>
    private static void Write(DataServerMessage.Unlocked_Achievements instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof (DataServerMessage.Unlocked_Achievements))
        {
            ThrowUnexpectedSubtype(typeof (DataServerMessage.Unlocked_Achievements), instance.GetType());
        }
        var protoAchieve = instance.ProtoAchieve;
        if (protoAchieve != null)
        {
            foreach (var num in protoAchieve)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(num, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    
    /// <summary>
    /// Field 1 is decoded in both packed and unpacked forms and appended to any existing
    /// ProtoAchieve list; other fields go to extension data.
    /// </summary>
    private static DataServerMessage.Unlocked_Achievements Read(DataServerMessage.Unlocked_Achievements instance, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (reader.FieldNumber != 1)
            {
                if (instance == null)
                {
                    var obj = new DataServerMessage.Unlocked_Achievements();
                    ProtoReader.NoteObject(obj, reader);
                    instance = obj;
                }
                reader.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    var obj = new DataServerMessage.Unlocked_Achievements();
                    ProtoReader.NoteObject(obj, reader);
                    instance = obj;
                }
                var list = instance.ProtoAchieve ?? new List<int>();
                // Any wire type other than String is treated as one unpacked element per header,
                // with TryReadFieldHeader chaining consecutive field 1 entries.
                if (reader.WireType != WireType.String)
                {
                    var fieldNumber = reader.FieldNumber;
                    do
                    {
                        list.Add(reader.ReadInt32());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    // Packed form: varints are read until the length-prefixed block is used up,
                    // then the token closes the block.
                    var token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                    {
                        list.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
            }
        }
        if (instance == null)
        {
            var obj = new DataServerMessage.Unlocked_Achievements();
            ProtoReader.NoteObject(obj, reader);
            instance = obj;
        }
        return instance;
    }
    
    /// <summary>
    /// ProtoTitles follows the same unpacked layout as the other int lists, and a null list writes
    /// no field 1 at all.
    /// </summary>
    private static void Write(DataServerMessage.Unlocked_Title instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof (DataServerMessage.Unlocked_Title))
        {
            ThrowUnexpectedSubtype(typeof (DataServerMessage.Unlocked_Title), instance.GetType());
        }
        var protoTitles = instance.ProtoTitles;
        if (protoTitles != null)
        {
            foreach (var num in protoTitles)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(num, writer);
            }
        }
        // Appends captured unknown fields after the known field, as every message writer here
        // does.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    
}
