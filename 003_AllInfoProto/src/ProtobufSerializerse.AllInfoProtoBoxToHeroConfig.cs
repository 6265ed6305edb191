/*
 * Converts AllInfoProto message objects and enums to protocol buffer wire data and back, as static
 * Read and Write overloads on a partial protobuf-net TypeModel subclass. Each message Write first
 * checks the exact runtime type. It then writes each non-default field as a header plus a value,
 * and wraps nested messages in StartSubItem/EndSubItem while calling the matching Write overload.
 * It finishes by writing any extension data. Each message Read loops over field headers until
 * ReadFieldHeader returns 0, creates its target on the first field when the caller passed null,
 * keeps unknown field numbers as extension data, and returns a new empty object if no field
 * arrived. Enum values map to and from fixed integers through explicit switches, and any other
 * integer goes to ThrowEnumException.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
public sealed partial class ProtobufSerializerse : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes one Box message from the reader's current position until ReadFieldHeader returns 0,
    /// which happens at the end of the enclosing sub-item or of the input. A non-null obj has the
    /// incoming fields merged into it. A null obj makes the method build a new Box on the first
    /// field, so callers such as Read(BoxList) can pass null and still get an instance back.
    /// </summary>
    private static AllInfoProto.Box Read(AllInfoProto.Box obj, ProtoReader reader)
    {
        // Carries the mapped style from the inner switch to the assignment after it. It starts as
        // the enum default and is overwritten for every accepted number from 0 to 13.
        AllInfoProto.BoxStyle cparse = default;
        int num;
        // Each header carries a field number and a wire type. The number picks the case below, and
        // the Read call in that case consumes the payload that follows.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // Scratch value reused for every int32 field of this message, not only the style.
            int style;
            switch (num)
            {
                case 1:
                    {
                        // The object is created only once a field arrives, so an obj supplied by
                        // the caller is filled in place. NoteObject registers a new instance with
                        // the reader before any of its fields are assigned. The other cases repeat
                        // this step so that whichever field comes first creates the object.
                        if (obj == null)
                        {
                            AllInfoProto.Box BBB = new AllInfoProto.Box();
                            ProtoReader.NoteObject(BBB, reader);
                            obj = BBB;
                        }
                        // Field 1 is a varint holding the style number. For example, 7 on the wire
                        // becomes Skin_box and 13 becomes Fame_box, the same table Write(BoxStyle)
                        // uses in reverse.
                        style = reader.ReadInt32();
                        switch (style)
                        {
                            case 0:
                                {
                                    cparse = AllInfoProto.BoxStyle.Free_box;
                                    break;
                                }
                            case 1:
                                {
                                    cparse = AllInfoProto.BoxStyle.Win_box;
                                    break;
                                }
                            case 2:
                                {
                                    cparse = AllInfoProto.BoxStyle.Fight_Sbox;
                                    break;
                                }
                            case 3:
                                {
                                    cparse = AllInfoProto.BoxStyle.Fight_Mbox;
                                    break;
                                }
                            case 4:
                                {
                                    cparse = AllInfoProto.BoxStyle.Fight_Lbox;
                                    break;
                                }
                            case 5:
                                {
                                    cparse = AllInfoProto.BoxStyle.Weapon_box;
                                    break;
                                }
                            case 6:
                                {
                                    cparse = AllInfoProto.BoxStyle.MagicItem_box;
                                    break;
                                }
                            case 7:
                                {
                                    cparse = AllInfoProto.BoxStyle.Skin_box;
                                    break;
                                }
                            case 8:
                                {
                                    cparse = AllInfoProto.BoxStyle.Random_box;
                                    break;
                                }
                            case 9:
                                {
                                    cparse = AllInfoProto.BoxStyle.Shop_Sbox;
                                    break;
                                }
                            case 10:
                                {
                                    cparse = AllInfoProto.BoxStyle.Shop_Mbox;
                                    break;
                                }
                            case 11:
                                {
                                    cparse = AllInfoProto.BoxStyle.Shop_Lbox;
                                    break;
                                }
                            case 12:
                                {
                                    cparse = AllInfoProto.BoxStyle.Shop_XLbox;
                                    break;
                                }
                            case 13:
                                {
                                    cparse = AllInfoProto.BoxStyle.Fame_box;
                                    break;
                                }
                            default:
                                {
                                    // A number outside 0..13 is handed to ThrowEnumException, so a
                                    // message with an unknown style makes the whole read fail
                                    // instead of storing some value.
                                    reader.ThrowEnumException(typeof(AllInfoProto.BoxStyle), style);
                                    break;
                                }

                        }

                        // Assigned after the switch, so every accepted number reaches Style
                        // through cparse.
                        obj.Style = cparse;
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            AllInfoProto.Box BBB = new AllInfoProto.Box();
                            ProtoReader.NoteObject(BBB, reader);
                            obj = BBB;
                        }
                        // Field 2 is read as a 64-bit varint, whose wire key is (2 << 3) | 0 = 16.
                        long startsTime = reader.ReadInt64();
                        obj.StartTime = startsTime;
                        continue;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            AllInfoProto.Box BBB = new AllInfoProto.Box();
                            ProtoReader.NoteObject(BBB, reader);
                            obj = BBB;
                        }
                        // Fields 3, 4 and 5 are int32 varints copied straight into BoxLevel, Cost
                        // and BoxID with no range check; a field seen twice keeps its last value.
                        style = reader.ReadInt32();
                        obj.BoxLevel = style;
                        continue;
                    }
                case 4:
                    {
                        if (obj == null)
                        {
                            AllInfoProto.Box BBB = new AllInfoProto.Box();
                            ProtoReader.NoteObject(BBB, reader);
                            obj = BBB;
                        }
                        style = reader.ReadInt32();
                        obj.Cost = style;
                        continue;
                    }
                case 5:
                    {
                        if (obj == null)
                        {
                            AllInfoProto.Box BBB = new AllInfoProto.Box();
                            ProtoReader.NoteObject(BBB, reader);
                            obj = BBB;
                        }
                        style = reader.ReadInt32();
                        obj.BoxID = style;
                        continue;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            AllInfoProto.Box BBB = new AllInfoProto.Box();
                            ProtoReader.NoteObject(BBB, reader);
                            obj = BBB;
                        }
                        // Any other field number is kept as extension data on the Box rather than
                        // skipped, so a writer that calls ProtoWriter.AppendExtensionData, as the
                        // Write overloads here do, can emit it again.
                        reader.AppendExtensionData(obj);
                        // break only leaves the switch; the while loop then reads the next header,
                        // exactly like the continue in the known cases.
                        break;
                    }
            }
        }
        // A message with zero fields never enters a case, so this step guarantees a non-null
        // return. The Box then keeps whatever values a new instance holds.
        if (obj == null)
        {
            AllInfoProto.Box BBB = new AllInfoProto.Box();
            ProtoReader.NoteObject(BBB, reader);
            obj = BBB;
        }

        return obj;
    }

    /// <summary>
    /// Encodes a BoxList as one length-delimited field 1 per Box, in list order. A null or empty
    /// list writes nothing for that field.
    /// </summary>
    private static void Write(AllInfoProto.BoxList obj, ProtoWriter writer)
    {
        // Only the exact BoxList type passes; a subclass instance goes to ThrowUnexpectedSubtype.
        // Because GetType is called on obj, callers must pass a non-null instance.
        if (obj.GetType() != typeof(AllInfoProto.BoxList)) TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.BoxList), obj.GetType());
        {
            List<AllInfoProto.Box> box = obj.box;
            if (box != null)
            {
                // Iterates with the List enumerator, so the list must not change during the write,
                // since List<T> enumerators throw when the list is modified.
                List<AllInfoProto.Box>.Enumerator minPrayerLv = box.GetEnumerator();
                while (minPrayerLv.MoveNext())
                {
                    AllInfoProto.Box b2 = minPrayerLv.Current;
                    // Each element gets its own header with wire type String, the protobuf form
                    // for length-delimited nested messages.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // StartSubItem reserves the length prefix and EndSubItem fills it in after the
                    // nested Write has run, so tokens must be ended in the same nesting order they
                    // were started.
                    SubItemToken token = ProtoWriter.StartSubItem(b2, writer);
                    // Overload resolution on the static type Box selects the Box overload of Write
                    // for the element's own fields.
                    Write(b2, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }


            }

            // Extension data collected by an earlier read is appended after the known field.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
    /// <summary>
    /// Collects repeated field 1 sub-messages, reading each through Read(Box) with a null target so
    /// every element is a new Box.
    /// </summary>
    private static AllInfoProto.BoxList Read(AllInfoProto.BoxList obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            AllInfoProto.BoxList AAA = new AllInfoProto.BoxList();
                            ProtoReader.NoteObject(AAA, reader);
                            obj = AAA;
                        }
                        // Starts from the current obj.box, or from a new list when that is null,
                        // and appends every element read in this case to it.
                        List<AllInfoProto.Box> box = obj.box;
                        if (box == null)
                        {
                            box = new List<AllInfoProto.Box>();
                        }
                        {
                            // The loop continues while the very next header repeats the same field
                            // number. TryReadFieldHeader advances only on a match, so a header for
                            // a different field is left for the outer while loop to read.
                            int field = reader.FieldNumber;
                            do
                            {
                                List<AllInfoProto.Box> box2 = box;
                                // Each element is length-delimited, so StartSubItem limits the
                                // nested Read(Box) to that element's bytes. Its header loop ends
                                // with 0 at that limit, and EndSubItem then returns the reader to
                                // the outer message.
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                // The cast on null selects the Box overload of Read.
                                AllInfoProto.Box box3 = Read((AllInfoProto.Box)null, reader);
                                ProtoReader.EndSubItem(token, reader);
                                AllInfoProto.Box item = box3;
                                box2.Add(item);
                            }
                            while (reader.TryReadFieldHeader(field));
                        }
                        continue;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            AllInfoProto.BoxList AAA = new AllInfoProto.BoxList();
                            ProtoReader.NoteObject(AAA, reader);
                            obj = AAA;
                        }
                        // Unknown fields of the list message are kept as extension data, as in
                        // Read(Box).
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // Guarantees a non-null BoxList even when the message has no fields.
        if (obj == null)
        {
            AllInfoProto.BoxList AAA = new AllInfoProto.BoxList();
            ProtoReader.NoteObject(AAA, reader);
            obj = AAA;
        }
        return obj;
    }

    /// <summary>
    /// Writes a BoxQuality as a standalone field 1 varint: GENERAL becomes 0, EXCELLENT 1 and
    /// PREFECT 2.
    /// </summary>
    private static void Write(AllInfoProto.BoxQuality value, ProtoWriter writer)
    {
        // The header goes out first, and the switch supplies only the number, so each mapped
        // branch writes exactly one varint after it.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value)
        {
            case AllInfoProto.BoxQuality.GENERAL:
                {
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                }
            case AllInfoProto.BoxQuality.EXCELLENT:
                {
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                }
            case AllInfoProto.BoxQuality.PREFECT:
                {
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                }
            default:
                {
                    // A value outside the three named members, such as an integer cast to the
                    // enum, is reported instead of being written.
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
                }

        }

    }
    /// <summary>
    /// Reads only the varint payload, so the caller must already have consumed the field header.
    /// The number alone decides the result: 0, 1 and 2 map back to GENERAL, EXCELLENT and PREFECT.
    /// </summary>
    private static AllInfoProto.BoxQuality Read(AllInfoProto.BoxQuality value, ProtoReader reader)
    {
        AllInfoProto.BoxQuality cparse = default;
        int num = reader.ReadInt32();
        switch (num)
        {
            case 0:
                {
                    cparse = AllInfoProto.BoxQuality.GENERAL;
                    break;
                }
            case 1:
                {
                    cparse = AllInfoProto.BoxQuality.EXCELLENT;
                    break;
                }
            case 2:
                {
                    cparse = AllInfoProto.BoxQuality.PREFECT;
                    break;
                }
            default:
                {
                    // Any other number, for example 3, ends in ThrowEnumException.
                    reader.ThrowEnumException(typeof(AllInfoProto.BoxQuality), num); break;
                }

        }

        return cparse;
    }

    /// <summary>
    /// Reverses the table in Read(BoxStyle) and in the style case of Read(Box): Free_box becomes 0,
    /// and so on up to Fame_box as 13, each after a field 1 varint header.
    /// </summary>
    private static void Write(AllInfoProto.BoxStyle value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value)
        {
            case AllInfoProto.BoxStyle.Free_box:
                {
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                }
            case AllInfoProto.BoxStyle.Win_box:
                {
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                }
            case AllInfoProto.BoxStyle.Fight_Sbox:
                {
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                }
            case AllInfoProto.BoxStyle.Fight_Mbox:
                {
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                }
            case AllInfoProto.BoxStyle.Fight_Lbox:
                {
                    ProtoWriter.WriteInt32(4, writer);
                    break;
                }
            case AllInfoProto.BoxStyle.Weapon_box:
                {
                    ProtoWriter.WriteInt32(5, writer);
                    break;
                }
            case AllInfoProto.BoxStyle.MagicItem_box:
                {
                    ProtoWriter.WriteInt32(6, writer);
                    break;
                }
            case AllInfoProto.BoxStyle.Skin_box:
                {
                    ProtoWriter.WriteInt32(7, writer);
                    break;
                }
            case AllInfoProto.BoxStyle.Random_box:
                {
                    ProtoWriter.WriteInt32(8, writer);
                    break;
                }
            case AllInfoProto.BoxStyle.Shop_Sbox:
                {
                    ProtoWriter.WriteInt32(9, writer);
                    break;
                }
            case AllInfoProto.BoxStyle.Shop_Mbox:
                {
                    ProtoWriter.WriteInt32(10, writer);
                    break;
                }
            case AllInfoProto.BoxStyle.Shop_Lbox:
                {
                    ProtoWriter.WriteInt32(11, writer);
                    break;
                }
            case AllInfoProto.BoxStyle.Shop_XLbox:
                {
                    ProtoWriter.WriteInt32(12, writer);
                    break;
                }
            case AllInfoProto.BoxStyle.Fame_box:
                {
                    ProtoWriter.WriteInt32(13, writer);
                    break;
                }
            default:
                {
                    // Values outside the fourteen named members are reported instead of being
                    // written as a number.
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
                }
        }

    }
    /// <summary>
    /// Reads a bare style varint after the caller has read the header. This is the same 0..13
    /// mapping that Read(Box) repeats inline for its field 1.
    /// </summary>
    private static AllInfoProto.BoxStyle Read(AllInfoProto.BoxStyle value, ProtoReader reader)
    {
        AllInfoProto.BoxStyle cparse = default;
        int num = reader.ReadInt32();
        switch (num)
        {
            case 0:
                {
                    cparse = AllInfoProto.BoxStyle.Free_box;
                    break;
                }
            case 1:
                {
                    cparse = AllInfoProto.BoxStyle.Win_box;
                    break;
                }
            case 2:
                {
                    cparse = AllInfoProto.BoxStyle.Fight_Sbox;
                    break;
                }
            case 3:
                {
                    cparse = AllInfoProto.BoxStyle.Fight_Mbox;
                    break;
                }
            case 4:
                {
                    cparse = AllInfoProto.BoxStyle.Fight_Lbox;
                    break;
                }
            case 5:
                {
                    cparse = AllInfoProto.BoxStyle.Weapon_box;
                    break;
                }
            case 6:
                {
                    cparse = AllInfoProto.BoxStyle.MagicItem_box;
                    break;
                }
            case 7:
                {
                    cparse = AllInfoProto.BoxStyle.Skin_box;
                    break;
                }
            case 8:
                {
                    cparse = AllInfoProto.BoxStyle.Random_box;
                    break;
                }
            case 9:
                {
                    cparse = AllInfoProto.BoxStyle.Shop_Sbox;
                    break;
                }
            case 10:
                {
                    cparse = AllInfoProto.BoxStyle.Shop_Mbox;
                    break;
                }
            case 11:
                {
                    cparse = AllInfoProto.BoxStyle.Shop_Lbox;
                    break;
                }
            case 12:
                {
                    cparse = AllInfoProto.BoxStyle.Shop_XLbox;
                    break;
                }
            case 13:
                {
                    cparse = AllInfoProto.BoxStyle.Fame_box;
                    break;
                }
            default:
                {
                    // Numbers outside 0..13, including negatives, fail here.
                    reader.ThrowEnumException(typeof(AllInfoProto.BoxStyle), num);
                    break;
                }

        }

        return cparse;
    }

    /// <summary>
    /// Writes every StartTimes entry as its own length-delimited field 1, the wire layout protobuf
    /// uses for a map&lt;int32, int64&gt;, and then any extension data.
    /// </summary>
    private static void Write(AllInfoProto.CountTimer obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(AllInfoProto.CountTimer)) TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.CountTimer), obj.GetType());
        {
            List<AllInfoProto.CountTimer.StartTimesEntry> startTimes = obj.StartTimes;
            if (startTimes != null)
            {
                List<AllInfoProto.CountTimer.StartTimesEntry>.Enumerator minPrayerLv = startTimes.GetEnumerator();
                while (minPrayerLv.MoveNext())
                {
                    AllInfoProto.CountTimer.StartTimesEntry b2 = minPrayerLv.Current;
                    // Entries go out in list order, one header each, with no check for repeated
                    // keys.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // The token pairs this StartSubItem with the EndSubItem below, which writes
                    // the entry's length once Write(StartTimesEntry) has finished.
                    SubItemToken token = ProtoWriter.StartSubItem(b2, writer);
                    Write(b2, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }


            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
    /// <summary>
    /// Rebuilds StartTimes entries from repeated field 1, with one Read(StartTimesEntry) per
    /// length-delimited element; all other fields become extension data.
    /// </summary>
    private static AllInfoProto.CountTimer Read(AllInfoProto.CountTimer obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            AllInfoProto.CountTimer AAA = new AllInfoProto.CountTimer();
                            ProtoReader.NoteObject(AAA, reader);
                            obj = AAA;
                        }
                        // Starts from the current StartTimes, or from a new list when that is
                        // null, and appends each decoded entry to it.
                        List<AllInfoProto.CountTimer.StartTimesEntry> startTimes = obj.StartTimes;
                        if (startTimes == null)
                        {
                            startTimes = new List<AllInfoProto.CountTimer.StartTimesEntry>();
                        }
                        {
                            // Uses the same repeat-while-same-field loop as Read(BoxList).
                            // Consecutive field 1 entries are read here, and a field 1 that comes
                            // after some other field re-enters this case.
                            int field = reader.FieldNumber;
                            do
                            {
                                List<AllInfoProto.CountTimer.StartTimesEntry> startTimes2 = startTimes;
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                // Passing null makes each entry a new object.
                                AllInfoProto.CountTimer.StartTimesEntry startTimesEntry = Read((AllInfoProto.CountTimer.StartTimesEntry)null, reader);
                                ProtoReader.EndSubItem(token, reader);
                                AllInfoProto.CountTimer.StartTimesEntry item = startTimesEntry;
                                startTimes2.Add(item);
                            }
                            while (reader.TryReadFieldHeader(field));
                        }
                        continue;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            AllInfoProto.CountTimer AAA = new AllInfoProto.CountTimer();
                            ProtoReader.NoteObject(AAA, reader);
                            obj = AAA;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        if (obj == null)
        {
            AllInfoProto.CountTimer AAA = new AllInfoProto.CountTimer();
            ProtoReader.NoteObject(AAA, reader);
            obj = AAA;
        }

        return obj;
    }
    /// <summary>
    /// Writes key as an int32 field 1 and value as an int64 field 2, skipping either one when it is
    /// 0, the protobuf default.
    /// </summary>
    private static void Write(AllInfoProto.CountTimer.StartTimesEntry obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(AllInfoProto.CountTimer.StartTimesEntry)) TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.CountTimer.StartTimesEntry), obj.GetType());
        {
            int mapPerMonster = obj.key;
            // For example, key 0 with value 5 writes only field 2, as the bytes 0x10 0x05; a
            // reader then leaves key at whatever a new entry holds.
            if (mapPerMonster != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(mapPerMonster, writer);
            }

        }
        {
            long minPrayerLv = obj.value;
            if (minPrayerLv != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                // Written as a 64-bit varint, so a negative value takes ten bytes.
                ProtoWriter.WriteInt64(minPrayerLv, writer);
            }

        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fills key and value from fields 1 and 2 in whatever order they arrive. A field seen twice
    /// keeps the last value, because each occurrence overwrites the property.
    /// </summary>
    private static AllInfoProto.CountTimer.StartTimesEntry Read(AllInfoProto.CountTimer.StartTimesEntry obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            AllInfoProto.CountTimer.StartTimesEntry AAA = new AllInfoProto.CountTimer.StartTimesEntry();
                            ProtoReader.NoteObject(AAA, reader);
                            obj = AAA;
                        }
                        int mapPerMonster = reader.ReadInt32();
                        obj.key = mapPerMonster;
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            AllInfoProto.CountTimer.StartTimesEntry AAA = new AllInfoProto.CountTimer.StartTimesEntry();
                            ProtoReader.NoteObject(AAA, reader);
                            obj = AAA;
                        }
                        long minPrayerLv = reader.ReadInt64();
                        obj.value = minPrayerLv;
                        continue;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            AllInfoProto.CountTimer.StartTimesEntry AAA = new AllInfoProto.CountTimer.StartTimesEntry();
                            ProtoReader.NoteObject(AAA, reader);
                            obj = AAA;
                        }
                        // Field numbers other than 1 and 2 are kept as extension data on the
                        // entry.
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // An entry with both fields at 0 is written with no body bytes at all, and this branch
        // turns that empty body back into a new entry.
        if (obj == null)
        {
            AllInfoProto.CountTimer.StartTimesEntry AAA = new AllInfoProto.CountTimer.StartTimesEntry();
            ProtoReader.NoteObject(AAA, reader);
            obj = AAA;
        }

        return obj;
    }

    /// <summary>
    /// Writes Name as field 1 and each LinearValue in Linears as a length-delimited field 2, then
    /// extension data.
    /// </summary>
    private static void Write(AllInfoProto.Featrue obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(AllInfoProto.Featrue)) TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.Featrue), obj.GetType());
        {
            string name = obj.Name;
            // Both null and the empty string are left off the wire, so a reader cannot tell them
            // apart and does not set Name from this message.
            if (name != null)
            {
                if (name != "")
                {
                    // Strings are length-delimited, and protobuf encodes their text as UTF-8.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    ProtoWriter.WriteString(name, writer);
                }

            }

        }
        {
            List<AllInfoProto.LinearValue> linears = obj.Linears;
            if (linears != null)
            {
                List<AllInfoProto.LinearValue>.Enumerator minPrayerLv = linears.GetEnumerator();
                while (minPrayerLv.MoveNext())
                {
                    AllInfoProto.LinearValue b2 = minPrayerLv.Current;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(b2, writer);
                    // Resolves to the LinearValue overload of Write, which writes that element's
                    // own fields inside this sub-item.
                    Write(b2, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }


            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
    /// <summary>
    /// Reads Name from field 1 and LinearValue elements from repeated field 2, each element through
    /// Read(LinearValue).
    /// </summary>
    private static AllInfoProto.Featrue Read(AllInfoProto.Featrue obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            AllInfoProto.Featrue AAA = new AllInfoProto.Featrue();
                            ProtoReader.NoteObject(AAA, reader);
                            obj = AAA;
                        }
                        string name = reader.ReadString();
                        // Name is assigned only for a non-null string, so a null from the reader
                        // leaves any existing Name in place, while an empty string is assigned.
                        if (name != null)
                        {
                            obj.Name = name;
                        }

                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            AllInfoProto.Featrue AAA = new AllInfoProto.Featrue();
                            ProtoReader.NoteObject(AAA, reader);
                            obj = AAA;
                        }
                        // Starts from the current Linears, or from a new list when that is null,
                        // and appends each element read here.
                        List<AllInfoProto.LinearValue> linears = obj.Linears;
                        if (linears == null)
                        {
                            linears = new List<AllInfoProto.LinearValue>();
                        }
                        {
                            // Consecutive field 2 elements are consumed in this loop, the same
                            // pattern as the other repeated message fields in this class.
                            int field = reader.FieldNumber;
                            do
                            {
                                List<AllInfoProto.LinearValue> linears2 = linears;
                                // The token bounds the nested read to one element, and EndSubItem
                                // moves the reader past that element's end.
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                AllInfoProto.LinearValue linearValue = Read((AllInfoProto.LinearValue)null, reader);
                                ProtoReader.EndSubItem(token, reader);
                                AllInfoProto.LinearValue item = linearValue;
                                linears2.Add(item);
                            }
                            while (reader.TryReadFieldHeader(field));
                        }
                        continue;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            AllInfoProto.Featrue AAA = new AllInfoProto.Featrue();
                            ProtoReader.NoteObject(AAA, reader);
                            obj = AAA;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        if (obj == null)
        {
            AllInfoProto.Featrue AAA = new AllInfoProto.Featrue();
            ProtoReader.NoteObject(AAA, reader);
            obj = AAA;
        }

        return obj;
    }

    /// <summary>
    /// Writes each HeroType in FightConfig as its own field 1 varint, from Sniper as 0 through
    /// Qigong as 9, then CurrentTower as field 2 when it is non-zero.
    /// </summary>
    private static void Write(AllInfoProto.FigthConfig obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(AllInfoProto.FigthConfig)) TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.FigthConfig), obj.GetType());
        {
            List<AllInfoProto.HeroType> fightConfig = obj.FightConfig;
            if (fightConfig != null)
            {
                List<AllInfoProto.HeroType>.Enumerator minPrayerLv = fightConfig.GetEnumerator();
                while (minPrayerLv.MoveNext())
                {
                    // The list is written unpacked, with one header per hero; Read(FigthConfig)
                    // accepts this form as well as the packed form.
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    AllInfoProto.HeroType z = minPrayerLv.Current;
                    // The explicit switch fixes the wire number of each named hero, so the output
                    // does not depend on the enum's underlying values.
                    switch (z)
                    {
                        case AllInfoProto.HeroType.Sniper:
                            {
                                ProtoWriter.WriteInt32(0, writer);
                                break;
                            }
                        case AllInfoProto.HeroType.Revolver:
                            {
                                ProtoWriter.WriteInt32(1, writer);
                                break;
                            }
                        case AllInfoProto.HeroType.Bazooka:
                            {
                                ProtoWriter.WriteInt32(2, writer);
                                break;
                            }
                        case AllInfoProto.HeroType.Ninjia:
                            {
                                ProtoWriter.WriteInt32(3, writer);
                                break;
                            }
                        case AllInfoProto.HeroType.Firemagic:
                            {
                                ProtoWriter.WriteInt32(4, writer);
                                break;
                            }
                        case AllInfoProto.HeroType.Bowman:
                            {
                                ProtoWriter.WriteInt32(5, writer);
                                break;
                            }
                        case AllInfoProto.HeroType.Police:
                            {
                                ProtoWriter.WriteInt32(6, writer);
                                break;
                            }
                        case AllInfoProto.HeroType.Blackman:
                            {
                                ProtoWriter.WriteInt32(7, writer);
                                break;
                            }
                        case AllInfoProto.HeroType.Clown:
                            {
                                ProtoWriter.WriteInt32(8, writer);
                                break;
                            }
                        case AllInfoProto.HeroType.Qigong:
                            {
                                ProtoWriter.WriteInt32(9, writer);
                                break;
                            }
                        default:
                            {
                                // A HeroType value outside the ten named members is reported
                                // instead of being written.
                                ProtoWriter.ThrowEnumException(writer, z);
                                break;
                            }

                    }
                }


            }

        }
        {
            int minPrayerLv = obj.CurrentTower;
            // A tower of 0 is left off the wire, as protobuf does with defaults. A negative tower
            // is still written and takes ten bytes as an int32 varint.
            if (minPrayerLv != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(minPrayerLv, writer);
            }

        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads field 1 heroes in either repeated form and field 2 as CurrentTower. cparse is shared
    /// by both hero loops and only holds the last mapped value between iterations.
    /// </summary>
    private static AllInfoProto.FigthConfig Read(AllInfoProto.FigthConfig obj, ProtoReader reader)
    {
        AllInfoProto.HeroType cparse = default;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            AllInfoProto.FigthConfig AAA = new AllInfoProto.FigthConfig();
                            ProtoReader.NoteObject(AAA, reader);
                            obj = AAA;
                        }
                        // Starts from the current FightConfig, or from a new list when that is
                        // null, and appends each decoded hero to it.
                        List<AllInfoProto.HeroType> fightConfig = obj.FightConfig;
                        if (fightConfig == null)
                        {
                            fightConfig = new List<AllInfoProto.HeroType>();
                        }
                        // Wire type String on field 1 marks the packed form, where all heroes sit
                        // in one length-delimited block. Any other wire type means one varint per
                        // header, which is what Write(FigthConfig) produces.
                        if (reader.WireType != WireType.String)
                        {
                            // Unpacked form: read one varint, map it, and keep going while the
                            // next header is field 1 again.
                            int field = reader.FieldNumber;
                            do
                            {
                                List<AllInfoProto.HeroType> fightConfig2 = fightConfig;
                                int num2 = reader.ReadInt32();
                                // Uses the same 0..9 table as the writer; for example, a varint 4
                                // becomes Firemagic.
                                switch (num2)
                                {
                                    case 0:
                                        {
                                            cparse = AllInfoProto.HeroType.Sniper;
                                            break;
                                        }
                                    case 1:
                                        {
                                            cparse = AllInfoProto.HeroType.Revolver;
                                            break;
                                        }
                                    case 2:
                                        {
                                            cparse = AllInfoProto.HeroType.Bazooka;
                                            break;
                                        }
                                    case 3:
                                        {
                                            cparse = AllInfoProto.HeroType.Ninjia;
                                            break;
                                        }
                                    case 4:
                                        {
                                            cparse = AllInfoProto.HeroType.Firemagic;
                                            break;
                                        }
                                    case 5:
                                        {
                                            cparse = AllInfoProto.HeroType.Bowman;
                                            break;
                                        }
                                    case 6:
                                        {
                                            cparse = AllInfoProto.HeroType.Police;
                                            break;
                                        }
                                    case 7:
                                        {
                                            cparse = AllInfoProto.HeroType.Blackman;
                                            break;
                                        }
                                    case 8:
                                        {
                                            cparse = AllInfoProto.HeroType.Clown;
                                            break;
                                        }
                                    case 9:
                                        {
                                            cparse = AllInfoProto.HeroType.Qigong;
                                            break;
                                        }
                                    default:
                                        {
                                            // An unknown number makes the read fail here, so no
                                            // element is added for it.
                                            reader.ThrowEnumException(typeof(AllInfoProto.HeroType), num2);
                                            break;
                                        }
                                }
                                // Every accepted number reaches the list through cparse, one
                                // element per varint.
                                AllInfoProto.HeroType item = cparse;
                                fightConfig2.Add(item);
                            }
                            while (reader.TryReadFieldHeader(field));
                        }
                        else
                        {
                            // Packed form: StartSubItem reads the block length, and HasSubValue
                            // stays true while bytes remain inside that block.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // For example, a block of length 3 holding 0, 5 and 9 adds Sniper,
                            // Bowman and Qigong in that order.
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                List<AllInfoProto.HeroType> fightConfig2 = fightConfig;
                                int num3 = reader.ReadInt32();
                                switch (num3)
                                {
                                    case 0:
                                        {
                                            cparse = AllInfoProto.HeroType.Sniper;
                                            break;
                                        }
                                    case 1:
                                        {
                                            cparse = AllInfoProto.HeroType.Revolver;
                                            break;
                                        }
                                    case 2:
                                        {
                                            cparse = AllInfoProto.HeroType.Bazooka;
                                            break;
                                        }
                                    case 3:
                                        {
                                            cparse = AllInfoProto.HeroType.Ninjia;
                                            break;
                                        }
                                    case 4:
                                        {
                                            cparse = AllInfoProto.HeroType.Firemagic;
                                            break;
                                        }
                                    case 5:
                                        {
                                            cparse = AllInfoProto.HeroType.Bowman;
                                            break;
                                        }
                                    case 6:
                                        {
                                            cparse = AllInfoProto.HeroType.Police;
                                            break;
                                        }
                                    case 7:
                                        {
                                            cparse = AllInfoProto.HeroType.Blackman;
                                            break;
                                        }
                                    case 8:
                                        {
                                            cparse = AllInfoProto.HeroType.Clown;
                                            break;
                                        }
                                    case 9:
                                        {
                                            cparse = AllInfoProto.HeroType.Qigong;
                                            break;
                                        }
                                    default:
                                        {
                                            reader.ThrowEnumException(typeof(AllInfoProto.HeroType), num3);
                                            break;
                                        }
                                }
                                AllInfoProto.HeroType item = cparse;
                                fightConfig2.Add(item);
                            }
                            // Closes the packed block so the outer loop resumes at the next field
                            // header.
                            ProtoReader.EndSubItem(token, reader);
                        }

                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            AllInfoProto.FigthConfig AAA = new AllInfoProto.FigthConfig();
                            ProtoReader.NoteObject(AAA, reader);
                            obj = AAA;
                        }
                        // CurrentTower is an int32 varint with no range check, and a later field 2
                        // overwrites an earlier one.
                        int minPrayerLv = reader.ReadInt32();
                        obj.CurrentTower = minPrayerLv;
                        continue;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            AllInfoProto.FigthConfig AAA = new AllInfoProto.FigthConfig();
                            ProtoReader.NoteObject(AAA, reader);
                            obj = AAA;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // An input with no fields still yields a new FigthConfig.
        if (obj == null)
        {
            AllInfoProto.FigthConfig AAA = new AllInfoProto.FigthConfig();
            ProtoReader.NoteObject(AAA, reader);
            obj = AAA;
        }

        return obj;
    }

    /// <summary>
    /// Writes ID and CurrentSkin as int32 fields 1 and 2 and CurrentWeapon as int64 field 3, each
    /// only when non-zero, then extension data.
    /// </summary>
    private static void Write(AllInfoProto.HeroConfig obj, ProtoWriter writer)
    {
        // As in every Write in this class, only the exact runtime type passes this check.
        if (obj.GetType() != typeof(AllInfoProto.HeroConfig)) TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.HeroConfig), obj.GetType());
        {
            int iD = obj.ID;
            // For example, ID 7 becomes the bytes 0x08 0x07: the key (1 << 3) | 0 = 8 followed by
            // the varint 7. ID 0 writes nothing.
            if (iD != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(iD, writer);
            }

        }
        {
            int currentSkin = obj.CurrentSkin;
            if (currentSkin != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(currentSkin, writer);
            }

        }
        {
            // CurrentWeapon is held as a long here, so it goes through WriteInt64 rather than the
            // int32 writer used for the two fields above.
            long minPrayerLv = obj.CurrentWeapon;
            if (minPrayerLv != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt64(minPrayerLv, writer);
            }

        }
        // Extension data goes last, after the three known fields.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
