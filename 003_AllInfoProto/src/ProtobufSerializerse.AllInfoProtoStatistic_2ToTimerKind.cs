public sealed partial class ProtobufSerializerse : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes one Statistic_2 as a protobuf message body. Each element of index_2 goes out as
    /// field 1, and any stored unknown fields follow. The caller has already written this message's
    /// own header and opened its sub-item.
    /// </summary>
    private static void Write(AllInfoProto.Statistic_2 instance, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact Statistic_2 type is accepted. A derived instance throws here instead of
        // being written without its extra members.
        if (instance.GetType() != typeof(AllInfoProto.Statistic_2))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.Statistic_2), instance.GetType());
        // A null list writes nothing, and so does an empty list. A reader therefore cannot tell
        // the two apart.
        System.Collections.Generic.List<AllInfoProto.Statistic_2.Index2Entry> entries = instance.index_2;
        if (entries != null)
        {
            foreach (AllInfoProto.Statistic_2.Index2Entry entry in entries)
            {
                // Every element gets its own field-1 header with the length-delimited wire type.
                // So a three-entry list produces three separate field-1 records in list order.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-prefixed block for the nested entry and EndSubItem
                // closes it with the token, so the two calls must stay paired around the nested
                // Write.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
                Write(entry, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Re-emits fields that a Read call kept as unknown, after the known fields, so a
        // read-then-write round trip does not drop them.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Deserializes a Statistic_2 body, merging into the given instance when it is non-null.
    /// Index2Entry elements are parsed from field 1 and every other field number is kept as
    /// extension data.
    /// </summary>
    private static AllInfoProto.Statistic_2 Read(AllInfoProto.Statistic_2 instance, ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns zero at the end of the current sub-item or stream, which ends
        // the loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The object is created lazily on the first field, so it exists and is registered
            // before any nested Read runs.
            if (instance == null)
            {
                instance = new AllInfoProto.Statistic_2();
                // NoteObject records the new instance with the reader, which protobuf-net uses for
                // its object tracking.
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            if (field == 1)
            {
                System.Collections.Generic.List<AllInfoProto.Statistic_2.Index2Entry> entries = instance.index_2;
                if (entries == null)
                    entries = new System.Collections.Generic.List<AllInfoProto.Statistic_2.Index2Entry>();
                // Remembers the field number so the loop below can take consecutive records with
                // the same number in one pass.
                int fieldNumber = reader.FieldNumber;
                // TryReadFieldHeader only consumes the next header when it matches this field
                // number. Otherwise it leaves the header for the outer loop. For the sequence 1,
                // 1, 7, 1, the first two are read here, 7 goes to extension data, and the last 1
                // enters this branch again.
                do
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing default means each element is parsed into a freshly created
                    // Index2Entry rather than into an existing one.
                    AllInfoProto.Statistic_2.Index2Entry entry = Read(default(AllInfoProto.Statistic_2.Index2Entry), reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    entries.Add(entry);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                // Any field other than 1 is stored as extension data on the instance, and the
                // matching Write emits it again later.
                reader.AppendExtensionData(instance);
            }
        }
        // Input with no fields at all still yields a default-constructed Statistic_2, so this
        // method never returns null.
        if (instance == null)
        {
            instance = new AllInfoProto.Statistic_2();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes one Index2Entry as field 1 (key) and field 2 (value), both int32 varints.
    /// </summary>
    private static void Write(AllInfoProto.Statistic_2.Index2Entry instance, ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(AllInfoProto.Statistic_2.Index2Entry))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.Statistic_2.Index2Entry), instance.GetType());
        int key = instance.key;
        // Zero is the protobuf default, so a zero key is left out. An entry with key 0 and value 5
        // encodes only field 2, and reading it back gives key 0 again from the default.
        if (key != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // WriteInt32 uses plain varint encoding, so a negative key sign-extends and takes ten
            // bytes, while small positives take one.
            ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        }
        int value = instance.value;
        if (value != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads an Index2Entry. Fields 1 and 2 are int32 varints, and anything else becomes extension
    /// data.
    /// </summary>
    private static AllInfoProto.Statistic_2.Index2Entry Read(AllInfoProto.Statistic_2.Index2Entry instance, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new AllInfoProto.Statistic_2.Index2Entry();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            if (field == 1)
            {
                // A repeated field 1 overwrites the earlier value, so for key 3 followed by key 9
                // the last one, 9, is kept.
                instance.key = reader.ReadInt32();
            }
            else if (field == 2)
            {
                instance.value = reader.ReadInt32();
            }
            else
            {
                reader.AppendExtensionData(instance);
            }
        }
        // With no fields present, the entry keeps its zero key and value from construction.
        if (instance == null)
        {
            instance = new AllInfoProto.Statistic_2.Index2Entry();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes one Statistic.IndexEntry. The key is field 1 as a varint and the value is a nested
    /// Statistic_2 in field 2, written through the overload above.
    /// </summary>
    private static void Write(AllInfoProto.Statistic.IndexEntry instance, ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(AllInfoProto.Statistic.IndexEntry))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.Statistic.IndexEntry), instance.GetType());
        int key = instance.key;
        // A zero key is omitted, following the same default rule as the other int fields.
        if (key != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        }
        AllInfoProto.Statistic_2 value = instance.value;
        // A null value writes no field 2 at all. Reading such an entry leaves value as the
        // constructor set it.
        if ((object)value != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a Statistic.IndexEntry, parsing field 2 as a length-delimited Statistic_2 sub-message.
    /// </summary>
    private static AllInfoProto.Statistic.IndexEntry Read(AllInfoProto.Statistic.IndexEntry instance, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new AllInfoProto.Statistic.IndexEntry();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            if (field == 1)
            {
                instance.key = reader.ReadInt32();
            }
            else if (field == 2)
            {
                // The current value is handed to Read so that a second field-2 record continues
                // with the same Statistic_2 object instead of starting a new one.
                AllInfoProto.Statistic_2 existing = instance.value;
                // StartSubItem limits reading to the sub-message length, so the nested Read stops
                // at its end. EndSubItem then checks that the limit was reached and restores the
                // outer scope.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                AllInfoProto.Statistic_2 value = Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                // The value is replaced only when the nested Read produced an object.
                if ((object)value != null)
                    instance.value = value;
            }
            else
            {
                reader.AppendExtensionData(instance);
            }
        }
        if (instance == null)
        {
            instance = new AllInfoProto.Statistic.IndexEntry();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes a Statistics message, emitting each element of index as its own field-1
    /// length-delimited record.
    /// </summary>
    private static void Write(AllInfoProto.Statistics instance, ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(AllInfoProto.Statistics))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.Statistics), instance.GetType());
        System.Collections.Generic.List<AllInfoProto.Statistics.IndexEntry> entries = instance.index;
        // A null index list contributes no bytes.
        if (entries != null)
        {
            foreach (AllInfoProto.Statistics.IndexEntry entry in entries)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
                Write(entry, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a Statistics message. Every run of field-1 records is parsed into
    /// Statistics.IndexEntry objects, and other fields are kept as extension data.
    /// </summary>
    private static AllInfoProto.Statistics Read(AllInfoProto.Statistics instance, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new AllInfoProto.Statistics();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            if (field == 1)
            {
                System.Collections.Generic.List<AllInfoProto.Statistics.IndexEntry> entries = instance.index;
                if (entries == null)
                    entries = new System.Collections.Generic.List<AllInfoProto.Statistics.IndexEntry>();
                // The captured number lets TryReadFieldHeader gather adjacent field-1 records
                // without going back through the outer loop.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each record gets a new IndexEntry because default is passed as the starting
                    // instance.
                    AllInfoProto.Statistics.IndexEntry entry = Read(default(AllInfoProto.Statistics.IndexEntry), reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    entries.Add(entry);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                reader.AppendExtensionData(instance);
            }
        }
        // An empty body still returns a new Statistics object.
        if (instance == null)
        {
            instance = new AllInfoProto.Statistics();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes a Statistics.IndexEntry, whose field 2 carries a nested Statistic written through its
    /// own Write overload.
    /// </summary>
    private static void Write(AllInfoProto.Statistics.IndexEntry instance, ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(AllInfoProto.Statistics.IndexEntry))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.Statistics.IndexEntry), instance.GetType());
        int key = instance.key;
        // The key is skipped when zero, the protobuf default for int32.
        if (key != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        }
        AllInfoProto.Statistic value = instance.value;
        // A null Statistic value means field 2 is left out entirely.
        if ((object)value != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a Statistics.IndexEntry with an int32 key in field 1 and a Statistic sub-message in
    /// field 2.
    /// </summary>
    private static AllInfoProto.Statistics.IndexEntry Read(AllInfoProto.Statistics.IndexEntry instance, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new AllInfoProto.Statistics.IndexEntry();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            if (field == 1)
            {
                instance.key = reader.ReadInt32();
            }
            else if (field == 2)
            {
                // Reading into the existing Statistic lets repeated field-2 records combine into
                // one object.
                AllInfoProto.Statistic existing = instance.value;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                AllInfoProto.Statistic value = Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                // The value field is assigned only when the nested read returned an object.
                if ((object)value != null)
                    instance.value = value;
            }
            else
            {
                reader.AppendExtensionData(instance);
            }
        }
        if (instance == null)
        {
            instance = new AllInfoProto.Statistics.IndexEntry();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes a Technology as two int32 varints: ID in field 1 and Level in field 2.
    /// </summary>
    private static void Write(AllInfoProto.Technology instance, ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(AllInfoProto.Technology))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.Technology), instance.GetType());
        int id = instance.ID;
        // A zero ID is not written. A Technology with ID 0 and Level 0 serializes to nothing
        // except any extension data.
        if (id != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        }
        int level = instance.Level;
        if (level != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(level, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a Technology. A later record of the same field number overwrites the earlier ID or
    /// Level.
    /// </summary>
    private static AllInfoProto.Technology Read(AllInfoProto.Technology instance, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new AllInfoProto.Technology();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            if (field == 1)
            {
                instance.ID = reader.ReadInt32();
            }
            else if (field == 2)
            {
                instance.Level = reader.ReadInt32();
            }
            else
            {
                reader.AppendExtensionData(instance);
            }
        }
        // An empty Technology body yields a new instance with both values at their constructed
        // defaults.
        if (instance == null)
        {
            instance = new AllInfoProto.Technology();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes a Technologys message, with each element of technologys as a field-1 sub-message.
    /// </summary>
    private static void Write(AllInfoProto.Technologys instance, ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(AllInfoProto.Technologys))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.Technologys), instance.GetType());
        System.Collections.Generic.List<AllInfoProto.Technologys.TechnologysEntry> entries = instance.technologys;
        if (entries != null)
        {
            foreach (AllInfoProto.Technologys.TechnologysEntry entry in entries)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
                Write(entry, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a Technologys message, grouping consecutive field-1 records in one inner loop.
    /// </summary>
    private static AllInfoProto.Technologys Read(AllInfoProto.Technologys instance, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new AllInfoProto.Technologys();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            if (field == 1)
            {
                System.Collections.Generic.List<AllInfoProto.Technologys.TechnologysEntry> entries = instance.technologys;
                if (entries == null)
                    entries = new System.Collections.Generic.List<AllInfoProto.Technologys.TechnologysEntry>();
                // Field numbers other than 1 drop to the extension branch rather than this loop.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // A fresh TechnologysEntry is created for each record.
                    AllInfoProto.Technologys.TechnologysEntry entry = Read(default(AllInfoProto.Technologys.TechnologysEntry), reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    entries.Add(entry);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                reader.AppendExtensionData(instance);
            }
        }
        if (instance == null)
        {
            instance = new AllInfoProto.Technologys();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes one TechnologysEntry: an int32 key in field 1 and a nested HeroTechnologys in field
    /// 2.
    /// </summary>
    private static void Write(AllInfoProto.Technologys.TechnologysEntry instance, ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(AllInfoProto.Technologys.TechnologysEntry))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.Technologys.TechnologysEntry), instance.GetType());
        int key = instance.key;
        if (key != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        }
        AllInfoProto.HeroTechnologys value = instance.value;
        // No field 2 is written when value is null.
        if ((object)value != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a TechnologysEntry, parsing field 2 through the HeroTechnologys reader inside a
    /// length-limited sub-item.
    /// </summary>
    private static AllInfoProto.Technologys.TechnologysEntry Read(AllInfoProto.Technologys.TechnologysEntry instance, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new AllInfoProto.Technologys.TechnologysEntry();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            if (field == 1)
            {
                instance.key = reader.ReadInt32();
            }
            else if (field == 2)
            {
                // The existing HeroTechnologys is passed in so that repeated field-2 records keep
                // filling the same object.
                AllInfoProto.HeroTechnologys existing = instance.value;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                AllInfoProto.HeroTechnologys value = Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if ((object)value != null)
                    instance.value = value;
            }
            else
            {
                reader.AppendExtensionData(instance);
            }
        }
        if (instance == null)
        {
            instance = new AllInfoProto.Technologys.TechnologysEntry();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes a Timer message, with each CountTimer element as a field-1 sub-message.
    /// </summary>
    private static void Write(AllInfoProto.Timer instance, ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(AllInfoProto.Timer))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.Timer), instance.GetType());
        System.Collections.Generic.List<AllInfoProto.Timer.CountTimerEntry> entries = instance.CountTimer;
        // A null CountTimer list writes nothing for field 1.
        if (entries != null)
        {
            foreach (AllInfoProto.Timer.CountTimerEntry entry in entries)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
                Write(entry, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a Timer message. Field-1 records are parsed as CountTimerEntry objects and other
    /// fields are preserved as extension data.
    /// </summary>
    private static AllInfoProto.Timer Read(AllInfoProto.Timer instance, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new AllInfoProto.Timer();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            if (field == 1)
            {
                System.Collections.Generic.List<AllInfoProto.Timer.CountTimerEntry> entries = instance.CountTimer;
                if (entries == null)
                    entries = new System.Collections.Generic.List<AllInfoProto.Timer.CountTimerEntry>();
                // Consecutive CountTimer records are consumed together. A different field in
                // between sends control back to the outer loop.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    AllInfoProto.Timer.CountTimerEntry entry = Read(default(AllInfoProto.Timer.CountTimerEntry), reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    entries.Add(entry);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                reader.AppendExtensionData(instance);
            }
        }
        // A Timer with no fields is still returned as a new object.
        if (instance == null)
        {
            instance = new AllInfoProto.Timer();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes one CountTimerEntry: an int32 key in field 1 and a TimerKind sub-message in field 2,
    /// written by the TimerKind overload in this class.
    /// </summary>
    private static void Write(AllInfoProto.Timer.CountTimerEntry instance, ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(AllInfoProto.Timer.CountTimerEntry))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.Timer.CountTimerEntry), instance.GetType());
        int key = instance.key;
        if (key != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        }
        AllInfoProto.TimerKind value = instance.value;
        // A null TimerKind produces no field 2.
        if ((object)value != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a CountTimerEntry, handing field 2 to the TimerKind reader within a length-limited
    /// sub-item.
    /// </summary>
    private static AllInfoProto.Timer.CountTimerEntry Read(AllInfoProto.Timer.CountTimerEntry instance, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new AllInfoProto.Timer.CountTimerEntry();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            if (field == 1)
            {
                instance.key = reader.ReadInt32();
            }
            else if (field == 2)
            {
                // Passing the current TimerKind lets the TimerKind reader continue with that
                // object when field 2 appears more than once.
                AllInfoProto.TimerKind existing = instance.value;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                AllInfoProto.TimerKind value = Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                // The shown TimerKind reader always returns an object, so value is set whenever
                // field 2 appears.
                if ((object)value != null)
                    instance.value = value;
            }
            else
            {
                reader.AppendExtensionData(instance);
            }
        }
        if (instance == null)
        {
            instance = new AllInfoProto.Timer.CountTimerEntry();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes a TimerKind, emitting each ProtoTimerKind element as a field-1 sub-message through
    /// its own overload.
    /// </summary>
    private static void Write(AllInfoProto.TimerKind instance, ProtoBuf.ProtoWriter writer)
    {
        if (instance.GetType() != typeof(AllInfoProto.TimerKind))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.TimerKind), instance.GetType());
        System.Collections.Generic.List<AllInfoProto.TimerKind.ProtoTimerKindEntry> entries = instance.ProtoTimerKind;
        // Null and empty ProtoTimerKind lists both serialize to no field-1 records.
        if (entries != null)
        {
            foreach (AllInfoProto.TimerKind.ProtoTimerKindEntry entry in entries)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
                Write(entry, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a TimerKind. Runs of field-1 records become ProtoTimerKindEntry objects and other
    /// fields go to extension data.
    /// </summary>
    private static AllInfoProto.TimerKind Read(AllInfoProto.TimerKind instance, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new AllInfoProto.TimerKind();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            if (field == 1)
            {
                System.Collections.Generic.List<AllInfoProto.TimerKind.ProtoTimerKindEntry> entries = instance.ProtoTimerKind;
                if (entries == null)
                    entries = new System.Collections.Generic.List<AllInfoProto.TimerKind.ProtoTimerKindEntry>();
                // TryReadFieldHeader keeps the do-while going only while the next header is field
                // 1 again.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each element is read into a new ProtoTimerKindEntry because default is
                    // passed.
                    AllInfoProto.TimerKind.ProtoTimerKindEntry entry = Read(default(AllInfoProto.TimerKind.ProtoTimerKindEntry), reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    entries.Add(entry);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                reader.AppendExtensionData(instance);
            }
        }
        // An empty TimerKind body returns a new instance, so callers such as the CountTimerEntry
        // reader never receive null.
        if (instance == null)
        {
            instance = new AllInfoProto.TimerKind();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
}
