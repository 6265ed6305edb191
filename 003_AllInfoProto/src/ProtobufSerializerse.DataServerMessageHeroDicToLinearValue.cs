/*
 * Encodes and decodes a group of DataServerMessage types in protobuf wire format, using
 * protobuf-net's ProtoWriter and ProtoReader, as static overloads inside a partial TypeModel
 * subclass. Each message Write rejects derived runtime types, emits only non-default or non-null
 * fields, wraps nested messages in StartSubItem/EndSubItem, and ends by replaying captured unknown
 * fields. Each message Read loops over field headers until the current limit ends, creates its
 * instance only when needed, and routes unrecognised fields into extension data. Dictionary-like
 * data nests as HeroDic entries holding a KindDic, whose entries hold a TypeDic, and the argument
 * type picks the right overload at each level.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

    public sealed partial class ProtobufSerializerse : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Decodes a HeroDic. Each field 1 occurrence is a length-delimited ProtoindexEntry,
        /// decoded into a fresh entry because null is passed in, then appended to the list read
        /// from Protoindex. Two entries with the same key are therefore both kept rather than
        /// merged. Any other field number goes to extension data. A non-null incoming message is
        /// filled in place and returned.
        /// </summary>
        private static DataServerMessage.HeroDic Read(DataServerMessage.HeroDic message, ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader yields 0 once the stream or the enclosing sub-item's length is used
            // up, which ends the loop. For an empty payload the body never runs.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    // The instance is created only when the first field arrives. NoteObject
                    // registers the new object with the reader so protobuf-net reference tracking
                    // can find it.
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.HeroDic(), source);
                    // When reading into an existing HeroDic, new entries are appended after any
                    // entries its list already holds.
                    List<DataServerMessage.HeroDic.ProtoindexEntry> list = message.Protoindex;
                    if (list == null)
                        list = new List<DataServerMessage.HeroDic.ProtoindexEntry>();
                    // Remembering the field number lets the do/while take a run of consecutive
                    // field 1 records without returning to the outer loop. For example, headers 1,
                    // 1, 3 read two entries here and leave field 3 for the outer loop.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<DataServerMessage.HeroDic.ProtoindexEntry> targetList = list;
                        // StartSubItem reads the length prefix and caps the reader at it, so the
                        // nested Read sees only this entry's fields. EndSubItem hands the outer
                        // limit back. The two calls must stay paired, or the following headers are
                        // read at the wrong position.
                        SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        DataServerMessage.HeroDic.ProtoindexEntry entry = Read((DataServerMessage.HeroDic.ProtoindexEntry)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        targetList.Add(entry);
                    } while (source.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.HeroDic(), source);
                    // Unknown field numbers are copied into the message's extension storage
                    // through IExtensible rather than dropped, so a later Write can emit them
                    // again with AppendExtensionData.
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)message);
                }
            }
            // Ensures the result is never null: a zero-byte payload yields a new, empty HeroDic.
            if (message == null)
                ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.HeroDic(), source);
            return message;
        }
        /// <summary>
        /// Encodes one HeroDic entry. The key becomes varint field 1 and the value becomes
        /// length-delimited KindDic field 2, each omitted when 0 or null. Any retained unknown
        /// fields follow.
        /// </summary>
        private static void Write(DataServerMessage.HeroDic.ProtoindexEntry message, ProtoBuf.ProtoWriter dest)
        {
            // message must be non-null because GetType is called on it first. Only the exact
            // declared type is encoded; a derived runtime type is rejected by
            // ThrowUnexpectedSubtype.
            if (message.GetType() != typeof(DataServerMessage.HeroDic.ProtoindexEntry))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataServerMessage.HeroDic.ProtoindexEntry), message.GetType());
            int value_key = message.key;
            // A key of 0 writes nothing, so on read the key keeps whatever the newly constructed
            // entry holds. For example, key 5 emits tag byte 0x08, which is (1<<3)|0, and then
            // value byte 0x05.
            if (value_key != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(value_key, dest);
            }
            DataServerMessage.KindDic value_value = message.value;
            // A null value emits no field 2 at all, so a null value and a missing value look the
            // same on the wire.
            if (value_value != null)
            {
                // Wire type String means length-delimited, giving tag (2<<3)|2 = 0x12. The length
                // prefix is settled by EndSubItem once the nested KindDic bytes are written.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value_value, dest);
                // This calls the KindDic overload, which in turn encodes that dictionary's own
                // entries.
                Write(value_value, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            // Replays unknown fields captured by an earlier Read, after the known fields, so a
            // round trip keeps data this model does not declare.
            ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, dest);
        }
        /// <summary>
        /// Decodes one entry inside the sub-item opened by the caller. The loop ends when that
        /// sub-item's length is used up.
        /// </summary>
        private static DataServerMessage.HeroDic.ProtoindexEntry Read(DataServerMessage.HeroDic.ProtoindexEntry message, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (message == null)
                            ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.HeroDic.ProtoindexEntry(), reader);
                        // ReadInt32 decodes according to the wire type in the header. A second
                        // field 1 overwrites the first, so the last key wins.
                        message.key = reader.ReadInt32();
                        break;
                    case 2:
                        if (message == null)
                            ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.HeroDic.ProtoindexEntry(), reader);
                        SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing the current value lets a repeated field 2 merge rather than
                        // replace. KindDic's Read fills a non-null instance in place and returns
                        // that same instance, so the second occurrence keeps filling the same
                        // object.
                        var readValue = Read(message.value, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        var newValue = readValue;
                        // Keeps the existing value if the nested reader yields null. The KindDic
                        // reader shown here always returns an instance, because of its final null
                        // check.
                        if (newValue != null)
                            message.value = newValue;
                        break;
                    default:
                        if (message == null)
                            ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.HeroDic.ProtoindexEntry(), reader);
                        // Unknown fields inside an entry are stored on the entry itself, not on
                        // the enclosing HeroDic.
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)message);
                        break;
                }
            // A zero-length entry sub-item still produces an object, so the caller's list gains
            // exactly one element per field 1 record.
            if (message == null)
                ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.HeroDic.ProtoindexEntry(), reader);
            return message;
        }
        /// <summary>
        /// Writes each HeroConfig in heros as its own length-delimited field 1 record, in list
        /// order. A null list and an empty list both emit nothing for field 1.
        /// </summary>
        private static void Write(DataServerMessage.HerosConfig message, ProtoBuf.ProtoWriter dest)
        {
            if (message.GetType() != typeof(DataServerMessage.HerosConfig))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataServerMessage.HerosConfig), message.GetType());
            List<DataServerMessage.HeroConfig> value_heros = message.heros;
            if (value_heros != null)
            {
                // An explicit struct enumerator with a dispose in finally is the expanded form of
                // foreach over List<T>. Changing heros while this runs makes MoveNext throw.
                List<DataServerMessage.HeroConfig>.Enumerator enumerator = ((value_heros)).GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        DataServerMessage.HeroConfig item = enumerator.Current;
                        // This is unpacked repetition, with one header per element. For example,
                        // three heroes yield three records, each starting with tag 0x0A, which is
                        // (1<<3)|2.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
                finally
                {
                    // The as-cast boxes the struct enumerator so Dispose can be called, as foreach
                    // does in its finally block.
                    global::System.IDisposable disposable = (enumerator as global::System.IDisposable);
                    if (disposable != null) disposable.Dispose();
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, dest);
        }
        /// <summary>
        /// Decodes HerosConfig by appending one HeroConfig per field 1 record to the list read from
        /// heros. Other field numbers go to extension data.
        /// </summary>
        private static DataServerMessage.HerosConfig Read(DataServerMessage.HerosConfig message, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.HerosConfig(), source);
                    List<DataServerMessage.HeroConfig> list = message.heros;
                    if (list == null)
                        list = new List<DataServerMessage.HeroConfig>();
                    // As in the HeroDic reader, consecutive field 1 records are collected in one
                    // pass through TryReadFieldHeader.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<DataServerMessage.HeroConfig> targetList = list;
                        SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes each record a new HeroConfig. Records are never
                        // merged, even if they describe the same hero.
                        DataServerMessage.HeroConfig hero = Read((DataServerMessage.HeroConfig)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        targetList.Add(hero);
                    } while (source.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.HerosConfig(), source);
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)message);
                }
            }
            // An empty payload still returns an instance rather than null.
            if (message == null)
                ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.HerosConfig(), source);
            return message;
        }
        /// <summary>
        /// Emits a HeroType as varint field 1, using the literals 0 to 9 chosen per member. Any
        /// other value, such as an integer cast outside the ten named members, goes to
        /// ThrowEnumException. The matching Read compares against each member's own numeric value
        /// rather than these literals, so the two agree only while the enum keeps those numbers.
        /// </summary>
        private static void Write(DataServerMessage.HeroType value, ProtoBuf.ProtoWriter dest)
        {
            // The header is written before the value is checked, so an unmapped value fails after
            // the tag byte is already in the output.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case DataServerMessage.HeroType.Sniper:
                    ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                case DataServerMessage.HeroType.Revolver:
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case DataServerMessage.HeroType.Bazooka:
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case DataServerMessage.HeroType.Ninjia:
                    ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case DataServerMessage.HeroType.Firemagic:
                    ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                case DataServerMessage.HeroType.Bowman:
                    ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                case DataServerMessage.HeroType.Police:
                    ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                    break;
                case DataServerMessage.HeroType.Blackman:
                    ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                    break;
                case DataServerMessage.HeroType.Clown:
                    ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                    break;
                case DataServerMessage.HeroType.Qigong:
                    ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        /// <summary>
        /// The existing argument is not read; it only selects this overload. The method reads an
        /// int32 and maps it back to a member by that member's numeric value. A number matching
        /// none of the ten cases goes to ThrowEnumException.
        /// </summary>
        private static DataServerMessage.HeroType Read(DataServerMessage.HeroType existing, ProtoBuf.ProtoReader source)
        {
            DataServerMessage.HeroType _result = default(DataServerMessage.HeroType);
            int value = source.ReadInt32();
            switch (value)
            {
                case (int)DataServerMessage.HeroType.Sniper: _result = DataServerMessage.HeroType.Sniper; break;
                case (int)DataServerMessage.HeroType.Revolver: _result = DataServerMessage.HeroType.Revolver; break;
                case (int)DataServerMessage.HeroType.Bazooka: _result = DataServerMessage.HeroType.Bazooka; break;
                case (int)DataServerMessage.HeroType.Ninjia: _result = DataServerMessage.HeroType.Ninjia; break;
                case (int)DataServerMessage.HeroType.Firemagic: _result = DataServerMessage.HeroType.Firemagic; break;
                case (int)DataServerMessage.HeroType.Bowman: _result = DataServerMessage.HeroType.Bowman; break;
                case (int)DataServerMessage.HeroType.Police: _result = DataServerMessage.HeroType.Police; break;
                case (int)DataServerMessage.HeroType.Blackman: _result = DataServerMessage.HeroType.Blackman; break;
                case (int)DataServerMessage.HeroType.Clown: _result = DataServerMessage.HeroType.Clown; break;
                case (int)DataServerMessage.HeroType.Qigong: _result = DataServerMessage.HeroType.Qigong; break;
                default: source.ThrowEnumException(typeof(DataServerMessage.HeroType), value); break;
            }
            return _result;
        }
        /// <summary>
        /// Writes each coin as its own varint field 1 in unpacked form. Negative ints are
        /// sign-extended to ten varint bytes under protobuf rules. For example, -1 costs 1 tag byte
        /// plus 10 value bytes, while 300 costs 1 plus 2 (0xAC 0x02).
        /// </summary>
        private static void Write(DataServerMessage.HitCoins message, ProtoBuf.ProtoWriter dest)
        {
            if (message.GetType() != typeof(DataServerMessage.HitCoins))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataServerMessage.HitCoins), message.GetType());
            List<int> value_Coins = message.Coins;
            if (value_Coins != null)
            {
                List<int>.Enumerator enumerator = ((value_Coins)).GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        int coin = enumerator.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                        ProtoBuf.ProtoWriter.WriteInt32(coin, dest);
                    }
                }
                finally
                {
                    global::System.IDisposable disposable = (enumerator as global::System.IDisposable);
                    if (disposable != null) disposable.Dispose();
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, dest);
        }
        /// <summary>
        /// Accepts field 1 in both unpacked and packed form, so data from either kind of writer
        /// decodes to the same list of ints.
        /// </summary>
        private static DataServerMessage.HitCoins Read(DataServerMessage.HitCoins message, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.HitCoins(), source);
                    List<int> list = message.Coins;
                    if (list == null)
                        list = new List<int>();
                    // A length-delimited (String) wire type on a repeated scalar field means
                    // packed encoding. Any other wire type means a run of separately tagged
                    // values.
                    if (source.WireType != WireType.String)
                    {
                        // Collects consecutive unpacked values in one pass. For example, bytes
                        // 0x08 0x01 0x08 0x02 give [1, 2].
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // The packed form is one length prefix followed by back-to-back varints
                        // without tags. HasSubValue stays true until that length is used up, so
                        // bytes 0x0A 0x02 0x01 0x02 also give [1, 2].
                        SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            list.Add(source.ReadInt32());
                        // This must follow the loop so the outer limit is restored before the next
                        // header is read.
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                }
                else
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.HitCoins(), source);
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)message);
                }
            }
            if (message == null)
                ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.HitCoins(), source);
            return message;
        }
        /// <summary>
        /// Maps the four IconControlCode members to the literals 0 to 3 as varint field 1. Any
        /// other value reaches ThrowEnumException after the header is already written.
        /// </summary>
        private static void Write(DataServerMessage.IconControlCode value, ProtoBuf.ProtoWriter dest)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case DataServerMessage.IconControlCode.Icon_Default:
                    ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                case DataServerMessage.IconControlCode.Icon_Download:
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case DataServerMessage.IconControlCode.Icon_Upload:
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case DataServerMessage.IconControlCode.Icon_Change:
                    ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        /// <summary>
        /// The existing argument is not read. The int32 is compared against each member's numeric
        /// value, and an unmatched number goes to ThrowEnumException.
        /// </summary>
        private static DataServerMessage.IconControlCode Read(DataServerMessage.IconControlCode existing, ProtoBuf.ProtoReader source)
        {
            DataServerMessage.IconControlCode _result = default(DataServerMessage.IconControlCode);
            int value = source.ReadInt32();
            switch (value)
            {
                case (int)DataServerMessage.IconControlCode.Icon_Default: _result = DataServerMessage.IconControlCode.Icon_Default; break;
                case (int)DataServerMessage.IconControlCode.Icon_Download: _result = DataServerMessage.IconControlCode.Icon_Download; break;
                case (int)DataServerMessage.IconControlCode.Icon_Upload: _result = DataServerMessage.IconControlCode.Icon_Upload; break;
                case (int)DataServerMessage.IconControlCode.Icon_Change: _result = DataServerMessage.IconControlCode.Icon_Change; break;
                default: source.ThrowEnumException(typeof(DataServerMessage.IconControlCode), value); break;
            }
            return _result;
        }
        /// <summary>
        /// Writes Add, Max and Min as 0, 1 and 2 in varint field 1. Any other value goes to
        /// ThrowEnumException.
        /// </summary>
        private static void Write(DataServerMessage.Kind value, ProtoBuf.ProtoWriter dest)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case DataServerMessage.Kind.Add:
                    ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                case DataServerMessage.Kind.Max:
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case DataServerMessage.Kind.Min:
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        /// <summary>
        /// Reverses the Kind writer, but compares the int32 against the members' own values rather
        /// than the literals 0 to 2 the writer uses. The existing argument is not read.
        /// </summary>
        private static DataServerMessage.Kind Read(DataServerMessage.Kind existing, ProtoBuf.ProtoReader source)
        {
            DataServerMessage.Kind _result = default(DataServerMessage.Kind);
            int value = source.ReadInt32();
            switch (value)
            {
                case (int)DataServerMessage.Kind.Add: _result = DataServerMessage.Kind.Add; break;
                case (int)DataServerMessage.Kind.Max: _result = DataServerMessage.Kind.Max; break;
                case (int)DataServerMessage.Kind.Min: _result = DataServerMessage.Kind.Min; break;
                default: source.ThrowEnumException(typeof(DataServerMessage.Kind), value); break;
            }
            return _result;
        }
        /// <summary>
        /// Writes each Protoindex entry as a length-delimited field 1 record, in list order.
        /// HeroDic entry values recurse into this method, and each KindDic entry in turn recurses
        /// into a TypeDic.
        /// </summary>
        private static void Write(DataServerMessage.KindDic message, ProtoBuf.ProtoWriter dest)
        {
            if (message.GetType() != typeof(DataServerMessage.KindDic))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataServerMessage.KindDic), message.GetType());
            List<DataServerMessage.KindDic.ProtoindexEntry> value_Protoindex = message.Protoindex;
            if (value_Protoindex != null)
            {
                List<DataServerMessage.KindDic.ProtoindexEntry>.Enumerator enumerator = ((value_Protoindex)).GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        DataServerMessage.KindDic.ProtoindexEntry entry = enumerator.Current;
                        // Each entry gets tag 0x0A, followed by a length prefix that EndSubItem
                        // settles once the entry's bytes are written.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(entry, dest);
                        Write(entry, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
                finally
                {
                    global::System.IDisposable disposable = (enumerator as global::System.IDisposable);
                    if (disposable != null) disposable.Dispose();
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, dest);
        }
        /// <summary>
        /// Works like the HeroDic reader: each field 1 record becomes a new KindDic entry appended
        /// to the list read from Protoindex, duplicates included. When an entry reader passes in
        /// its existing KindDic, the new fields go into that same instance.
        /// </summary>
        private static DataServerMessage.KindDic Read(DataServerMessage.KindDic message, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.KindDic(), source);
                    List<DataServerMessage.KindDic.ProtoindexEntry> list = message.Protoindex;
                    if (list == null)
                        list = new List<DataServerMessage.KindDic.ProtoindexEntry>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<DataServerMessage.KindDic.ProtoindexEntry> targetList = list;
                        SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Null starts a fresh entry for every record, so entries never merge even
                        // when keys repeat. For example, two records with key 3 give a two-element
                        // list.
                        DataServerMessage.KindDic.ProtoindexEntry entry = Read((DataServerMessage.KindDic.ProtoindexEntry)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        targetList.Add(entry);
                    } while (source.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.KindDic(), source);
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)message);
                }
            }
            if (message == null)
                ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.KindDic(), source);
            return message;
        }
        /// <summary>
        /// Encodes one KindDic entry: a nonzero key as varint field 1, a non-null TypeDic as
        /// length-delimited field 2, then any unknown fields. The layout matches the HeroDic entry
        /// writer and differs only in the nested value type.
        /// </summary>
        private static void Write(DataServerMessage.KindDic.ProtoindexEntry message, ProtoBuf.ProtoWriter dest)
        {
            if (message.GetType() != typeof(DataServerMessage.KindDic.ProtoindexEntry))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataServerMessage.KindDic.ProtoindexEntry), message.GetType());
            int value_key = message.key;
            if (value_key != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(value_key, dest);
            }
            DataServerMessage.TypeDic value_value = message.value;
            if (value_value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value_value, dest);
                // This calls the TypeDic overload, the next level down the nesting.
                Write(value_value, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, dest);
        }
        /// <summary>
        /// Mirrors the HeroDic entry reader. A key of 0 cannot be told apart from a missing key,
        /// because the writer omits 0.
        /// </summary>
        private static DataServerMessage.KindDic.ProtoindexEntry Read(DataServerMessage.KindDic.ProtoindexEntry message, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (message == null)
                            ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.KindDic.ProtoindexEntry(), reader);
                        message.key = reader.ReadInt32();
                        break;
                    case 2:
                        if (message == null)
                            ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.KindDic.ProtoindexEntry(), reader);
                        SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The current value is passed in, so a second field 2 keeps filling the
                        // TypeDic already there instead of starting over.
                        var readValue = Read(message.value, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        var newValue = readValue;
                        // Keeps the current value if the nested reader yields null.
                        if (newValue != null)
                            message.value = newValue;
                        break;
                    default:
                        if (message == null)
                            ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.KindDic.ProtoindexEntry(), reader);
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)message);
                        break;
                }
            if (message == null)
                ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.KindDic.ProtoindexEntry(), reader);
            return message;
        }
        /// <summary>
        /// Writes ProtoList as unpacked varint field 1, one header per HeroType, inlining the same
        /// 0 to 9 literal mapping as the standalone HeroType writer. An unmapped value throws
        /// partway through the list, after the earlier elements and this element's header have been
        /// written.
        /// </summary>
        private static void Write(DataServerMessage.Last30usedHero message, ProtoBuf.ProtoWriter dest)
        {
            if (message.GetType() != typeof(DataServerMessage.Last30usedHero))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataServerMessage.Last30usedHero), message.GetType());
            List<DataServerMessage.HeroType> value_ProtoList = message.ProtoList;
            if (value_ProtoList != null)
            {
                List<DataServerMessage.HeroType>.Enumerator enumerator = ((value_ProtoList)).GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        // The header comes before the value switch, the same order the
                        // single-value HeroType writer uses.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                        DataServerMessage.HeroType heroType = enumerator.Current;
                        switch (heroType)
                        {
                            case DataServerMessage.HeroType.Sniper:
                                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                                break;
                            case DataServerMessage.HeroType.Revolver:
                                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                                break;
                            case DataServerMessage.HeroType.Bazooka:
                                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                                break;
                            case DataServerMessage.HeroType.Ninjia:
                                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                                break;
                            case DataServerMessage.HeroType.Firemagic:
                                ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                                break;
                            case DataServerMessage.HeroType.Bowman:
                                ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                                break;
                            case DataServerMessage.HeroType.Police:
                                ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                                break;
                            case DataServerMessage.HeroType.Blackman:
                                ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                                break;
                            case DataServerMessage.HeroType.Clown:
                                ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                                break;
                            case DataServerMessage.HeroType.Qigong:
                                ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                                break;
                            default:
                                ProtoBuf.ProtoWriter.ThrowEnumException(dest, heroType);
                                break;
                        }
                    }
                }
                finally
                {
                    global::System.IDisposable disposable = (enumerator as global::System.IDisposable);
                    if (disposable != null) disposable.Dispose();
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, dest);
        }
        /// <summary>
        /// Decodes HeroType values from field 1 in either unpacked or packed form. Each int32 is
        /// converted by the enum members' numeric values and appended to the list read from
        /// ProtoList.
        /// </summary>
        private static DataServerMessage.Last30usedHero Read(DataServerMessage.Last30usedHero message, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    // Declared once per field 1 occurrence; the switch reassigns it for each value
                    // before it is appended.
                    DataServerMessage.HeroType heroType = default(DataServerMessage.HeroType);
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.Last30usedHero(), source);
                    List<DataServerMessage.HeroType> list = message.ProtoList;
                    if (list == null)
                        list = new List<DataServerMessage.HeroType>();
                    // As with HitCoins, a length-delimited wire type marks the packed form.
                    if (source.WireType != WireType.String)
                    {
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            int value = source.ReadInt32();
                            switch (value)
                            {
                                case (int)DataServerMessage.HeroType.Sniper: heroType = DataServerMessage.HeroType.Sniper; break;
                                case (int)DataServerMessage.HeroType.Revolver: heroType = DataServerMessage.HeroType.Revolver; break;
                                case (int)DataServerMessage.HeroType.Bazooka: heroType = DataServerMessage.HeroType.Bazooka; break;
                                case (int)DataServerMessage.HeroType.Ninjia: heroType = DataServerMessage.HeroType.Ninjia; break;
                                case (int)DataServerMessage.HeroType.Firemagic: heroType = DataServerMessage.HeroType.Firemagic; break;
                                case (int)DataServerMessage.HeroType.Bowman: heroType = DataServerMessage.HeroType.Bowman; break;
                                case (int)DataServerMessage.HeroType.Police: heroType = DataServerMessage.HeroType.Police; break;
                                case (int)DataServerMessage.HeroType.Blackman: heroType = DataServerMessage.HeroType.Blackman; break;
                                case (int)DataServerMessage.HeroType.Clown: heroType = DataServerMessage.HeroType.Clown; break;
                                case (int)DataServerMessage.HeroType.Qigong: heroType = DataServerMessage.HeroType.Qigong; break;
                                // An int32 matching no case goes to ThrowEnumException instead of
                                // being stored as a raw, unnamed enum value.
                                default: source.ThrowEnumException(typeof(DataServerMessage.HeroType), value); break;
                            }
                            list.Add(heroType);
                        } while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // Applies the same conversion to each varint in the packed block until
                        // HasSubValue reports the block's length used up.
                        SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                        {
                            int value = source.ReadInt32();
                            switch (value)
                            {
                                case (int)DataServerMessage.HeroType.Sniper: heroType = DataServerMessage.HeroType.Sniper; break;
                                case (int)DataServerMessage.HeroType.Revolver: heroType = DataServerMessage.HeroType.Revolver; break;
                                case (int)DataServerMessage.HeroType.Bazooka: heroType = DataServerMessage.HeroType.Bazooka; break;
                                case (int)DataServerMessage.HeroType.Ninjia: heroType = DataServerMessage.HeroType.Ninjia; break;
                                case (int)DataServerMessage.HeroType.Firemagic: heroType = DataServerMessage.HeroType.Firemagic; break;
                                case (int)DataServerMessage.HeroType.Bowman: heroType = DataServerMessage.HeroType.Bowman; break;
                                case (int)DataServerMessage.HeroType.Police: heroType = DataServerMessage.HeroType.Police; break;
                                case (int)DataServerMessage.HeroType.Blackman: heroType = DataServerMessage.HeroType.Blackman; break;
                                case (int)DataServerMessage.HeroType.Clown: heroType = DataServerMessage.HeroType.Clown; break;
                                case (int)DataServerMessage.HeroType.Qigong: heroType = DataServerMessage.HeroType.Qigong; break;
                                default: source.ThrowEnumException(typeof(DataServerMessage.HeroType), value); break;
                            }
                            list.Add(heroType);
                        }
                        // Restores the outer limit before the outer loop reads the next header.
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                }
                else
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.Last30usedHero(), source);
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)message);
                }
            }
            if (message == null)
                ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.Last30usedHero(), source);
            return message;
        }
        /// <summary>
        /// Encodes the BSP member as varint field 1, omitted when 0, followed by any unknown
        /// fields. For example, BSP 150 gives 0x08 0x96 0x01, while BSP 0 adds no bytes for the
        /// member.
        /// </summary>
        private static void Write(DataServerMessage.LinearValue message, ProtoBuf.ProtoWriter dest)
        {
            if (message.GetType() != typeof(DataServerMessage.LinearValue))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataServerMessage.LinearValue), message.GetType());
            int value_BSP = message.BSP;
            if (value_BSP != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(value_BSP, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, dest);
        }
        /// <summary>
        /// Decodes BSP from field 1; a later occurrence overwrites an earlier one. Any other field
        /// number is kept in extension data.
        /// </summary>
        private static DataServerMessage.LinearValue Read(DataServerMessage.LinearValue message, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (message == null)
                            ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.LinearValue(), reader);
                        message.BSP = reader.ReadInt32();
                        break;
                    default:
                        if (message == null)
                            ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.LinearValue(), reader);
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)message);
                        break;
                }
            // An empty payload returns a new LinearValue whose BSP keeps the value it was
            // constructed with.
            if (message == null)
                ProtoBuf.ProtoReader.NoteObject(message = new DataServerMessage.LinearValue(), reader);
            return message;
        }
    }
