#pragma warning disable CS1591, CS0612, CS3021
    public sealed partial class ProtobufSerializerse : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes a standalone PropKind as field 1 with the varint wire type. Only values equal to
        /// a declared member reach WriteInt32; any other integer cast to PropKind, for example two
        /// members combined with a bitwise OR, reaches the default branch instead.
        /// </summary>
        private static void Write(global::DataServerMessage.PropKind obj, global::ProtoBuf.ProtoWriter writer)
        {
            // The header is written before the switch, and the switch only decides which integer,
            // if any, follows it.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // Each case writes the member's own underlying number, so the value on the wire is
            // always the enum's numeric value; changing a member's number in the enum changes the
            // bytes produced here and the number Read expects.
            switch (obj)
            {
                default:
                    // Out-of-range values are passed to ThrowEnumException together with the
                    // writer, rather than being written as a raw integer.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                    break;
                case global::DataServerMessage.PropKind.PROP:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.PropKind.PROP, writer);
                    break;
                case global::DataServerMessage.PropKind.FAME:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.PropKind.FAME, writer);
                    break;
                case global::DataServerMessage.PropKind.BOX:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.PropKind.BOX, writer);
                    break;
                case global::DataServerMessage.PropKind.HERO:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.PropKind.HERO, writer);
                    break;
                case global::DataServerMessage.PropKind.TOWER:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.PropKind.TOWER, writer);
                    break;
                case global::DataServerMessage.PropKind.SUPPLY:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.PropKind.SUPPLY, writer);
                    break;
                case global::DataServerMessage.PropKind.COLORING:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.PropKind.COLORING, writer);
                    break;
                case global::DataServerMessage.PropKind.SKIN:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.PropKind.SKIN, writer);
                    break;
                case global::DataServerMessage.PropKind.WEAPON:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.PropKind.WEAPON, writer);
                    break;
                case global::DataServerMessage.PropKind.TITLE:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.PropKind.TITLE, writer);
                    break;
                case global::DataServerMessage.PropKind.SHOPLIST:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.PropKind.SHOPLIST, writer);
                    break;
                case global::DataServerMessage.PropKind.GOLDCOIN:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.PropKind.GOLDCOIN, writer);
                    break;
                case global::DataServerMessage.PropKind.AD:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.PropKind.AD, writer);
                    break;
                case global::DataServerMessage.PropKind.HONOR:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.PropKind.HONOR, writer);
                    break;
                case global::DataServerMessage.PropKind.SUPPLY_BOX:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.PropKind.SUPPLY_BOX, writer);
                    break;
                case global::DataServerMessage.PropKind.TALENT:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.PropKind.TALENT, writer);
                    break;
                case global::DataServerMessage.PropKind.ENERGY:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.PropKind.ENERGY, writer);
                    break;
            }
        }
        /// <summary>
        /// Reads only the varint payload, because the field header has already been consumed by
        /// whoever called this. The obj argument is never read; it exists so overload resolution
        /// picks this method, the same way the message readers below pass their current enum value.
        /// </summary>
        private static global::DataServerMessage.PropKind Read(global::DataServerMessage.PropKind obj, global::ProtoBuf.ProtoReader reader)
        {
            // result stays at the enum's default, numeric zero, unless a case below assigns a
            // matching member.
            global::DataServerMessage.PropKind result = default;
            int num = reader.ReadInt32();
            // The incoming number is compared against each member's underlying value; a number
            // with no matching member goes to ThrowEnumException along with the enum type, so the
            // reader reports which enum rejected it.
            switch (num)
            {
                default:
                    reader.ThrowEnumException(typeof(global::DataServerMessage.PropKind), num);
                    break;
                case (int)global::DataServerMessage.PropKind.PROP:
                    result = global::DataServerMessage.PropKind.PROP;
                    break;
                case (int)global::DataServerMessage.PropKind.FAME:
                    result = global::DataServerMessage.PropKind.FAME;
                    break;
                case (int)global::DataServerMessage.PropKind.BOX:
                    result = global::DataServerMessage.PropKind.BOX;
                    break;
                case (int)global::DataServerMessage.PropKind.HERO:
                    result = global::DataServerMessage.PropKind.HERO;
                    break;
                case (int)global::DataServerMessage.PropKind.TOWER:
                    result = global::DataServerMessage.PropKind.TOWER;
                    break;
                case (int)global::DataServerMessage.PropKind.SUPPLY:
                    result = global::DataServerMessage.PropKind.SUPPLY;
                    break;
                case (int)global::DataServerMessage.PropKind.COLORING:
                    result = global::DataServerMessage.PropKind.COLORING;
                    break;
                case (int)global::DataServerMessage.PropKind.SKIN:
                    result = global::DataServerMessage.PropKind.SKIN;
                    break;
                case (int)global::DataServerMessage.PropKind.WEAPON:
                    result = global::DataServerMessage.PropKind.WEAPON;
                    break;
                case (int)global::DataServerMessage.PropKind.TITLE:
                    result = global::DataServerMessage.PropKind.TITLE;
                    break;
                case (int)global::DataServerMessage.PropKind.SHOPLIST:
                    result = global::DataServerMessage.PropKind.SHOPLIST;
                    break;
                case (int)global::DataServerMessage.PropKind.GOLDCOIN:
                    result = global::DataServerMessage.PropKind.GOLDCOIN;
                    break;
                case (int)global::DataServerMessage.PropKind.AD:
                    result = global::DataServerMessage.PropKind.AD;
                    break;
                case (int)global::DataServerMessage.PropKind.HONOR:
                    result = global::DataServerMessage.PropKind.HONOR;
                    break;
                case (int)global::DataServerMessage.PropKind.SUPPLY_BOX:
                    result = global::DataServerMessage.PropKind.SUPPLY_BOX;
                    break;
                case (int)global::DataServerMessage.PropKind.TALENT:
                    result = global::DataServerMessage.PropKind.TALENT;
                    break;
                case (int)global::DataServerMessage.PropKind.ENERGY:
                    result = global::DataServerMessage.PropKind.ENERGY;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Serialises a PVEMessage as up to four fields. For example, with ProtoEngery 5, an empty
        /// ProtoTechnologys list, ProtoTarget_Level 0 and ProtoMax_Engery 9, only field 1 with 5
        /// and field 4 with 9 are written; fields 2 and 3 produce no bytes.
        /// </summary>
        private static void Write(global::DataServerMessage.PVEMessage obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Compares the exact runtime type, so an instance of a subclass is routed to
            // ThrowUnexpectedSubtype before any of its fields are written.
            if (obj.GetType() != typeof(global::DataServerMessage.PVEMessage)) ThrowUnexpectedSubtype(typeof(global::DataServerMessage.PVEMessage), obj.GetType());
            int val;
            // The single local val is reused for fields 1, 3 and 4; a value of zero is never
            // written, so a reader sees it only as an absent field.
            val = obj.ProtoEngery;
            if (val != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            // The list is written as a repeated, non-packed field: every element gets its own
            // field-2 header and its own length-delimited body. A null list and an empty list both
            // produce no bytes for field 2.
            var __pbn__ProtoTechnologys = obj.ProtoTechnologys;
            if (__pbn__ProtoTechnologys != null)
            {
                foreach (var val2 in __pbn__ProtoTechnologys)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem returns a token that EndSubItem later uses to complete the
                    // length prefix of the nested body, so the recursive Write must run between
                    // these two calls and every StartSubItem needs its matching EndSubItem.
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(val2, writer);
                    Write(val2, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Fields 3 and 4 follow the same zero-skipping rule as field 1.
            val = obj.ProtoTarget_Level;
            if (val != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            val = obj.ProtoMax_Engery;
            if (val != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            // Extension data is appended after every known field, so unknown fields kept by an
            // earlier Read survive a read-then-write round trip.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a PVEMessage body. When obj is non-null, incoming fields overwrite or extend that
        /// instance; when it is null, a new instance is created on the first field or at the end.
        /// </summary>
        private static global::DataServerMessage.PVEMessage Read(global::DataServerMessage.PVEMessage obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns zero once the current message or sub-item has no more
            // fields, which ends the loop; each positive value is the field number of the next
            // field.
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        // Every case begins with the same lazy-creation line, so obj exists before
                        // any property is set, and NoteObject tells the reader about the new
                        // instance as soon as it is made.
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataServerMessage.PVEMessage(), reader);
                        // If field 1 appears more than once, each ReadInt32 overwrites the
                        // previous value, so the last occurrence wins.
                        obj.ProtoEngery = reader.ReadInt32();
                        break;
                    case 2:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataServerMessage.PVEMessage(), reader);
                        // New entries are added to the list the object already holds, so reading
                        // into an existing PVEMessage appends to ProtoTechnologys rather than
                        // replacing it.
                        var __pbn__ProtoTechnologys = obj.ProtoTechnologys;
                        // The do/while on the next line reads one entry per iteration and then
                        // calls TryReadFieldHeader with the same field number, which consumes the
                        // next header only if it is also field 2. For a stream ordered 2, 2, 3,
                        // both entries are read inside that loop and field 3 is left for the outer
                        // switch. Each entry starts from a null seed, so every element is a fresh
                        // instance.
                        if (__pbn__ProtoTechnologys == null) __pbn__ProtoTechnologys = new global::System.Collections.Generic.List<global::DataServerMessage.PVEMessage.ProtoTechnologysEntry>();
                        { var __pbn__ = reader.FieldNumber; do { var token = global::ProtoBuf.ProtoReader.StartSubItem(reader); __pbn__ProtoTechnologys.Add(Read((global::DataServerMessage.PVEMessage.ProtoTechnologysEntry)null, reader)); global::ProtoBuf.ProtoReader.EndSubItem(token, reader); } while (reader.TryReadFieldHeader(__pbn__)); }
                        break;
                    case 3:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataServerMessage.PVEMessage(), reader);
                        obj.ProtoTarget_Level = reader.ReadInt32();
                        break;
                    case 4:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataServerMessage.PVEMessage(), reader);
                        obj.ProtoMax_Engery = reader.ReadInt32();
                        break;
                    // Any field number other than 1 to 4, for example a field 5, is stored on obj
                    // as extension data instead of being discarded, which the Write above then
                    // appends again.
                    default:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataServerMessage.PVEMessage(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            // A message with no fields at all still yields a new, default-valued instance, so this
            // method never returns null.
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataServerMessage.PVEMessage(), reader);
            return obj;
        }
        /// <summary>
        /// Writes one key/value entry of the ProtoTechnologys list: key as varint field 1, and
        /// value as a nested Technology message in field 2.
        /// </summary>
        private static void Write(global::DataServerMessage.PVEMessage.ProtoTechnologysEntry obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::DataServerMessage.PVEMessage.ProtoTechnologysEntry)) ThrowUnexpectedSubtype(typeof(global::DataServerMessage.PVEMessage.ProtoTechnologysEntry), obj.GetType());
            int val;
            // A key of zero is not written, so on reading it stays at whatever the entry's
            // constructor sets.
            val = obj.key;
            if (val != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            object obj2;
            // The value is read into an object-typed local and cast back to Technology at the
            // call, which selects the Technology overload of Write; a null value writes nothing
            // for field 2.
            obj2 = obj.value;
            if (obj2 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(obj2, writer);
                Write((global::DataServerMessage.Technology)obj2, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads one entry body, with the same lazy-creation and extension-data pattern as the
        /// message readers.
        /// </summary>
        private static global::DataServerMessage.PVEMessage.ProtoTechnologysEntry Read(global::DataServerMessage.PVEMessage.ProtoTechnologysEntry obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataServerMessage.PVEMessage.ProtoTechnologysEntry(), reader);
                        obj.key = reader.ReadInt32();
                        break;
                    case 2:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataServerMessage.PVEMessage.ProtoTechnologysEntry(), reader);
                        // The current value is passed to Read as a seed, so a second field 2 for
                        // the same entry merges into the Technology already present instead of
                        // starting from scratch.
                        object __pbn__value4 = obj.value;
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        var tmp = Read((global::DataServerMessage.Technology)__pbn__value4, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // The result is assigned only when non-null, so a null result from the
                        // nested read never clears an existing value.
                        if (tmp != null) obj.value = tmp;
                        break;
                    default:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataServerMessage.PVEMessage.ProtoTechnologysEntry(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataServerMessage.PVEMessage.ProtoTechnologysEntry(), reader);
            return obj;
        }
        /// <summary>
        /// Writes a standalone RankKind as field 1 with the varint wire type, using the same
        /// member-by-member switch as PropKind.
        /// </summary>
        private static void Write(global::DataServerMessage.RankKind obj, global::ProtoBuf.ProtoWriter writer)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch (obj)
            {
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                    break;
                case global::DataServerMessage.RankKind.Default_Rank:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.RankKind.Default_Rank, writer);
                    break;
                case global::DataServerMessage.RankKind.Win_Rank:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.RankKind.Win_Rank, writer);
                    break;
                case global::DataServerMessage.RankKind.Honor_Rank:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.RankKind.Honor_Rank, writer);
                    break;
            }
        }
        /// <summary>
        /// Reads a RankKind varint payload after the header has been consumed; the obj argument
        /// only selects this overload.
        /// </summary>
        private static global::DataServerMessage.RankKind Read(global::DataServerMessage.RankKind obj, global::ProtoBuf.ProtoReader reader)
        {
            global::DataServerMessage.RankKind result = default;
            int num = reader.ReadInt32();
            // Any number other than the three declared members' values goes to ThrowEnumException.
            switch (num)
            {
                default:
                    reader.ThrowEnumException(typeof(global::DataServerMessage.RankKind), num);
                    break;
                case (int)global::DataServerMessage.RankKind.Default_Rank:
                    result = global::DataServerMessage.RankKind.Default_Rank;
                    break;
                case (int)global::DataServerMessage.RankKind.Win_Rank:
                    result = global::DataServerMessage.RankKind.Win_Rank;
                    break;
                case (int)global::DataServerMessage.RankKind.Honor_Rank:
                    result = global::DataServerMessage.RankKind.Honor_Rank;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Writes a RankList: each Player as a separate length-delimited field-1 record, followed
        /// by Kind as field 2 when it is not zero.
        /// </summary>
        private static void Write(global::DataServerMessage.RankList obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::DataServerMessage.RankList)) ThrowUnexpectedSubtype(typeof(global::DataServerMessage.RankList), obj.GetType());
            var __pbn__players = obj.players;
            if (__pbn__players != null)
            {
                foreach (var val1 in __pbn__players)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(val1, writer);
                    // The explicit cast to Player selects the Player overload of Write for each
                    // element.
                    Write((global::DataServerMessage.Player)val1, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Kind is compared with default, numeric zero, and omitted when equal; a reader that
            // sees no field 2 leaves Kind at the value the RankList constructor sets.
            var val = obj.Kind;
            if (val != default(global::DataServerMessage.RankKind))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                // The switch is inlined here instead of calling Write(RankKind), because that
                // overload writes its own field-1 header, which would clash with field 1 of
                // RankList.
                switch (val)
                {
                    default:
                        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, val);
                        break;
                    case global::DataServerMessage.RankKind.Default_Rank:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.RankKind.Default_Rank, writer);
                        break;
                    case global::DataServerMessage.RankKind.Win_Rank:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.RankKind.Win_Rank, writer);
                        break;
                    case global::DataServerMessage.RankKind.Honor_Rank:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.RankKind.Honor_Rank, writer);
                        break;
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a RankList, creating it lazily on the first field or at the end so an empty body
        /// still returns an instance.
        /// </summary>
        private static global::DataServerMessage.RankList Read(global::DataServerMessage.RankList obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataServerMessage.RankList(), reader);
                        // Players are appended to the list already on obj; consecutive field-1
                        // records are consumed together by the TryReadFieldHeader loop on the next
                        // line, and each Player is read from a null seed.
                        var __pbn__players = obj.players;
                        if (__pbn__players == null) __pbn__players = new global::System.Collections.Generic.List<global::DataServerMessage.Player>();
                        { var __pbn__ = reader.FieldNumber; do { var token = global::ProtoBuf.ProtoReader.StartSubItem(reader); __pbn__players.Add(Read((global::DataServerMessage.Player)null, reader)); global::ProtoBuf.ProtoReader.EndSubItem(token, reader); } while (reader.TryReadFieldHeader(__pbn__)); }
                        break;
                    case 2:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataServerMessage.RankList(), reader);
                        // Read(obj.Kind, reader) reads just the varint payload; if field 2 appears
                        // more than once, the last value wins.
                        obj.Kind = Read(obj.Kind, reader);
                        break;
                    default:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataServerMessage.RankList(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataServerMessage.RankList(), reader);
            return obj;
        }
        /// <summary>
        /// Writes a standalone RegisterCode as field 1 with the varint wire type; values outside
        /// the seven declared members go to ThrowEnumException.
        /// </summary>
        private static void Write(global::DataServerMessage.RegisterCode obj, global::ProtoBuf.ProtoWriter writer)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch (obj)
            {
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                    break;
                case global::DataServerMessage.RegisterCode.REGISTER_NOTHING:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.RegisterCode.REGISTER_NOTHING, writer);
                    break;
                case global::DataServerMessage.RegisterCode.ACCOUNT_EXIST:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.RegisterCode.ACCOUNT_EXIST, writer);
                    break;
                case global::DataServerMessage.RegisterCode.ACCOUNT_ILLEGAL:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.RegisterCode.ACCOUNT_ILLEGAL, writer);
                    break;
                case global::DataServerMessage.RegisterCode.ACCOUNT_PASSWORD_ILLEGAL:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.RegisterCode.ACCOUNT_PASSWORD_ILLEGAL, writer);
                    break;
                case global::DataServerMessage.RegisterCode.SQL_BUSY:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.RegisterCode.SQL_BUSY, writer);
                    break;
                case global::DataServerMessage.RegisterCode.SQL_TABLE_REPARI:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.RegisterCode.SQL_TABLE_REPARI, writer);
                    break;
                case global::DataServerMessage.RegisterCode.REGISTER_SUCCESS:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.RegisterCode.REGISTER_SUCCESS, writer);
                    break;
            }
        }
        /// <summary>
        /// Reads a RegisterCode varint payload after the header has been consumed; numbers matching
        /// none of the seven members go to ThrowEnumException, and the obj argument only selects
        /// this overload.
        /// </summary>
        private static global::DataServerMessage.RegisterCode Read(global::DataServerMessage.RegisterCode obj, global::ProtoBuf.ProtoReader reader)
        {
            global::DataServerMessage.RegisterCode result = default;
            int num = reader.ReadInt32();
            switch (num)
            {
                default:
                    reader.ThrowEnumException(typeof(global::DataServerMessage.RegisterCode), num);
                    break;
                case (int)global::DataServerMessage.RegisterCode.REGISTER_NOTHING:
                    result = global::DataServerMessage.RegisterCode.REGISTER_NOTHING;
                    break;
                case (int)global::DataServerMessage.RegisterCode.ACCOUNT_EXIST:
                    result = global::DataServerMessage.RegisterCode.ACCOUNT_EXIST;
                    break;
                case (int)global::DataServerMessage.RegisterCode.ACCOUNT_ILLEGAL:
                    result = global::DataServerMessage.RegisterCode.ACCOUNT_ILLEGAL;
                    break;
                case (int)global::DataServerMessage.RegisterCode.ACCOUNT_PASSWORD_ILLEGAL:
                    result = global::DataServerMessage.RegisterCode.ACCOUNT_PASSWORD_ILLEGAL;
                    break;
                case (int)global::DataServerMessage.RegisterCode.SQL_BUSY:
                    result = global::DataServerMessage.RegisterCode.SQL_BUSY;
                    break;
                case (int)global::DataServerMessage.RegisterCode.SQL_TABLE_REPARI:
                    result = global::DataServerMessage.RegisterCode.SQL_TABLE_REPARI;
                    break;
                case (int)global::DataServerMessage.RegisterCode.REGISTER_SUCCESS:
                    result = global::DataServerMessage.RegisterCode.REGISTER_SUCCESS;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Writes a RegisterResponse as an optional result code in field 1 and two optional strings
        /// in fields 2 and 3.
        /// </summary>
        private static void Write(global::DataServerMessage.RegisterResponse obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::DataServerMessage.RegisterResponse)) ThrowUnexpectedSubtype(typeof(global::DataServerMessage.RegisterResponse), obj.GetType());
            // A zero result code is not written, so on reading it appears as absent and stays at
            // the constructor's value.
            var val = obj.RegisterResponseCode;
            if (val != default(global::DataServerMessage.RegisterCode))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                // The switch is inlined rather than calling Write(RegisterCode), which would emit
                // its own field-1 header before the value.
                switch (val)
                {
                    default:
                        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, val);
                        break;
                    case global::DataServerMessage.RegisterCode.REGISTER_NOTHING:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.RegisterCode.REGISTER_NOTHING, writer);
                        break;
                    case global::DataServerMessage.RegisterCode.ACCOUNT_EXIST:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.RegisterCode.ACCOUNT_EXIST, writer);
                        break;
                    case global::DataServerMessage.RegisterCode.ACCOUNT_ILLEGAL:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.RegisterCode.ACCOUNT_ILLEGAL, writer);
                        break;
                    case global::DataServerMessage.RegisterCode.ACCOUNT_PASSWORD_ILLEGAL:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.RegisterCode.ACCOUNT_PASSWORD_ILLEGAL, writer);
                        break;
                    case global::DataServerMessage.RegisterCode.SQL_BUSY:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.RegisterCode.SQL_BUSY, writer);
                        break;
                    case global::DataServerMessage.RegisterCode.SQL_TABLE_REPARI:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.RegisterCode.SQL_TABLE_REPARI, writer);
                        break;
                    case global::DataServerMessage.RegisterCode.REGISTER_SUCCESS:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.RegisterCode.REGISTER_SUCCESS, writer);
                        break;
                }
            }
            // Strings are skipped when null or empty. For example, OnlyCode equal to "" writes
            // nothing for field 2, and a later Read leaves OnlyCode at whatever the constructor
            // sets.
            var __pbn__OnlyCode = obj.OnlyCode;
            if (__pbn__OnlyCode != null && __pbn__OnlyCode != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__pbn__OnlyCode, writer);
            }
            var __pbn__LastLoginServer = obj.LastLoginServer;
            if (__pbn__LastLoginServer != null && __pbn__LastLoginServer != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__pbn__LastLoginServer, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a RegisterResponse with the same lazy creation, last-value-wins assignment and
        /// extension-data handling as the other message readers.
        /// </summary>
        private static global::DataServerMessage.RegisterResponse Read(global::DataServerMessage.RegisterResponse obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataServerMessage.RegisterResponse(), reader);
                        // The code is read through the RegisterCode overload, which consumes only
                        // the varint payload and rejects unknown numbers.
                        obj.RegisterResponseCode = Read(obj.RegisterResponseCode, reader);
                        break;
                    case 2:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataServerMessage.RegisterResponse(), reader);
                        var __pbn__OnlyCode = reader.ReadString();
                        // The string is assigned only when ReadString returns non-null, so an
                        // existing value is never replaced with null.
                        if (__pbn__OnlyCode != null) obj.OnlyCode = __pbn__OnlyCode;
                        break;
                    case 3:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataServerMessage.RegisterResponse(), reader);
                        var __pbn__LastLoginServer = reader.ReadString();
                        if (__pbn__LastLoginServer != null) obj.LastLoginServer = __pbn__LastLoginServer;
                        break;
                    default:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataServerMessage.RegisterResponse(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataServerMessage.RegisterResponse(), reader);
            return obj;
        }
        /// <summary>
        /// Writes a RegisterServerInfo: two strings in fields 1 and 2, a byte array in field 3, a
        /// ServerKind in field 4 and a channel number in field 5.
        /// </summary>
        private static void Write(global::DataServerMessage.RegisterServerInfo obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Exact type check as in the other message writers; a subclass instance goes to
            // ThrowUnexpectedSubtype before any field is written.
            if (obj.GetType() != typeof(global::DataServerMessage.RegisterServerInfo)) ThrowUnexpectedSubtype(typeof(global::DataServerMessage.RegisterServerInfo), obj.GetType());
            var __pbn__Name = obj.Name;
            // Name and area follow the rule used for the other strings: null and "" are both
            // omitted.
            if (__pbn__Name != null && __pbn__Name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__pbn__Name, writer);
            }
            var __pbn__area = obj.area;
            if (__pbn__area != null && __pbn__area != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__pbn__area, writer);
            }
            // Unlike the strings, the byte array is checked only for null, so an empty array is
            // still written as a field-3 header followed by a zero length.
            var __pbn__Bys = obj.Bys;
            if (__pbn__Bys != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteBytes(__pbn__Bys, writer);
            }
            // Kind is omitted when it equals the enum's numeric zero; any other value must match
            // one of the six declared members, or it goes to ThrowEnumException after the field-4
            // header has been written.
            var val = obj.Kind;
            if (val != default(global::DataServerMessage.ServerKind))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                switch (val)
                {
                    default:
                        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, val);
                        break;
                    case global::DataServerMessage.ServerKind.Default_Server:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.ServerKind.Default_Server, writer);
                        break;
                    case global::DataServerMessage.ServerKind.Data_Server:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.ServerKind.Data_Server, writer);
                        break;
                    case global::DataServerMessage.ServerKind.Login_Server:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.ServerKind.Login_Server, writer);
                        break;
                    case global::DataServerMessage.ServerKind.Fight_Server:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.ServerKind.Fight_Server, writer);
                        break;
                    case global::DataServerMessage.ServerKind.Match_Server_3:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.ServerKind.Match_Server_3, writer);
                        break;
                    case global::DataServerMessage.ServerKind.Match_Server_1:
                        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::DataServerMessage.ServerKind.Match_Server_1, writer);
                        break;
                }
            }
            // ChannelID is omitted when zero. A negative value is still written through
            // WriteInt32, which under the protobuf int32 varint encoding takes ten bytes.
            var __pbn__ChannelID = obj.ChannelID;
            if (__pbn__ChannelID != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__pbn__ChannelID, writer);
            }
            // Extension data is appended after field 5, so it ends up after every known field on
            // the wire.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }

#pragma warning restore CS1591, CS0612, CS3021
