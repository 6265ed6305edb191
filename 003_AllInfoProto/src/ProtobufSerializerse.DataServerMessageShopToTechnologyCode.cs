/*
 * Converts the shop, settlement and technology message types to and from the protobuf wire format,
 * with one static Read and one Write overload per type, all driven by protobuf-net's ProtoReader
 * and ProtoWriter. Each message Write rejects subclasses, skips fields holding zero, null or empty
 * values, and finally appends any extension data kept from an earlier read. Each message Read
 * loops over field headers, creates and registers its instance on first need, and routes unknown
 * field numbers into extension data. Nested messages go through StartSubItem/EndSubItem pairs and
 * the matching overload. Enum values are checked against fixed ranges, and anything outside a
 * range throws.
 */
using static DataServerMessage.Shop;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using DataServerMessage;

#region ProtoContract
public sealed partial class ProtobufSerializerse : ProtoBuf.Meta.TypeModel
{ 
    /// <summary>
    /// Fills a key/value entry from the wire, where field 1 is an int key and field 2 is a nested
    /// Shop_Page message. A non-null obj is updated in place rather than replaced, so a caller can
    /// merge several encoded chunks into one entry. The reader must already be positioned inside
    /// the entry, usually by a caller's StartSubItem.
    /// </summary>
    private static ProtoShopMapEntry Read(ProtoShopMapEntry obj, ProtoReader reader)
    {
        // ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
        // the loop. Fields may arrive in any order, and when a field number repeats, the later
        // value overwrites the earlier one.
        for(int fieldNumber = reader.ReadFieldHeader(); fieldNumber > 0; fieldNumber = reader.ReadFieldHeader())
        {    if (fieldNumber != 1)
            {    if (fieldNumber != 2)
                {     if (obj == null)
                    {     ProtoShopMapEntry created = new ProtoShopMapEntry();
                        // The new instance is registered with the reader as soon as it exists,
                        // before any of its fields are read, so the reader's object tracking sees
                        // this same instance.
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Fields other than 1 and 2 are kept on the entry as extension data rather
                    // than skipped, so they survive a later write of the same object.
                    reader.AppendExtensionData(obj);
                    continue;
                }
                if (obj == null)
                {     ProtoShopMapEntry created = new ProtoShopMapEntry();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The current page is handed to the nested Read so incoming fields merge into it.
                // A page already holding values keeps any that the new bytes do not mention.
                Shop_Page oldPage = obj.value;
                // StartSubItem limits reading to the length-prefixed bytes of the nested page.
                // EndSubItem checks that all of them were used and returns to the outer message,
                // so the two calls must stay paired around the nested Read.
                SubItemToken token = ProtoReader.StartSubItem(reader);
                Shop_Page readPage = Read(oldPage, reader);
                ProtoReader.EndSubItem(token, reader);
                Shop_Page page = readPage;
                // A null result leaves the existing value untouched instead of clearing it.
                if (page != null)
                {     obj.value = page;
                }
                continue;
            }
            if (obj == null)
            {     ProtoShopMapEntry created = new ProtoShopMapEntry();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // The key is read as a varint int32. A negative key arrives as a ten-byte varint and
            // still decodes to the same negative number.
            int key = reader.ReadInt32();
            obj.key = key;
            continue;
        }
        // A message with no fields at all still yields a fresh, registered instance, so this
        // method does not return null.
        if (obj == null)
        {     ProtoShopMapEntry created = new ProtoShopMapEntry();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes a ShopRequest as up to three varint fields: Code as field 1, ID as field 2 and Page
    /// as field 3. For example, Code 2, ID 0 and Page 5 produce the bytes 08 02 18 05; ID is
    /// skipped because it is zero.
    /// </summary>
    private static void Write(ShopRequest obj, ProtoWriter writer)
    {    if (obj.GetType() != typeof(ShopRequest))
        {     TypeModel.ThrowUnexpectedSubtype(typeof(ShopRequest), obj.GetType());
        }
        ShopRequestCode code = obj.Code;
        // A zero code is not written at all. The reader then leaves Code at
        // default(ShopRequestCode), which is the numeric value 0, so the value still round-trips.
        if (code != (ShopRequestCode)0)
        {     ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ShopRequestCode codeValue = code;
            // The code must be one of 0 through 4 and is written as that number. Any other value
            // cast into the enum, such as 9, throws rather than putting an unknown number on the
            // wire.
            if (codeValue != (ShopRequestCode)0)
            {     if (codeValue != (ShopRequestCode)1)
                {    if (codeValue != (ShopRequestCode)2)
                    {    if (codeValue != (ShopRequestCode)3)
                        {    if (codeValue != (ShopRequestCode)4)
                            {     ProtoWriter.ThrowEnumException(writer, code);
                            }
                            else
                            {     ProtoWriter.WriteInt32(4, writer);
                            }
                        }
                        else
                        {     ProtoWriter.WriteInt32(3, writer);
                        }
                    }
                    else
                    {     ProtoWriter.WriteInt32(2, writer);
                    }
                }
                else
                {     ProtoWriter.WriteInt32(1, writer);
                }
            }
            else
            {     ProtoWriter.WriteInt32(0, writer);
            }
        }
        int id = obj.ID;
        // Zero IDs are omitted. WriteInt32 sign-extends negative values, so an ID of -1 takes ten
        // bytes after its header.
        if (id != 0)
        {     ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
        }
        int page = obj.Page;
        // The same zero-skipping rule applies to Page, which goes out as field 3.
        if (page != 0)
        {     ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(page, writer);
        }
        // Unknown fields captured when this object was read are written after the known ones. This
        // keeps data from other field numbers intact on a round trip.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a ShopRequest, merging into obj when it is not null. Field 1 is the enum code, fields
    /// 2 and 3 are ID and Page, and anything else becomes extension data.
    /// </summary>
    private static ShopRequest Read(ShopRequest obj, ProtoReader reader)
    {    ShopRequestCode code = default(ShopRequestCode);
        // The loop runs until the end of the message. A field that appears more than once keeps
        // only its last value.
        for(int fieldNumber = reader.ReadFieldHeader(); fieldNumber > 0; fieldNumber = reader.ReadFieldHeader())
        {    if (fieldNumber != 1)
            {    if (fieldNumber != 2)
                {    if (fieldNumber != 3)
                    {     if (obj == null)
                        {     ShopRequest created = new ShopRequest();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // An unrecognised field is stored on the object rather than discarded, so
                        // the matching Write can emit it again.
                        reader.AppendExtensionData(obj);
                        continue;
                    }
                    if (obj == null)
                    {     ShopRequest created = new ShopRequest();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Page is taken as a plain int32 with no range check, so any number, including
                    // a negative one, is accepted.
                    int page = reader.ReadInt32();
                    obj.Page = page;
                    continue;
                }
                if (obj == null)
                {     ShopRequest created = new ShopRequest();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int id = reader.ReadInt32();
                obj.ID = id;
                continue;
            }
            if (obj == null)
            {     ShopRequest created = new ShopRequest();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // The raw varint is mapped back onto the five known codes 0 through 4. For example, 3
            // becomes (ShopRequestCode)3, while 5 makes ThrowEnumException abort the read.
            int rawCode = reader.ReadInt32();
            if (rawCode != 0)
            {    if (rawCode != 1)
                {    if (rawCode != 2)
                    {    if (rawCode != 3)
                        {    if (rawCode != 4)
                            {     reader.ThrowEnumException(typeof(ShopRequestCode), rawCode);
                            }
                            else
                            {     code = (ShopRequestCode)4;
                            }
                        }
                        else
                        {     code = (ShopRequestCode)3;
                        }
                    }
                    else
                    {     code = (ShopRequestCode)2;
                    }
                }
                else
                {     code = (ShopRequestCode)1;
                }
            }
            else
            {     code = (ShopRequestCode)0;
            }
            ShopRequestCode readCode = code;
            // The validated code is stored on each occurrence of field 1, so a repeated field 1
            // leaves the last valid value in place.
            obj.Code = readCode;
        }
        // An empty message yields a new default ShopRequest with Code 0, ID 0 and Page 0.
        if (obj == null)
        {     ShopRequest created = new ShopRequest();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes a bare ShopRequestCode as a one-field message. The field-1 header is always written,
    /// even for 0, so a lone value of 4 encodes as 08 04 and a value of 0 as 08 00.
    /// </summary>
    private static void Write(ShopRequestCode value, ProtoWriter writer)
    {    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Only 0 through 4 are written. Any other number throws.
        if (value != (ShopRequestCode)0)
        {    if (value != (ShopRequestCode)1)
            {    if (value != (ShopRequestCode)2)
                {    if (value != (ShopRequestCode)3)
                    {    if (value != (ShopRequestCode)4)
                        {     ProtoWriter.ThrowEnumException(writer, value);
                        }
                        else
                        {     ProtoWriter.WriteInt32(4, writer);
                        }
                    }
                    else
                    {     ProtoWriter.WriteInt32(3, writer);
                    }
                }
                else
                {     ProtoWriter.WriteInt32(2, writer);
                }
            }
            else
            {     ProtoWriter.WriteInt32(1, writer);
            }
        }
        else
        {     ProtoWriter.WriteInt32(0, writer);
        }
    }

    /// <summary>
    /// Reads the varint straight off the reader without reading a field header, so the caller must
    /// already have consumed the header. The incoming value parameter is not used, and the decoded
    /// code replaces it.
    /// </summary>
    private static ShopRequestCode Read(ShopRequestCode value, ProtoReader reader)
    {    ShopRequestCode code = default(ShopRequestCode);
        // A value outside 0 through 4 throws, and code keeps its default of 0 only for the
        // accepted zero case.
        int raw = reader.ReadInt32();
        if (raw != 0)
        {    if (raw != 1)
            {    if (raw != 2)
                {    if (raw != 3)
                    {    if (raw != 4)
                        {     reader.ThrowEnumException(typeof(ShopRequestCode), raw);
                        }
                        else
                        {     code = (ShopRequestCode)4;
                        }
                    }
                    else
                    {     code = (ShopRequestCode)3;
                    }
                }
                else
                {     code = (ShopRequestCode)2;
                }
            }
            else
            {     code = (ShopRequestCode)1;
            }
        }
        else
        {     code = (ShopRequestCode)0;
        }
        return code;
    }

    /// <summary>
    /// Writes a ShopThing. Its fields are the ID string (1), the kind enum (2), probability, count
    /// and price varints (3 to 5), the page enum (6) and a byte array (7). Every field except the
    /// byte array is skipped when it holds its default value.
    /// </summary>
    private static void Write(ShopThing obj, ProtoWriter writer)
    {    if (obj.GetType() != typeof(ShopThing))
        {     TypeModel.ThrowUnexpectedSubtype(typeof(ShopThing), obj.GetType());
        }
        string protoId = obj.ProtoID;
        // Both null and the empty string are left off the wire. A reader therefore cannot tell the
        // two apart, and ProtoID stays at whatever the receiving object already holds.
        if (protoId != null && !(protoId == ""))
        {     ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(protoId, writer);
        }
        PropKind kind = obj.ProtoKind;
        // The kind is only written when non-zero, and must be one of 0 through 16. For example,
        // kind 12 goes out as header 10 followed by 0C, while 17 throws.
        if (kind != (PropKind)0)
        {     ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            PropKind kindValue = kind;
            if (kindValue != (PropKind)0)
            {    if (kindValue != (PropKind)1)
                {    if (kindValue != (PropKind)2)
                    {    if (kindValue != (PropKind)3)
                        {    if (kindValue != (PropKind)4)
                            {    if (kindValue != (PropKind)5)
                                {    if (kindValue != (PropKind)6)
                                    {    if (kindValue != (PropKind)7)
                                        {    if (kindValue != (PropKind)8)
                                            {    if (kindValue != (PropKind)9)
                                                {    if (kindValue != (PropKind)10)
                                                    {    if (kindValue != (PropKind)11)
                                                        {    if (kindValue != (PropKind)12)
                                                            {    if (kindValue != (PropKind)13)
                                                                {    if (kindValue != (PropKind)14)
                                                                    {    if (kindValue != (PropKind)15)
                                                                        {    if (kindValue != (PropKind)16)
                                                                            {     ProtoWriter.ThrowEnumException(writer, kind);
                                                                            }
                                                                            else
                                                                            {     ProtoWriter.WriteInt32(16, writer);
                                                                            }
                                                                        }
                                                                        else
                                                                        {     ProtoWriter.WriteInt32(15, writer);
                                                                        }
                                                                    }
                                                                    else
                                                                    {     ProtoWriter.WriteInt32(14, writer);
                                                                    }
                                                                }
                                                                else
                                                                {     ProtoWriter.WriteInt32(13, writer);
                                                                }
                                                            }
                                                            else
                                                            {     ProtoWriter.WriteInt32(12, writer);
                                                            }
                                                        }
                                                        else
                                                        {     ProtoWriter.WriteInt32(11, writer);
                                                        }
                                                    }
                                                    else
                                                    {     ProtoWriter.WriteInt32(10, writer);
                                                    }
                                                }
                                                else
                                                {     ProtoWriter.WriteInt32(9, writer);
                                                }
                                            }
                                            else
                                            {     ProtoWriter.WriteInt32(8, writer);
                                            }
                                        }
                                        else
                                        {     ProtoWriter.WriteInt32(7, writer);
                                        }
                                    }
                                    else
                                    {     ProtoWriter.WriteInt32(6, writer);
                                    }
                                }
                                else
                                {     ProtoWriter.WriteInt32(5, writer);
                                }
                            }
                            else
                            {     ProtoWriter.WriteInt32(4, writer);
                            }
                        }
                        else
                        {     ProtoWriter.WriteInt32(3, writer);
                        }
                    }
                    else
                    {     ProtoWriter.WriteInt32(2, writer);
                    }
                }
                else
                {     ProtoWriter.WriteInt32(1, writer);
                }
            }
            else
            {     ProtoWriter.WriteInt32(0, writer);
            }
        }
        int probability = obj.ProtoProbability;
        // Probability, count and price follow the same rule: zero is omitted and negative values
        // take ten bytes.
        if (probability != 0)
        {     ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(probability, writer);
        }
        int num = obj.ProtoNum;
        if (num != 0)
        {     ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        int price = obj.ProtoPrice;
        if (price != 0)
        {     ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(price, writer);
        }
        Page page = obj.ProtoPage;
        // Page must be 0, 1 or 2 and is written as field 6 only when non-zero. Other values throw.
        if (page != (Page)0)
        {     ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            Page pageValue = page;
            if (pageValue != (Page)0)
            {    if (pageValue != (Page)1)
                {    if (pageValue != (Page)2)
                    {     ProtoWriter.ThrowEnumException(writer, pageValue);
                    }
                    else
                    {     ProtoWriter.WriteInt32(2, writer);
                    }
                }
                else
                {     ProtoWriter.WriteInt32(1, writer);
                }
            }
            else
            {     ProtoWriter.WriteInt32(0, writer);
            }
        }
        byte[] bytes = obj.ProtoValue;
        // Only a null array is skipped. An empty array is still written as header 3A plus length
        // 00, so the reader sees field 7 and calls AppendBytes for it.
        if (bytes != null)
        {     ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteBytes(bytes, writer);
        }
        // Extension data from an earlier read is appended last, after all seven known fields.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a ShopThing, merging into obj when given. The kind and page locals hold the decoded
    /// enum values, and each is copied onto the object as soon as its field has been validated.
    /// </summary>
    private static ShopThing Read(ShopThing obj, ProtoReader reader)
    {    PropKind kind = default(PropKind);
        Page page = default(Page);
        for(int fieldNumber = reader.ReadFieldHeader(); fieldNumber > 0; fieldNumber = reader.ReadFieldHeader())
        {    if (fieldNumber != 1)
            {    if (fieldNumber != 2)
                {    if (fieldNumber != 3)
                    {    if (fieldNumber != 4)
                        {    if (fieldNumber != 5)
                            {    if (fieldNumber != 6)
                                {    if (fieldNumber != 7)
                                    {     if (obj == null)
                                        {     ShopThing created = new ShopThing();
                                            ProtoReader.NoteObject(created, reader);
                                            obj = created;
                                        }
                                        // Field numbers above 7 or otherwise unknown are stored as
                                        // extension data.
                                        reader.AppendExtensionData(obj);
                                        continue;
                                    }
                                    if (obj == null)
                                    {     ShopThing created = new ShopThing();
                                        ProtoReader.NoteObject(created, reader);
                                        obj = created;
                                    }
                                    // The current ProtoValue is passed to AppendBytes together
                                    // with the reader. The returned array replaces it only when it
                                    // is not null, so a null result keeps the previous bytes.
                                    byte[] bytes = ProtoReader.AppendBytes(obj.ProtoValue, reader);
                                    if (bytes != null)
                                    {     obj.ProtoValue = bytes;
                                    }
                                    continue;
                                }
                                if (obj == null)
                                {     ShopThing created = new ShopThing();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                // The raw page number must be 0, 1 or 2. For example, 2 becomes
                                // (Page)2 and 3 throws.
                                int rawPage = reader.ReadInt32();
                                if (rawPage != 0)
                                {    if (rawPage != 1)
                                    {    if (rawPage != 2)
                                        {     reader.ThrowEnumException(typeof(Page), rawPage);
                                        }
                                        else
                                    {     page = (Page)2;
                                    }
                                    }
                                    else
                                    {     page = (Page)1;
                                    }
                                }
                                else
                                {     page = (Page)0;
                                }
                                Page readPage = page;
                                obj.ProtoPage = readPage;
                                continue;
                            }
                            if (obj == null)
                            {     ShopThing created = new ShopThing();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            // Price, count and probability are plain int32 reads with no range
                            // check.
                            int price = reader.ReadInt32();
                            obj.ProtoPrice = price;
                            continue;
                        }
                        if (obj == null)
                        {     ShopThing created = new ShopThing();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int num = reader.ReadInt32();
                        obj.ProtoNum = num;
                        continue;
                    }
                    if (obj == null)
                    {     ShopThing created = new ShopThing();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int probability = reader.ReadInt32();
                    obj.ProtoProbability = probability;
                    continue;
                }
                if (obj == null)
                {     ShopThing created = new ShopThing();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The raw kind is accepted only in 0 through 16. For example, 16 maps to
                // (PropKind)16, while 17 or any negative value throws through ThrowEnumException.
                int rawKind = reader.ReadInt32();
                if (rawKind != 0)
                {    if (rawKind != 1)
                    {    if (rawKind != 2)
                        {    if (rawKind != 3)
                            {    if (rawKind != 4)
                                {    if (rawKind != 5)
                                    {    if (rawKind != 6)
                                        {    if (rawKind != 7)
                                            {    if (rawKind != 8)
                                                {    if (rawKind != 9)
                                                    {    if (rawKind != 10)
                                                        {    if (rawKind != 11)
                                                            {    if (rawKind != 12)
                                                                {    if (rawKind != 13)
                                                                    {    if (rawKind != 14)
                                                                        {    if (rawKind != 15)
                                                                            {    if (rawKind != 16)
                                                                                {     reader.ThrowEnumException(typeof(PropKind), rawKind);
                                                                                }
                                                                                else
                                                                                {     kind = (PropKind)16;
                                                                                }
                                                                            }
                                                                            else
                                                                            {     kind = (PropKind)15;
                                                                            }
                                                                        }
                                                                        else
                                                                        {     kind = (PropKind)14;
                                                                        }
                                                                    }
                                                                    else
                                                                    {     kind = (PropKind)13;
                                                                    }
                                                                }
                                                                else
                                                                {     kind = (PropKind)12;
                                                                }
                                                            }
                                                            else
                                                            {     kind = (PropKind)11;
                                                            }
                                                        }
                                                        else
                                                        {     kind = (PropKind)10;
                                                        }
                                                    }
                                                    else
                                                    {     kind = (PropKind)9;
                                                    }
                                                }
                                                else
                                                {     kind = (PropKind)8;
                                                }
                                            }
                                            else
                                            {     kind = (PropKind)7;
                                            }
                                        }
                                        else
                                        {     kind = (PropKind)6;
                                        }
                                    }
                                    else
                                    {     kind = (PropKind)5;
                                    }
                                }
                                else
                                {     kind = (PropKind)4;
                                }
                            }
                            else
                            {     kind = (PropKind)3;
                            }
                        }
                        else
                        {     kind = (PropKind)2;
                        }
                    }
                    else
                    {     kind = (PropKind)1;
                    }
                }
                else
                {     kind = (PropKind)0;
                }
                PropKind readKind = kind;
                obj.ProtoKind = readKind;
                continue;
            }
            if (obj == null)
            {     ShopThing created = new ShopThing();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // A null string result leaves ProtoID unchanged.
            string protoId = reader.ReadString();
            if (protoId != null)
            {     obj.ProtoID = protoId;
            }
        }
        // With no fields present, a new ShopThing is returned with its constructor defaults.
        if (obj == null)
        {     ShopThing created = new ShopThing();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes a SingleSettlement: Onlycode as an int64 in field 1, Fame and Coin as int32 in fields
    /// 2 and 3, and Statistic as a nested HeroDic message in field 4.
    /// </summary>
    private static void Write(SingleSettlement obj, ProtoWriter writer)
    {    if (obj.GetType() != typeof(SingleSettlement))
        {     TypeModel.ThrowUnexpectedSubtype(typeof(SingleSettlement), obj.GetType());
        }
        long onlycode = obj.Onlycode;
        // Onlycode uses a 64-bit varint. For example, 300 encodes as 08 AC 02, and 0 is omitted.
        if (onlycode != 0L)
        {     ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(onlycode, writer);
        }
        int fame = obj.Fame;
        if (fame != 0)
        {     ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(fame, writer);
        }
        int coin = obj.Coin;
        if (coin != 0)
        {     ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(coin, writer);
        }
        HeroDic statistic = obj.Statistic;
        // A null Statistic is left out. A non-null one is written even when it is empty, as a
        // zero-length field 4.
        if (statistic != null)
        {     ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            // StartSubItem reserves the length prefix for the nested HeroDic, and EndSubItem fills
            // it in. The HeroDic overload of Write must run between the two, and the token must be
            // closed before the next field is written.
            SubItemToken token = ProtoWriter.StartSubItem(statistic, writer);
            Write(statistic, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a SingleSettlement. Fields 1 to 3 are scalars, field 4 is a nested HeroDic, and
    /// anything else becomes extension data.
    /// </summary>
    private static SingleSettlement Read(SingleSettlement obj, ProtoReader reader)
    {    for(int fieldNumber = reader.ReadFieldHeader(); fieldNumber > 0; fieldNumber = reader.ReadFieldHeader())
        {    if (fieldNumber != 1)
            {    if (fieldNumber != 2)
                {    if (fieldNumber != 3)
                    {    if (fieldNumber != 4)
                        {     if (obj == null)
                            {     SingleSettlement created = new SingleSettlement();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            reader.AppendExtensionData(obj);
                            continue;
                        }
                        if (obj == null)
                        {     SingleSettlement created = new SingleSettlement();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // The current Statistic is passed to the HeroDic Read so new entries merge
                        // into it. A null result keeps the old value.
                        HeroDic oldStatistic = obj.Statistic;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        HeroDic readStatistic = Read(oldStatistic, reader);
                        ProtoReader.EndSubItem(token, reader);
                        HeroDic statistic = readStatistic;
                        if (statistic != null)
                        {     obj.Statistic = statistic;
                        }
                        continue;
                    }
                    if (obj == null)
                    {     SingleSettlement created = new SingleSettlement();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int coin = reader.ReadInt32();
                    obj.Coin = coin;
                    continue;
                }
                if (obj == null)
                {     SingleSettlement created = new SingleSettlement();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int fame = reader.ReadInt32();
                obj.Fame = fame;
                continue;
            }
            if (obj == null)
            {     SingleSettlement created = new SingleSettlement();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // Onlycode is read as a 64-bit varint, so values past the int32 range are kept.
            long onlycode = reader.ReadInt64();
            obj.Onlycode = onlycode;
        }
        if (obj == null)
        {     SingleSettlement created = new SingleSettlement();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes a Technology as a run of field-1 sub-messages, one per list entry, in list order. A
    /// null list and an empty list both write nothing but the extension data.
    /// </summary>
    private static void Write(Technology obj, ProtoWriter writer)
    {    if (obj.GetType() != typeof(Technology))
        {     TypeModel.ThrowUnexpectedSubtype(typeof(Technology), obj.GetType());
        }
        List<Technology.ProtoTechnologyEntry> entries = obj.ProtoTechnology;
        if (entries != null)
        {     foreach (Technology.ProtoTechnologyEntry entry in entries)
            {     ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(entry, writer);
                Write(entry, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a Technology, whose only known field is the repeated field 1 holding entries. Any
    /// other field number becomes extension data.
    /// </summary>
    private static Technology Read(Technology obj, ProtoReader reader)
    {    for(int fieldNumber = reader.ReadFieldHeader(); fieldNumber > 0; fieldNumber = reader.ReadFieldHeader())
        {    if (fieldNumber != 1)
            {     if (obj == null)
                {     Technology created = new Technology();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
                continue;
            }
            if (obj == null)
            {     Technology created = new Technology();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // Entries are added onto the existing list when ProtoTechnology already holds one, so
            // reading into a populated object extends rather than replaces its entries.
            List<Technology.ProtoTechnologyEntry> entries = obj.ProtoTechnology;
            if (entries == null)
            {     entries = new List<Technology.ProtoTechnologyEntry>();
            }
            // The current field number is remembered so the inner loop can recognise the next
            // entry of the same repeated field.
            int listFieldNumber = reader.FieldNumber;
            // The do-while reads consecutive field-1 entries in one pass. TryReadFieldHeader
            // consumes the next header only when it matches the remembered number, and otherwise
            // leaves it for the outer loop. For example, three entries in a row are read here
            // together, and a field 1 that appears again after some other field re-enters through
            // the outer loop.
            do
            {    List<Technology.ProtoTechnologyEntry> target = entries;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                // Passing null makes the entry reader build a new entry for each element, so no
                // two list items share an instance.
                Technology.ProtoTechnologyEntry entry = Read((Technology.ProtoTechnologyEntry)null, reader);
                ProtoReader.EndSubItem(token, reader);
                target.Add(entry);
            }
            while (reader.TryReadFieldHeader(listFieldNumber));
        }
        if (obj == null)
        {     Technology created = new Technology();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes one technology entry as an int32 key in field 1 and an int32 value in field 2,
    /// skipping zeros. For example, key 3 with value 0 encodes as just 08 03.
    /// </summary>
    private static void Write(Technology.ProtoTechnologyEntry obj, ProtoWriter writer)
    {    if (obj.GetType() != typeof(Technology.ProtoTechnologyEntry))
        {     TypeModel.ThrowUnexpectedSubtype(typeof(Technology.ProtoTechnologyEntry), obj.GetType());
        }
        int key = obj.key;
        if (key != 0)
        {     ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(key, writer);
        }
        int value = obj.value;
        if (value != 0)
        {     ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads one technology entry. The key and value are plain int32 reads with no range check, and
    /// any other field becomes extension data.
    /// </summary>
    private static Technology.ProtoTechnologyEntry Read(Technology.ProtoTechnologyEntry obj, ProtoReader reader)
    {    for(int fieldNumber = reader.ReadFieldHeader(); fieldNumber > 0; fieldNumber = reader.ReadFieldHeader())
        {    if (fieldNumber != 1)
            {    if (fieldNumber != 2)
                {     if (obj == null)
                    {     Technology.ProtoTechnologyEntry created = new Technology.ProtoTechnologyEntry();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    continue;
                }
                if (obj == null)
                {     Technology.ProtoTechnologyEntry created = new Technology.ProtoTechnologyEntry();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int value = reader.ReadInt32();
                obj.value = value;
                continue;
            }
            if (obj == null)
            {     Technology.ProtoTechnologyEntry created = new Technology.ProtoTechnologyEntry();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            int key = reader.ReadInt32();
            obj.key = key;
        }
        // An entry with no fields comes back as a new instance with key and value both 0.
        if (obj == null)
        {     Technology.ProtoTechnologyEntry created = new Technology.ProtoTechnologyEntry();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes a bare TechnologyCode as field 1, always including the header. Only 0, 1 and 2 are
    /// accepted; for example, 2 encodes as 08 02, and 3 throws.
    /// </summary>
    private static void Write(TechnologyCode value, ProtoWriter writer)
    {    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        if (value != (TechnologyCode)0)
        {    if (value != (TechnologyCode)1)
            {    if (value != (TechnologyCode)2)
                {     ProtoWriter.ThrowEnumException(writer, value);
                }
                else
                {     ProtoWriter.WriteInt32(2, writer);
                }
            }
            else
            {     ProtoWriter.WriteInt32(1, writer);
            }
        }
        else
        {     ProtoWriter.WriteInt32(0, writer);
        }
    }

    /// <summary>
    /// Reads a TechnologyCode varint without a field header, so the caller must already have
    /// consumed it. The value parameter is ignored. Raw values 0 through 2 map to the enum, and any
    /// other value throws.
    /// </summary>
    private static TechnologyCode Read(TechnologyCode value, ProtoReader reader)
    {    TechnologyCode code = default(TechnologyCode);
        int raw = reader.ReadInt32();
        if (raw != 0)
        {    if (raw != 1)
            {    if (raw != 2)
                {     reader.ThrowEnumException(typeof(TechnologyCode), raw);
                }
                else
                {     code = (TechnologyCode)2;
                }
            }
            else
            {     code = (TechnologyCode)1;
            }
        }
        else
        {     code = (TechnologyCode)0;
        }
        return code;
    } 
}
#endregion
