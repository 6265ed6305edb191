/*
 * Encodes and decodes several message types in the protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter, with one static Write or Read overload per type. Each Write first
 * rejects subclasses. It then emits each set field as a tag plus value, wraps nested messages in
 * StartSubItem/EndSubItem around a call to the matching Write overload, and ends by replaying
 * stored unknown fields. Each Read loops over field headers until the reader returns zero,
 * dispatches on the field number and merges into the object it was given or into one it creates
 * lazily, keeping unrecognized fields as extension data. Overloads reach one another through the
 * static type of their argument, and they share no state beyond the reader or writer passed in.
 */
using System;
using System.Collections.Generic;

public sealed partial class ProtobufSerializerse : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads a Round body from reader, merging into obj when it is non-null. Fields 1 and 2 are the
    /// int32 ID and Time, fields 3 and 4 are the BattleInfo sub-messages Left and Right, field 5 is
    /// the RoundResult sub-message Result, and any other number is kept as extension data. The
    /// reader must already be positioned inside the message, because the loop ends at the first
    /// zero header, which marks the end of the enclosing sub-item or stream.
    /// </summary>
    private static global::Proto.Round Read(global::Proto.Round obj, global::ProtoBuf.ProtoReader reader)
    {
        // result starts as the caller's instance, so only fields present on the wire are
        // overwritten; a field absent from the input keeps whatever value obj already had.
        global::Proto.Round result = obj;
        int field;
        // ReadFieldHeader returns the next field number, or zero once the current message is
        // exhausted. For example, the bytes 08 07 10 1E yield field 1 (ID = 7), then field 2 (Time
        // = 30), then 0, which ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The nested inequality chain is a dispatch on field number: the else branches handle
            // 1 to 5 from the outside in, and the innermost branch acts as the default case.
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (field != 4)
                        {
                            if (field != 5)
                            {
                                // Unknown fields still need an instance because their raw bytes
                                // are stored on the object, so a message made only of unknown
                                // fields still yields a Round.
                                if (result == null)
                                {
                                    global::Proto.Round created = new global::Proto.Round();
                                    result = created;
                                    // NoteObject registers the new instance with the reader, which
                                    // protobuf-net uses to track objects created during a read;
                                    // every lazy creation in this file pairs new with NoteObject.
                                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                                }
                                // AppendExtensionData copies the current field's raw bytes onto
                                // result. A later ProtoWriter.AppendExtensionData in Write can
                                // then replay them, so unknown fields survive a read-then-write
                                // round trip.
                                reader.AppendExtensionData(result);
                            }
                            else
                            {
                                if (result == null)
                                {
                                    global::Proto.Round created = new global::Proto.Round();
                                    result = created;
                                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                                }
                                // The existing Result is passed in so the nested Read merges into
                                // it instead of replacing it, following protobuf's rule that a
                                // repeated sub-message field merges with the earlier one.
                                global::Proto.RoundResult currentResult = result.Result;
                                // StartSubItem reads the length prefix and limits the reader to
                                // that many bytes, so the nested Read's loop stops at the
                                // sub-message boundary. EndSubItem must receive the same token to
                                // restore the outer limit, and the two calls must bracket exactly
                                // one nested Read.
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                global::Proto.RoundResult roundResult = Read(currentResult, reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                global::Proto.RoundResult loaded = roundResult;
                                // The RoundResult Read shown below always returns an instance, so
                                // this check only guards the assignment. When currentResult was
                                // non-null, loaded is that same object and the assignment changes
                                // nothing.
                                if (loaded != null)
                                {
                                    result.Result = loaded;
                                }
                            }
                        }
                        else
                        {
                            if (result == null)
                            {
                                global::Proto.Round created = new global::Proto.Round();
                                result = created;
                                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            }
                            // Field 4 fills Right and field 3 fills Left; exchanging these
                            // branches would exchange which BattleInfo lands in each property.
                            global::Proto.BattleInfo right = result.Right;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Overload resolution picks the BattleInfo Read from the static type
                            // of right, with the same merge-into-existing behaviour as Result.
                            global::Proto.BattleInfo battleInfo = Read(right, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            global::Proto.BattleInfo loaded = battleInfo;
                            if (loaded != null)
                            {
                                result.Right = loaded;
                            }
                        }
                    }
                    else
                    {
                        if (result == null)
                        {
                            global::Proto.Round created = new global::Proto.Round();
                            result = created;
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        }
                        global::Proto.BattleInfo left = result.Left;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::Proto.BattleInfo battleInfo = Read(left, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        global::Proto.BattleInfo loaded = battleInfo;
                        if (loaded != null)
                        {
                            result.Left = loaded;
                        }
                    }
                }
                else
                {
                    if (result == null)
                    {
                        global::Proto.Round created = new global::Proto.Round();
                        result = created;
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    // Time is read as an int32 varint; if field 2 occurs more than once, each
                    // occurrence overwrites the last, so the final value on the wire wins.
                    int value = reader.ReadInt32();
                    result.Time = value;
                }
            }
            else
            {
                if (result == null)
                {
                    global::Proto.Round created = new global::Proto.Round();
                    result = created;
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                }
                // ID follows the same last-one-wins rule as Time.
                int value = reader.ReadInt32();
                result.ID = value;
            }
        }
        // Reached with result still null only when obj was null and the input had no fields, for
        // example a sub-message of length 0. An empty Round is created and noted so callers never
        // receive null.
        if (result == null)
        {
            global::Proto.Round created = new global::Proto.Round();
            result = created;
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return result;
    }

    /// <summary>
    /// Writes a RoundResult as up to three fields in ascending order: ID (1), isFinal (2) and
    /// Winner (3). Each is omitted when it holds 0 or false, and stored unknown fields follow. For
    /// example, ID 0, isFinal true and Winner 2 produce only 10 01 18 02, so a reader leaves ID at
    /// its instance's starting value.
    /// </summary>
    private static void Write(global::Proto.RoundResult obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted. A subclass instance goes to ThrowUnexpectedSubtype
        // instead of being written as its base, because this method knows only the base type's
        // fields.
        if (obj.GetType() != typeof(global::Proto.RoundResult))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.RoundResult), obj.GetType());
        }
        int id = obj.ID;
        // Zero is skipped, so an ID of 0 and an absent ID look the same on the wire.
        if (id != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        }
        bool isFinal = obj.isFinal;
        // Only true is written; false is never emitted, so a decoded isFinal is false unless the
        // reader's starting instance already held true.
        if (isFinal)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(isFinal, writer);
        }
        int winner = obj.Winner;
        if (winner != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(winner, writer);
        }
        // Extension data goes last so replayed unknown fields follow the known ones; protobuf
        // readers accept fields in any order.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads RoundResult fields 1 to 3 back into obj or a lazily created instance and keeps other
    /// numbers as extension data. The Round reader calls it for field 5 inside an already opened
    /// sub-item.
    /// </summary>
    private static global::Proto.RoundResult Read(global::Proto.RoundResult obj, global::ProtoBuf.ProtoReader reader)
    {
        global::Proto.RoundResult result = obj;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (result == null)
                        {
                            global::Proto.RoundResult created = new global::Proto.RoundResult();
                            result = created;
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        }
                        reader.AppendExtensionData(result);
                    }
                    else
                    {
                        if (result == null)
                        {
                            global::Proto.RoundResult created = new global::Proto.RoundResult();
                            result = created;
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        }
                        // Winner is an int32 varint, so a negative value is accepted as it was
                        // encoded.
                        int value = reader.ReadInt32();
                        result.Winner = value;
                    }
                }
                else
                {
                    if (result == null)
                    {
                        global::Proto.RoundResult created = new global::Proto.RoundResult();
                        result = created;
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    // ReadBoolean decodes the varint written by WriteBoolean. An explicit field 2
                    // with value 0 sets isFinal to false, which matters when merging into an
                    // instance that already held true.
                    bool flag = reader.ReadBoolean();
                    result.isFinal = flag;
                }
            }
            else
            {
                if (result == null)
                {
                    global::Proto.RoundResult created = new global::Proto.RoundResult();
                    result = created;
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                }
                int value = reader.ReadInt32();
                result.ID = value;
            }
        }
        // Like the Round reader, this guarantees a non-null return even for an empty sub-message.
        if (result == null)
        {
            global::Proto.RoundResult created = new global::Proto.RoundResult();
            result = created;
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return result;
    }

    /// <summary>
    /// Writes Code as varint field 1 when non-zero and Bytes as length-delimited field 2 whenever
    /// the array is non-null. An empty array therefore still produces a header and a zero length
    /// (12 00), while a null array produces nothing.
    /// </summary>
    private static void Write(global::Proto.RtoM_Code obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::Proto.RtoM_Code))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.RtoM_Code), obj.GetType());
        }
        int code = obj.Code;
        if (code != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(code, writer);
        }
        // The array is written as it stands; this method applies no length limit.
        byte[] bytes = obj.Bytes;
        if (bytes != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteBytes(bytes, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads Code and Bytes back into obj or a lazily created RtoM_Code; unknown fields are kept as
    /// extension data and the result is never null.
    /// </summary>
    private static global::Proto.RtoM_Code Read(global::Proto.RtoM_Code obj, global::ProtoBuf.ProtoReader reader)
    {
        global::Proto.RtoM_Code result = obj;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (result == null)
                    {
                        global::Proto.RtoM_Code created = new global::Proto.RtoM_Code();
                        result = created;
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    reader.AppendExtensionData(result);
                }
                else
                {
                    if (result == null)
                    {
                        global::Proto.RtoM_Code created = new global::Proto.RtoM_Code();
                        result = created;
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    // AppendBytes receives the current Bytes, so a repeated field 2, or a merge
                    // into an instance that already held bytes, extends the existing array instead
                    // of discarding it. The property is replaced only when the call returns a
                    // non-null array.
                    byte[] array = global::ProtoBuf.ProtoReader.AppendBytes(result.Bytes, reader);
                    if (array != null)
                    {
                        result.Bytes = array;
                    }
                }
            }
            else
            {
                if (result == null)
                {
                    global::Proto.RtoM_Code created = new global::Proto.RtoM_Code();
                    result = created;
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                }
                int value = reader.ReadInt32();
                // Code follows last-one-wins when field 1 repeats.
                result.Code = value;
            }
        }
        if (result == null)
        {
            global::Proto.RtoM_Code created = new global::Proto.RtoM_Code();
            result = created;
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return result;
    }

    /// <summary>
    /// Writes ServerMatchInfo with two kinds of presence rule. Fields 1, 2, 3, 5, 6 and 8 are gated
    /// by the type's ShouldSerialize methods, with an added null check on Name, Title and IP.
    /// TowerSkin (4), Heros (7), Server (9) and HpTech (10) are gated only by value checks in this
    /// method. Heros and IP are nested sub-messages, and Title elements are written unpacked.
    /// </summary>
    private static void Write(global::Proto.ServerMatchInfo obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::Proto.ServerMatchInfo))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.ServerMatchInfo), obj.GetType());
        }
        // When ShouldSerializeOnlyCode returns true, the value is written even if it is zero;
        // presence here depends on that method, not on the value.
        if (obj.ShouldSerializeOnlyCode())
        {
            long onlyCode = obj.OnlyCode;
            // OnlyCode is a long written with WriteInt64, so values outside the int32 range
            // survive; the reader uses ReadInt64 to match.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(onlyCode, writer);
        }
        if (obj.ShouldSerializeName())
        {
            string name = obj.Name;
            // A null Name is still skipped after ShouldSerializeName. A non-null empty Name is
            // written as 12 00, whereas Server below skips empty strings.
            if (name != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(name, writer);
            }
        }
        if (obj.ShouldSerializeTitle())
        {
            List<int> title = obj.Title;
            if (title != null)
            {
                // Each Title element gets its own field 3 header, which is unpacked encoding: [5,
                // 9] writes 18 05 18 09. The reader accepts both this form and the packed form.
                foreach (int titleId in title)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(titleId, writer);
                }
            }
        }
        // TowerSkin has no ShouldSerialize gate; it is written only when non-zero, so 0 and absent
        // cannot be told apart.
        int towerSkin = obj.TowerSkin;
        if (towerSkin != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(towerSkin, writer);
        }
        if (obj.ShouldSerializeIsTitleRandom())
        {
            bool isTitleRandom = obj.IsTitleRandom;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(isTitleRandom, writer);
        }
        // As with OnlyCode, Fame is written whenever ShouldSerializeFame allows it, including the
        // value 0.
        if (obj.ShouldSerializeFame())
        {
            int fame = obj.Fame;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(fame, writer);
        }
        List<global::Proto.Hero> heros = obj.Heros;
        if (heros != null)
        {
            // Each Hero becomes its own field 7 record (tag 3A) holding a length-prefixed
            // sub-message. List order is wire order, and the reader appends entries in that order.
            foreach (global::Proto.Hero hero in heros)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-delimited scope for hero and EndSubItem closes it
                // and settles the length, so the pair must bracket exactly the one nested Write;
                // the Hero overload is chosen by static type.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(hero, writer);
                Write(hero, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (obj.ShouldSerializeIP())
        {
            // IP needs both ShouldSerializeIP and a non-null value before its field 8 sub-message
            // is written.
            global::Proto.IPEndPoint ip = obj.IP;
            if (ip != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(ip, writer);
                Write(ip, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        string server = obj.Server;
        // Server is skipped when it is null or empty, so an empty string is never sent and the
        // reader leaves Server at its starting value.
        if (server != null && server != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(server, writer);
        }
        int hpTech = obj.HpTech;
        if (hpTech != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(hpTech, writer);
        }
        // Unknown fields kept by a previous Read are replayed after field 10.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads ServerMatchInfo fields 1 to 10 into obj or a lazily created instance. Scalars and
    /// strings overwrite, IP merges into any existing endpoint, Hero and Title entries are
    /// collected in repeated-field loops, and other numbers become extension data.
    /// </summary>
    private static global::Proto.ServerMatchInfo Read(global::Proto.ServerMatchInfo obj, global::ProtoBuf.ProtoReader reader)
    {
        global::Proto.ServerMatchInfo result = obj;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (field != 4)
                        {
                            if (field != 5)
                            {
                                if (field != 6)
                                {
                                    if (field != 7)
                                    {
                                        if (field != 8)
                                        {
                                            if (field != 9)
                                            {
                                                if (field != 10)
                                                {
                                                    if (result == null)
                                                    {
                                                        global::Proto.ServerMatchInfo created = new global::Proto.ServerMatchInfo();
                                                        result = created;
                                                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                    }
                                                    reader.AppendExtensionData(result);
                                                }
                                                else
                                                {
                                                    if (result == null)
                                                    {
                                                        global::Proto.ServerMatchInfo created = new global::Proto.ServerMatchInfo();
                                                        result = created;
                                                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                    }
                                                    // HpTech is read as int32, matching WriteInt32 on
                                                    // the write side.
                                                    int hpTech = reader.ReadInt32();
                                                    result.HpTech = hpTech;
                                                }
                                            }
                                            else
                                            {
                                                if (result == null)
                                                {
                                                    global::Proto.ServerMatchInfo created = new global::Proto.ServerMatchInfo();
                                                    result = created;
                                                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                }
                                                string server = reader.ReadString();
                                                // Server is assigned only when ReadString returns
                                                // non-null; otherwise the current value stays.
                                                if (server != null)
                                                {
                                                    result.Server = server;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (result == null)
                                            {
                                                global::Proto.ServerMatchInfo created = new global::Proto.ServerMatchInfo();
                                                result = created;
                                                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                                            }
                                            // The existing IP endpoint is passed in so the nested
                                            // IPEndPoint Read merges into it, as with the Round
                                            // sub-messages.
                                            global::Proto.IPEndPoint currentIP = result.IP;
                                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                            global::Proto.IPEndPoint ipEndPoint = Read(currentIP, reader);
                                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                            global::Proto.IPEndPoint loaded = ipEndPoint;
                                            if (loaded != null)
                                            {
                                                result.IP = loaded;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (result == null)
                                        {
                                            global::Proto.ServerMatchInfo created = new global::Proto.ServerMatchInfo();
                                            result = created;
                                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                                        }
                                        // heros is the existing Heros list, or a fresh list when
                                        // Heros is null; the loop below adds entries to whichever
                                        // list this expression produced.
                                        List<global::Proto.Hero> heros = result.Heros ?? new List<global::Proto.Hero>();
                                        // The field number (7) is captured so the do-while can
                                        // keep consuming consecutive field 7 records.
                                        // TryReadFieldHeader advances only when the next header
                                        // carries that number, leaving any other header for the
                                        // outer ReadFieldHeader.
                                        int fieldNumber = reader.FieldNumber;
                                        do
                                        {
                                            List<global::Proto.Hero> target = heros;
                                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                            // Each entry is read starting from a null object, so
                                            // every Hero is a new instance instead of a merge into
                                            // an earlier element.
                                            global::Proto.Hero item = Read(default(global::Proto.Hero), reader);
                                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                            target.Add(item);
                                        } while (reader.TryReadFieldHeader(fieldNumber));
                                    }
                                }
                                else
                                {
                                    if (result == null)
                                    {
                                        global::Proto.ServerMatchInfo created = new global::Proto.ServerMatchInfo();
                                        result = created;
                                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                                    }
                                    // Fame is read as int32; a repeated field 6 overwrites the
                                    // earlier value.
                                    int fame = reader.ReadInt32();
                                    result.Fame = fame;
                                }
                            }
                            else
                            {
                                if (result == null)
                                {
                                    global::Proto.ServerMatchInfo created = new global::Proto.ServerMatchInfo();
                                    result = created;
                                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                                }
                                bool isTitleRandom = reader.ReadBoolean();
                                result.IsTitleRandom = isTitleRandom;
                            }
                        }
                        else
                        {
                            if (result == null)
                            {
                                global::Proto.ServerMatchInfo created = new global::Proto.ServerMatchInfo();
                                result = created;
                                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            }
                            int towerSkin = reader.ReadInt32();
                            result.TowerSkin = towerSkin;
                        }
                    }
                    else
                    {
                        if (result == null)
                        {
                            global::Proto.ServerMatchInfo created = new global::Proto.ServerMatchInfo();
                            result = created;
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        }
                        List<int> titles = result.Title ?? new List<int>();
                        // A repeated int32 may arrive unpacked or packed. A varint wire type means
                        // one value per header, which is the form Write produces; a
                        // length-delimited wire type means a single header followed by a block of
                        // varints.
                        if (reader.WireType != global::ProtoBuf.WireType.String)
                        {
                            // In the unpacked case, values are added as long as the next header is
                            // still field 3. For example, 18 05 18 09 adds 5 and then 9 before
                            // control returns to the outer loop.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                titles.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            // In the packed case, 1A 02 05 09 opens a 2-byte scope, and
                            // HasSubValue keeps returning true until both varints, 5 and 9, are
                            // consumed. EndSubItem then restores the outer limit.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                titles.Add(reader.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                    }
                }
                else
                {
                    if (result == null)
                    {
                        global::Proto.ServerMatchInfo created = new global::Proto.ServerMatchInfo();
                        result = created;
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    string name = reader.ReadString();
                    if (name != null)
                    {
                        result.Name = name;
                    }
                }
            }
            else
            {
                if (result == null)
                {
                    global::Proto.ServerMatchInfo created = new global::Proto.ServerMatchInfo();
                    result = created;
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                }
                // OnlyCode is read with ReadInt64 to match WriteInt64; reading it as int32 would
                // lose the high bits.
                long onlyCode = reader.ReadInt64();
                result.OnlyCode = onlyCode;
            }
        }
        if (result == null)
        {
            global::Proto.ServerMatchInfo created = new global::Proto.ServerMatchInfo();
            result = created;
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return result;
    }

    /// <summary>
    /// Writes the three strings Name (1), Password (2) and Region (3), skipping each one when null
    /// or empty, then the extension data. For example, Name "a", Password "x" and Region "" emit 0A
    /// 01 61 12 01 78 and nothing for field 3.
    /// </summary>
    private static void Write(global::Proto.ServerRegist obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::Proto.ServerRegist))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.ServerRegist), obj.GetType());
        }
        string name = obj.Name;
        if (name != null && name != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
        string password = obj.Password;
        if (password != null && password != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(password, writer);
        }
        string region = obj.Region;
        if (region != null && region != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(region, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads Name, Password and Region back into obj or a lazily created ServerRegist. Write omits
    /// empty strings, so a decoded object keeps the starting value of any of those three that was
    /// empty when written.
    /// </summary>
    private static global::Proto.ServerRegist Read(global::Proto.ServerRegist obj, global::ProtoBuf.ProtoReader reader)
    {
        global::Proto.ServerRegist result = obj;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (result == null)
                        {
                            global::Proto.ServerRegist created = new global::Proto.ServerRegist();
                            result = created;
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        }
                        reader.AppendExtensionData(result);
                    }
                    else
                    {
                        if (result == null)
                        {
                            global::Proto.ServerRegist created = new global::Proto.ServerRegist();
                            result = created;
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        }
                        // As with the other two strings, Region is assigned only for a non-null
                        // ReadString result, and a repeated field 3 overwrites the earlier value.
                        string region = reader.ReadString();
                        if (region != null)
                        {
                            result.Region = region;
                        }
                    }
                }
                else
                {
                    if (result == null)
                    {
                        global::Proto.ServerRegist created = new global::Proto.ServerRegist();
                        result = created;
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    string password = reader.ReadString();
                    if (password != null)
                    {
                        result.Password = password;
                    }
                }
            }
            else
            {
                if (result == null)
                {
                    global::Proto.ServerRegist created = new global::Proto.ServerRegist();
                    result = created;
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                }
                string name = reader.ReadString();
                if (name != null)
                {
                    result.Name = name;
                }
            }
        }
        if (result == null)
        {
            global::Proto.ServerRegist created = new global::Proto.ServerRegist();
            result = created;
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return result;
    }

    /// <summary>
    /// Writes Shero's int32 fields HP_ (1), Bullet (2), type (3), SkillCost (4) and MaxHP (7) when
    /// non-zero, and its Params (5), Shield (6) and Robust (8) sub-messages when non-null. Fields
    /// go out in ascending number order, followed by extension data.
    /// </summary>
    private static void Write(global::Proto.Shero obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::Proto.Shero))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.Shero), obj.GetType());
        }
        int hp = obj.HP_;
        if (hp != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(hp, writer);
        }
        int bullet = obj.Bullet;
        if (bullet != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(bullet, writer);
        }
        int type = obj.type;
        if (type != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
        }
        int skillCost = obj.SkillCost;
        if (skillCost != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(skillCost, writer);
        }
        global::Proto.PropertyParams @params = obj.Params;
        if (@params != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            // The PropertyParams Write is chosen by the static type of @params; the same pattern
            // follows for the Shield and Robust sub-messages.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(@params, writer);
            Write(@params, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::Proto.Shield shield = obj.Shield;
        if (shield != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(shield, writer);
            Write(shield, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // MaxHP is field 7, so it is written between the Shield and Robust sub-messages to keep
        // ascending field order, which protobuf does not require for decoding.
        int maxHP = obj.MaxHP;
        if (maxHP != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(maxHP, writer);
        }
        global::Proto.Robust robust = obj.Robust;
        if (robust != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(robust, writer);
            Write(robust, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads Shero fields 1 to 8 into obj or a lazily created instance. Ints overwrite, the three
    /// sub-messages merge into any existing child, and other numbers become extension data.
    /// </summary>
    private static global::Proto.Shero Read(global::Proto.Shero obj, global::ProtoBuf.ProtoReader reader)
    {
        global::Proto.Shero result = obj;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (field != 4)
                        {
                            if (field != 5)
                            {
                                if (field != 6)
                                {
                                    if (field != 7)
                                    {
                                        if (field != 8)
                                        {
                                            if (result == null)
                                            {
                                                global::Proto.Shero created = new global::Proto.Shero();
                                                result = created;
                                                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                                            }
                                            reader.AppendExtensionData(result);
                                        }
                                        else
                                        {
                                            if (result == null)
                                            {
                                                global::Proto.Shero created = new global::Proto.Shero();
                                                result = created;
                                                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                                            }
                                            global::Proto.Robust currentRobust = result.Robust;
                                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                            // Robust, Shield and Params each merge into the
                                            // current child when one exists. With an existing
                                            // Shield, for example, a field 6 that carries only
                                            // temp_ updates temp_ and leaves eternal_ as it was.
                                            global::Proto.Robust robust = Read(currentRobust, reader);
                                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                            global::Proto.Robust loaded = robust;
                                            if (loaded != null)
                                            {
                                                result.Robust = loaded;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (result == null)
                                        {
                                            global::Proto.Shero created = new global::Proto.Shero();
                                            result = created;
                                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                                        }
                                        int maxHP = reader.ReadInt32();
                                        // A repeated field 7 overwrites MaxHP, like every other
                                        // scalar here.
                                        result.MaxHP = maxHP;
                                    }
                                }
                                else
                                {
                                    if (result == null)
                                    {
                                        global::Proto.Shero created = new global::Proto.Shero();
                                        result = created;
                                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                                    }
                                    global::Proto.Shield currentShield = result.Shield;
                                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                    global::Proto.Shield shield = Read(currentShield, reader);
                                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                    global::Proto.Shield loaded = shield;
                                    if (loaded != null)
                                    {
                                        result.Shield = loaded;
                                    }
                                }
                            }
                            else
                            {
                                if (result == null)
                                {
                                    global::Proto.Shero created = new global::Proto.Shero();
                                    result = created;
                                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                                }
                                global::Proto.PropertyParams currentParams = result.Params;
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                global::Proto.PropertyParams propertyParams = Read(currentParams, reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                global::Proto.PropertyParams loaded = propertyParams;
                                if (loaded != null)
                                {
                                    result.Params = loaded;
                                }
                            }
                        }
                        else
                        {
                            if (result == null)
                            {
                                global::Proto.Shero created = new global::Proto.Shero();
                                result = created;
                                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            }
                            int skillCost = reader.ReadInt32();
                            result.SkillCost = skillCost;
                        }
                    }
                    else
                    {
                        if (result == null)
                        {
                            global::Proto.Shero created = new global::Proto.Shero();
                            result = created;
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        }
                        int type = reader.ReadInt32();
                        // The lowercase type property is filled from field 3 exactly as written by
                        // the Write overload above.
                        result.type = type;
                    }
                }
                else
                {
                    if (result == null)
                    {
                        global::Proto.Shero created = new global::Proto.Shero();
                        result = created;
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    int bullet = reader.ReadInt32();
                    result.Bullet = bullet;
                }
            }
            else
            {
                if (result == null)
                {
                    global::Proto.Shero created = new global::Proto.Shero();
                    result = created;
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                }
                int hp = reader.ReadInt32();
                result.HP_ = hp;
            }
        }
        if (result == null)
        {
            global::Proto.Shero created = new global::Proto.Shero();
            result = created;
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return result;
    }

    /// <summary>
    /// Writes Shield's int32 fields eternal_ (1) and temp_ (2), each skipped at zero, then
    /// temp_Start (3) as bytes whenever it is non-null, including an empty array, and finally the
    /// extension data.
    /// </summary>
    private static void Write(global::Proto.Shield obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::Proto.Shield))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.Shield), obj.GetType());
        }
        int eternal_ = obj.eternal_;
        if (eternal_ != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(eternal_, writer);
        }
        int temp_ = obj.temp_;
        if (temp_ != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(temp_, writer);
        }
        byte[] temp_Start = obj.temp_Start;
        if (temp_Start != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteBytes(temp_Start, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads Shield fields 1 to 3 into obj or a lazily created instance. The Shero reader calls it
    /// for field 6 inside an open sub-item, so the zero header here ends at that sub-message's
    /// length.
    /// </summary>
    private static global::Proto.Shield Read(global::Proto.Shield obj, global::ProtoBuf.ProtoReader reader)
    {
        global::Proto.Shield result = obj;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (result == null)
                        {
                            global::Proto.Shield created = new global::Proto.Shield();
                            result = created;
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        }
                        reader.AppendExtensionData(result);
                    }
                    else
                    {
                        if (result == null)
                        {
                            global::Proto.Shield created = new global::Proto.Shield();
                            result = created;
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        }
                        // As in RtoM_Code, incoming bytes extend any temp_Start already present,
                        // and the property is replaced only when AppendBytes returns non-null.
                        byte[] array = global::ProtoBuf.ProtoReader.AppendBytes(result.temp_Start, reader);
                        if (array != null)
                        {
                            result.temp_Start = array;
                        }
                    }
                }
                else
                {
                    if (result == null)
                    {
                        global::Proto.Shield created = new global::Proto.Shield();
                        result = created;
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    }
                    int temp_ = reader.ReadInt32();
                    result.temp_ = temp_;
                }
            }
            else
            {
                if (result == null)
                {
                    global::Proto.Shield created = new global::Proto.Shield();
                    result = created;
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                }
                int eternal_ = reader.ReadInt32();
                result.eternal_ = eternal_;
            }
        }
        if (result == null)
        {
            global::Proto.Shield created = new global::Proto.Shield();
            result = created;
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        }
        return result;
    }

    /// <summary>
    /// Writes a Shop as one field 1 sub-message per ShopDic in ShopMap, in list order, then the
    /// extension data. A null ShopMap and an empty one both encode with no field 1 at all.
    /// </summary>
    private static void Write(global::Proto.Shop obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::Proto.Shop))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.Shop), obj.GetType());
        }
        List<global::Proto.ShopDic> shopMap = obj.ShopMap;
        if (shopMap != null)
        {
            // Each entry gets its own 0A tag and length prefix. Three entries produce three
            // separate field 1 records, because protobuf packs only scalar numeric fields, never
            // sub-messages.
            foreach (global::Proto.ShopDic entry in shopMap)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
                // The ShopDic Write is chosen by static type and runs between StartSubItem and
                // EndSubItem, so its bytes are counted in this entry's length.
                Write(entry, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
