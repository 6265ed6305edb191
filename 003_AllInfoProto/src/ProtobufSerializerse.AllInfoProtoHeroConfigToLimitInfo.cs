/*
 * Reads and writes the hero, hero-type, limit and recent-hero messages of AllInfoProto in protobuf
 * wire format through protobuf-net's ProtoReader and ProtoWriter, as static Read/Write overloads
 * on the ProtobufSerializerse type model. Each message Read loops over field headers until
 * ReadFieldHeader returns zero, creates its object lazily, registers it with NoteObject and keeps
 * unknown fields as extension data. Each message Write rejects subclasses, emits fields in
 * field-number order and appends stored extension data at the end. Nested messages are framed with
 * StartSubItem/EndSubItem tokens and handed to the overload matching their static type. HeroType
 * travels as varints 0 to 9, and any other number or enum value goes to ThrowEnumException.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using TypeModel = ProtoBuf.Meta.TypeModel;

public sealed partial class ProtobufSerializerse : TypeModel
{
    /// <summary>
    /// Reads a HeroConfig body: field 1 into the int32 ID, field 2 into the int32 CurrentSkin and
    /// field 3 into the int64 CurrentWeapon. The caller must already have positioned the reader
    /// inside the message, for instance within a StartSubItem block. A non-null obj is updated in
    /// place rather than replaced.
    /// </summary>
    private static AllInfoProto.HeroConfig Read(AllInfoProto.HeroConfig obj, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns the next field number, or zero at the end of the message or
        // sub-item, and zero ends the loop. Fields may arrive in any order, and a scalar field
        // that appears twice simply overwrites the earlier value.
        while ((num= reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    // The object is created only when the first field arrives. NoteObject
                    // registers it with the reader before any field is set, so the reader's object
                    // tracking sees the same instance that is returned.
                    if (obj == null)
                        ProtoReader.NoteObject((object) (obj = new AllInfoProto.HeroConfig()), reader);
                    int num22 = reader.ReadInt32();
                    obj.ID = num22;
                    continue;
                case 2:
                    if (obj == null)
                        ProtoReader.NoteObject((object) (obj = new AllInfoProto.HeroConfig()), reader);
                    int num33 = reader.ReadInt32();
                    obj.CurrentSkin = num33;
                    continue;
                case 3:
                    if (obj == null)
                        ProtoReader.NoteObject((object) (obj = new AllInfoProto.HeroConfig()), reader);
                    // CurrentWeapon is 64-bit, so it is read with ReadInt64 rather than ReadInt32.
                    long num44 = reader.ReadInt64();
                    obj.CurrentWeapon = num44;
                    continue;
                default:
                    // Unknown field numbers are not dropped. AppendExtensionData copies the raw
                    // field into the object's extension store, so a later Write of the same object
                    // re-emits it through ProtoWriter.AppendExtensionData.
                    if (obj == null)
                        ProtoReader.NoteObject((object) (obj = new AllInfoProto.HeroConfig()), reader);
                    reader.AppendExtensionData(obj);
                    continue;
            }
        // An empty message yields no headers at all, and this still returns a new, registered
        // instance with default values instead of null.
        if (obj == null)
            ProtoReader.NoteObject((object) (obj = new AllInfoProto.HeroConfig()), reader);
        return obj;
    }

    /// <summary>
    /// Writes HerosConfig as repeated field 1, with one length-delimited entry per element of
    /// heros. A null list and an empty list both produce no field 1.
    /// </summary>
    private static void Write(AllInfoProto.HerosConfig obj, ProtoWriter dest)
    {
        // Only the exact type is handled. A subclass instance would carry members this code never
        // writes, so ThrowUnexpectedSubtype is called instead.
        if (obj.GetType() != typeof(AllInfoProto.HerosConfig))
            TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.HerosConfig), obj.GetType());
        var heros = obj.heros;
        if (heros != null)
            foreach (var herosConfig in heros)
            {
                // Each element gets its own header (tag byte 0x0A for field 1, wire type 2).
                // Elements are written unpacked, back to back, and the HerosConfig Read collects
                // them as a run.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // StartSubItem opens a length-prefixed block around the element's bytes, and
                // EndSubItem closes it with the same token. The pairs must stay balanced and
                // nested in order, or the length prefixes of the enclosing message come out wrong.
                SubItemToken token = ProtoWriter.StartSubItem(herosConfig, dest);
                Write(herosConfig, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        // Extension data captured during an earlier Read goes after the known fields, so unknown
        // fields survive a read-write round trip.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads HerosConfig, whose field 1 is a repeated HeroConfig sub-message decoded by the
    /// HeroConfig Read above.
    /// </summary>
    private static AllInfoProto.HerosConfig Read(AllInfoProto.HerosConfig obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (obj == null)
                        ProtoReader.NoteObject((object) (obj = new AllInfoProto.HerosConfig()), reader);
                    // When heros already holds a list, elements are appended to it, so reading
                    // into an existing object adds to its entries rather than replacing them.
                    var list = obj.heros ?? new List<AllInfoProto.HeroConfig>();
                    var fieldNumber = reader.FieldNumber;
                    // The do/while reads each consecutive entry with the same field number in one
                    // pass. TryReadFieldHeader consumes the next header only when it matches
                    // fieldNumber; otherwise it leaves the header for the outer ReadFieldHeader
                    // loop. For three heroes written back to back, one visit to case 1 reads all
                    // three.
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing null makes the HeroConfig Read build and register a new instance
                        // for each entry, so entries never share one object.
                        var herosConfig = Read((AllInfoProto.HeroConfig) null, reader);
                        // EndSubItem returns the reader to the enclosing message at the end of the
                        // element's length-delimited block.
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(herosConfig);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                default:
                    if (obj == null)
                        ProtoReader.NoteObject((object) (obj = new AllInfoProto.HerosConfig()), reader);
                    reader.AppendExtensionData(obj);
                    continue;
            }
        if (obj == null)
            ProtoReader.NoteObject((object) (obj = new AllInfoProto.HerosConfig()), reader);
        return obj;
    }

    /// <summary>
    /// Writes HeroTechnologys.ID as repeated field 1 in unpacked form, giving each int its own
    /// varint header. For example, IDs [3, 7] become the bytes 08 03 08 07.
    /// </summary>
    private static void Write(AllInfoProto.HeroTechnologys obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(AllInfoProto.HeroTechnologys))
            TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.HeroTechnologys), obj.GetType());
        var list1 = obj.ID;
        if (list1 != null)
            foreach (var num in list1)
            {
                // WireType.Variant selects varint encoding. Under the protobuf int32 rule, a
                // negative ID is sign-extended and takes ten bytes.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num, dest);
            }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads HeroTechnologys.ID and accepts both encodings of a repeated int32, so data from a
    /// writer that packs the field is read as well.
    /// </summary>
    private static AllInfoProto.HeroTechnologys Read(AllInfoProto.HeroTechnologys obj, ProtoReader reader)
    {
        int num1;
        while ((num1 = reader.ReadFieldHeader()) > 0)
            switch (num1)
            {
                case 1:
                    if (obj == null)
                        ProtoReader.NoteObject((object) (obj = new AllInfoProto.HeroTechnologys()), reader);
                    List<int> list = obj.ID ?? new List<int>();
                    // The wire type of the current header tells the two forms apart.
                    // Length-delimited (String) means packed; any other wire type is read as
                    // individual varints.
                    switch (reader.WireType)
                    {
                        default:
                            // In the unpacked form, as in HerosConfig, TryReadFieldHeader keeps
                            // reading while the next header is field 1 again.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(fieldNumber));
                            break;
                        // The packed form is one header, a length, then varints back to back, e.g.
                        // 0A 02 03 07 for [3, 7]. HasSubValue reports whether bytes remain inside
                        // the sub-item, and each ReadInt32 consumes one varint.
                        case WireType.String:
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                list.Add(reader.ReadInt32());
                            ProtoReader.EndSubItem(token, reader);
                            break;
                    }
                    continue;
                default:
                    if (obj == null)
                        ProtoReader.NoteObject((object) (obj = new AllInfoProto.HeroTechnologys()), reader);
                    reader.AppendExtensionData(obj);
                    continue;
            }
        if (obj == null)
            ProtoReader.NoteObject((object) (obj = new AllInfoProto.HeroTechnologys()), reader);
        return obj;
    }

    /// <summary>
    /// Writes a bare HeroType as field 1 with its wire number. The mapping, Sniper 0 through Qigong
    /// 9, must stay identical to the Read overload and to the switches in HeroZip and
    /// Last30usedHero, or values read back as a different hero.
    /// </summary>
    private static void Write(AllInfoProto.HeroType obj, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (obj)
        {
            case AllInfoProto.HeroType.Sniper:
                ProtoWriter.WriteInt32(0, dest);
                break;
            case AllInfoProto.HeroType.Revolver:
                ProtoWriter.WriteInt32(1, dest);
                break;
            case AllInfoProto.HeroType.Bazooka:
                ProtoWriter.WriteInt32(2, dest);
                break;
            case AllInfoProto.HeroType.Ninjia:
                ProtoWriter.WriteInt32(3, dest);
                break;
            case AllInfoProto.HeroType.Firemagic:
                ProtoWriter.WriteInt32(4, dest);
                break;
            case AllInfoProto.HeroType.Bowman:
                ProtoWriter.WriteInt32(5, dest);
                break;
            case AllInfoProto.HeroType.Police:
                ProtoWriter.WriteInt32(6, dest);
                break;
            case AllInfoProto.HeroType.Blackman:
                ProtoWriter.WriteInt32(7, dest);
                break;
            case AllInfoProto.HeroType.Clown:
                ProtoWriter.WriteInt32(8, dest);
                break;
            case AllInfoProto.HeroType.Qigong:
                ProtoWriter.WriteInt32(9, dest);
                break;
            // An enum value outside the ten named members, such as one cast from an arbitrary int,
            // has no wire number. It is passed to ThrowEnumException with the writer as context.
            default:
                ProtoWriter.ThrowEnumException(dest, (object) obj);
                break;
        }
    }

    /// <summary>
    /// Reads one HeroType varint at the reader's current position without reading a field header,
    /// so the caller must already have consumed the header.
    /// </summary>
    private static AllInfoProto.HeroType Read(AllInfoProto.HeroType nullable, ProtoReader reader)
    {
        AllInfoProto.HeroType nullable1 = default;
        int value = reader.ReadInt32();
        // Wire number 4, for example, maps to Firemagic. A number outside 0 to 9 goes to
        // ThrowEnumException with the enum type and the raw value.
        switch (value)
        {
            case 0:
                nullable1 = AllInfoProto.HeroType.Sniper;
                break;
            case 1:
                nullable1 = AllInfoProto.HeroType.Revolver;
                break;
            case 2:
                nullable1 = AllInfoProto.HeroType.Bazooka;
                break;
            case 3:
                nullable1 = AllInfoProto.HeroType.Ninjia;
                break;
            case 4:
                nullable1 = AllInfoProto.HeroType.Firemagic;
                break;
            case 5:
                nullable1 = AllInfoProto.HeroType.Bowman;
                break;
            case 6:
                nullable1 = AllInfoProto.HeroType.Police;
                break;
            case 7:
                nullable1 = AllInfoProto.HeroType.Blackman;
                break;
            case 8:
                nullable1 = AllInfoProto.HeroType.Clown;
                break;
            case 9:
                nullable1 = AllInfoProto.HeroType.Qigong;
                break;
            default:
                reader.ThrowEnumException(typeof(AllInfoProto.HeroType), value);
                break;
        }
        return nullable1;
    }

    /// <summary>
    /// Writes HeroZip with proto3-style defaults. Each field is emitted only when it differs from
    /// its default (Sniper for Hero, zero for the numbers), so a default value costs no bytes and
    /// reads back as the default because the field is absent.
    /// </summary>
    private static void Write(AllInfoProto.HeroZip obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(AllInfoProto.HeroZip))
            TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.HeroZip), obj.GetType());
        var hero = obj.Hero;
        // Sniper maps to wire number 0, the default, so it is not written here. A HeroZip with
        // Hero = Sniper and all numbers zero serializes to nothing but its extension data.
        if (hero != AllInfoProto.HeroType.Sniper)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            var nullable = hero;
            // Uses the same Sniper-to-Qigong mapping as the HeroType Write; for example, Hero =
            // Bazooka writes 08 02.
            switch (nullable)
            {
                case AllInfoProto.HeroType.Sniper:
                    ProtoWriter.WriteInt32(0, dest);
                    break;
                case AllInfoProto.HeroType.Revolver:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case AllInfoProto.HeroType.Bazooka:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                case AllInfoProto.HeroType.Ninjia:
                    ProtoWriter.WriteInt32(3, dest);
                    break;
                case AllInfoProto.HeroType.Firemagic:
                    ProtoWriter.WriteInt32(4, dest);
                    break;
                case AllInfoProto.HeroType.Bowman:
                    ProtoWriter.WriteInt32(5, dest);
                    break;
                case AllInfoProto.HeroType.Police:
                    ProtoWriter.WriteInt32(6, dest);
                    break;
                case AllInfoProto.HeroType.Blackman:
                    ProtoWriter.WriteInt32(7, dest);
                    break;
                case AllInfoProto.HeroType.Clown:
                    ProtoWriter.WriteInt32(8, dest);
                    break;
                case AllInfoProto.HeroType.Qigong:
                    ProtoWriter.WriteInt32(9, dest);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(dest, (object) nullable);
                    break;
            }
        }
        var skin = obj.Skin;
        if (skin != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(skin, dest);
        }
        var weapon = obj.Weapon;
        // Weapon is the only 64-bit field here, so it is compared with 0L and written with
        // WriteInt64. With Hero = Bazooka, Weapon = 5, Tower = 3 and the other fields zero, the
        // whole output is 08 02 18 05 28 03.
        if (weapon != 0L)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt64(weapon, dest);
        }
        var weaponSkin = obj.WeaponSkin;
        if (weaponSkin != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(weaponSkin, dest);
        }
        var tower = obj.Tower;
        if (tower != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tower, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads HeroZip fields 1 to 5 in any order. An absent field keeps whatever the object already
    /// holds, which on a new instance is its default.
    /// </summary>
    private static AllInfoProto.HeroZip Read(AllInfoProto.HeroZip obj, ProtoReader reader)
    {
        // Holds the decoded hero between the mapping switch and the assignment to Hero, and starts
        // as Sniper.
        AllInfoProto.HeroType nullable = default;
        int num1;
        while ((num1 = reader.ReadFieldHeader()) > 0)
            switch (num1)
            {
                case 1:
                    if (obj == null)
                        ProtoReader.NoteObject((object) (obj = new AllInfoProto.HeroZip()), reader);
                    int value = reader.ReadInt32();
                    // Inline copy of the HeroType mapping: wire value 3, for example, gives
                    // Ninjia, and a number outside 0 to 9 goes to ThrowEnumException.
                    switch (value)
                    {
                        case 0:
                            nullable = AllInfoProto.HeroType.Sniper;
                            break;
                        case 1:
                            nullable = AllInfoProto.HeroType.Revolver;
                            break;
                        case 2:
                            nullable = AllInfoProto.HeroType.Bazooka;
                            break;
                        case 3:
                            nullable = AllInfoProto.HeroType.Ninjia;
                            break;
                        case 4:
                            nullable = AllInfoProto.HeroType.Firemagic;
                            break;
                        case 5:
                            nullable = AllInfoProto.HeroType.Bowman;
                            break;
                        case 6:
                            nullable = AllInfoProto.HeroType.Police;
                            break;
                        case 7:
                            nullable = AllInfoProto.HeroType.Blackman;
                            break;
                        case 8:
                            nullable = AllInfoProto.HeroType.Clown;
                            break;
                        case 9:
                            nullable = AllInfoProto.HeroType.Qigong;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(AllInfoProto.HeroType), value);
                            break;
                    }
                    obj.Hero = nullable;
                    continue;
                case 2:
                    if (obj == null)
                        ProtoReader.NoteObject((object) (obj = new AllInfoProto.HeroZip()), reader);
                    int num22 = reader.ReadInt32();
                    obj.Skin = num22;
                    continue;
                case 3:
                    if (obj == null)
                        ProtoReader.NoteObject((object) (obj = new AllInfoProto.HeroZip()), reader);
                    // Field 3 is read with ReadInt64 to match WriteInt64 in the Write overload,
                    // since Weapon is a long.
                    long num32 = reader.ReadInt64();
                    obj.Weapon = num32;
                    continue;
                case 4:
                    if (obj == null)
                        ProtoReader.NoteObject((object) (obj = new AllInfoProto.HeroZip()), reader);
                    int num4 = reader.ReadInt32();
                    obj.WeaponSkin = num4;
                    continue;
                case 5:
                    if (obj == null)
                        ProtoReader.NoteObject((object) (obj = new AllInfoProto.HeroZip()), reader);
                    int num5 = reader.ReadInt32();
                    obj.Tower = num5;
                    continue;
                default:
                    if (obj == null)
                        ProtoReader.NoteObject((object) (obj = new AllInfoProto.HeroZip()), reader);
                    reader.AppendExtensionData(obj);
                    continue;
            }
        if (obj == null)
            ProtoReader.NoteObject((object) (obj = new AllInfoProto.HeroZip()), reader);
        return obj;
    }

    /// <summary>
    /// Writes Last30usedHero as repeated enum field 1 in unpacked form, one header per entry in
    /// list order, so duplicates and ordering are kept. For example, [Revolver, Clown] becomes 08
    /// 01 08 08.
    /// </summary>
    private static void Write(AllInfoProto.Last30usedHero obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(AllInfoProto.Last30usedHero))
            TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.Last30usedHero), obj.GetType());
        var last30useHero = obj.Last30useHero;
        if (last30useHero != null)
            foreach (AllInfoProto.HeroType nullable in last30useHero)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                // Uses the same ten-value mapping as the HeroType Write. Unlike in HeroZip, Sniper
                // is written here as 0, so each list entry appears on the wire and the count and
                // positions are kept.
                switch (nullable)
                {
                    case AllInfoProto.HeroType.Sniper:
                        ProtoWriter.WriteInt32(0, dest);
                        break;
                    case AllInfoProto.HeroType.Revolver:
                        ProtoWriter.WriteInt32(1, dest);
                        break;
                    case AllInfoProto.HeroType.Bazooka:
                        ProtoWriter.WriteInt32(2, dest);
                        break;
                    case AllInfoProto.HeroType.Ninjia:
                        ProtoWriter.WriteInt32(3, dest);
                        break;
                    case AllInfoProto.HeroType.Firemagic:
                        ProtoWriter.WriteInt32(4, dest);
                        break;
                    case AllInfoProto.HeroType.Bowman:
                        ProtoWriter.WriteInt32(5, dest);
                        break;
                    case AllInfoProto.HeroType.Police:
                        ProtoWriter.WriteInt32(6, dest);
                        break;
                    case AllInfoProto.HeroType.Blackman:
                        ProtoWriter.WriteInt32(7, dest);
                        break;
                    case AllInfoProto.HeroType.Clown:
                        ProtoWriter.WriteInt32(8, dest);
                        break;
                    case AllInfoProto.HeroType.Qigong:
                        ProtoWriter.WriteInt32(9, dest);
                        break;
                    default:
                        ProtoWriter.ThrowEnumException(dest, (object) nullable);
                        break;
                }
            }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads the Last30useHero list and accepts both the unpacked form written above and the packed
    /// form, mapping each wire number back to a HeroType.
    /// </summary>
    private static AllInfoProto.Last30usedHero Read(AllInfoProto.Last30usedHero obj, ProtoReader reader)
    {
        // Shared by both branches below. Each mapped value from 0 to 9 overwrites it before the
        // Add.
        AllInfoProto.HeroType nullable1 = default;
        int num1;
        while ((num1 = reader.ReadFieldHeader()) > 0)
            switch (num1)
            {
                case 1:
                    if (obj == null)
                        ProtoReader.NoteObject((object) (obj = new AllInfoProto.Last30usedHero()), reader);
                    List<AllInfoProto.HeroType> list = obj.Last30useHero ?? new List<AllInfoProto.HeroType>();
                    int value;
                    // Length-delimited means packed, e.g. 0A 02 01 08 for [Revolver, Clown]; any
                    // other wire type is read as one varint per header.
                    switch (reader.WireType)
                    {
                        default:
                            // In the unpacked form, entries are read while the next header is
                            // field 1 again; each is mapped (5 becomes Bowman, for example) and
                            // then appended.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                value = reader.ReadInt32();
                                switch (value)
                                {
                                    case 0:
                                        nullable1 = AllInfoProto.HeroType.Sniper;
                                        break;
                                    case 1:
                                        nullable1 = AllInfoProto.HeroType.Revolver;
                                        break;
                                    case 2:
                                        nullable1 = AllInfoProto.HeroType.Bazooka;
                                        break;
                                    case 3:
                                        nullable1 = AllInfoProto.HeroType.Ninjia;
                                        break;
                                    case 4:
                                        nullable1 = AllInfoProto.HeroType.Firemagic;
                                        break;
                                    case 5:
                                        nullable1 = AllInfoProto.HeroType.Bowman;
                                        break;
                                    case 6:
                                        nullable1 = AllInfoProto.HeroType.Police;
                                        break;
                                    case 7:
                                        nullable1 = AllInfoProto.HeroType.Blackman;
                                        break;
                                    case 8:
                                        nullable1 = AllInfoProto.HeroType.Clown;
                                        break;
                                    case 9:
                                        nullable1 = AllInfoProto.HeroType.Qigong;
                                        break;
                                    default:
                                        reader.ThrowEnumException(typeof(AllInfoProto.HeroType), value);
                                        break;
                                }
                                list.Add(nullable1);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                            break;
                        case WireType.String:
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // In the packed form, varints are decoded until the sub-item's length
                            // is used up, and then EndSubItem returns to the enclosing message.
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                value = reader.ReadInt32();
                                switch (value)
                                {
                                    case 0:
                                        nullable1 = AllInfoProto.HeroType.Sniper;
                                        break;
                                    case 1:
                                        nullable1 = AllInfoProto.HeroType.Revolver;
                                        break;
                                    case 2:
                                        nullable1 = AllInfoProto.HeroType.Bazooka;
                                        break;
                                    case 3:
                                        nullable1 = AllInfoProto.HeroType.Ninjia;
                                        break;
                                    case 4:
                                        nullable1 = AllInfoProto.HeroType.Firemagic;
                                        break;
                                    case 5:
                                        nullable1 = AllInfoProto.HeroType.Bowman;
                                        break;
                                    case 6:
                                        nullable1 = AllInfoProto.HeroType.Police;
                                        break;
                                    case 7:
                                        nullable1 = AllInfoProto.HeroType.Blackman;
                                        break;
                                    case 8:
                                        nullable1 = AllInfoProto.HeroType.Clown;
                                        break;
                                    case 9:
                                        nullable1 = AllInfoProto.HeroType.Qigong;
                                        break;
                                    default:
                                        reader.ThrowEnumException(typeof(AllInfoProto.HeroType), value);
                                        break;
                                }
                                list.Add(nullable1);
                            }
                            ProtoReader.EndSubItem(token, reader);
                            break;
                    }
                    continue;
                default:
                    if (obj == null)
                        ProtoReader.NoteObject((object) (obj = new AllInfoProto.Last30usedHero()), reader);
                    reader.AppendExtensionData(obj);
                    continue;
            }
        if (obj == null)
            ProtoReader.NoteObject((object) (obj = new AllInfoProto.Last30usedHero()), reader);
        return obj;
    }

    /// <summary>
    /// Writes LimitEntry.limitMessge as repeated field 1, framing each LimitMessgeEntry as its own
    /// length-delimited sub-message. A null collection writes no field 1 at all.
    /// </summary>
    private static void Write(AllInfoProto.LimitEntry obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(AllInfoProto.LimitEntry))
            TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.LimitEntry), obj.GetType());
        var limitMessge = obj.limitMessge;
        if (limitMessge != null)
            foreach (var limitEntryLimitMessgeEntry in limitMessge)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(limitEntryLimitMessgeEntry, dest);
                Write(limitEntryLimitMessgeEntry, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads LimitEntry: each field 1 entry is decoded into a new LimitMessgeEntry by the overload
    /// below and appended in wire order. Entries with equal keys stay separate, since nothing here
    /// compares keys.
    /// </summary>
    private static AllInfoProto.LimitEntry Read(AllInfoProto.LimitEntry obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (obj == null)
                        ProtoReader.NoteObject((object) (obj = new AllInfoProto.LimitEntry()), reader);
                    var list = obj.limitMessge ?? new List<AllInfoProto.LimitEntry.LimitMessgeEntry>();
                    var fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        var limitMessgeEntry = Read((AllInfoProto.LimitEntry.LimitMessgeEntry) null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(limitMessgeEntry);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                default:
                    if (obj == null)
                        ProtoReader.NoteObject((object) (obj = new AllInfoProto.LimitEntry()), reader);
                    reader.AppendExtensionData(obj);
                    continue;
            }
        if (obj == null)
            ProtoReader.NoteObject((object) (obj = new AllInfoProto.LimitEntry()), reader);
        return obj;
    }

    /// <summary>
    /// Writes one key/value entry. The int32 key goes in field 1 and is skipped when zero; value
    /// goes in field 2 as a length-delimited sub-message, is skipped when null, and is encoded by
    /// the Write overload for its static type.
    /// </summary>
    private static void Write(AllInfoProto.LimitEntry.LimitMessgeEntry obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(AllInfoProto.LimitEntry.LimitMessgeEntry))
            TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.LimitEntry.LimitMessgeEntry), obj.GetType());
        var key = obj.key;
        if (key != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(key, dest);
        }
        var limitMessage = obj.value;
        if (limitMessage != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(limitMessage, dest);
            Write(limitMessage, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads one key/value entry. A new entry with no field 1 keeps key 0, the same value a zero
    /// key produces, since the Write overload omits zero.
    /// </summary>
    private static AllInfoProto.LimitEntry.LimitMessgeEntry Read(AllInfoProto.LimitEntry.LimitMessgeEntry obj,
        ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (obj == null)
                        ProtoReader.NoteObject((object) (obj = new AllInfoProto.LimitEntry.LimitMessgeEntry()), reader);
                    var num22 = reader.ReadInt32();
                    obj.key = num22;
                    continue;
                case 2:
                    if (obj == null)
                        ProtoReader.NoteObject((object) (obj = new AllInfoProto.LimitEntry.LimitMessgeEntry()), reader);
                    // The current value is handed to the nested Read, so that Read receives any
                    // existing instance to update rather than always starting from null.
                    var limitMessage = obj.value;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    var limitMessage2 = Read(limitMessage, reader);
                    ProtoReader.EndSubItem(token, reader);
                    var limitMessage3 = limitMessage2;
                    // A null result from the nested Read leaves the value already stored in the
                    // entry in place.
                    if (limitMessage3 == null) 
                        continue;
                    
                    obj.value = limitMessage3;
                    continue;
                default:
                    if (obj == null)
                        ProtoReader.NoteObject((object) (obj = new AllInfoProto.LimitEntry.LimitMessgeEntry()), reader);
                    reader.AppendExtensionData(obj);
                    continue;
            }
        if (obj == null)
            ProtoReader.NoteObject((object) (obj = new AllInfoProto.LimitEntry.LimitMessgeEntry()), reader);
        return obj;
    }

    /// <summary>
    /// Writes LimitInfo with ID as field 1 and LimitNum as field 2, each an int32 omitted when
    /// zero. For example, ID = 12 and LimitNum = 0 give just 08 0C.
    /// </summary>
    private static void Write(AllInfoProto.LimitInfo obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(AllInfoProto.LimitInfo))
            TypeModel.ThrowUnexpectedSubtype(typeof(AllInfoProto.LimitInfo), obj.GetType());
        var id = obj.ID;
        if (id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(id, dest);
        }
        var limitNum = obj.LimitNum;
        if (limitNum != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(limitNum, dest);
        }
        // Extension data from an earlier Read follows the two known fields.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
}
