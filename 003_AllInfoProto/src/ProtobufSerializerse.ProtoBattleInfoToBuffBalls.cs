/*
 * Serialises and deserialises a set of battle-related protobuf messages by hand, with one static
 * Write and one static Read overload per message type, all on the same partial TypeModel. Each
 * Write emits fields in ascending field-number order, skips scalars equal to zero and references
 * equal to null, and writes nested messages as length-delimited sub-items by calling the matching
 * Write overload recursively. Each Read loops over field headers until the reader reports the end
 * of the current message, creates the target instance lazily, merges nested messages into any
 * existing instance, and keeps unrecognised fields as extension data. Because the Write overloads
 * re-emit that stored data last, fields this code does not know about survive a read-then-write
 * round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Proto;

    public sealed partial class ProtobufSerializerse : ProtoBuf.Meta.TypeModel
    {
        
        /// <summary>
        /// Writes a BattleInfo's fields in the order 1 to 6, then any stored extension data. The
        /// caller must pass a non-null obj, because the first statement calls GetType on it and
        /// null would throw NullReferenceException before anything is written.
        /// </summary>
        private static void Write(Proto.BattleInfo obj, ProtoBuf.ProtoWriter writer)
        {
            // The type check is exact, not an is-check: an instance of any class derived from
            // BattleInfo fails it and makes ThrowUnexpectedSubtype throw, so subclasses can never
            // be serialised through this overload.
            if ((((object)(obj).GetType()) != (typeof(Proto.BattleInfo))))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto.BattleInfo), (obj).GetType());
            }
            // Zero is the protobuf default for int32, so a currenthero of 0 produces no bytes at
            // all; the Read side then leaves the field at its default of 0, which gives back the
            // same value.
            int currentHero = obj.currenthero;
            if ((currentHero != 0))
            {
                // The header is the varint (field << 3) | wire type, so field 1 with Variant (0)
                // is the single byte 0x08; with currenthero = 300 the output is 08 AC 02.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                // A negative int32 written as Variant is sign-extended to 64 bits, so a value such
                // as -1 takes ten bytes on the wire rather than one.
                ProtoBuf.ProtoWriter.WriteInt32(currentHero, writer);
            }
            else
            {
            }
            // A null herolist and an empty one both produce no output, so Read cannot tell them
            // apart.
            System.Collections.Generic.List<Proto.Shero> heroList = obj.herolist;
            if ((heroList == null))
            {
            }
            else
            {
                System.Collections.Generic.List<Proto.Shero> heroes = heroList;
                // The struct enumerator is disposed in finally so cleanup runs even if a nested
                // Write throws; List enumeration also throws InvalidOperationException if the list
                // is changed while it is being written.
                System.Collections.Generic.List<Proto.Shero> .Enumerator heroEnumerator = heroes.GetEnumerator();
                try
                {
                    while (heroEnumerator.MoveNext())
                    {
                        Proto.Shero hero = heroEnumerator.Current;
                        // Each hero gets its own field-2 header (0x12) followed by a
                        // length-prefixed body; messages are never packed, so three heroes give
                        // three separate 0x12 entries.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        // StartSubItem and EndSubItem must be paired with the same token; between
                        // them the nested Write runs, and EndSubItem fills in the length prefix
                        // for the bytes written in the meantime.
                        ProtoBuf.SubItemToken heroToken = ProtoBuf.ProtoWriter.StartSubItem(hero, writer);
                        // Overload resolution on the static type of hero selects the Shero Write
                        // overload of this same class, so nesting is plain recursion with no type
                        // lookup.
                        ProtobufSerializerse.Write(hero, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(heroToken, writer);
                    }
                }
                finally
                {
                    ((System.IDisposable)(heroEnumerator)).Dispose();
                }
            }
            // Tower, Energy, Wrath and State are optional single sub-messages: a null reference
            // writes nothing, and a non-null one is written even if all of its own fields are
            // zero, giving a header plus a length of 0.
            Proto.Tower tower = obj.tower;
            if ((tower == null))
            {
            }
            else
            {
                // Field 3 as String encodes to header byte 0x1A; the same pattern below gives 0x22
                // for energy, 0x2A for wrath and 0x32 for state.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken towerToken = ProtoBuf.ProtoWriter.StartSubItem(tower, writer);
                ProtobufSerializerse.Write(tower, writer);
                ProtoBuf.ProtoWriter.EndSubItem(towerToken, writer);
            }
            Proto.Energy energy = obj.energy;
            if ((energy == null))
            {
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken energyToken = ProtoBuf.ProtoWriter.StartSubItem(energy, writer);
                ProtobufSerializerse.Write(energy, writer);
                ProtoBuf.ProtoWriter.EndSubItem(energyToken, writer);
            }
            Proto.Wrath wrath = obj.wrath;
            if ((wrath == null))
            {
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken wrathToken = ProtoBuf.ProtoWriter.StartSubItem(wrath, writer);
                ProtobufSerializerse.Write(wrath, writer);
                ProtoBuf.ProtoWriter.EndSubItem(wrathToken, writer);
            }
            Proto.State state = obj.state;
            if ((state == null))
            {
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken stateToken = ProtoBuf.ProtoWriter.StartSubItem(state, writer);
                ProtobufSerializerse.Write(state, writer);
                ProtoBuf.ProtoWriter.EndSubItem(stateToken, writer);
            }
            // Extension data goes last, after every known field, so unknown fields kept by an
            // earlier Read are sent on again in their raw form.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads a BattleInfo from the current message or sub-item. If obj is not null, fields are
        /// merged into it rather than into a fresh instance; the result is never null.
        /// </summary>
        private static Proto.BattleInfo Read(Proto.BattleInfo obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns 0 at the end of the stream or at the end of the enclosing
            // sub-item, which is what ends this loop; field numbers may arrive in any order and
            // each branch below ends with continue.
            while (((field = reader.ReadFieldHeader()) > 0))
            {
                if ((field != 1))
                {
                }
                else
                {
                    // The instance is created only when the first field arrives and is passed to
                    // NoteObject straight after construction, before any of its fields are
                    // assigned; the same block repeats in every branch because any field may come
                    // first.
                    if ((obj == null))
                    {
                        Proto.BattleInfo created = new Proto.BattleInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // If field 1 appears more than once, each occurrence overwrites the previous
                    // value, so the last one on the wire wins.
                    int value = reader.ReadInt32();
                    obj.currenthero = value;
                    continue;
                }
                if ((field != 2))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.BattleInfo created = new Proto.BattleInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    System.Collections.Generic.List<Proto.Shero> heroList = obj.herolist;
                    if ((heroList == null))
                    {
                        heroList = new System.Collections.Generic.List<Proto.Shero>();
                    }
                    // The current field number is saved so that TryReadFieldHeader below can keep
                    // taking headers only while they repeat this same number.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<Proto.Shero> heroes = heroList;
                        // StartSubItem reads the element's length prefix and limits the reader to
                        // that many bytes, so the nested Read stops at the element boundary when
                        // ReadFieldHeader returns 0.
                        ProtoBuf.SubItemToken heroToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes the Shero overload build a new element each time
                        // instead of merging into an earlier one.
                        Proto.Shero hero = ProtobufSerializerse.Read(((Proto.Shero)(null)), reader);
                        ProtoBuf.ProtoReader.EndSubItem(heroToken, reader);
                        heroes.Add(hero);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if ((field != 3))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.BattleInfo created = new Proto.BattleInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // The existing tower is passed into Read, so a second field-3 occurrence
                    // merges its fields into the tower already read instead of replacing it.
                    Proto.Tower tower = obj.tower;
                    ProtoBuf.SubItemToken towerToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    tower = ProtobufSerializerse.Read(tower, reader);
                    ProtoBuf.ProtoReader.EndSubItem(towerToken, reader);
                    Proto.Tower readTower = tower;
                    // A null result leaves obj.tower untouched; any non-null result, whether
                    // merged or newly built, is stored back.
                    if ((readTower != null))
                    {
                        obj.tower = readTower;
                    }
                    continue;
                }
                if ((field != 4))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.BattleInfo created = new Proto.BattleInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Field 4 follows the same merge-into-existing pattern as tower, using the
                    // Energy Read overload.
                    Proto.Energy energy = obj.energy;
                    ProtoBuf.SubItemToken energyToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    energy = ProtobufSerializerse.Read(energy, reader);
                    ProtoBuf.ProtoReader.EndSubItem(energyToken, reader);
                    Proto.Energy readEnergy = energy;
                    if ((readEnergy != null))
                    {
                        obj.energy = readEnergy;
                    }
                    continue;
                }
                if ((field != 5))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.BattleInfo created = new Proto.BattleInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Field 5 merges into the current wrath the same way.
                    Proto.Wrath wrath = obj.wrath;
                    ProtoBuf.SubItemToken wrathToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    wrath = ProtobufSerializerse.Read(wrath, reader);
                    ProtoBuf.ProtoReader.EndSubItem(wrathToken, reader);
                    Proto.Wrath readWrath = wrath;
                    if ((readWrath != null))
                    {
                        obj.wrath = readWrath;
                    }
                    continue;
                }
                if ((field != 6))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.BattleInfo created = new Proto.BattleInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Field 6 merges into the current state the same way.
                    Proto.State state = obj.state;
                    ProtoBuf.SubItemToken stateToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    state = ProtobufSerializerse.Read(state, reader);
                    ProtoBuf.ProtoReader.EndSubItem(stateToken, reader);
                    Proto.State readState = state;
                    if ((readState != null))
                    {
                        obj.state = readState;
                    }
                    continue;
                }
                // Reached only for field numbers other than 1 to 6; obj must exist first because
                // the unknown data is stored on it.
                if ((obj == null))
                {
                    Proto.BattleInfo created = new Proto.BattleInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Copies the unrecognised field into obj's extension storage, which is what
                // ProtoWriter.AppendExtensionData in the matching Write re-emits later.
                reader.AppendExtensionData(obj);
            }
            // A message with no fields at all, such as an empty sub-item of length 0, still yields
            // a new BattleInfo rather than null.
            if ((obj == null))
            {
                Proto.BattleInfo created = new Proto.BattleInfo();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes a Bonus as up to four int32 varints, fields 1 to 4, with the same exact-type
        /// check and null precondition as the other Write overloads.
        /// </summary>
        private static void Write(Proto.Bonus obj, ProtoBuf.ProtoWriter writer)
        {
            if ((((object)(obj).GetType()) != (typeof(Proto.Bonus))))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto.Bonus), (obj).GetType());
            }
            // Each of the four fields is skipped when zero; for example Type = 3, Total = 0 gives
            // only 08 03 for this part, with nothing at all for field 2.
            int type = obj.Type;
            if ((type != 0))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            }
            else
            {
            }
            int total = obj.Total;
            if ((total != 0))
            {
                // Field 2 with Variant encodes to header byte 0x10.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(total, writer);
            }
            else
            {
            }
            int bonus = obj.bonus;
            if ((bonus != 0))
            {
                // Field 3 as Variant gives header byte 0x18, field 4 gives 0x20.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(bonus, writer);
            }
            else
            {
            }
            int bonusParam = obj.bonusparam;
            if ((bonusParam != 0))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(bonusParam, writer);
            }
            else
            {
            }
            // Stored extension data from an earlier read is appended after field 4.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads a Bonus, merging into obj when it is not null; every branch is a plain int32
        /// assignment, so a repeated field keeps its last value.
        /// </summary>
        private static Proto.Bonus Read(Proto.Bonus obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            while (((field = reader.ReadFieldHeader()) > 0))
            {
                if ((field != 1))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.Bonus created = new Proto.Bonus();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // ReadInt32 reads the varint and narrows it to 32 bits, matching how
                    // WriteInt32 sign-extends negative values.
                    int value = reader.ReadInt32();
                    obj.Type = value;
                    continue;
                }
                if ((field != 2))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.Bonus created = new Proto.Bonus();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    // Total is set from field 2 only; an absent field 2 leaves whatever Total
                    // already held, which is 0 on a new instance.
                    obj.Total = value;
                    continue;
                }
                if ((field != 3))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.Bonus created = new Proto.Bonus();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    // Field 3 sets the bonus member.
                    obj.bonus = value;
                    continue;
                }
                if ((field != 4))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.Bonus created = new Proto.Bonus();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    // Field 4 sets bonusparam.
                    obj.bonusparam = value;
                    continue;
                }
                // Unknown field numbers reach this point and are kept as extension data on obj.
                if ((obj == null))
                {
                    Proto.Bonus created = new Proto.Bonus();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            // Empty input still produces a new Bonus, so the method never returns null.
            if ((obj == null))
            {
                Proto.Bonus created = new Proto.Bonus();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes a BookRoom: a scalar at field 1, a repeated ServerMatchInfo at field 2, and two
        /// more scalars at fields 3 and 4, in that order.
        /// </summary>
        private static void Write(Proto.BookRoom obj, ProtoBuf.ProtoWriter writer)
        {
            if ((((object)(obj).GetType()) != (typeof(Proto.BookRoom))))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto.BookRoom), (obj).GetType());
            }
            int type = obj.Type;
            if ((type != 0))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            }
            else
            {
            }
            // The info list is written element by element between fields 1 and 3, so on the wire
            // its entries sit between Type and Key.
            System.Collections.Generic.List<Proto.ServerMatchInfo> infoList = obj.info;
            if ((infoList == null))
            {
            }
            else
            {
                System.Collections.Generic.List<Proto.ServerMatchInfo> infos = infoList;
                System.Collections.Generic.List<Proto.ServerMatchInfo> .Enumerator infoEnumerator = infos.GetEnumerator();
                try
                {
                    while (infoEnumerator.MoveNext())
                    {
                        Proto.ServerMatchInfo info = infoEnumerator.Current;
                        // Each entry uses its own 0x12 header and a length-prefixed body; an empty
                        // list adds no bytes.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken infoToken = ProtoBuf.ProtoWriter.StartSubItem(info, writer);
                        // Recurses into the ServerMatchInfo Write overload of this class.
                        ProtobufSerializerse.Write(info, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(infoToken, writer);
                    }
                }
                finally
                {
                    ((System.IDisposable)(infoEnumerator)).Dispose();
                }
            }
            // Key is omitted when zero, like every other int32 member here.
            int key = obj.Key;
            if ((key != 0))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(key, writer);
            }
            else
            {
            }
            int battleType = obj.BattleType;
            if ((battleType != 0))
            {
                // BattleType at field 4 uses header byte 0x20.
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(battleType, writer);
            }
            else
            {
            }
            // Extension data is written after the known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads a BookRoom, with fields accepted in any order and field 2 handled as a run of
        /// repeated sub-messages.
        /// </summary>
        private static Proto.BookRoom Read(Proto.BookRoom obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            while (((field = reader.ReadFieldHeader()) > 0))
            {
                if ((field != 1))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.BookRoom created = new Proto.BookRoom();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.Type = value;
                    continue;
                }
                if ((field != 2))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.BookRoom created = new Proto.BookRoom();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    System.Collections.Generic.List<Proto.ServerMatchInfo> infoList = obj.info;
                    if ((infoList == null))
                    {
                        infoList = new System.Collections.Generic.List<Proto.ServerMatchInfo>();
                    }
                    // The run continues only while the next header is field 2 again; any other
                    // header ends the do-while loop and goes back to the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<Proto.ServerMatchInfo> infos = infoList;
                        ProtoBuf.SubItemToken infoToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each entry is read with a null target, so every element is a separate
                        // new ServerMatchInfo.
                        Proto.ServerMatchInfo info = ProtobufSerializerse.Read(((Proto.ServerMatchInfo)(null)), reader);
                        ProtoBuf.ProtoReader.EndSubItem(infoToken, reader);
                        infos.Add(info);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if ((field != 3))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.BookRoom created = new Proto.BookRoom();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Key is overwritten by each field-3 occurrence.
                    int value = reader.ReadInt32();
                    obj.Key = value;
                    continue;
                }
                if ((field != 4))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.BookRoom created = new Proto.BookRoom();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    // BattleType is overwritten by each field-4 occurrence.
                    obj.BattleType = value;
                    continue;
                }
                if ((obj == null))
                {
                    Proto.BookRoom created = new Proto.BookRoom();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Keeps any field other than 1 to 4 as extension data.
                reader.AppendExtensionData(obj);
            }
            if ((obj == null))
            {
                Proto.BookRoom created = new Proto.BookRoom();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // The returned instance is either the caller's obj or one created here, never null.
            return obj;
        }

        /// <summary>
        /// Writes a Box as six scalar varints, fields 1 to 6; one of them, StartTime, is a 64-bit
        /// value.
        /// </summary>
        private static void Write(Proto.Box obj, ProtoBuf.ProtoWriter writer)
        {
            if ((((object)(obj).GetType()) != (typeof(Proto.Box))))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto.Box), (obj).GetType());
            }
            int style = obj.style;
            if ((style != 0))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(style, writer);
            }
            else
            {
            }
            // StartTime is compared against 0L and written with WriteInt64; for StartTime = 1000
            // the output is 10 E8 07.
            long startTime = obj.StartTime;
            if ((startTime != 0L))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(startTime, writer);
            }
            else
            {
            }
            // BoxLevel at field 3 is skipped when zero.
            int boxLevel = obj.BoxLevel;
            if ((boxLevel != 0))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(boxLevel, writer);
            }
            else
            {
            }
            // quality at field 4 is written as header 0x20 plus varint.
            int quality = obj.quality;
            if ((quality != 0))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(quality, writer);
            }
            else
            {
            }
            // Cost at field 5 gives header byte 0x28.
            int cost = obj.Cost;
            if ((cost != 0))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(cost, writer);
            }
            else
            {
            }
            // ObjectNum at field 6 gives header byte 0x30.
            int objectNum = obj.ObjectNum;
            if ((objectNum != 0))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(objectNum, writer);
            }
            else
            {
            }
            // Extension data comes after field 6.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads a Box, merging into obj when given; every branch is a direct assignment, so for
        /// repeated fields the last value wins.
        /// </summary>
        private static Proto.Box Read(Proto.Box obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            while (((field = reader.ReadFieldHeader()) > 0))
            {
                if ((field != 1))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.Box created = new Proto.Box();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.style = value;
                    continue;
                }
                if ((field != 2))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.Box created = new Proto.Box();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Field 2 is read with ReadInt64 to match the 64-bit write, so values beyond
                    // the int32 range keep all of their bits.
                    long longValue = reader.ReadInt64();
                    obj.StartTime = longValue;
                    continue;
                }
                if ((field != 3))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.Box created = new Proto.Box();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.BoxLevel = value;
                    continue;
                }
                if ((field != 4))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.Box created = new Proto.Box();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.quality = value;
                    continue;
                }
                if ((field != 5))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.Box created = new Proto.Box();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.Cost = value;
                    continue;
                }
                if ((field != 6))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.Box created = new Proto.Box();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.ObjectNum = value;
                    continue;
                }
                // Any field number other than 1 to 6 is kept as extension data.
                if ((obj == null))
                {
                    Proto.Box created = new Proto.Box();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            // Returns a new Box when the input held no fields.
            if ((obj == null))
            {
                Proto.Box created = new Proto.Box();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes a BoxList, which has only one known field: a repeated Box at field 1.
        /// </summary>
        private static void Write(Proto.BoxList obj, ProtoBuf.ProtoWriter writer)
        {
            if ((((object)(obj).GetType()) != (typeof(Proto.BoxList))))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto.BoxList), (obj).GetType());
            }
            // Null or empty Boxs writes nothing, so the message then consists only of extension
            // data, or of nothing at all.
            System.Collections.Generic.List<Proto.Box> boxList = obj.Boxs;
            if ((boxList == null))
            {
            }
            else
            {
                System.Collections.Generic.List<Proto.Box> boxes = boxList;
                System.Collections.Generic.List<Proto.Box> .Enumerator boxEnumerator = boxes.GetEnumerator();
                try
                {
                    while (boxEnumerator.MoveNext())
                    {
                        Proto.Box box = boxEnumerator.Current;
                        // Field 1 as String gives header byte 0x0A, repeated once for each box.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken boxToken = ProtoBuf.ProtoWriter.StartSubItem(box, writer);
                        // Recurses into the Box Write overload of this class for the nested body.
                        ProtobufSerializerse.Write(box, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(boxToken, writer);
                    }
                }
                finally
                {
                    ((System.IDisposable)(boxEnumerator)).Dispose();
                }
            }
            // Extension data is appended after all the boxes.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads a BoxList, gathering consecutive field-1 sub-messages as Box elements.
        /// </summary>
        private static Proto.BoxList Read(Proto.BoxList obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            while (((field = reader.ReadFieldHeader()) > 0))
            {
                if ((field != 1))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.BoxList created = new Proto.BoxList();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    System.Collections.Generic.List<Proto.Box> boxList = obj.Boxs;
                    if ((boxList == null))
                    {
                        boxList = new System.Collections.Generic.List<Proto.Box>();
                    }
                    // The saved number lets TryReadFieldHeader keep reading boxes while the
                    // headers stay at field 1.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<Proto.Box> boxes = boxList;
                        ProtoBuf.SubItemToken boxToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each Box is read with a null target, so each one is a new instance.
                        Proto.Box box = ProtobufSerializerse.Read(((Proto.Box)(null)), reader);
                        ProtoBuf.ProtoReader.EndSubItem(boxToken, reader);
                        boxes.Add(box);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if ((obj == null))
                {
                    Proto.BoxList created = new Proto.BoxList();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Anything other than field 1 is kept as extension data.
                reader.AppendExtensionData(obj);
            }
            if ((obj == null))
            {
                Proto.BoxList created = new Proto.BoxList();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // Never returns null, even for empty input.
            return obj;
        }

        /// <summary>
        /// Writes a BuffBall: five scalars at fields 1 to 5, with Size a 32-bit float, and an
        /// optional BuffBallMove sub-message at field 6.
        /// </summary>
        private static void Write(Proto.BuffBall obj, ProtoBuf.ProtoWriter writer)
        {
            if ((((object)(obj).GetType()) != (typeof(Proto.BuffBall))))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto.BuffBall), (obj).GetType());
            }
            // ID, Type, Level and LifeTime are int32 values that are skipped when zero.
            int id = obj.ID;
            if ((id != 0))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            }
            else
            {
            }
            int type = obj.Type;
            if ((type != 0))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            }
            else
            {
            }
            int level = obj.Level;
            if ((level != 0))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(level, writer);
            }
            else
            {
            }
            // Size uses the Fixed32 wire type, so it always takes exactly four bytes; Size = 1.5f
            // writes 25 00 00 C0 3F, where 0x25 is (4 << 3) | 5.
            float size = obj.Size;
            // The comparison is a float comparison: -0.0f equals 0 and is not written, while NaN
            // is unequal to 0 and is written.
            if ((size != ((float)(0))))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(size, writer);
            }
            else
            {
            }
            int lifeTime = obj.LifeTime;
            if ((lifeTime != 0))
            {
                // LifeTime at field 5 gives header byte 0x28.
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(lifeTime, writer);
            }
            else
            {
            }
            // A null Move writes nothing; a non-null one becomes a length-delimited sub-item with
            // header byte 0x32.
            Proto.BuffBallMove move = obj.Move;
            if ((move == null))
            {
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken moveToken = ProtoBuf.ProtoWriter.StartSubItem(move, writer);
                // Recurses into the BuffBallMove Write overload of this class.
                ProtobufSerializerse.Write(move, writer);
                ProtoBuf.ProtoWriter.EndSubItem(moveToken, writer);
            }
            // Extension data follows field 6.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads a BuffBall, merging into obj when given and merging a repeated field 6 into the
        /// existing Move.
        /// </summary>
        private static Proto.BuffBall Read(Proto.BuffBall obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            while (((field = reader.ReadFieldHeader()) > 0))
            {
                if ((field != 1))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.BuffBall created = new Proto.BuffBall();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.ID = value;
                    continue;
                }
                if ((field != 2))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.BuffBall created = new Proto.BuffBall();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.Type = value;
                    continue;
                }
                if ((field != 3))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.BuffBall created = new Proto.BuffBall();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.Level = value;
                    continue;
                }
                if ((field != 4))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.BuffBall created = new Proto.BuffBall();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // ReadSingle reads the four Fixed32 bytes that WriteSingle produced for field
                    // 4.
                    float floatValue = reader.ReadSingle();
                    obj.Size = floatValue;
                    continue;
                }
                if ((field != 5))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.BuffBall created = new Proto.BuffBall();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.LifeTime = value;
                    continue;
                }
                if ((field != 6))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.BuffBall created = new Proto.BuffBall();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // The current Move is passed in, so its fields are merged with those of a
                    // later field-6 occurrence.
                    Proto.BuffBallMove move = obj.Move;
                    ProtoBuf.SubItemToken moveToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    move = ProtobufSerializerse.Read(move, reader);
                    ProtoBuf.ProtoReader.EndSubItem(moveToken, reader);
                    Proto.BuffBallMove readMove = move;
                    // Move is assigned only if the nested read returned a non-null value.
                    if ((readMove != null))
                    {
                        obj.Move = readMove;
                    }
                    continue;
                }
                if ((obj == null))
                {
                    Proto.BuffBall created = new Proto.BuffBall();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Unrecognised fields are kept on obj as extension data.
                reader.AppendExtensionData(obj);
            }
            if ((obj == null))
            {
                Proto.BuffBall created = new Proto.BuffBall();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // Returns a new BuffBall when no fields were present.
            return obj;
        }

        /// <summary>
        /// Writes a BuffBallMove: a byte array at field 1, an int32 at field 2, and a repeated
        /// int32 list at field 3 written in unpacked form.
        /// </summary>
        private static void Write(Proto.BuffBallMove obj, ProtoBuf.ProtoWriter writer)
        {
            if ((((object)(obj).GetType()) != (typeof(Proto.BuffBallMove))))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto.BuffBallMove), (obj).GetType());
            }
            // Only null skips Start: an empty array is still written as header 0x0A followed by a
            // length of 0, which is how the two cases stay apart on the wire.
            byte[] start = obj.Start;
            if ((start == null))
            {
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // WriteBytes writes the array's length as a varint and then the raw bytes.
                ProtoBuf.ProtoWriter.WriteBytes(start, writer);
            }
            int type = obj.Type;
            if ((type != 0))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            }
            else
            {
            }
            // Params is written unpacked, one header per value, even though the Read overload also
            // accepts the packed form.
            System.Collections.Generic.List<int> paramList = obj.Params;
            if ((paramList == null))
            {
            }
            else
            {
                System.Collections.Generic.List<int> parameters = paramList;
                System.Collections.Generic.List<int> .Enumerator paramEnumerator = parameters.GetEnumerator();
                try
                {
                    while (paramEnumerator.MoveNext())
                    {
                        int param = paramEnumerator.Current;
                        // Each value gets header 0x18; for example Params [1, 2] becomes 18 01 18
                        // 02.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(param, writer);
                    }
                }
                finally
                {
                    ((System.IDisposable)(paramEnumerator)).Dispose();
                }
            }
            // Extension data is written after the Params entries.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads a BuffBallMove, accepting Params in either packed or unpacked encoding.
        /// </summary>
        private static Proto.BuffBallMove Read(Proto.BuffBallMove obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            while (((field = reader.ReadFieldHeader()) > 0))
            {
                if ((field != 1))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.BuffBallMove created = new Proto.BuffBallMove();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // The current Start is passed to AppendBytes, which in protobuf-net adds the
                    // newly read bytes onto an existing array, so a repeated field 1 is joined to
                    // the earlier bytes rather than replacing them.
                    byte[] bytes = ProtoBuf.ProtoReader.AppendBytes(obj.Start, reader);
                    if ((bytes != null))
                    {
                        obj.Start = bytes;
                    }
                    continue;
                }
                if ((field != 2))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.BuffBallMove created = new Proto.BuffBallMove();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.Type = value;
                    continue;
                }
                if ((field != 3))
                {
                }
                else
                {
                    if ((obj == null))
                    {
                        Proto.BuffBallMove created = new Proto.BuffBallMove();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    System.Collections.Generic.List<int> paramList = obj.Params;
                    if ((paramList == null))
                    {
                        paramList = new System.Collections.Generic.List<int>();
                    }
                    // Unpacked values arrive as separate Variant headers, while packed ones arrive
                    // as a single String field whose body is a run of varints; [1, 2] packed is 1A
                    // 02 01 02.
                    if ((reader.WireType != ProtoBuf.WireType.String))
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            // Each unpacked value is read right after its header, and
                            // TryReadFieldHeader then steps over the next field-3 header if there
                            // is one.
                            paramList.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // For the packed form, StartSubItem limits the reader to the declared body
                        // length.
                        ProtoBuf.SubItemToken packedToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue reports whether more Variant values remain before the end of
                        // the packed body, so the loop reads exactly as many ints as the body
                        // holds.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                        {
                            paramList.Add(reader.ReadInt32());
                        }
                        // EndSubItem closes the packed body and hands control back to the outer
                        // field loop.
                        ProtoBuf.ProtoReader.EndSubItem(packedToken, reader);
                    }
                    continue;
                }
                if ((obj == null))
                {
                    Proto.BuffBallMove created = new Proto.BuffBallMove();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Field numbers other than 1 to 3 are kept as extension data.
                reader.AppendExtensionData(obj);
            }
            if ((obj == null))
            {
                Proto.BuffBallMove created = new Proto.BuffBallMove();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // Returns a new BuffBallMove when the input held no fields.
            return obj;
        }

        /// <summary>
        /// Writes a BuffBalls: removed ids as repeated int32 at field 1, then created balls as
        /// repeated BuffBall sub-messages at field 2.
        /// </summary>
        private static void Write(Proto.BuffBalls obj, ProtoBuf.ProtoWriter writer)
        {
            if ((((object)(obj).GetType()) != (typeof(Proto.BuffBalls))))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto.BuffBalls), (obj).GetType());
            }
            // A null or empty Removes writes nothing, and the created balls section then starts
            // the message.
            System.Collections.Generic.List<int> removeList = obj.Removes;
            if ((removeList == null))
            {
            }
            else
            {
                System.Collections.Generic.List<int> removes = removeList;
                System.Collections.Generic.List<int> .Enumerator removeEnumerator = removes.GetEnumerator();
                try
                {
                    while (removeEnumerator.MoveNext())
                    {
                        int removeId = removeEnumerator.Current;
                        // Each id is written unpacked with header 0x08; Removes [5, 7] gives 08 05
                        // 08 07.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(removeId, writer);
                    }
                }
                finally
                {
                    ((System.IDisposable)(removeEnumerator)).Dispose();
                }
            }
            // The Creates list is written after every removal id, so on the wire all field-1
            // entries come before any field-2 entry.
            System.Collections.Generic.List<Proto.BuffBall> createList = obj.Creates;
            if ((createList == null))
            {
            }
            else
            {
                System.Collections.Generic.List<Proto.BuffBall> creates = createList;
                System.Collections.Generic.List<Proto.BuffBall> .Enumerator createEnumerator = creates.GetEnumerator();
                try
                {
                    while (createEnumerator.MoveNext())
                    {
                        Proto.BuffBall ball = createEnumerator.Current;
                        // Each created ball uses header 0x12 and a length-prefixed body written by
                        // the BuffBall overload.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken ballToken = ProtoBuf.ProtoWriter.StartSubItem(ball, writer);
                        ProtobufSerializerse.Write(ball, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(ballToken, writer);
                    }
                }
                finally
                {
                    ((System.IDisposable)(createEnumerator)).Dispose();
                }
            }
            // Extension data comes last, after all the created balls.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
