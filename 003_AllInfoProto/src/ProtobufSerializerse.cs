using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

sealed public partial class ProtobufSerializerse : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Maps each serialisable type to an integer key used by the model. It is static and shared by
    /// all instances.
    /// </summary>
    private static readonly Dictionary<System.Type, int> knownTypes;
    private static void Write(global::AllInfoProto.AllInfo obj, ProtoBuf.ProtoWriter writer) {
        // Only the exact AllInfo type is accepted. This writer knows only AllInfo's own fields, so
        // fields added by a subclass would be silently lost, and the library throws instead.
        if((object) ((object) obj).GetType() != (object) typeof (global::AllInfoProto.AllInfo)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::AllInfoProto.AllInfo), ((object) obj).GetType());
        }
        {
            string value = obj.OnlyCode;
            // Null and "" are both left off the wire. On read the property then keeps whatever
            // value the object already had, so "" and null cannot be told apart after a round
            // trip.
            if(value == null) {
            } else
        if(value != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            } else {
            }
        }
        {
            global::System.Int32 value = obj.ID;
            // Zero is not written. A reader fills the field with its default, which is only equal
            // when that default is 0. Example: ID 0 costs no bytes, while ID 300 costs 3 bytes:
            // header 0x10, then the varint 0xAC 0x02.
            if(value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                // Negative Int32 values are sign-extended to 64 bits as a varint. For example, -1
                // takes 10 bytes plus the header, so negative counters are costly on the wire.
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            } else {
            }
        }
        {
            string value = obj.Name;
            if(value == null) {
            } else
        if(value != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            } else {
            }
        }
        {
            global::System.Int32 value = obj.Isban;
            if(value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            } else {
            }
        }
        {
            global::System.Int32 value = obj.GoldCoin;
            // Example of the encoding: GoldCoin 300 is written as header 0x28 (field 5 shifted
            // left by 3, wire type 0), then 0xAC 0x02. 300 splits into the low 7 bits 0x2C with
            // the continuation bit set, giving 0xAC, followed by 2.
            if(value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            } else {
            }
        }
        {
            global::System.Int32 value = obj.Honor;
            if(value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            } else {
            }
        }
        {
            global::AllInfoProto.PlayerOwn value = obj.Own;
            if(value == null) {
            } else {
                // Sub-messages use wire type 2, so the header is one byte for field 7: 7 shifted
                // left by 3, or 2, gives 58. A null Own writes nothing, and an Own with no set
                // fields still writes a zero-length entry.
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.SubItem, writer);
                // StartSubItem reserves a length prefix that EndSubItem fills in once the nested
                // bytes are known. The two calls must wrap exactly the nested Write.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                // Overload resolution picks the Write for PlayerOwn, not this method, based on the
                // static type of value.
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AllInfoProto.Statistics value = obj.Statistics;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.SubItem, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AllInfoProto.Unlocked_Achievements value = obj.Achievements;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.SubItem, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AllInfoProto.Unlocked_Towers value = obj.Towers;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.SubItem, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AllInfoProto.Unlocked_Title value = obj.Titles;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.SubItem, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AllInfoProto.Last30usedHero value = obj.Last30useHero;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.SubItem, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AllInfoProto.FigthConfig value = obj.FightConfig;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.SubItem, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AllInfoProto.Title value = obj.Titlebean;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.SubItem, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AllInfoProto.PVEMessage value = obj.Pve;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.SubItem, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // Field numbers 16 and above need a two-byte header. For example, 16 shifted left by 3
            // is 128, which does not fit in one varint byte.
            global::System.Int32 value = obj.ADWatch;
            if(value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            } else {
            }
        }
        {
            global::System.Int64 value = obj.LastHttpOperateTime;
            // Timestamps are skipped only when exactly 0. Any other value, including negative
            // ones, is written as a 64-bit varint.
            if(value != 0L) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            } else {
            }
        }
        {
            global::System.Int64 value = obj.LastShopFlushedTime;
            if(value != 0L) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            } else {
            }
        }
        {
            global::AllInfoProto.Shop value = obj.Shops;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.SubItem, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AllInfoProto.BoxList value = obj.Blist;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.SubItem, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::System.Int64 value = obj.RegisterTime;
            if(value != 0L) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            } else {
            }
        }
        {
            global::System.Int64 value = obj.LastMailTime;
            if(value != 0L) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            } else {
            }
        }
        {
            string value = obj.IconPath;
            if(value == null) {
            } else
        if(value != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            } else {
            }
        }
        {
            global::AllInfoProto.PropEntry value = obj.Props;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.SubItem, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AllInfoProto.LimitEntry value = obj.limitMessge;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.SubItem, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::System.Int32 value = obj.Ruby;
            if(value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            } else {
            }
        }
        {
            global::AllInfoProto.Technologys value = obj.Technology;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.SubItem, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AllInfoProto.Timer value = obj.Timer;
            if(value == null) {
            } else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.SubItem, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) value, writer);
                Write(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data captured by Read is emitted after all known fields. Field order on the
        // wire does not matter to protobuf readers, so appending here is enough to round-trip
        // unknown fields.
        ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }
    /// <summary>
    /// Merges wire data into obj, or creates an instance when obj is null. A field that is absent
    /// on the wire leaves the current property value untouched, so reading into an existing object
    /// overlays it and does not reset it. The loop ends when ReadFieldHeader returns 0, which is
    /// the end of the stream or of the enclosing sub-item.
    /// </summary>
    private static global::AllInfoProto.AllInfo Read(global::AllInfoProto.AllInfo obj, ProtoBuf.ProtoReader reader) {
        int field;
        // A field number may repeat. Scalars then take the last value read, and sub-messages
        // merge.
        while((field = reader.ReadFieldHeader()) > 0) switch(field) {
    case 1:
        // The instance is created only when the first field arrives. Every case repeats this
        // because any field number may come first.
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            // The new object is registered with the reader before its fields are filled. This
            // keeps the reader's object tracking consistent if reference tracking is used.
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            string value;
            value = reader.ReadString();
            // A null string from the reader leaves the existing OnlyCode in place. An empty string
            // on the wire is assigned as "".
            if(value != null) {
                obj.OnlyCode = value;
            }
            break;
        }
    case 2:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::System.Int32 value;
            // Varint decoding. A value written by WriteInt32 as a negative number reads back to
            // the same negative value.
            value = reader.ReadInt32();
            obj.ID = value;
            break;
        }
    case 3:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            string value;
            value = reader.ReadString();
            if(value != null) {
                obj.Name = value;
            }
            break;
        }
    case 4:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::System.Int32 value;
            value = reader.ReadInt32();
            obj.Isban = value;
            break;
        }
    case 5:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::System.Int32 value;
            value = reader.ReadInt32();
            obj.GoldCoin = value;
            break;
        }
    case 6:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::System.Int32 value;
            value = reader.ReadInt32();
            obj.Honor = value;
            break;
        }
    case 7:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            // The current Own is passed in so a repeated field 7 merges into the same instance
            // instead of replacing it. If the property was null, Read creates one.
            global::AllInfoProto.PlayerOwn value = obj.Own;
            // StartSubItem limits the reader to this field's length prefix, so the nested Read
            // stops at the sub-message boundary. EndSubItem must be paired with the same token, or
            // the outer stream position is wrong.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.PlayerOwn result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            // Assigned only when non-null. The nested Read always returns an instance, so in
            // practice this always sets Own.
            if(value != null) {
                obj.Own = value;
            }
            break;
        }
    case 8:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::AllInfoProto.Statistics value = obj.Statistics;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.Statistics result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.Statistics = value;
            }
            break;
        }
    case 9:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::AllInfoProto.Unlocked_Achievements value = obj.Achievements;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.Unlocked_Achievements result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.Achievements = value;
            }
            break;
        }
    case 10:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::AllInfoProto.Unlocked_Towers value = obj.Towers;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.Unlocked_Towers result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.Towers = value;
            }
            break;
        }
    case 11:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::AllInfoProto.Unlocked_Title value = obj.Titles;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.Unlocked_Title result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.Titles = value;
            }
            break;
        }
    case 12:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::AllInfoProto.Last30usedHero value = obj.Last30useHero;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.Last30usedHero result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.Last30useHero = value;
            }
            break;
        }
    case 13:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::AllInfoProto.FigthConfig value = obj.FightConfig;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.FigthConfig result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.FightConfig = value;
            }
            break;
        }
    case 14:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::AllInfoProto.Title value = obj.Titlebean;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.Title result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.Titlebean = value;
            }
            break;
        }
    case 15:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::AllInfoProto.PVEMessage value = obj.Pve;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.PVEMessage result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.Pve = value;
            }
            break;
        }
    case 16:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::System.Int32 value;
            value = reader.ReadInt32();
            obj.ADWatch = value;
            break;
        }
    case 17:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::System.Int64 value;
            // Reads the 64-bit varint written for field 17. Values outside the Int32 range are
            // preserved.
            value = reader.ReadInt64();
            obj.LastHttpOperateTime = value;
            break;
        }
    case 18:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::System.Int64 value;
            value = reader.ReadInt64();
            obj.LastShopFlushedTime = value;
            break;
        }
    case 19:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::AllInfoProto.Shop value = obj.Shops;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.Shop result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            // result is never null, because the nested Read creates an instance when value was
            // null.
            value = result;
            if(value != null) {
                obj.Shops = value;
            }
            break;
        }
    case 20:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::AllInfoProto.BoxList value = obj.Blist;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.BoxList result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.Blist = value;
            }
            break;
        }
    case 21:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::System.Int64 value;
            value = reader.ReadInt64();
            obj.RegisterTime = value;
            break;
        }
    case 22:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::System.Int64 value;
            value = reader.ReadInt64();
            obj.LastMailTime = value;
            break;
        }
    case 23:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            string value;
            value = reader.ReadString();
            if(value != null) {
                obj.IconPath = value;
            }
            break;
        }
    case 24:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::AllInfoProto.PropEntry value = obj.Props;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.PropEntry result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.Props = value;
            }
            break;
        }
    case 25:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::AllInfoProto.LimitEntry value = obj.limitMessge;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.LimitEntry result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.limitMessge = value;
            }
            break;
        }
    case 26:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::System.Int32 value;
            value = reader.ReadInt32();
            obj.Ruby = value;
            break;
        }
    case 27:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::AllInfoProto.Technologys value = obj.Technology;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.Technologys result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.Technology = value;
            }
            break;
        }
    case 28:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        {
            global::AllInfoProto.Timer value = obj.Timer;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            global::AllInfoProto.Timer result = Read(value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            value = result;
            if(value != null) {
                obj.Timer = value;
            }
            break;
        }
    // Unrecognised field numbers go into obj's extension data instead of being skipped. The Write
    // above replays them, which keeps fields from a newer schema intact through a read and write
    // cycle. The object must exist first because the data is stored on it.
    default:
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        // The reader copies the raw field bytes, header included, so they can be replayed
        // unchanged by Write.
        reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
        break;
    }
        // An empty message, or a length-prefixed sub-item with zero bytes, never enters the
        // switch. It still yields a fresh instance here, so callers always get a non-null result.
        if(obj == null) {
            global::AllInfoProto.AllInfo created = new global::AllInfoProto.AllInfo();
            ProtoBuf.ProtoReader.NoteObject((object) created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a Box. NOTUSED and zero numeric fields are omitted, so a default Box serialises to
    /// nothing beyond its extension data.
    /// </summary>
    private static void Write(global::AllInfoProto.Box obj, ProtoBuf.ProtoWriter writer) {
        if((object) ((object) obj).GetType() != (object) typeof (global::AllInfoProto.Box)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::AllInfoProto.Box), ((object) obj).GetType());
        }
        {
            global::AllInfoProto.BoxStyle value = obj.Style;
            // NOTUSED is treated as the default and is not written. A reader that finds no field 1
            // leaves Style at its existing value.
            if(value != global::AllInfoProto.BoxStyle.NOTUSED) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                // Only declared BoxStyle members are written. Each member is encoded as its
                // underlying int value.
                switch(value) {
    case global::AllInfoProto.BoxStyle.NOTUSED:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.BOX_BRONZE:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.BOX_SILVER:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.BOX_GOLD:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.BOX_DIAMOND:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.BOX_DAILYNORMAL:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.BOX_DAILYLEGENDARY:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.BOX_EVENT:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.BOX_NORMAL:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.BOX_SKILL:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.BOX_LEGENDARY:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.BOX_ADVANCE:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.BOX_DAILYEX:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    case global::AllInfoProto.BoxStyle.BOX_TRIAL:
        ProtoBuf.ProtoWriter.WriteInt32(((int) (value)), writer);
        break;
    // A BoxStyle holding a number with no declared member, such as one produced by an int cast,
    // makes the writer throw here instead of emitting it.
    default:
        ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
        break;
    }
            } else {
            }
        }
        {
            global::System.Int64 value = obj.StartTime;
            // StartTime follows the same omit-if-zero rule as the other 64-bit fields. A Box with
            // StartTime 0 reads back with its default StartTime.
            if(value != 0L) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            } else {
            }
        }
        {
            global::System.Int32 value = obj.BoxLevel;
            if(value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            } else {
            }
        }
        {
            global::System.Int32 value = obj.Cost;
            if(value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            } else {
            }
        }
        {
            global::System.Int32 value = obj.BoxID;
            // BoxID 0 is not written, so 0 cannot be told apart from an absent id on the wire.
            if(value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            } else {
            }
        }
        // Unknown fields held on the Box are written after its known fields, as with AllInfo.
        ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }
}
