/*
 * Converts six AllInfoProto message types to and from the protobuf wire format, with one static
 * Write and one static Read overload per type inside the TypeModel-derived serializer. Write emits
 * each populated member as a field header followed by its value, skips zero scalars and null
 * references, then replays any unknown fields kept from an earlier read. Read loops over field
 * headers until the reader reports none left. It creates the target object on the first field,
 * registers it with the reader, and merges incoming data into whatever object it was handed.
 * Nested messages and packed lists go through paired StartSubItem and EndSubItem calls that must
 * wrap exactly the bytes of that item.
 */
using System;
using ProtoBuf.Meta;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class ProtobufSerializerse : TypeModel
{
    /// <summary>
    /// Serializes one timer-kind entry: field 1 is the int key, field 2 is the nested CountTimer,
    /// and unknown fields saved on the object are appended last.
    /// </summary>
    private static void Write(global::AllInfoProto.TimerKind.ProtoTimerKindEntry obj, global::ProtoBuf.ProtoWriter dest)
    {
        global::AllInfoProto.TimerKind.ProtoTimerKindEntry typedObj = obj;
        // A derived instance throws rather than being written as its base type, and a null obj
        // fails on GetType before any byte is written.
        if (obj.GetType() != typeof(global::AllInfoProto.TimerKind.ProtoTimerKindEntry)) ThrowUnexpectedSubtype(typeof(global::AllInfoProto.TimerKind.ProtoTimerKindEntry), obj.GetType());
        {
            int value = typedObj.key;
            // A zero key is not written at all, so a reader that sees no field 1 keeps whatever
            // key its target already holds, which is 0 for a fresh object.
            if (value != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
        }
        {
            global::AllInfoProto.CountTimer value = typedObj.value;
            // The nested timer is length-delimited (WireType.String). The token from StartSubItem
            // must reach EndSubItem after the CountTimer overload of Write has emitted its body,
            // so the length prefix covers exactly those bytes.
            if (value != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                Write(value, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Writes back unrecognized fields that Read stored through AppendExtensionData, so a
        // message keeps fields this code does not know across a read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(typedObj, dest);
    }
    /// <summary>
    /// Reads an entry, merging into obj when it is non-null, and returns that same instance or a
    /// new one.
    /// </summary>
    private static global::AllInfoProto.TimerKind.ProtoTimerKindEntry Read(global::AllInfoProto.TimerKind.ProtoTimerKindEntry obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader yields 0 at the end of the current message or sub-item, which ends the
        // loop. Fields may arrive in any order, and a repeated scalar field overwrites the earlier
        // value.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // The object is built on the first field rather than up front, so a
                    // caller-supplied obj is reused. NoteObject registers the new instance with
                    // the reader before its members are filled.
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.TimerKind.ProtoTimerKindEntry(), source);
                    {
                        int value = source.ReadInt32();
                        obj.key = value;
                    }
                    break;
                case 2:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.TimerKind.ProtoTimerKindEntry(), source);
                    {
                        // The existing CountTimer is passed in so a second field 2 in the stream
                        // merges into the first instead of replacing it. The result is stored only
                        // when it is non-null.
                        global::AllInfoProto.CountTimer value = obj.value;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        value = Read(value, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (value != null) obj.value = value;
                    }
                    break;
                default:
                    // Unknown field numbers are kept on obj rather than skipped, which is what
                    // lets Write reproduce them.
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.TimerKind.ProtoTimerKindEntry(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message has no fields to trigger creation, so this still yields a default
        // instance and Read never returns null.
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.TimerKind.ProtoTimerKindEntry(), source);
        return obj;
    }
    /// <summary>
    /// Writes a Title: field 1 is the Titlebean list and field 2 is the IsRandom int.
    /// </summary>
    private static void Write(global::AllInfoProto.Title obj, global::ProtoBuf.ProtoWriter dest)
    {
        global::AllInfoProto.Title typedObj = obj;
        if (obj.GetType() != typeof(global::AllInfoProto.Title)) ThrowUnexpectedSubtype(typeof(global::AllInfoProto.Title), obj.GetType());
        {
            System.Collections.Generic.List<int> value = typedObj.Titlebean;
            if (value != null)
            {
                // Each element gets its own header and varint, unpacked, so a list [4, 7] becomes
                // two field-1 entries. An empty list and a null list both write nothing, so a
                // reader cannot tell them apart.
                foreach (int item in value)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
        }
        {
            int value = typedObj.IsRandom;
            // IsRandom is stored as an int, and 0 is omitted like every other zero scalar here.
            if (value != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(typedObj, dest);
    }
    /// <summary>
    /// Reads a Title, adding any field-1 values to the list taken from obj and overwriting IsRandom
    /// with the last value seen.
    /// </summary>
    private static global::AllInfoProto.Title Read(global::AllInfoProto.Title obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Title(), source);
                    {
                        // When obj already holds elements, the new ones follow them, so reading
                        // into a populated object merges lists instead of replacing them.
                        System.Collections.Generic.List<int> value = obj.Titlebean;
                        if (value is null) value = new System.Collections.Generic.List<int>();
                        // Both encodings are accepted. A length-delimited block holds packed
                        // varints, while a varint wire type means one element per header, which is
                        // the form Write emits.
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken token_value = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // HasSubValue stays true until the sub-item's byte length is used up;
                            // packed [4, 7] is the two bytes 04 07 behind a single header with
                            // length 2.
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                value.Add(source.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token_value, source);
                        }
                        else
                        {
                            int read;
                            // The field number is captured so the do-while can keep taking
                            // adjacent headers with that same number. TryReadFieldHeader consumes
                            // a header only when it matches, leaving any other header for the
                            // outer switch.
                            int field = source.FieldNumber;
                            do
                            {
                                read = source.ReadInt32();
                                value.Add(read);
                            }
                            while (source.TryReadFieldHeader(field));
                        }
                    }
                    break;
                case 2:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Title(), source);
                    {
                        // Any int value is stored here, not just 0 or 1.
                        int value = source.ReadInt32();
                        obj.IsRandom = value;
                    }
                    break;
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Title(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // Guarantees a Title instance even for a message with no fields.
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Title(), source);
        return obj;
    }
    /// <summary>
    /// Writes the Achieves list as unpacked field-1 entries. The type has no scalar members, so a
    /// null or empty list yields only the extension data.
    /// </summary>
    private static void Write(global::AllInfoProto.Unlocked_Achievements obj, global::ProtoBuf.ProtoWriter dest)
    {
        global::AllInfoProto.Unlocked_Achievements typedObj = obj;
        if (obj.GetType() != typeof(global::AllInfoProto.Unlocked_Achievements)) ThrowUnexpectedSubtype(typeof(global::AllInfoProto.Unlocked_Achievements), obj.GetType());
        {
            System.Collections.Generic.List<int> value = typedObj.Achieves;
            if (value != null)
            {
                foreach (int item in value)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(typedObj, dest);
    }
    /// <summary>
    /// Reads Achieves with the same packed-or-unpacked handling as the Title list. Every other
    /// field number goes to extension data.
    /// </summary>
    private static global::AllInfoProto.Unlocked_Achievements Read(global::AllInfoProto.Unlocked_Achievements obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Unlocked_Achievements(), source);
                    {
                        // Packed blocks and single entries can be mixed in one stream. They all
                        // land in this list in arrival order, since each field-1 header re-enters
                        // this case.
                        System.Collections.Generic.List<int> value = obj.Achieves;
                        if (value is null) value = new System.Collections.Generic.List<int>();
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken token_value = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                value.Add(source.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token_value, source);
                        }
                        else
                        {
                            int read;
                            int field = source.FieldNumber;
                            do
                            {
                                read = source.ReadInt32();
                                value.Add(read);
                            }
                            while (source.TryReadFieldHeader(field));
                        }
                    }
                    break;
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Unlocked_Achievements(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // With no fields at all, the result is a new Unlocked_Achievements with nothing read into
        // it.
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Unlocked_Achievements(), source);
        return obj;
    }
    /// <summary>
    /// Writes Titles as repeated unpacked varints under field 1. A negative int still goes through
    /// WriteInt32 and takes ten bytes under the int32 varint rule.
    /// </summary>
    private static void Write(global::AllInfoProto.Unlocked_Title obj, global::ProtoBuf.ProtoWriter dest)
    {
        global::AllInfoProto.Unlocked_Title typedObj = obj;
        if (obj.GetType() != typeof(global::AllInfoProto.Unlocked_Title)) ThrowUnexpectedSubtype(typeof(global::AllInfoProto.Unlocked_Title), obj.GetType());
        {
            System.Collections.Generic.List<int> value = typedObj.Titles;
            if (value != null)
            {
                foreach (int item in value)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(typedObj, dest);
    }
    /// <summary>
    /// Mirrors the Write above: field 1 feeds Titles, and unknown fields are retained on the
    /// object.
    /// </summary>
    private static global::AllInfoProto.Unlocked_Title Read(global::AllInfoProto.Unlocked_Title obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Unlocked_Title(), source);
                    {
                        System.Collections.Generic.List<int> value = obj.Titles;
                        if (value is null) value = new System.Collections.Generic.List<int>();
                        // The wire type of the current header, not the field number, decides
                        // between the packed and the one-per-header path.
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken token_value = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                value.Add(source.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token_value, source);
                        }
                        else
                        {
                            int read;
                            // Consecutive field-1 entries are consumed here without returning to
                            // the outer loop.
                            int field = source.FieldNumber;
                            do
                            {
                                read = source.ReadInt32();
                                value.Add(read);
                            }
                            while (source.TryReadFieldHeader(field));
                        }
                    }
                    break;
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Unlocked_Title(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // Ensures the caller always gets an Unlocked_Title back.
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Unlocked_Title(), source);
        return obj;
    }
    /// <summary>
    /// Writes Towers the same way; element order in the list is the order on the wire, and Read
    /// keeps it.
    /// </summary>
    private static void Write(global::AllInfoProto.Unlocked_Towers obj, global::ProtoBuf.ProtoWriter dest)
    {
        global::AllInfoProto.Unlocked_Towers typedObj = obj;
        if (obj.GetType() != typeof(global::AllInfoProto.Unlocked_Towers)) ThrowUnexpectedSubtype(typeof(global::AllInfoProto.Unlocked_Towers), obj.GetType());
        {
            System.Collections.Generic.List<int> value = typedObj.Towers;
            if (value != null)
            {
                foreach (int item in value)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(typedObj, dest);
    }
    /// <summary>
    /// Reads Towers. Duplicates are kept, since values are added to a List and never checked.
    /// </summary>
    private static global::AllInfoProto.Unlocked_Towers Read(global::AllInfoProto.Unlocked_Towers obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Unlocked_Towers(), source);
                    {
                        // Values are added to the list obtained from obj, after any it already
                        // holds.
                        System.Collections.Generic.List<int> value = obj.Towers;
                        if (value is null) value = new System.Collections.Generic.List<int>();
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken token_value = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                value.Add(source.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token_value, source);
                        }
                        else
                        {
                            int read;
                            int field = source.FieldNumber;
                            do
                            {
                                read = source.ReadInt32();
                                value.Add(read);
                            }
                            while (source.TryReadFieldHeader(field));
                        }
                    }
                    break;
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Unlocked_Towers(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message still produces an instance.
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Unlocked_Towers(), source);
        return obj;
    }
    /// <summary>
    /// Writes a Weapon across fields 1 to 9. Scalar fields are skipped when zero and Hero when it
    /// equals the enum default. MagicProperty goes out element by element, and Featrues as one
    /// length-delimited byte block.
    /// </summary>
    private static void Write(global::AllInfoProto.Weapon obj, global::ProtoBuf.ProtoWriter dest)
    {
        global::AllInfoProto.Weapon typedObj = obj;
        if (obj.GetType() != typeof(global::AllInfoProto.Weapon)) ThrowUnexpectedSubtype(typeof(global::AllInfoProto.Weapon), obj.GetType());
        {
            // Key is the only 64-bit member and uses WriteInt64, so values past the int range
            // survive; Read pairs it with ReadInt64.
            long value = typedObj.Key;
            if (value != default(long))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(value, dest);
            }
        }
        {
            int value = typedObj.Name;
            if (value != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
        }
        {
            global::AllInfoProto.HeroType value = typedObj.Hero;
            // The check compares against default(HeroType), the enum's zero value. A hero equal to
            // that value sends no field 3, and a reader then leaves its own Hero unchanged.
            if (value != default(global::AllInfoProto.HeroType))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                // Wire numbers are assigned by this switch, not taken from the enum's own values;
                // Bazooka, for example, is written as 2. Changing this table or the one in Read on
                // its own breaks round trips.
                switch (value)
                {
                    case global::AllInfoProto.HeroType.Sniper: global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                        break;
                    case global::AllInfoProto.HeroType.Revolver: global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                        break;
                    case global::AllInfoProto.HeroType.Bazooka: global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                        break;
                    case global::AllInfoProto.HeroType.Ninjia: global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                        break;
                    case global::AllInfoProto.HeroType.Firemagic: global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                        break;
                    case global::AllInfoProto.HeroType.Bowman: global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                        break;
                    case global::AllInfoProto.HeroType.Police: global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                        break;
                    case global::AllInfoProto.HeroType.Blackman: global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                        break;
                    case global::AllInfoProto.HeroType.Clown: global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                        break;
                    case global::AllInfoProto.HeroType.Qigong: global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                        break;
                    // A HeroType value outside the ten listed members throws rather than writing
                    // an unmapped number.
                    default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                        break;
                }
            }
        }
        {
            int value = typedObj.Quality;
            if (value != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
        }
        {
            int value = typedObj.Rank;
            if (value != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
        }
        {
            int value = typedObj.Exp;
            if (value != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
        }
        {
            int value = typedObj.Star;
            if (value != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
        }
        {
            System.Collections.Generic.List<int> value = typedObj.MagicProperty;
            if (value != null)
            {
                // Each MagicProperty entry gets its own field-8 header, unpacked, like the lists
                // in the other types.
                foreach (int item in value)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
        }
        {
            byte[] value = typedObj.Featrues;
            // A null array writes nothing, but an empty array is still sent as field 9 with length
            // 0, unlike the zero-skipping of the scalars.
            if (value != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteBytes(value, dest);
            }
        }
        // Unknown fields kept from an earlier Read follow the known ones.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(typedObj, dest);
    }
    /// <summary>
    /// Reads a Weapon, merging into obj. Scalar fields take the last value seen, MagicProperty
    /// appends, and Featrues goes through AppendBytes.
    /// </summary>
    private static global::AllInfoProto.Weapon Read(global::AllInfoProto.Weapon obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Weapon(), source);
                    {
                        // Read as 64-bit to match WriteInt64 in Write.
                        long value = source.ReadInt64();
                        obj.Key = value;
                    }
                    break;
                case 2:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Weapon(), source);
                    {
                        int value = source.ReadInt32();
                        obj.Name = value;
                    }
                    break;
                case 3:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Weapon(), source);
                    {
                        int value = source.ReadInt32();
                        // Maps wire numbers 0 to 9 back onto HeroType members with the same table
                        // Write uses, so a stored 2 becomes Bazooka.
                        switch (value)
                        {
                            case 0: obj.Hero = global::AllInfoProto.HeroType.Sniper;
                                break;
                            case 1: obj.Hero = global::AllInfoProto.HeroType.Revolver;
                                break;
                            case 2: obj.Hero = global::AllInfoProto.HeroType.Bazooka;
                                break;
                            case 3: obj.Hero = global::AllInfoProto.HeroType.Ninjia;
                                break;
                            case 4: obj.Hero = global::AllInfoProto.HeroType.Firemagic;
                                break;
                            case 5: obj.Hero = global::AllInfoProto.HeroType.Bowman;
                                break;
                            case 6: obj.Hero = global::AllInfoProto.HeroType.Police;
                                break;
                            case 7: obj.Hero = global::AllInfoProto.HeroType.Blackman;
                                break;
                            case 8: obj.Hero = global::AllInfoProto.HeroType.Clown;
                                break;
                            case 9: obj.Hero = global::AllInfoProto.HeroType.Qigong;
                                break;
                            // Any other number throws through ThrowEnumException instead of being
                            // kept as extension data.
                            default: source.ThrowEnumException(typeof(global::AllInfoProto.HeroType), value);
                                break;
                        }
                    }
                    break;
                case 4:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Weapon(), source);
                    {
                        int value = source.ReadInt32();
                        obj.Quality = value;
                    }
                    break;
                case 5:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Weapon(), source);
                    {
                        int value = source.ReadInt32();
                        obj.Rank = value;
                    }
                    break;
                case 6:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Weapon(), source);
                    {
                        int value = source.ReadInt32();
                        obj.Exp = value;
                    }
                    break;
                case 7:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Weapon(), source);
                    {
                        int value = source.ReadInt32();
                        obj.Star = value;
                    }
                    break;
                case 8:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Weapon(), source);
                    {
                        System.Collections.Generic.List<int> value = obj.MagicProperty;
                        if (value is null) value = new System.Collections.Generic.List<int>();
                        // As with the other lists, a packed block or a run of single entries is
                        // accepted, and values are added after any already in MagicProperty.
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken token_value = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                value.Add(source.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token_value, source);
                        }
                        else
                        {
                            int read;
                            int field = source.FieldNumber;
                            do
                            {
                                read = source.ReadInt32();
                                value.Add(read);
                            }
                            while (source.TryReadFieldHeader(field));
                        }
                    }
                    break;
                case 9:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Weapon(), source);
                    {
                        byte[] value = obj.Featrues;
                        // AppendBytes receives the current array, so if field 9 appears more than
                        // once, its bytes are joined onto the earlier ones rather than replacing
                        // them.
                        value = global::ProtoBuf.ProtoReader.AppendBytes(value, source);
                        if (value != null) obj.Featrues = value;
                    }
                    break;
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Weapon(), source);
                    // Unknown field numbers are stored on the Weapon so Write can emit them again.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // Ensures a Weapon is returned even when the message carried no fields.
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::AllInfoProto.Weapon(), source);
        return obj;
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
