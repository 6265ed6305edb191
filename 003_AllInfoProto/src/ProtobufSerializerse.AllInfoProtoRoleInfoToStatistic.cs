/*
 * Encodes and decodes RoleInfo, its weapon entries, the shop types and Statistic in protobuf wire
 * format by calling ProtoReader and ProtoWriter directly, with one Read and one Write overload per
 * type picked by the static type of the first argument. Each Read loops over field headers until
 * the reader returns zero, creates its instance lazily on the first field and registers it with
 * NoteObject, and passes unknown field numbers to AppendExtensionData so a later Write can emit
 * them again. Each Write rejects subclasses, skips fields that hold their default value, and ends
 * by appending stored extension data. Nested messages are always bracketed by StartSubItem and
 * EndSubItem with the child overload called in between, so reading and writing recurse along the
 * nesting Shop, ShopsEntry, Shop_Page, ShopThing and RoleInfo, WeaponInfoEntry, Weapon.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using AllInfoProto;

    public sealed partial class ProtobufSerializerse : TypeModel
    {
        /// <summary>
        /// Decodes a RoleInfo from the current message or sub-item, merging into the instance
        /// passed in or creating one when it is null. Scalar fields overwrite what is there, while
        /// repeated fields add items. The result is never null, because an empty message still
        /// produces a new, registered RoleInfo at the end.
        /// </summary>
        private static RoleInfo Read(RoleInfo instance, ProtoReader source)
        {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item,
            // and that is what ends the loop. Most iterations handle one header, but the repeated
            // fields below may consume several consecutive headers.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // The instance is created only when a field actually arrives, and
                        // NoteObject registers it with the reader before any nested message is
                        // read, so the parent is known to the reader before its children.
                        if(instance == null) ProtoReader.NoteObject(instance = new RoleInfo(), source);
                        int heroId = source.ReadInt32();
                        // The wire number is mapped member by member rather than cast. 0 to 9 give
                        // the ten HeroType members in this order, so 3 yields Ninjia. Any other
                        // number, negatives included, goes to ThrowEnumException and the read
                        // fails.
                        switch (heroId)
                        {
                            case 0: instance.ID = HeroType.Sniper; break;
                            case 1: instance.ID = HeroType.Revolver; break;
                            case 2: instance.ID = HeroType.Bazooka; break;
                            case 3: instance.ID = HeroType.Ninjia; break;
                            case 4: instance.ID = HeroType.Firemagic; break;
                            case 5: instance.ID = HeroType.Bowman; break;
                            case 6: instance.ID = HeroType.Police; break;
                            case 7: instance.ID = HeroType.Blackman; break;
                            case 8: instance.ID = HeroType.Clown; break;
                            case 9: instance.ID = HeroType.Qigong; break;
                            default: source.ThrowEnumException(typeof (HeroType), heroId); break;
                        }
                        break;
                    case 2:
                        if(instance == null) ProtoReader.NoteObject(instance = new RoleInfo(), source);
                        // CurrentSkin is a 32-bit varint, while CurrentWeapon below is read as
                        // 64-bit, so the two fields have different ranges.
                        int num3 = source.ReadInt32();
                        instance.CurrentSkin = num3;
                        break;
                    case 3:
                        if(instance == null) ProtoReader.NoteObject(instance = new RoleInfo(), source);
                        long num4 = source.ReadInt64();
                        instance.CurrentWeapon = num4;
                        break;
                    case 4:
                        if(instance == null) ProtoReader.NoteObject(instance = new RoleInfo(), source);
                        // Decoded skins are added after any items the SkinInfo list already holds,
                        // so a field 4 that arrives in several runs accumulates instead of
                        // replacing earlier values.
                        List<int> list1 = instance.SkinInfo;
                        if(list1 == null) list1 = new List<int>();
                        // Field 4 may be sent packed or unpacked. A String wire type means packed:
                        // one length-prefixed block of varints, read until HasSubValue reports the
                        // block used up. For example, the bytes 22 03 01 02 03 are the header for
                        // field 4 with length 3, followed by the values 1, 2 and 3.
                        if(source.WireType == ProtoBuf.WireType.String)
                        {
                            // The sub-item token bounds the packed block. EndSubItem must get the
                            // same token after the loop, so that reading resumes in the outer
                            // message.
                            SubItemToken stkRef = ProtoReader.StartSubItem(source);
                            while(ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                                list1.Add(source.ReadInt32());
                            ProtoReader.EndSubItem(stkRef, source);
                        } else
                        {
                            // In the unpacked form each item has its own header. The first value
                            // uses the header already consumed. TryReadFieldHeader then takes the
                            // next header only if it is also field 4, so a run of consecutive
                            // items is read here and any other header is left for the outer loop.
                            int arrFldNum = source.FieldNumber;
                            do
                            {
                                list1.Add(source.ReadInt32());
                            } while(source.TryReadFieldHeader(arrFldNum));
                        }
                        break;
                    case 5:
                        if(instance == null) ProtoReader.NoteObject(instance = new RoleInfo(), source);
                        // IsLock arrives as a varint read as a boolean. When the field is absent,
                        // IsLock keeps whatever value the instance already had.
                        bool flag1 = source.ReadBoolean();
                        instance.IsLock = flag1;
                        break;
                    case 6:
                        if(instance == null) ProtoReader.NoteObject(instance = new RoleInfo(), source);
                        // WeaponInfo items are always length-delimited sub-messages, so unlike
                        // field 4 there is no packed branch. New entries are added after any
                        // already in the list.
                        List<RoleInfo.WeaponInfoEntry> list2 = instance.WeaponInfo;
                        if(list2 == null) list2 = new List<RoleInfo.WeaponInfoEntry>();
                        // num5 keeps field number 6 so that consecutive entries can be read in one
                        // pass, in the same way as the unpacked skins.
                        int num5 = source.FieldNumber;
                        do
                        {
                            List<RoleInfo.WeaponInfoEntry> list3 = list2;
                            SubItemToken stkRef = ProtoReader.StartSubItem(source);
                            // Passing null makes the entry reader build a fresh WeaponInfoEntry
                            // for every element, so two entries with the same key become two list
                            // items and do not merge.
                            RoleInfo.WeaponInfoEntry weaponInfoEntry = Read((RoleInfo.WeaponInfoEntry)null, source);
                            ProtoReader.EndSubItem(stkRef, source);
                            list3.Add(weaponInfoEntry);
                        } while(source.TryReadFieldHeader(num5));
                        break;
                    default:
                        // An unknown field number is stored as extension data on the instance. The
                        // instance must exist first because the data is attached to it.
                        if(instance == null) ProtoReader.NoteObject(instance = new RoleInfo(), source);
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // This line is reached with a null instance only when the message had no fields at
            // all.
            if(instance == null) ProtoReader.NoteObject(instance = new RoleInfo(), source);
            return instance;
        }

        /// <summary>
        /// Writes the body of one weapon entry: key as varint field 1 and value as sub-message
        /// field 2, the layout protobuf uses for a map entry. This method writes no outer header,
        /// so the field header and the sub-item around the entry are up to the caller. Calling it
        /// with null fails at GetType.
        /// </summary>
        private static void Write(RoleInfo.WeaponInfoEntry instance, ProtoWriter dest)
        {
            Type type = instance.GetType();
            // Only the exact WeaponInfoEntry type is written. Any subclass is refused through
            // ThrowUnexpectedSubtype.
            if (type != typeof (RoleInfo.WeaponInfoEntry)) TypeModel.ThrowUnexpectedSubtype(typeof (RoleInfo.WeaponInfoEntry), type);
            long num = instance.key;
            // A key of 0 is left out entirely, so on reading the key keeps whatever value a new
            // entry starts with.
            if (num != 0L)
            {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt64(num, dest);
            }
            // A null value writes nothing for field 2.
            Weapon obj = instance.value;
            if (obj != null)
            {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                // StartSubItem opens a length-delimited block, the Weapon overload writes the
                // body, and EndSubItem completes the length. These three calls must stay in this
                // order and must be paired.
                SubItemToken token1 = ProtoWriter.StartSubItem(obj, dest);
                Write(obj, dest);
                ProtoWriter.EndSubItem(token1, dest);
            }
            // Unknown fields that were captured when this entry was read are written after the
            // known ones.
            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes one weapon entry. It is normally called with null from the RoleInfo reader, so
        /// each call normally returns a new entry.
        /// </summary>
        private static RoleInfo.WeaponInfoEntry Read(RoleInfo.WeaponInfoEntry instance, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null) ProtoReader.NoteObject(instance = new RoleInfo.WeaponInfoEntry(), source);
                        long num1 = source.ReadInt64();
                        instance.key = num1;
                        break;
                    case 2:
                        if (instance == null) ProtoReader.NoteObject(instance = new RoleInfo.WeaponInfoEntry(), source);
                        // The current value is passed to the Weapon reader, so if field 2 appears
                        // twice the second occurrence merges into the same Weapon instead of
                        // replacing it.
                        Weapon skin1 = instance.value;
                        SubItemToken token1 = ProtoReader.StartSubItem(source);
                        Weapon skin2 = Read(skin1, source);
                        ProtoReader.EndSubItem(token1, source);
                        Weapon skin3 = skin2;
                        // The reader's result is stored only when it is non-null, so an existing
                        // value is never cleared here.
                        if (skin3 != null)
                        {
                            instance.value = skin3;
                            break;
                        }
                        break;
                    default:
                        if (instance == null) ProtoReader.NoteObject(instance = new RoleInfo.WeaponInfoEntry(), source);
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // If the entry was empty on the wire, a new default entry is still returned.
            if (instance == null) ProtoReader.NoteObject(instance = new RoleInfo.WeaponInfoEntry(), source);
            return instance;
        }


        /// <summary>
        /// Writes each ShopsEntry as its own field 1 sub-message, in list order. A null Shops list
        /// and an empty list both write nothing for field 1.
        /// </summary>
        private static void Write(Shop instance, ProtoWriter dest)
        {
            Type type = instance.GetType();
            if (type != typeof (Shop)) TypeModel.ThrowUnexpectedSubtype(typeof (Shop), type);
            List<Shop.ShopsEntry> list = instance.Shops;
            if (list != null)
            {
                foreach (Shop.ShopsEntry instance1 in list)
                {
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    SubItemToken token1 = ProtoWriter.StartSubItem(instance1, dest);
                    Write(instance1, dest);
                    ProtoWriter.EndSubItem(token1, dest);
                }
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes a Shop, adding every field 1 occurrence as a separate ShopsEntry after any
        /// entries already present.
        /// </summary>
        private static Shop Read(Shop instance, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null) ProtoReader.NoteObject(instance = new Shop(), source);
                        List<Shop.ShopsEntry> list1 = instance.Shops;
                        if (list1 == null) list1 = new List<Shop.ShopsEntry>();
                        // num1 holds field 1, so TryReadFieldHeader keeps reading entries only
                        // while the next header is again field 1.
                        int num1 = source.FieldNumber;
                        do
                        {
                            List<Shop.ShopsEntry> list2 = list1;
                            SubItemToken token1 = ProtoReader.StartSubItem(source);
                            // Each element is read into a new ShopsEntry. A key that appears twice
                            // therefore produces two entries rather than an overwrite.
                            Shop.ShopsEntry shopsEntry = Read((Shop.ShopsEntry)null, source);
                            ProtoReader.EndSubItem(token1, source);
                            list2.Add(shopsEntry);
                            continue;
                        } while (source.TryReadFieldHeader(num1));
                        break;
                    default:
                        if (instance == null) ProtoReader.NoteObject(instance = new Shop(), source);
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // A Shop with no fields on the wire still comes back as a new, registered instance.
            if (instance == null) ProtoReader.NoteObject(instance = new Shop(), source);
            return instance;
        }


        /// <summary>
        /// Writes the page's ShopThing items, each as its own field 1 sub-message in list order. A
        /// null thing list writes nothing for field 1.
        /// </summary>
        private static void Write(Shop_Page instance, ProtoWriter dest)
        {
            Type type = instance.GetType();
            if (type != typeof (Shop_Page)) TypeModel.ThrowUnexpectedSubtype(typeof (Shop_Page), type);
            List<ShopThing> list = instance.thing;
            if (list != null)
            {
                foreach (ShopThing instance1 in list)
                {
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    SubItemToken token1 = ProtoWriter.StartSubItem(instance1, dest);
                    Write(instance1, dest);
                    ProtoWriter.EndSubItem(token1, dest);
                }
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes a Shop_Page, appending every field 1 occurrence as a new ShopThing after any
        /// items already in the thing list.
        /// </summary>
        private static Shop_Page Read(Shop_Page instance, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null) ProtoReader.NoteObject(instance = new Shop_Page(), source);
                        List<ShopThing> list1 = instance.thing;
                        if (list1 == null) list1 = new List<ShopThing>();
                        int num1 = source.FieldNumber;
                        do
                        {
                            List<ShopThing> list2 = list1;
                            SubItemToken token1 = ProtoReader.StartSubItem(source);
                            // Passing null gives each item its own ShopThing, so repeated IDs stay
                            // as separate items.
                            ShopThing shopThing = Read((ShopThing)null, source);
                            ProtoReader.EndSubItem(token1, source);
                            list2.Add(shopThing);
                            continue;
                        } while (source.TryReadFieldHeader(num1));
                        break;
                    default:
                        if (instance == null) ProtoReader.NoteObject(instance = new Shop_Page(), source);
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if (instance == null) ProtoReader.NoteObject(instance = new Shop_Page(), source);
            return instance;
        }


        /// <summary>
        /// Writes the body of one shop entry: an int32 key as field 1 when it is nonzero, and its
        /// Shop_Page as sub-message field 2 when it is non-null.
        /// </summary>
        private static void Write(Shop.ShopsEntry instance, ProtoWriter dest)
        {
            Type type = instance.GetType();
            if (type != typeof (Shop.ShopsEntry)) TypeModel.ThrowUnexpectedSubtype(typeof (Shop.ShopsEntry), type);
            int num = instance.key;
            // A key of 0 is omitted, just like a zero key in weapon entries.
            if (num != 0)
            {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(num, dest);
            }
            Shop_Page obj = instance.value;
            if (obj != null)
            {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                // The page is written between StartSubItem and EndSubItem, so it travels with its
                // length and can hold any number of ShopThing items.
                SubItemToken token1 = ProtoWriter.StartSubItem(obj, dest);
                Write(obj, dest);
                ProtoWriter.EndSubItem(token1, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes one shop entry. Field 2 is passed the current page, so a second occurrence
        /// merges its things into the same Shop_Page.
        /// </summary>
        private static Shop.ShopsEntry Read(Shop.ShopsEntry instance, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null) ProtoReader.NoteObject(instance = new Shop.ShopsEntry(), source);
                        int num1 = source.ReadInt32();
                        instance.key = num1;
                        break;
                    case 2:
                        if (instance == null) ProtoReader.NoteObject(instance = new Shop.ShopsEntry(), source);
                        Shop_Page skin1 = instance.value;
                        SubItemToken token1 = ProtoReader.StartSubItem(source);
                        // The existing value is handed to the Shop_Page reader, which adds to that
                        // page's thing list instead of starting a new one.
                        Shop_Page skin2 = Read(skin1, source);
                        ProtoReader.EndSubItem(token1, source);
                        Shop_Page skin3 = skin2;
                        if (skin3 != null)
                        {
                            instance.value = skin3;
                            break;
                        }
                        break;
                    default:
                        if (instance == null) ProtoReader.NoteObject(instance = new Shop.ShopsEntry(), source);
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // An empty entry still comes back as a new instance with default key and value.
            if (instance == null) ProtoReader.NoteObject(instance = new Shop.ShopsEntry(), source);
            return instance;
        }

        /// <summary>
        /// Writes up to seven ShopThing fields, ID, Kind, Probability, Num, Price, Page and Value
        /// as fields 1 to 7, followed by any extension data. Each field is skipped when it holds
        /// its zero or null default.
        /// </summary>
        private static void Write(ShopThing instance, ProtoWriter dest)
        {
            Type type = instance.GetType();
            if (type != typeof (ShopThing)) TypeModel.ThrowUnexpectedSubtype(typeof (ShopThing), type);
            int num1 = instance.ID;
            if (num1 != 0)
            {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(num1, dest);
            }
            PropKind k = instance.Kind;
            // PROP is wire value 0, so like the zero integers it is not written at all.
            if (k != PropKind.PROP)
            {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                // Each member is written as an explicit number rather than its underlying value.
                // SKIN goes out as 7 and RUBY as 17. A value outside the listed members, such as
                // one cast from an integer, reaches ThrowEnumException after the field header has
                // already been written.
                switch (k)
                {
                    case PropKind.PROP:
                        ProtoWriter.WriteInt32(0, dest);
                        break;
                    case PropKind.FAME:
                        ProtoWriter.WriteInt32(1, dest);
                        break;
                    case PropKind.BOX:
                        ProtoWriter.WriteInt32(2, dest);
                        break;
                    case PropKind.HERO:
                        ProtoWriter.WriteInt32(3, dest);
                        break;
                    case PropKind.TOWER:
                        ProtoWriter.WriteInt32(4, dest);
                        break;
                    case PropKind.SUPPLY:
                        ProtoWriter.WriteInt32(5, dest);
                        break;
                    case PropKind.COLORING:
                        ProtoWriter.WriteInt32(6, dest);
                        break;
                    case PropKind.SKIN:
                        ProtoWriter.WriteInt32(7, dest);
                        break;
                    case PropKind.WEAPON:
                        ProtoWriter.WriteInt32(8, dest);
                        break;
                    case PropKind.TITLE:
                        ProtoWriter.WriteInt32(9, dest);
                        break;
                    case PropKind.SHOPLIST:
                        ProtoWriter.WriteInt32(10, dest);
                        break;
                    case PropKind.GOLDCOIN:
                        ProtoWriter.WriteInt32(11, dest);
                        break;
                    case PropKind.AD:
                        ProtoWriter.WriteInt32(12, dest);
                        break;
                    case PropKind.HONOR:
                        ProtoWriter.WriteInt32(13, dest);
                        break;
                    case PropKind.SUPPLY_BOX:
                        ProtoWriter.WriteInt32(14, dest);
                        break;
                    case PropKind.TALENT:
                        ProtoWriter.WriteInt32(15, dest);
                        break;
                    case PropKind.ENERGY:
                        ProtoWriter.WriteInt32(16, dest);
                        break;
                    case PropKind.RUBY:
                        ProtoWriter.WriteInt32(17, dest);
                        break;
                    default:
                        ProtoWriter.ThrowEnumException(dest, k);
                        break;
                }
            }
            // Probability, Num and Price are plain int32 varints that are omitted when 0. A
            // negative value is still written, and in this encoding it takes ten bytes.
            int num2 = instance.Probability;
            if (num2 != 0)
            {
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(num2, dest);
            }
            int num3 = instance.Num;
            if (num3 != 0)
            {
                ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(num3, dest);
            }
            int num4 = instance.Price;
            if (num4 != 0)
            {
                ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(num4, dest);
            }
            Page p = instance.Page;
            // Page.SHOP is wire value 0 and is omitted. PAYPAGE, for example, is written as field
            // 6 with value 3.
            if (p != Page.SHOP)
            {
                ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                switch (p)
                {
                    case Page.SHOP:
                        ProtoWriter.WriteInt32(0, dest);
                        break;
                    case Page.SUPPLYPAGE:
                        ProtoWriter.WriteInt32(1, dest);
                        break;
                    case Page.GOLDCOINPAGE:
                        ProtoWriter.WriteInt32(2, dest);
                        break;
                    case Page.PAYPAGE:
                        ProtoWriter.WriteInt32(3, dest);
                        break;
                    // Any Page value other than the four listed members fails with
                    // ThrowEnumException.
                    default:
                        ProtoWriter.ThrowEnumException(dest, p);
                        break;
                }
            }
            byte[] buffer = instance.Value;
            // Value is written as length-delimited bytes whenever the array is non-null. An empty
            // array still produces a header with length 0, while null writes nothing.
            if (buffer != null)
            {
                ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteBytes(buffer, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes a ShopThing field by field. Scalars and enums overwrite their current values,
        /// while Value bytes are added to the existing bytes.
        /// </summary>
        private static ShopThing Read(ShopThing instance, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null) ProtoReader.NoteObject(instance = new ShopThing(), source);
                        int num1 = source.ReadInt32();
                        instance.ID = num1;
                        break;
                    case 2:
                        if (instance == null) ProtoReader.NoteObject(instance = new ShopThing(), source);
                        // The wire number is mapped to PropKind in the same order the writer uses,
                        // so 14 gives SUPPLY_BOX. Numbers outside 0 to 17 fail the read instead of
                        // being stored.
                        int kindValue = source.ReadInt32();
                        switch (kindValue)
                        {
                            case 0:
                                instance.Kind = PropKind.PROP;
                                break;
                            case 1:
                                instance.Kind = PropKind.FAME;
                                break;
                            case 2:
                                instance.Kind = PropKind.BOX;
                                break;
                            case 3:
                                instance.Kind = PropKind.HERO;
                                break;
                            case 4:
                                instance.Kind = PropKind.TOWER;
                                break;
                            case 5:
                                instance.Kind = PropKind.SUPPLY;
                                break;
                            case 6:
                                instance.Kind = PropKind.COLORING;
                                break;
                            case 7:
                                instance.Kind = PropKind.SKIN;
                                break;
                            case 8:
                                instance.Kind = PropKind.WEAPON;
                                break;
                            case 9:
                                instance.Kind = PropKind.TITLE;
                                break;
                            case 10:
                                instance.Kind = PropKind.SHOPLIST;
                                break;
                            case 11:
                                instance.Kind = PropKind.GOLDCOIN;
                                break;
                            case 12:
                                instance.Kind = PropKind.AD;
                                break;
                            case 13:
                                instance.Kind = PropKind.HONOR;
                                break;
                            case 14:
                                instance.Kind = PropKind.SUPPLY_BOX;
                                break;
                            case 15:
                                instance.Kind = PropKind.TALENT;
                                break;
                            case 16:
                                instance.Kind = PropKind.ENERGY;
                                break;
                            case 17:
                                instance.Kind = PropKind.RUBY;
                                break;
                            default:
                                source.ThrowEnumException(typeof (PropKind), kindValue);
                                break;
                        }
                        break;
                    case 3:
                        if (instance == null) ProtoReader.NoteObject(instance = new ShopThing(), source);
                        // Probability, Num and Price each take the last occurrence on the wire,
                        // because every field overwrites the one before it.
                        int num2 = source.ReadInt32();
                        instance.Probability = num2;
                        break;
                    case 4:
                        if (instance == null) ProtoReader.NoteObject(instance = new ShopThing(), source);
                        int num3 = source.ReadInt32();
                        instance.Num = num3;
                        break;
                    case 5:
                        if (instance == null) ProtoReader.NoteObject(instance = new ShopThing(), source);
                        int num5 = source.ReadInt32();
                        instance.Price = num5;
                        break;
                    case 6:
                        if (instance == null) ProtoReader.NoteObject(instance = new ShopThing(), source);
                        // Wire values 0 to 3 map to SHOP, SUPPLYPAGE, GOLDCOINPAGE and PAYPAGE.
                        // Any other number throws.
                        int pageValue = source.ReadInt32();
                        switch (pageValue)
                        {
                            case 0:
                                instance.Page = Page.SHOP;
                                break;
                            case 1:
                                instance.Page = Page.SUPPLYPAGE;
                                break;
                            case 2:
                                instance.Page = Page.GOLDCOINPAGE;
                                break;
                            case 3:
                                instance.Page = Page.PAYPAGE;
                                break;
                            default:
                                source.ThrowEnumException(typeof (Page), pageValue);
                                break;
                        }
                        break;
                    case 7:
                        if (instance == null) ProtoReader.NoteObject(instance = new ShopThing(), source);
                        // AppendBytes places the incoming bytes after any already held in Value.
                        // If field 7 appears twice, the two payloads end up joined, and when Value
                        // is null it starts a new array.
                        byte[] buffer1 = ProtoReader.AppendBytes(instance.Value, source);
                        if (buffer1 != null)
                        {
                            instance.Value = buffer1;
                            break;
                        }
                        break;
                    default:
                        if (instance == null) ProtoReader.NoteObject(instance = new ShopThing(), source);
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // A ShopThing with no fields on the wire still comes back as a new, registered
            // instance.
            if (instance == null) ProtoReader.NoteObject(instance = new ShopThing(), source);
            return instance;
        }


        /// <summary>
        /// Writes each index entry as its own field 1 sub-message through the IndexEntry overload,
        /// in list order. A null index list writes nothing for field 1.
        /// </summary>
        private static void Write(Statistic instance, ProtoWriter dest)
        {
            Type type = instance.GetType();
            if (type != typeof (Statistic)) TypeModel.ThrowUnexpectedSubtype(typeof (Statistic), type);
            List<Statistic.IndexEntry> list = instance.index;
            if (list != null)
            {
                foreach (Statistic.IndexEntry instance1 in list)
                {
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    SubItemToken token1 = ProtoWriter.StartSubItem(instance1, dest);
                    Write(instance1, dest);
                    ProtoWriter.EndSubItem(token1, dest);
                }
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes a Statistic, appending every field 1 occurrence as a new IndexEntry after any
        /// entries already in the index list.
        /// </summary>
        private static Statistic Read(Statistic instance, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null) ProtoReader.NoteObject(instance = new Statistic(), source);
                        List<Statistic.IndexEntry> list1 = instance.index;
                        if (list1 == null) list1 = new List<Statistic.IndexEntry>();
                        int num1 = source.FieldNumber;
                        do
                        {
                            List<Statistic.IndexEntry> list2 = list1;
                            SubItemToken token1 = ProtoReader.StartSubItem(source);
                            // Each element starts from null, so every occurrence on the wire
                            // becomes its own IndexEntry.
                            Statistic.IndexEntry indexEntry = Read((Statistic.IndexEntry)null, source);
                            ProtoReader.EndSubItem(token1, source);
                            list2.Add(indexEntry);
                            continue;
                        } while (source.TryReadFieldHeader(num1));
                        break;
                    default:
                        if (instance == null) ProtoReader.NoteObject(instance = new Statistic(), source);
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // A Statistic with no fields on the wire still comes back as a new, registered
            // instance.
            if (instance == null) ProtoReader.NoteObject(instance = new Statistic(), source);
            return instance;
        }
    }
