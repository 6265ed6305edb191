/*
 * Reads and writes protobuf wire data for a group of Proto message types, with one private static
 * Read overload and one Write overload per type inside a TypeModel subclass. Each Write first
 * rejects subtypes. It then emits the fields that are not null or zero in ascending field-number
 * order and finally re-emits any unknown fields kept on the object. Nested messages are framed as
 * length-prefixed sub-items: the matching Write overload is called between StartSubItem and
 * EndSubItem. Each Read loops over field headers, creates its object on the first field,
 * dispatches on field number and keeps unknown fields as extension data. Repeated ints are written
 * unpacked but read in packed or unpacked form.
 */
using System; using ProtoBuf; using ProtoBuf.Meta;
using System.Collections.Generic;
public sealed partial class ProtobufSerializerse: TypeModel {
    /// <summary>
    /// Decodes a TechnologysDic, merging into obj when one is passed. Field 1 carries int keys and
    /// field 2 carries Technology sub-messages. Any other number falls through to extension data.
    /// </summary>
    private static Proto.TechnologysDic Read(Proto.TechnologysDic obj, ProtoReader reader) {
        int field;
        // ReadFieldHeader yields 0 at the end of the current message or sub-item, which ends the
        // loop. A positive result is the number of the field now waiting to be read.
        while ((field = reader.ReadFieldHeader()) > 0) {
            List<int> TechnologysKeys;
            int fieldNumber;
            if (field == 1) {
                // The object is created only once a field actually arrives. NoteObject registers
                // it with the reader straight after construction, before any nested data is read.
                if (obj == null) {
                    Proto.TechnologysDic created = new Proto.TechnologysDic(); ProtoReader.NoteObject(created, reader); obj = created;
                }
                TechnologysKeys = obj.TechnologysKeys;
                if (TechnologysKeys == null) {
                    TechnologysKeys = new List<int>();
                }
                // Field 1 may arrive unpacked, as one varint per header, or packed, as one
                // length-delimited block of varints. The wire type picks the path, so both
                // encodings decode to the same keys.
                if (reader.WireType != WireType.String) {
                    fieldNumber = reader.FieldNumber;
                    // The first value is read under the header already consumed.
                    // TryReadFieldHeader then takes further headers only while they repeat this
                    // field number, so a run of fields 1,1,1,2 reads three keys and leaves field 2
                    // for the outer loop.
                    do {
                        TechnologysKeys.Add(reader.ReadInt32());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                } else {
                    // In packed form StartSubItem bounds reading to the block's declared length.
                    // HasSubValue reports whether varints remain, and EndSubItem closes the block
                    // before the outer loop resumes.
                    SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                        TechnologysKeys.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(subItemToken, reader);
                }
                continue;
            }
            if (field == 2) {
                if (obj == null) {
                    Proto.TechnologysDic created = new Proto.TechnologysDic(); ProtoReader.NoteObject(created, reader); obj = created;
                }
                List<Proto.Technology> TechnologyValues = obj.TechnologyValues;
                if (TechnologyValues == null) {
                    TechnologyValues = new List<Proto.Technology>();
                }
                // Each Technology is its own length-delimited entry under field 2. Consecutive
                // entries are drained here in wire order, and each is decoded into a fresh
                // instance rather than merged into an earlier one.
                fieldNumber = reader.FieldNumber;
                do {
                    SubItemToken itemToken = ProtoReader.StartSubItem(reader);
                    // Passing a typed null selects the Technology overload and makes it construct
                    // a new object.
                    Proto.Technology technology = Read((Proto.Technology)null, reader);
                    ProtoReader.EndSubItem(itemToken, reader);
                    TechnologyValues.Add(technology);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            // An unknown field number still forces creation of the object, so the unknown bytes
            // have an owner.
            if (obj == null) {
                Proto.TechnologysDic created = new Proto.TechnologysDic(); ProtoReader.NoteObject(created, reader); obj = created;
            }
            // AppendExtensionData keeps the raw bytes of the unrecognised field on obj, where the
            // matching Write can emit them again.
            reader.AppendExtensionData(obj);
        }
        // Input with no fields at all still yields a new empty object rather than null, and the
        // Read overloads below end the same way.
        if (obj == null) {
            Proto.TechnologysDic created = new Proto.TechnologysDic(); ProtoReader.NoteObject(created, reader); obj = created;
        }
        return obj;
    } private static void Write(Proto.Title obj, ProtoWriter writer) {
        // Only the exact Title type is accepted. A derived instance makes ThrowUnexpectedSubtype
        // raise before any byte is written.
        if (obj.GetType() != typeof(Proto.Title)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto.Title), obj.GetType());
        }
        int title = obj.title;
        // A zero title is omitted, and on reading an absent field leaves the default 0, so 0 and
        // absent look the same on the wire. A negative value still goes through the Int32 varint
        // path and takes ten bytes.
        if (title != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(title, writer); }
        List<int> isRandom = obj.isRandom;
        if (isRandom != null) {
            // Items are written unpacked. For [3, 5] the output is tag 0x10 (field 2, varint), 3,
            // tag 0x10, 5. A null or empty list writes nothing.
            foreach (int item in isRandom) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item, writer);
            }
        }
        // Unknown fields captured by an earlier Read are appended after all known fields.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Mirrors the Title writer: field 1 sets title and field 2 gathers isRandom values, with other
    /// fields kept as extension data.
    /// </summary>
    private static Proto.Title Read(Proto.Title obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) {
                    Proto.Title created = new Proto.Title();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // If field 1 occurs more than once, each occurrence overwrites the last, so the
                // final value on the wire wins.
                int title = reader.ReadInt32();
                obj.title = title;
                continue;
            }
            if (field == 2) {
                if (obj == null) {
                    Proto.Title created = new Proto.Title();
                    ProtoReader.NoteObject(created, reader);
                    obj = created; }
                List<int> isRandom = obj.isRandom;
                if (isRandom == null) {
                    isRandom = new List<int>();
                }
                // Besides the unpacked form that Write emits, the packed form is accepted. Tag
                // 0x12 (field 2, length-delimited), length 2, then bytes 3 and 5 adds 3 and 5
                // exactly as the unpacked run would.
                if (reader.WireType != WireType.String) {
                    int fieldNumber = reader.FieldNumber;
                    do {
                        isRandom.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
                else {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                        isRandom.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
                continue;
            }
            if (obj == null) {
                Proto.Title created = new Proto.Title();
                ProtoReader.NoteObject(created, reader);
                obj = created; }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) {
            Proto.Title created = new Proto.Title();
            ProtoReader.NoteObject(created, reader);
            obj = created; }
        return obj;
    } private static void Write(Proto.Tower obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(Proto.Tower)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto.Tower), obj.GetType());
        }
        int state = obj.State;
        if (state != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(state, writer); }
        Proto.TowerMove movement = obj.Movement;
        if (movement != null) { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(movement, writer); Write(movement, writer); ProtoWriter.EndSubItem(token, writer); }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes a Tower. Field 1 sets State, field 2 reads a nested TowerMove, and other fields
    /// become extension data.
    /// </summary>
    private static Proto.Tower Read(Proto.Tower obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) {
                    Proto.Tower created = new Proto.Tower();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int state = reader.ReadInt32();
                obj.State = state;
                continue;
            }
            if (field == 2) {
                if (obj == null) {
                    Proto.Tower created = new Proto.Tower();
                    ProtoReader.NoteObject(created, reader);
                    obj = created; }
                // The current Movement is passed into the nested read, so a second field-2 block
                // merges into it field by field instead of replacing it. For example, a later
                // block carrying only Speed keeps the Position set by an earlier block.
                Proto.TowerMove current = obj.Movement;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                Proto.TowerMove movement = Read(current, reader);
                ProtoReader.EndSubItem(token, reader);
                // Assigning the result back is what attaches a newly built TowerMove when obj had
                // no Movement before.
                if (movement != null) {
                    obj.Movement = movement;
                }
                continue;
            }
            if (obj == null) {
                Proto.Tower created = new Proto.Tower();
                ProtoReader.NoteObject(created, reader);
                obj = created; }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) {
            Proto.Tower created = new Proto.Tower();
            ProtoReader.NoteObject(created, reader);
            obj = created; }
        return obj;
    } private static void Write(Proto.TowerMove obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(Proto.TowerMove)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto.TowerMove), obj.GetType());
        }
        int currentTime = obj.CurrentTime;
        if (currentTime != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(currentTime, writer); }
        int position = obj.Position;
        if (position != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(position, writer); }
        int speed = obj.Speed;
        if (speed != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(speed, writer); }
        int acceleration = obj.Acceleration;
        if (acceleration != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt32(acceleration, writer); }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Each of fields 1 to 4 sets one property. A field missing from the input leaves whatever
    /// value obj already held, and the merging in the Tower reader relies on this.
    /// </summary>
    private static Proto.TowerMove Read(Proto.TowerMove obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) {
                    Proto.TowerMove created = new Proto.TowerMove();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int currentTime = reader.ReadInt32();
                obj.CurrentTime = currentTime;
                continue;
            }
            if (field == 2) {
                if (obj == null) {
                    Proto.TowerMove created = new Proto.TowerMove();
                    ProtoReader.NoteObject(created, reader);
                    obj = created; }
                int position = reader.ReadInt32();
                obj.Position = position;
                continue;
            }
            if (field == 3) {
                if (obj == null) {
                    Proto.TowerMove created = new Proto.TowerMove();
                    ProtoReader.NoteObject(created, reader);
                    obj = created; }
                int speed = reader.ReadInt32();
                obj.Speed = speed;
                continue;
            }
            if (field == 4) {
                if (obj == null) {
                    Proto.TowerMove created = new Proto.TowerMove();
                    ProtoReader.NoteObject(created, reader);
                    obj = created; }
                int acceleration = reader.ReadInt32();
                obj.Acceleration = acceleration;
                continue;
            }
            if (obj == null) {
                Proto.TowerMove created = new Proto.TowerMove();
                ProtoReader.NoteObject(created, reader);
                obj = created; }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) {
            Proto.TowerMove created = new Proto.TowerMove();
            ProtoReader.NoteObject(created, reader);
            obj = created; }
        return obj;
    } private static void Write(Proto.TypeDic obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(Proto.TypeDic)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto.TypeDic), obj.GetType());
        }
        List<Proto.TypeDic.DicEntry> dic = obj.Dic;
        if (dic != null) {
            foreach (Proto.TypeDic.DicEntry entry in dic) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(entry, writer);
                Write(entry, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes a TypeDic by draining runs of field-1 entries. Any other field is kept as extension
    /// data.
    /// </summary>
    private static Proto.TypeDic Read(Proto.TypeDic obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) {
                    Proto.TypeDic created = new Proto.TypeDic();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<Proto.TypeDic.DicEntry> dic = obj.Dic;
                if (dic == null) {
                    dic = new List<Proto.TypeDic.DicEntry>();
                }
                int fieldNumber = reader.FieldNumber;
                do {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Each entry is decoded into a fresh object and added in wire order, so two
                    // entries with the same key both stay in the list.
                    Proto.TypeDic.DicEntry entry = Read((Proto.TypeDic.DicEntry)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    dic.Add(entry);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (obj == null) {
                Proto.TypeDic created = new Proto.TypeDic();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) {
            Proto.TypeDic created = new Proto.TypeDic();
            ProtoReader.NoteObject(created, reader);
            obj = created; }
        return obj;
    } private static void Write(Proto.TypeDic.DicEntry obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(Proto.TypeDic.DicEntry)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto.TypeDic.DicEntry), obj.GetType());
        }
        int key = obj.key;
        if (key != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(key, writer); }
        int value = obj.value;
        if (value != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(value, writer); }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fields 1 and 2 set key and value, and a repeated occurrence of either overwrites the earlier
    /// one. An entry with no fields comes back as key 0, value 0.
    /// </summary>
    private static Proto.TypeDic.DicEntry Read(Proto.TypeDic.DicEntry obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) {
                    Proto.TypeDic.DicEntry created = new Proto.TypeDic.DicEntry();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int key = reader.ReadInt32();
                obj.key = key;
                continue;
            }
            if (field == 2) {
                if (obj == null) {
                    Proto.TypeDic.DicEntry created = new Proto.TypeDic.DicEntry();
                    ProtoReader.NoteObject(created, reader);
                    obj = created; }
                int value = reader.ReadInt32();
                obj.value = value;
                continue;
            }
            if (obj == null) {
                Proto.TypeDic.DicEntry created = new Proto.TypeDic.DicEntry();
                ProtoReader.NoteObject(created, reader);
                obj = created; }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) {
            Proto.TypeDic.DicEntry created = new Proto.TypeDic.DicEntry();
            ProtoReader.NoteObject(created, reader);
            obj = created; }
        return obj;
    } private static void Write(Proto.Unlocked_Achievements obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(Proto.Unlocked_Achievements)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto.Unlocked_Achievements), obj.GetType());
        }
        List<int> achieve = obj.Achieve;
        if (achieve != null) {
            foreach (int item in achieve) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Collects field-1 ints from packed or unpacked runs in the same way as the other id-list
    /// readers. Several separate runs all append in wire order.
    /// </summary>
    private static Proto.Unlocked_Achievements Read(Proto.Unlocked_Achievements obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) {
                    Proto.Unlocked_Achievements created = new Proto.Unlocked_Achievements();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<int> achieve = obj.Achieve;
                if (achieve == null) {
                    achieve = new List<int>();
                }
                if (reader.WireType != WireType.String) {
                    int fieldNumber = reader.FieldNumber;
                    do {
                        achieve.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
                else {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                        achieve.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
                continue;
            }
            if (obj == null) {
                Proto.Unlocked_Achievements created = new Proto.Unlocked_Achievements();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) {
            Proto.Unlocked_Achievements created = new Proto.Unlocked_Achievements();
            ProtoReader.NoteObject(created, reader);
            obj = created; }
        return obj;
    } private static void Write(Proto.Unlocked_Title obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(Proto.Unlocked_Title)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto.Unlocked_Title), obj.GetType());
        }
        List<int> titles = obj.Titles;
        if (titles != null) {
            foreach (int item in titles) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Gathers the field-1 title ids, switching on the wire type between the unpacked loop and the
    /// bounded packed block.
    /// </summary>
    private static Proto.Unlocked_Title Read(Proto.Unlocked_Title obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) {
                    Proto.Unlocked_Title created = new Proto.Unlocked_Title();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<int> titles = obj.Titles;
                if (titles == null) {
                    titles = new List<int>();
                }
                if (reader.WireType != WireType.String) {
                    int fieldNumber = reader.FieldNumber;
                    do {
                        titles.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
                else {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                        titles.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
                continue;
            }
            if (obj == null) {
                Proto.Unlocked_Title created = new Proto.Unlocked_Title();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) {
            Proto.Unlocked_Title created = new Proto.Unlocked_Title();
            ProtoReader.NoteObject(created, reader);
            obj = created; }
        return obj;
    } private static void Write(Proto.Unlocked_Towers obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(Proto.Unlocked_Towers)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto.Unlocked_Towers), obj.GetType());
        }
        List<int> towers = obj.Towers;
        if (towers != null) {
            foreach (int item in towers) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads field-1 tower ids in either encoding. Other field numbers go to extension data instead
    /// of failing the read.
    /// </summary>
    private static Proto.Unlocked_Towers Read(Proto.Unlocked_Towers obj, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) {
                    Proto.Unlocked_Towers created = new Proto.Unlocked_Towers();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<int> towers = obj.Towers;
                if (towers == null) {
                    towers = new List<int>();
                }
                if (reader.WireType != WireType.String) {
                    int fieldNumber = reader.FieldNumber;
                    do {
                        towers.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
                else {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                        towers.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
                continue;
            }
            if (obj == null) {
                Proto.Unlocked_Towers created = new Proto.Unlocked_Towers();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) {
            Proto.Unlocked_Towers created = new Proto.Unlocked_Towers();
            ProtoReader.NoteObject(created, reader);
            obj = created; }
        return obj;
    } private static void Write(Proto.UpdateInfo obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(Proto.UpdateInfo)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto.UpdateInfo), obj.GetType());
        }
        int isLeft = obj.IsLeft;
        if (isLeft != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(isLeft, writer); }
        Proto.Tower tower = obj.Tower;
        // One token variable is reused across all sub-items. This works because each StartSubItem
        // is closed by its own EndSubItem before the next one opens.
        SubItemToken token;
        if (tower != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            token = ProtoWriter.StartSubItem(tower, writer);
            Write(tower, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        Proto.Energy energy = obj.Energy;
        if (energy != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            token = ProtoWriter.StartSubItem(energy, writer);
            Write(energy, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        Proto.Wrath wrath = obj.Wrath;
        if (wrath != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            token = ProtoWriter.StartSubItem(wrath, writer);
            Write(wrath, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // ExchangeIndex, SkillState, AimValue and Emoji share the NullInt type, so only field
        // numbers 5, 7, 8 and 12 tell them apart. Renumbering any of them changes which member a
        // reader fills.
        Proto.NullInt exchangeIndex = obj.ExchangeIndex;
        if (exchangeIndex != null) {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            token = ProtoWriter.StartSubItem(exchangeIndex, writer);
            Write(exchangeIndex, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        Proto.Aim aimState = obj.AimState;
        if (aimState != null) {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            token = ProtoWriter.StartSubItem(aimState, writer);
            Write(aimState, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        Proto.NullInt skillState = obj.SkillState;
        if (skillState != null) {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            token = ProtoWriter.StartSubItem(skillState, writer);
            Write(skillState, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        Proto.NullInt aimValue = obj.AimValue;
        if (aimValue != null) {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            token = ProtoWriter.StartSubItem(aimValue, writer);
            Write(aimValue, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        Proto.HPGroup hpGroup = obj.HpGroup;
        if (hpGroup != null) {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            token = ProtoWriter.StartSubItem(hpGroup, writer);
            Write(hpGroup, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Every bonus becomes a separate field-10 entry in list order, and the same holds for each
        // BuffText under field 14 further down.
        List<Proto.Bonus> bonusList = obj.BonusList;
        if (bonusList != null) {
            foreach (Proto.Bonus bonus in bonusList) {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                token = ProtoWriter.StartSubItem(bonus, writer);
                Write(bonus, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        Proto.HitResult hitResult = obj.HitResult;
        if (hitResult != null) {
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            token = ProtoWriter.StartSubItem(hitResult, writer);
            Write(hitResult, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        Proto.NullInt emoji = obj.Emoji;
        if (emoji != null) {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            token = ProtoWriter.StartSubItem(emoji, writer);
            Write(emoji, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // The State sub-message goes out as field 13 and is skipped when it is null.
        Proto.State state = obj.state;
        if (state != null) {
            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
            token = ProtoWriter.StartSubItem(state, writer);
            Write(state, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        List<Proto.BuffText> texts = obj.Text;
        if (texts != null) {
            foreach (Proto.BuffText text in texts) {
                ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
                token = ProtoWriter.StartSubItem(text, writer);
                Write(text, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data is written last, after field 14, so any unknown fields follow all known
        // ones.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
