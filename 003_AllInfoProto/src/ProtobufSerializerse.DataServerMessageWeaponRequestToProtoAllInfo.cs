public sealed partial class ProtobufSerializerse : global::ProtoBuf.Meta.TypeModel {

    /// <summary>
    /// Loops over field headers until ReadFieldHeader returns 0, which marks the end of the message
    /// or of the enclosing sub-item. Each field is dispatched on its number. When a non-null obj is
    /// passed in, its fields are overwritten or appended in place, which gives protobuf merge
    /// semantics.
    /// </summary>
    private static DataServerMessage.WeaponRequest Read(DataServerMessage.WeaponRequest obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The instance is created only when the first field arrives. Creating it here lets a
            // caller-supplied object be reused, and NoteObject registers the new instance with the
            // reader.
            if (obj == null) {
                obj = new DataServerMessage.WeaponRequest();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            switch (field) {
                case 1:
                    // The enum overload only accepts raw values 0 to 3. Any other value is passed
                    // to the reader's enum exception.
                    obj.Code = Read(default(DataServerMessage.WeaponRequestCode), reader);
                    break;
                case 2:
                    obj.Target = reader.ReadInt64();
                    break;
                case 3: {
                    // Values from this occurrence of field 3 are appended to what is already in
                    // the list. Occurrences therefore accumulate: a packed block holding 5 and 7
                    // followed by a lone tag holding 9 yields [5, 7, 9].
                    System.Collections.Generic.List<long> values = obj.Values ?? new System.Collections.Generic.List<long>();
                    // The String wire type here means the packed form, where one length-delimited
                    // block holds back-to-back varints.
                    if (reader.WireType == global::ProtoBuf.WireType.String) {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue stays true while bytes remain inside the block, so this loop
                        // consumes exactly the block's length.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
                            values.Add(reader.ReadInt64());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } else {
                        // In the unpacked form each element has its own header. TryReadFieldHeader
                        // consumes the next header only if it carries the same field number.
                        // Otherwise it leaves the header for the outer loop, so consecutive tags
                        // are read in one pass.
                        int fieldNumber = reader.FieldNumber;
                        do {
                            values.Add(reader.ReadInt64());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                case 4: {
                    // The raw integer is range-checked before the cast. For example, 10 is passed
                    // to ThrowEnumException instead of becoming an undeclared HeroType value.
                    int hero = reader.ReadInt32();
                    if (hero < 0 || hero > 9) {
                        reader.ThrowEnumException(typeof(DataServerMessage.HeroType), hero);
                    }
                    obj.Hero = (DataServerMessage.HeroType)hero;
                    break;
                }
                case 5: {
                    // The same guard applies to Way with the range 0 to 6. A value of 7 goes to
                    // ThrowEnumException.
                    int way = reader.ReadInt32();
                    if (way < 0 || way > 6) {
                        reader.ThrowEnumException(typeof(DataServerMessage.UpWay), way);
                    }
                    obj.Way = (DataServerMessage.UpWay)way;
                    break;
                }
                case 6:
                    obj.GoodID = reader.ReadInt32();
                    break;
                case 7:
                    obj.UseNum = reader.ReadInt32();
                    break;
                case 8: {
                    // Field 8 follows the same packed-or-unpacked handling as field 3, but reads
                    // 32-bit values.
                    System.Collections.Generic.List<int> goods = obj.UseGoods ?? new System.Collections.Generic.List<int>();
                    if (reader.WireType == global::ProtoBuf.WireType.String) {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
                            goods.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } else {
                        int fieldNumber = reader.FieldNumber;
                        do {
                            goods.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                case 9: {
                    // Field 9 repeats that handling for UseNums.
                    System.Collections.Generic.List<int> nums = obj.UseNums ?? new System.Collections.Generic.List<int>();
                    if (reader.WireType == global::ProtoBuf.WireType.String) {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
                            nums.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } else {
                        int fieldNumber = reader.FieldNumber;
                        do {
                            nums.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                default:
                    // Unrecognised field numbers are copied into the extension data rather than
                    // dropped, so they can be carried along with the object.
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty payload has no field headers, so the loop body never runs. This step makes sure
        // a default instance is returned instead of null.
        if (obj == null) {
            obj = new DataServerMessage.WeaponRequest();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    private static void Write(DataServerMessage.WeaponRequestCode value, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value) {
            case DataServerMessage.WeaponRequestCode.Weapon_Default:
            case DataServerMessage.WeaponRequestCode.Weapon_Sell:
            case DataServerMessage.WeaponRequestCode.Weapon_Update:
            case DataServerMessage.WeaponRequestCode.Weapon_Thawing:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)value, writer);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// The value parameter is not read; its type only selects this overload. Raw values 0 to 3
    /// correspond to the four declared members, Nomal through Useless.
    /// </summary>
    private static DataServerMessage.WeaponRequestCode Read(DataServerMessage.WeaponRequestCode value, global::ProtoBuf.ProtoReader reader) {
        int raw = reader.ReadInt32();
        switch (raw) {
            case 0:
            case 1:
            case 2:
            case 3:
                return (DataServerMessage.WeaponRequestCode)raw;
        }
        reader.ThrowEnumException(typeof(DataServerMessage.WeaponRequestCode), raw);
        return default(DataServerMessage.WeaponRequestCode);
    }

    /// <summary>
    /// The exact-type check rejects subclasses, because this writer knows only Aim's own fields.
    /// Each field is written only when it is non-null or non-zero, so 0 for AimLineParam is omitted
    /// and still reads back as 0.
    /// </summary>
    private static void Write(Proto.Aim obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(Proto.Aim)) {
            ThrowUnexpectedSubtype(typeof(Proto.Aim), obj.GetType());
        }
        byte[] aimStart = obj.AimStart;
        // A null array is skipped entirely. An empty array is still written, as a zero-length
        // field 1.
        if (aimStart != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteBytes(aimStart, writer);
        }
        int aimLineParam = obj.AimLineParam;
        if (aimLineParam != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(aimLineParam, writer);
        }
        // Extension data is written after the declared fields, so unknown fields captured on read
        // go back out.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Follows the same lazy-create, dispatch-by-number and empty-payload fallback pattern as the
    /// WeaponRequest reader.
    /// </summary>
    private static Proto.Aim Read(Proto.Aim obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (obj == null) {
                obj = new Proto.Aim();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            switch (field) {
                case 1: {
                    // AppendBytes appends to the current AimStart rather than replacing it. Two
                    // occurrences of field 1 holding {1,2} and then {3} therefore give {1,2,3}.
                    byte[] bytes = global::ProtoBuf.ProtoReader.AppendBytes(obj.AimStart, reader);
                    if (bytes != null) {
                        obj.AimStart = bytes;
                    }
                    break;
                }
                case 2:
                    obj.AimLineParam = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) {
            obj = new Proto.Aim();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes fields in ascending field-number order. Strings are skipped when null or empty,
    /// integers when 0, and nested messages when null, which matches the defaults the getters fall
    /// back to. A round trip therefore preserves every value the properties can report.
    /// </summary>
    private static void Write(Proto.AllInfo obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(Proto.AllInfo)) {
            ThrowUnexpectedSubtype(typeof(Proto.AllInfo), obj.GetType());
        }
        string onlyCode = obj.OnlyCode;
        // Because the getter maps null to "", both null and "" produce no field 1 on the wire.
        if (!string.IsNullOrEmpty(onlyCode)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(onlyCode, writer);
        }
        int id = obj.ID;
        if (id != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        }
        string name = obj.Name;
        if (!string.IsNullOrEmpty(name)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
        int isban = obj.isban;
        if (isban != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(isban, writer);
        }
        int goldCoin = obj.GoldCoin;
        if (goldCoin != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(goldCoin, writer);
        }
        int honor = obj.Honor;
        if (honor != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(honor, writer);
        }
        // One token variable is shared by all nested writes. This works only because each
        // StartSubItem is closed by its EndSubItem before the next one begins.
        global::ProtoBuf.SubItemToken token;
        Proto.PlayerOwn own = obj.Own;
        if (own != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested Write, which supplies the
            // length-delimited field's length prefix. The header, start, write and end calls must
            // stay in this order.
            token = global::ProtoBuf.ProtoWriter.StartSubItem(own, writer);
            // Overload resolution on the static type PlayerOwn picks the matching Write. Each
            // nested block below relies on the same rule.
            Write(own, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        Proto.HeroDic statistics = obj.Statistics;
        if (statistics != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(statistics, writer);
            Write(statistics, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        Proto.Unlocked_Achievements achievements = obj.Unlocked_Achievements;
        if (achievements != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(achievements, writer);
            Write(achievements, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        Proto.Unlocked_Towers towers = obj.Unlocked_Towers;
        if (towers != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(towers, writer);
            Write(towers, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        Proto.Unlocked_Title unlockedTitle = obj.Unlocked_Title;
        if (unlockedTitle != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(unlockedTitle, writer);
            Write(unlockedTitle, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        Proto.Last30usedHero lastUsedHero = obj.Last30usedHero;
        if (lastUsedHero != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(lastUsedHero, writer);
            Write(lastUsedHero, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        Proto.HeroConfig heroConfig = obj.HeroConfig;
        if (heroConfig != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(heroConfig, writer);
            Write(heroConfig, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        Proto.FightConfig fightConfig = obj.FightConfig;
        if (fightConfig != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(fightConfig, writer);
            Write(fightConfig, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        Proto.Title title = obj.title;
        if (title != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(title, writer);
            Write(title, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        Proto.PVEMessage pve = obj.Pve;
        if (pve != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(pve, writer);
            Write(pve, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        int adWatch = obj.ADWatch;
        if (adWatch != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(adWatch, writer);
        }
        long lastHttpOperateTime = obj.LastHttpOperateTime;
        // The long fields are compared against 0L, so a timestamp of exactly 0 is not written and
        // reads back as 0.
        if (lastHttpOperateTime != 0L) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(lastHttpOperateTime, writer);
        }
        long lastShopFlushedTime = obj.LastShopFlushedTime;
        if (lastShopFlushedTime != 0L) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(lastShopFlushedTime, writer);
        }
        Proto.Shop shop = obj.Shoplist;
        if (shop != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(shop, writer);
            Write(shop, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        Proto.BoxList boxList = obj.blist;
        if (boxList != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(boxList, writer);
            Write(boxList, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // As in the Aim writer, extension data comes last, after field 21.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads the aggregate with the same loop and lazy creation. Nested messages are read inside
    /// StartSubItem and EndSubItem, so each one consumes exactly its own length-delimited block.
    /// </summary>
    private static Proto.AllInfo Read(Proto.AllInfo obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (obj == null) {
                obj = new Proto.AllInfo();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            // The token is declared once and reused by every nested case below.
            global::ProtoBuf.SubItemToken token;
            switch (field) {
                case 1: {
                    string onlyCode = reader.ReadString();
                    // The null check keeps a null from ReadString from overwriting OnlyCode. The
                    // same guard is used for Name.
                    if (onlyCode != null) {
                        obj.OnlyCode = onlyCode;
                    }
                    break;
                }
                case 2:
                    obj.ID = reader.ReadInt32();
                    break;
                case 3: {
                    string name = reader.ReadString();
                    if (name != null) {
                        obj.Name = name;
                    }
                    break;
                }
                case 4:
                    obj.isban = reader.ReadInt32();
                    break;
                case 5:
                    obj.GoldCoin = reader.ReadInt32();
                    break;
                case 6:
                    obj.Honor = reader.ReadInt32();
                    break;
                case 7: {
                    // The current value is passed into the nested Read, so a second occurrence of
                    // field 7 merges into the existing PlayerOwn instead of replacing it. The
                    // result is assigned back only when non-null. Every nested case below uses
                    // this pattern.
                    Proto.PlayerOwn own = obj.Own;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    own = Read(own, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (own != null) {
                        obj.Own = own;
                    }
                    break;
                }
                case 8: {
                    Proto.HeroDic statistics = obj.Statistics;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    statistics = Read(statistics, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (statistics != null) {
                        obj.Statistics = statistics;
                    }
                    break;
                }
                case 9: {
                    Proto.Unlocked_Achievements achievements = obj.Unlocked_Achievements;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    achievements = Read(achievements, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (achievements != null) {
                        obj.Unlocked_Achievements = achievements;
                    }
                    break;
                }
                case 10: {
                    Proto.Unlocked_Towers towers = obj.Unlocked_Towers;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    towers = Read(towers, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (towers != null) {
                        obj.Unlocked_Towers = towers;
                    }
                    break;
                }
                case 11: {
                    Proto.Unlocked_Title unlockedTitle = obj.Unlocked_Title;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    unlockedTitle = Read(unlockedTitle, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (unlockedTitle != null) {
                        obj.Unlocked_Title = unlockedTitle;
                    }
                    break;
                }
                case 12: {
                    Proto.Last30usedHero lastUsedHero = obj.Last30usedHero;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    lastUsedHero = Read(lastUsedHero, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (lastUsedHero != null) {
                        obj.Last30usedHero = lastUsedHero;
                    }
                    break;
                }
                case 13: {
                    Proto.HeroConfig heroConfig = obj.HeroConfig;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    heroConfig = Read(heroConfig, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (heroConfig != null) {
                        obj.HeroConfig = heroConfig;
                    }
                    break;
                }
                case 14: {
                    Proto.FightConfig fightConfig = obj.FightConfig;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    fightConfig = Read(fightConfig, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (fightConfig != null) {
                        obj.FightConfig = fightConfig;
                    }
                    break;
                }
                case 15: {
                    Proto.Title title = obj.title;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    title = Read(title, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (title != null) {
                        obj.title = title;
                    }
                    break;
                }
                case 16: {
                    Proto.PVEMessage pve = obj.Pve;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    pve = Read(pve, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (pve != null) {
                        obj.Pve = pve;
                    }
                    break;
                }
                case 17:
                    obj.ADWatch = reader.ReadInt32();
                    break;
                case 18:
                    // The 64-bit fields are read with ReadInt64, matching the WriteInt64 calls for
                    // fields 18 and 19.
                    obj.LastHttpOperateTime = reader.ReadInt64();
                    break;
                case 19:
                    obj.LastShopFlushedTime = reader.ReadInt64();
                    break;
                case 20: {
                    Proto.Shop shop = obj.Shoplist;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    shop = Read(shop, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (shop != null) {
                        obj.Shoplist = shop;
                    }
                    break;
                }
                case 21: {
                    Proto.BoxList boxList = obj.blist;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Field 21 is the last declared field. Anything numbered higher falls through
                    // to the default branch.
                    boxList = Read(boxList, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (boxList != null) {
                        obj.blist = boxList;
                    }
                    break;
                }
                default:
                    // Unknown fields in the aggregate are kept the same way as in the smaller
                    // messages.
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty AllInfo payload still yields a fresh instance, with all nested messages null
        // and all scalars at their defaults.
        if (obj == null) {
            obj = new Proto.AllInfo();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
}
