/*
 * Converts a set of message classes from the Proto namespace to and from the protocol buffers wire
 * format, using protobuf-net's ProtoWriter and ProtoReader as static members of a TypeModel
 * subclass. Each Write overload rejects subtypes and emits every field whose value differs from
 * its default as a field header followed by the encoded value. Nested messages are wrapped in
 * StartSubItem/EndSubItem so they get a length prefix, and each Write ends with any stored
 * extension data. Each Read overload loops over field headers until the current message ends,
 * creating and registering the target object on first need. Unknown fields become extension data,
 * and nested types go through the matching overload inside a sub-item.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable 675, 612, 1591
    public sealed partial class ProtobufSerializerse : TypeModel
    {
        /// <summary>
        /// Fills a BuffBalls from the current message. Field 1 collects integers into Removes,
        /// field 2 parses each entry as a BuffBall sub-message into Creates, and any other field
        /// goes to extension data. A non-null value is read into, so only the fields present are
        /// touched. With null, an instance is created at the first field, or at the end for an
        /// empty message.
        /// </summary>
        static global::Proto.BuffBalls Read(global::Proto.BuffBalls value, ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item,
            // which ends the loop. A positive result is the field number, and reader.WireType then
            // holds that field's wire type.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                List<int> removes;
                int fieldNumber;
                switch (field)
                {
                    case 1:
                        // The object is built only when a field actually arrives. NoteObject
                        // registers it with the reader before any content is read into it, so the
                        // reader knows which instance the remaining fields fill.
                        if (null == value)
                        {
                            global::Proto.BuffBalls created = new global::Proto.BuffBalls();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        // New integers are added to the list the Removes property returns. When a
                        // list is returned, its existing entries stay in front of the new ones,
                        // which matches protobuf's rule that repeated fields concatenate.
                        removes = value.Removes;
                        if (null == removes)
                        {
                            removes = new List<int>();
                        }

                        // Repeated integers arrive in one of two encodings. In the unpacked form
                        // each value has its own Variant header, so [3, 300] is 08 03 08 AC 02. In
                        // the packed form one length-delimited header covers all values, so the
                        // same list is 0A 03 03 AC 02, where the second 03 is the payload length
                        // in bytes. Any wire type other than String takes the unpacked path.
                        if (reader.WireType != WireType.String)
                        {
                            fieldNumber = reader.FieldNumber;
                            // The first value belongs to the header already read.
                            // TryReadFieldHeader consumes the next header only if it has the same
                            // field number, so a run of consecutive field-1 entries is read in one
                            // pass. A different field is left for the outer loop.
                            do
                            {
                                removes.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(fieldNumber));

                            break;
                        }

                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. HasSubValue stays true until those bytes are used up, so the loop
                        // reads exactly the packed varints. EndSubItem must be paired with it to
                        // return the reader to the enclosing message before the outer loop
                        // continues.
                        SubItemToken packedToken = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            removes.Add(reader.ReadInt32());
                        }

                        ProtoReader.EndSubItem(packedToken, reader);

                        break;
                    case 2:
                        if (null == value)
                        {
                            global::Proto.BuffBalls created = new global::Proto.BuffBalls();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        List<global::Proto.BuffBall> creates = value.Creates;
                        if (null == creates)
                        {
                            creates = new List<global::Proto.BuffBall>();
                        }
                        // The field number is kept for the TryReadFieldHeader check that groups
                        // consecutive BuffBall entries.
                        fieldNumber = reader.FieldNumber;
                        do
                        {
                            List<global::Proto.BuffBall> list = creates;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Null is passed so each entry becomes its own BuffBall. The token
                            // confines this nested Read to the entry's length-prefixed bytes, so
                            // its field loop stops at the end of the entry rather than the end of
                            // the outer message.
                            global::Proto.BuffBall item = Read((global::Proto.BuffBall)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(fieldNumber));

                        break;
                    default:
                        if (null == value)
                        {
                            global::Proto.BuffBalls created = new global::Proto.BuffBalls();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        // Unrecognised field numbers are stored in the object's extension data,
                        // which is why an instance must exist first. AppendExtensionData in the
                        // matching Write emits them again.
                        reader.AppendExtensionData((IExtensible)value);
                        break;
                }
            }

            // An input with no fields still yields an object, so a null argument never comes back
            // as null. A non-null argument is returned as the same instance.
            if (null == value)
            {
                global::Proto.BuffBalls created = new global::Proto.BuffBalls();
                ProtoReader.NoteObject((object)created, reader);
                value = created;
            }

            return value;
        }

        /// <summary>
        /// Writes a BuffText with Name as field 1 (length-delimited string) and Level as field 2
        /// (varint). For example, Level 5 with no name produces the bytes 10 05: 0x10 is field
        /// number 2 shifted left by three bits, with wire type 0.
        /// </summary>
        static void Write(global::Proto.BuffText value, ProtoWriter writer)
        {
            // Only the exact BuffText type is accepted, and a derived instance throws through
            // ThrowUnexpectedSubtype. The value must be non-null, since GetType on null throws
            // before anything is written.
            if (value.GetType() != typeof(global::Proto.BuffText))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.BuffText), value.GetType());
            }

            string name = value.Name;
            // A name is written only when it is non-null and non-empty. Otherwise field 1 is
            // absent, and a reader keeps the Name it already holds.
            if (null != name && !(name == ""))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
            }

            int level = value.Level;
            // Zero is skipped, so a reader that sees no field 2 leaves Level untouched. A negative
            // Level is sign-extended as a varint and takes ten bytes: -1 becomes 10 FF FF FF FF FF
            // FF FF FF FF 01.
            if (0 != level)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(level, writer);
            }

            // Extension data kept by an earlier Read is written after the known fields, so unknown
            // fields survive a read-then-write round trip.
            ProtoWriter.AppendExtensionData((IExtensible)value, writer);
        }

        /// <summary>
        /// Reads a BuffText, with field 1 going to Name and field 2 to Level. Each occurrence
        /// overwrites the property, so if a field appears twice the last value wins. Absent fields
        /// keep whatever the passed-in object held.
        /// </summary>
        static global::Proto.BuffText Read(global::Proto.BuffText value, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (null == value)
                        {
                            global::Proto.BuffText created = new global::Proto.BuffText();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }

                        string name = reader.ReadString();
                        // The existing Name is kept when the reader returns null.
                        if (null != name)
                        {
                            value.Name = name;
                        }

                        break;
                    case 2:
                        if (null == value)
                        {
                            global::Proto.BuffText created = new global::Proto.BuffText();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        int level = reader.ReadInt32();
                        value.Level = level;
                        break;
                    default:
                        if (null == value)
                        {
                            global::Proto.BuffText created = new global::Proto.BuffText();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        reader.AppendExtensionData((IExtensible)value);
                        break;
                }
            }

            if (null == value)
            {
                global::Proto.BuffText created = new global::Proto.BuffText();
                ProtoReader.NoteObject((object)created, reader);
                value = created;
            }

            return value;
        }

        /// <summary>
        /// Writes a Bullets object. Lasts is field 1 and Latest is field 2, each written only when
        /// non-zero. Then every BulletList entry is written as its own field-3 sub-message, in list
        /// order.
        /// </summary>
        static void Write(global::Proto.Bullets value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Proto.Bullets))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.Bullets), value.GetType());
            }

            int lasts = value.Lasts;
            // Both integer fields use the same zero-skip rule, so a zero Lasts or Latest produces
            // no bytes.
            if (0 != lasts)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(lasts, writer);
            }

            int latest = value.Latest;
            if (0 != latest)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(latest, writer);
            }

            List<global::Proto.SimpleBulletInfo> bulletList = value.BulletList;
            // Both a null list and an empty list produce no field-3 bytes, so the wire format
            // cannot distinguish between them.
            if (null != bulletList)
            {
                List<global::Proto.SimpleBulletInfo> items = bulletList;
                using (List<global::Proto.SimpleBulletInfo>.Enumerator enumerator = items.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        global::Proto.SimpleBulletInfo item = enumerator.Current;
                        // Each element gets its own header, 0x1A for field 3 with wire type 2.
                        // StartSubItem opens a length-prefixed block and EndSubItem closes it
                        // after the nested Write has produced the element's bytes, so these three
                        // calls must stay in this order.
                        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                        SubItemToken token = ProtoWriter.StartSubItem((object)item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }

            ProtoWriter.AppendExtensionData((IExtensible)value, writer);
        }

        /// <summary>
        /// Reads a Bullets object. Fields 1 and 2 overwrite Lasts and Latest, and field 3 appends
        /// one SimpleBulletInfo per occurrence, read through its own overload inside a sub-item.
        /// </summary>
        static global::Proto.Bullets Read(global::Proto.Bullets value, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // This local holds a decoded value in cases 1 and 2, but a field number in case 3.
                int number;
                switch (field)
                {
                    case 1:
                        if (null == value)
                        {
                            global::Proto.Bullets created = new global::Proto.Bullets();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }

                        number = reader.ReadInt32();
                        value.Lasts = number;
                        break;
                    case 2:
                        if (null == value)
                        {
                            global::Proto.Bullets created = new global::Proto.Bullets();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        number = reader.ReadInt32();
                        value.Latest = number;
                        break;
                    case 3:
                        if (null == value)
                        {
                            global::Proto.Bullets created = new global::Proto.Bullets();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        List<global::Proto.SimpleBulletInfo> bulletList = value.BulletList;
                        if (null == bulletList)
                        {
                            bulletList = new List<global::Proto.SimpleBulletInfo>();
                        }
                        // Here number holds the field number 3, used for the TryReadFieldHeader
                        // check, not a decoded value.
                        number = reader.FieldNumber;
                        do
                        {
                            List<global::Proto.SimpleBulletInfo> list = bulletList;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each element starts from null, so consecutive entries are never
                            // merged into each other.
                            global::Proto.SimpleBulletInfo item = Read((global::Proto.SimpleBulletInfo)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(number));

                        break;
                    default:
                        if (null == value)
                        {
                            global::Proto.Bullets created = new global::Proto.Bullets();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        reader.AppendExtensionData((IExtensible)value);
                        break;
                }
            }

            if (null == value)
            {
                global::Proto.Bullets created = new global::Proto.Bullets();
                ProtoReader.NoteObject((object)created, reader);
                value = created;
            }

            return value;
        }

        /// <summary>
        /// Writes a BulletTimeLine, whose only known field is the repeated TimeLine. Each
        /// BulletTimeSpan is written as a field-1 sub-message. A null or empty TimeLine leaves only
        /// the extension data, if there is any.
        /// </summary>
        static void Write(global::Proto.BulletTimeLine value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Proto.BulletTimeLine))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.BulletTimeLine), value.GetType());
            }

            List<global::Proto.BulletTimeSpan> timeLine = value.TimeLine;
            // Entries are written in list order, each with its own 0x0A header, and the reader
            // appends them back in that same order.
            if (null != timeLine)
            {
                List<global::Proto.BulletTimeSpan> items = timeLine;
                using (List<global::Proto.BulletTimeSpan>.Enumerator enumerator = items.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        global::Proto.BulletTimeSpan item = enumerator.Current;
                        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                        SubItemToken token = ProtoWriter.StartSubItem((object)item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }

            ProtoWriter.AppendExtensionData((IExtensible)value, writer);
        }

        /// <summary>
        /// Reads a BulletTimeLine by collecting each field-1 entry as a new BulletTimeSpan in the
        /// list that TimeLine returns. Other fields go to extension data.
        /// </summary>
        static global::Proto.BulletTimeLine Read(global::Proto.BulletTimeLine value, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (null == value)
                        {
                            global::Proto.BulletTimeLine created = new global::Proto.BulletTimeLine();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }

                        List<global::Proto.BulletTimeSpan> timeLine = value.TimeLine;
                        if (null == timeLine)
                        {
                            timeLine = new List<global::Proto.BulletTimeSpan>();
                        }
                        // The saved number lets TryReadFieldHeader pick up back-to-back field-1
                        // entries without returning to the outer switch.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            List<global::Proto.BulletTimeSpan> list = timeLine;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            global::Proto.BulletTimeSpan item = Read((global::Proto.BulletTimeSpan)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(fieldNumber));

                        break;
                    default:
                        if (null == value)
                        {
                            global::Proto.BulletTimeLine created = new global::Proto.BulletTimeLine();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        reader.AppendExtensionData((IExtensible)value);
                        break;
                }
            }

            if (null == value)
            {
                global::Proto.BulletTimeLine created = new global::Proto.BulletTimeLine();
                ProtoReader.NoteObject((object)created, reader);
                value = created;
            }

            return value;
        }

        /// <summary>
        /// Writes the three floats of a BulletTimeSpan as fixed four-byte values: Base is field 1,
        /// Param is field 2 and StartTime is field 3. The header for StartTime is 0x1D, which is (3
        /// &lt;&lt; 3) | 5, where 5 is the Fixed32 wire type.
        /// </summary>
        static void Write(global::Proto.BulletTimeSpan value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Proto.BulletTimeSpan))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.BulletTimeSpan), value.GetType());
            }

            float baseValue = value.Base;
            // This is C# float equality, so both 0f and -0f are skipped, and a negative zero reads
            // back as an absent field. NaN compares unequal to 0f, so it is written.
            if (0f != baseValue)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(baseValue, writer);
            }

            float param = value.Param;
            if (0f != param)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(param, writer);
            }

            float startTime = value.StartTime;
            if (0f != startTime)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(startTime, writer);
            }

            ProtoWriter.AppendExtensionData((IExtensible)value, writer);
        }

        /// <summary>
        /// Reads a BulletTimeSpan, with one float per case overwriting Base, Param or StartTime.
        /// Fields that are absent keep their values from the passed-in object.
        /// </summary>
        static global::Proto.BulletTimeSpan Read(global::Proto.BulletTimeSpan value, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                float number;
                switch (field)
                {
                    case 1:
                        if (null == value)
                        {
                            global::Proto.BulletTimeSpan created = new global::Proto.BulletTimeSpan();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }

                        // ReadSingle takes the four little-endian bytes of a Fixed32 field and
                        // reinterprets them as an IEEE single.
                        number = reader.ReadSingle();
                        value.Base = number;
                        break;
                    case 2:
                        if (null == value)
                        {
                            global::Proto.BulletTimeSpan created = new global::Proto.BulletTimeSpan();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        number = reader.ReadSingle();
                        value.Param = number;
                        break;
                    case 3:
                        if (null == value)
                        {
                            global::Proto.BulletTimeSpan created = new global::Proto.BulletTimeSpan();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        number = reader.ReadSingle();
                        value.StartTime = number;
                        break;
                    default:
                        if (null == value) {
                            global::Proto.BulletTimeSpan created = new global::Proto.BulletTimeSpan();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        reader.AppendExtensionData((IExtensible)value);
                        break;
                }
            }

            if (null == value)
            {
                global::Proto.BulletTimeSpan created = new global::Proto.BulletTimeSpan();
                ProtoReader.NoteObject((object)created, reader);
                value = created;
            }

            return value;
        }

        /// <summary>
        /// Writes a CtoS. RoomID is an int32 varint in field 1, Onlycode is an int64 varint in
        /// field 2, and Info is a nested SyncInfo sub-message in field 3, written only when Info is
        /// set.
        /// </summary>
        static void Write(global::Proto.CtoS value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Proto.CtoS))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.CtoS), value.GetType());
            }

            int roomId = value.RoomID;
            if (0 != roomId)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(roomId, writer);
            }

            long onlycode = value.Onlycode;
            // Int64 values use the same varint scheme, so 1 takes one byte, 300 takes two (AC 02),
            // and any negative value takes ten.
            if (0L != onlycode)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt64(onlycode, writer);
            }

            global::Proto.SyncInfo info = value.Info;
            if (null != info)
            {
                // Info uses header 0x1A and is length-prefixed through the sub-item token, like
                // the list elements above.
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem((object)info, writer);
                Write(info, writer);
                ProtoWriter.EndSubItem(token, writer);
            }

            ProtoWriter.AppendExtensionData((IExtensible)value, writer);
        }

        /// <summary>
        /// Reads a CtoS, overwriting RoomID and Onlycode and handing field 3 to the SyncInfo
        /// overload inside a sub-item. Other fields go to extension data.
        /// </summary>
        static global::Proto.CtoS Read(global::Proto.CtoS value, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (null == value)
                        {
                            global::Proto.CtoS created = new global::Proto.CtoS();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }

                        int roomId = reader.ReadInt32();
                        value.RoomID = roomId;
                        break;
                    case 2:
                        if (null == value)
                        {
                            global::Proto.CtoS created = new global::Proto.CtoS();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        long onlycode = reader.ReadInt64();
                        value.Onlycode = onlycode;
                        break;
                    case 3:
                        if (null == value)
                        {
                            global::Proto.CtoS created = new global::Proto.CtoS();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        // The current Info is passed to the nested Read as its starting object,
                        // rather than null, so a later field-3 occurrence is read on top of the
                        // object the earlier one produced.
                        global::Proto.SyncInfo existing = value.Info;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        global::Proto.SyncInfo readInfo = Read(existing, reader);
                        ProtoReader.EndSubItem(token, reader);
                        global::Proto.SyncInfo info = readInfo;
                        // Info is replaced only when the nested Read returns an object, so a null
                        // result leaves the previous Info in place.
                        if (null != info)
                        {
                            value.Info = info;
                        }
                        break;
                    default:
                        if (null == value)
                        {
                            global::Proto.CtoS created = new global::Proto.CtoS();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        reader.AppendExtensionData((IExtensible)value);
                        break;
                }
            }

            if (null == value)
            {
                global::Proto.CtoS created = new global::Proto.CtoS();
                ProtoReader.NoteObject((object)created, reader);
                value = created;
            }

            return value;
        }

        /// <summary>
        /// Writes an EffShow's seven fields: ID (1), Start (2, bytes), Lifetime (3, float), Type
        /// (4), Level (5), isLeft (6, bool) and Target (7). Each is written only when it differs
        /// from its default.
        /// </summary>
        static void Write(global::Proto.EffShow value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Proto.EffShow))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.EffShow), value.GetType());
            }

            int id = value.ID;
            if (0 != id)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(id, writer);
            }

            byte[] start = value.Start;
            // Unlike the numeric fields, Start is written whenever it is non-null, including a
            // zero-length array. An empty array produces the header 0x12 followed by a length byte
            // of 00.
            if (null != start)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteBytes(start, writer);
            }

            float lifetime = value.Lifetime;
            if (0f != lifetime)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(lifetime, writer);
            }

            int type = value.Type;
            if (0 != type)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(type, writer);
            }

            int level = value.Level;
            if (0 != level)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(level, writer);
            }

            bool isLeft = value.isLeft;
            // Only true is written, as 30 01. For false the field is absent, and a reader keeps
            // its earlier isLeft.
            if (isLeft)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(isLeft, writer);
            }

            int target = value.Target;
            if (0 != target)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(target, writer);
            }

            ProtoWriter.AppendExtensionData((IExtensible)value, writer);
        }

        /// <summary>
        /// Reads an EffShow, with one case per field number. Scalars overwrite their property,
        /// Start goes through AppendBytes, and unknown fields go to extension data.
        /// </summary>
        static global::Proto.EffShow Read(global::Proto.EffShow value, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                int number;
                switch (field)
                {
                    case 1:
                        if (null == value)
                        {
                            global::Proto.EffShow created = new global::Proto.EffShow();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }

                        number = reader.ReadInt32();
                        value.ID = number;
                        break;
                    case 2:
                        if (null == value)
                        {
                            global::Proto.EffShow created = new global::Proto.EffShow();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        // AppendBytes reads the length-delimited payload and appends it to any
                        // bytes already in Start. Two field-2 occurrences therefore concatenate
                        // instead of the second replacing the first.
                        byte[] start = ProtoReader.AppendBytes(value.Start, reader);
                        if (null != start)
                        {
                            value.Start = start;
                        }
                        break;
                    case 3:
                        if (null == value)
                        {
                            global::Proto.EffShow created = new global::Proto.EffShow();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        float lifetime = reader.ReadSingle();
                        value.Lifetime = lifetime;
                        break;
                    case 4:
                        if (null == value)
                        {
                            global::Proto.EffShow created = new global::Proto.EffShow();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        number = reader.ReadInt32();
                        value.Type = number;
                        break;
                    case 5:
                        if (null == value)
                        {
                            global::Proto.EffShow created = new global::Proto.EffShow();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        number = reader.ReadInt32();
                        value.Level = number;
                        break;

                    case 6:
                        if (null == value)
                        {
                            global::Proto.EffShow created = new global::Proto.EffShow();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        bool isLeft = reader.ReadBoolean();
                        value.isLeft = isLeft;
                        break;
                    case 7:
                        if (null == value)
                        {
                            global::Proto.EffShow created = new global::Proto.EffShow();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        number = reader.ReadInt32();
                        value.Target = number;
                        break;
                    default:
                        if (null == value)
                        {
                            global::Proto.EffShow created = new global::Proto.EffShow();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        reader.AppendExtensionData((IExtensible)value);
                        break;
                }
            }

            if (null == value)
            {
                global::Proto.EffShow created = new global::Proto.EffShow();
                ProtoReader.NoteObject((object)created, reader);
                value = created;
            }

            return value;
        }

        /// <summary>
        /// Writes an EffShows. Removes is written under field 1 as unpacked varints, one header per
        /// value. Creates is written as EffShow sub-messages under field 2. The matching Read
        /// accepts both this unpacked form and the packed form.
        /// </summary>
        static void Write(global::Proto.EffShows value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Proto.EffShows))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.EffShows), value.GetType());
            }

            List<int> removes = value.Removes;
            if (null != removes)
            {
                List<int> items = removes;
                using (List<int>.Enumerator enumerator = items.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        int item = enumerator.Current;
                        // For example, Removes [7, 8] is written as 08 07 08 08.
                        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                        ProtoWriter.WriteInt32(item, writer);
                    }
                }
            }

            List<global::Proto.EffShow> creates = value.Creates;
            if (null != creates)
            {
                List<global::Proto.EffShow> items = creates;
                using (List<global::Proto.EffShow>.Enumerator enumerator = items.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        global::Proto.EffShow item = enumerator.Current;
                        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                        SubItemToken token = ProtoWriter.StartSubItem((object)item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }

            ProtoWriter.AppendExtensionData((IExtensible)value, writer);
        }

        /// <summary>
        /// Reads an EffShows in the same way as BuffBalls. Field 1 collects integers in packed or
        /// unpacked form into Removes, and field 2 appends one new EffShow per occurrence into
        /// Creates.
        /// </summary>
        static global::Proto.EffShows Read(global::Proto.EffShows value, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                List<int> removes;
                int fieldNumber;
                switch (field)
                {
                    case 1:
                        if (null == value)
                        {
                            global::Proto.EffShows created = new global::Proto.EffShows();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        removes = value.Removes;
                        if (null == removes)
                        {
                            removes = new List<int>();
                        }

                        // A length-delimited wire type here means the packed encoding, and any
                        // other wire type is read as a single varint per header.
                        if (reader.WireType != WireType.String)
                        {
                            fieldNumber = reader.FieldNumber;
                            do
                            {
                                removes.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(fieldNumber));

                            break;
                        }

                        // The packed block is read until its length is used up, and EndSubItem
                        // returns the reader to the EffShows message.
                        SubItemToken packedToken = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            removes.Add(reader.ReadInt32());
                        }

                        ProtoReader.EndSubItem(packedToken, reader);

                        break;
                    case 2:
                        if (null == value)
                        {
                            global::Proto.EffShows created = new global::Proto.EffShows();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        List<global::Proto.EffShow> creates = value.Creates;
                        if (null == creates)
                        {
                            creates = new List<global::Proto.EffShow>();
                        }
                        fieldNumber = reader.FieldNumber;
                        do
                        {
                            List<global::Proto.EffShow> list = creates;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each element is read from null through the EffShow overload above,
                            // confined to the element's own bytes by the token.
                            global::Proto.EffShow item = Read((global::Proto.EffShow)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(fieldNumber));

                        break;
                    default:
                        if (null == value)
                        {
                            global::Proto.EffShows created = new global::Proto.EffShows();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        reader.AppendExtensionData((IExtensible)value);
                        break;
                }
            }

            if (null == value)
            {
                global::Proto.EffShows created = new global::Proto.EffShows();
                ProtoReader.NoteObject((object)created, reader);
                value = created;
            }

            return value;
        }

        /// <summary>
        /// Writes an Energy as seven int32 varint fields, numbered 1 to 7 in the order CurrentTime,
        /// Current, Recover, Max, Speed, Use and RecoverDelay. Each field is skipped when it is
        /// zero.
        /// </summary>
        static void Write(global::Proto.Energy value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Proto.Energy))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.Energy), value.GetType());
            }

            int currentTime = value.CurrentTime;
            if (0 != currentTime)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(currentTime, writer);
            }

            int current = value.Current;
            if (0 != current)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(current, writer);
            }

            int recover = value.Recover;
            if (0 != recover)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(recover, writer);
            }

            int max = value.Max;
            if (0 != max)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(max, writer);
            }

            int speed = value.Speed;
            if (0 != speed)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(speed, writer);
            }

            int use = value.Use;
            if (0 != use)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(use, writer);
            }

            int recoverDelay = value.RecoverDelay;
            if (0 != recoverDelay)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(recoverDelay, writer);
            }
            ProtoWriter.AppendExtensionData((IExtensible)value, writer);
        }

        /// <summary>
        /// Reads an Energy, with each case overwriting one property, so a repeated field keeps its
        /// last value. Fields absent from the input leave the passed-in object's values, or a new
        /// instance's defaults, unchanged.
        /// </summary>
        static global::Proto.Energy Read(global::Proto.Energy value, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                int number;
                switch (field)
                {
                    case 1:
                        if (null == value)
                        {
                            global::Proto.Energy created = new global::Proto.Energy();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        number = reader.ReadInt32();
                        value.CurrentTime = number;
                        break;
                    case 2:
                        if (null == value)
                        {
                            global::Proto.Energy created = new global::Proto.Energy();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        number = reader.ReadInt32();
                        value.Current = number;
                        break;
                    case 3:
                        if (null == value)
                        {
                            global::Proto.Energy created = new global::Proto.Energy();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        number = reader.ReadInt32();
                        value.Recover = number;
                        break;
                    case 4:
                        if (null == value)
                        {
                            global::Proto.Energy created = new global::Proto.Energy();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        number = reader.ReadInt32();
                        value.Max = number;
                        break;
                    case 5:
                        if (null == value)
                        {
                            global::Proto.Energy created = new global::Proto.Energy();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        number = reader.ReadInt32();
                        value.Speed = number;
                        break;
                    case 6:
                        if (null == value)
                        {
                            global::Proto.Energy created = new global::Proto.Energy();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        number = reader.ReadInt32();
                        value.Use = number;
                        break;
                    case 7:
                        if (null == value)
                        {
                            global::Proto.Energy created = new global::Proto.Energy();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        number = reader.ReadInt32();
                        value.RecoverDelay = number;
                        break;
                    default:
                        if (null == value)
                        {
                            global::Proto.Energy created = new global::Proto.Energy();
                            ProtoReader.NoteObject((object)created, reader);
                            value = created;
                        }
                        reader.AppendExtensionData((IExtensible)value);
                        break;
                }
            }

            if (null == value)
            {
                global::Proto.Energy created = new global::Proto.Energy();
                ProtoReader.NoteObject((object)created, reader);
                value = created;
            }

            return value;
        }

        /// <summary>
        /// Writes a FightConfig by emitting each integer of List as its own unpacked field-1
        /// varint, followed by the extension data. A null or empty list writes only the extension
        /// data.
        /// </summary>
        static void Write(global::Proto.FightConfig value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Proto.FightConfig))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.FightConfig), value.GetType());
            }

            List<int> list = value.List;
            if (null != list)
            {
                List<int> items = list;
                using (List<int>.Enumerator enumerator = items.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        int item = enumerator.Current;
                        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                        // Negative entries are sign-extended, so -1 is written as 08 followed by
                        // the ten bytes FF FF FF FF FF FF FF FF FF 01.
                        ProtoWriter.WriteInt32(item, writer);
                    }
                }
            }

            ProtoWriter.AppendExtensionData((IExtensible)value, writer);
        }
    }
#pragma warning restore 675, 612, 1591
