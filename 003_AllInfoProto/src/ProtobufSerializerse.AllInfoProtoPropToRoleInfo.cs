/*
 * Converts AllInfoProto messages to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader, with one Write/Read overload pair per type (RoleInfo has only its
 * Write side here). Write methods emit scalar fields only when they differ from zero or false.
 * They nest sub-messages inside StartSubItem/EndSubItem length-prefixed frames by calling the
 * matching Write overload, and end by replaying stored unknown fields. Read methods loop over
 * field headers until ReadFieldHeader yields 0 and create the target object lazily on the first
 * field, or at the end for an empty frame. They pass unknown field numbers to the extension store
 * so those fields survive a later Write. PropKind is coded as a bare enum number rather than a
 * framed message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializerse : TypeModel
{
  /// <summary>
  /// Writes a Prop as field 1 (ID) and field 2 (Num), both varint int32. When Prop is nested, as in
  /// the PropsEntry writer, the caller has already written the enclosing header and opened the
  /// sub-item.
  /// </summary>
  private static void Write(global::AllInfoProto.Prop objectValue, ProtoWriter dest)
  {
    // Only the exact Prop type is accepted; a subclass instance throws instead of being written
    // silently as its base type.
    if ((object) objectValue.GetType() != typeof (global::AllInfoProto.Prop))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::AllInfoProto.Prop), objectValue.GetType());
    int num1 = objectValue.ID;
    // Zero is the protobuf default and is left out entirely, so the field is simply absent on the
    // wire. Example: ID = 5, Num = 0 writes just the bytes 0x08 0x05, where 0x08 is field 1 with
    // wire type 0 (varint).
    if (num1 != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num1, dest);
    }
    int num2 = objectValue.Num;
    if (num2 != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num2, dest);
    }
    // Re-emits any unknown fields that Read stored in the object's extension data, keeping them
    // across a read-then-write round trip.
    ProtoWriter.AppendExtensionData((IExtensible) objectValue, dest);
  }

  /// <summary>
  /// Merges fields from the current frame into objectValue, or into a new Prop when objectValue is
  /// null. The result is never null, because an empty frame still produces a fresh instance at the
  /// end.
  /// </summary>
  private static global::AllInfoProto.Prop Read(
    global::AllInfoProto.Prop objectValue,
    ProtoReader source)
  {
    int num1;
    // ReadFieldHeader returns 0 at the end of the current frame or stream, which ends the loop.
    // Fields may arrive in any order, and a scalar field that appears twice simply overwrites the
    // earlier value.
    while ((num1 = source.ReadFieldHeader()) > 0)
    {
      int num2;
      switch (num1)
      {
        case 1:
          // The instance is created only once a field arrives, so an object passed in by the
          // caller is merged into rather than replaced.
          if (objectValue == null)
          {
            global::AllInfoProto.Prop instance = new global::AllInfoProto.Prop();
            // NoteObject registers the new instance with the reader before its fields are set, as
            // protobuf-net's object tracking expects.
            ProtoReader.NoteObject((object) instance, source);
            objectValue = instance;
          }
          num2 = source.ReadInt32();
          objectValue.ID = num2;
          continue;
        case 2:
          if (objectValue == null)
          {
            global::AllInfoProto.Prop instance = new global::AllInfoProto.Prop();
            ProtoReader.NoteObject((object) instance, source);
            objectValue = instance;
          }
          num2 = source.ReadInt32();
          objectValue.Num = num2;
          continue;
        // Any field number other than 1 or 2 is kept as raw extension data instead of being
        // dropped.
        default:
          if (objectValue == null)
          {
            global::AllInfoProto.Prop instance = new global::AllInfoProto.Prop();
            ProtoReader.NoteObject((object) instance, source);
            objectValue = instance;
          }
          // AppendExtensionData consumes the current field's payload, so the reader is positioned
          // at the next header when the loop continues.
          source.AppendExtensionData((IExtensible) objectValue);
          continue;
      }
    }
    // An empty frame reaches this point without reading any field, so the instance is created
    // here; callers that pass null therefore always get an object back.
    if (objectValue == null)
    {
      global::AllInfoProto.Prop instance = new global::AllInfoProto.Prop();
      ProtoReader.NoteObject((object) instance, source);
      objectValue = instance;
    }
    return objectValue;
  }

  /// <summary>
  /// Writes each PropsEntry in Props as a separate field 1 record, the usual protobuf layout for a
  /// repeated message or a list of map entries. A null list writes nothing.
  /// </summary>
  private static void Write(global::AllInfoProto.PropEntry objectValue, ProtoWriter dest)
  {
    if ((object) objectValue.GetType() != typeof (global::AllInfoProto.PropEntry))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::AllInfoProto.PropEntry), objectValue.GetType());
    List<global::AllInfoProto.PropEntry.PropsEntry> props = objectValue.Props;
    if (props != null)
    {
      foreach (global::AllInfoProto.PropEntry.PropsEntry objectValue1 in props)
      {
        // This is the length-delimited wire type. StartSubItem reserves the length prefix, the
        // nested Write fills the body, and EndSubItem records the final length, so the three calls
        // must stay paired in this order.
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem((object) objectValue1, dest);
        ProtobufSerializerse.Write(objectValue1, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) objectValue, dest);
  }

  /// <summary>
  /// Reads repeated field 1 into PropsEntry items. Each item is decoded by the PropsEntry Read
  /// overload with a null seed, so every element is a new object.
  /// </summary>
  private static global::AllInfoProto.PropEntry Read(
    global::AllInfoProto.PropEntry objectValue,
    ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (objectValue == null)
          {
            global::AllInfoProto.PropEntry instance = new global::AllInfoProto.PropEntry();
            ProtoReader.NoteObject((object) instance, source);
            objectValue = instance;
          }
          List<global::AllInfoProto.PropEntry.PropsEntry> propsEntryList = objectValue.Props;
          if (propsEntryList == null)
            propsEntryList = new List<global::AllInfoProto.PropEntry.PropsEntry>();
          // The field number is remembered so the loop below can keep consuming back-to-back
          // records with the same number without returning to the outer switch.
          int fieldNumber = source.FieldNumber;
          // A do/while is used because the outer loop has already read the first element's header.
          // TryReadFieldHeader advances only when the next header matches, so a different field is
          // left for the outer ReadFieldHeader. Example: headers 1, 1, 1, 3 read three items here,
          // then the outer loop handles field 3.
          do
          {
            List<global::AllInfoProto.PropEntry.PropsEntry> list = propsEntryList;
            // StartSubItem reads the length prefix and limits the reader to that many bytes, so
            // the nested Read sees header 0 at the element's end. EndSubItem then restores the
            // outer limit.
            SubItemToken token = ProtoReader.StartSubItem(source);
            global::AllInfoProto.PropEntry.PropsEntry propsEntry = ProtobufSerializerse.Read((global::AllInfoProto.PropEntry.PropsEntry) null, source);
            ProtoReader.EndSubItem(token, source);
            list.Add(propsEntry);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          continue;
        default:
          if (objectValue == null)
          {
            global::AllInfoProto.PropEntry instance = new global::AllInfoProto.PropEntry();
            ProtoReader.NoteObject((object) instance, source);
            objectValue = instance;
          }
          source.AppendExtensionData((IExtensible) objectValue);
          continue;
      }
    }
    if (objectValue == null)
    {
      global::AllInfoProto.PropEntry instance = new global::AllInfoProto.PropEntry();
      ProtoReader.NoteObject((object) instance, source);
      objectValue = instance;
    }
    return objectValue;
  }

  /// <summary>
  /// Writes one key/value pair: key as varint field 1, and value as the nested Prop message in
  /// field 2.
  /// </summary>
  private static void Write(
    global::AllInfoProto.PropEntry.PropsEntry objectValue,
    ProtoWriter dest)
  {
    if ((object) objectValue.GetType() != typeof (global::AllInfoProto.PropEntry.PropsEntry))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::AllInfoProto.PropEntry.PropsEntry), objectValue.GetType());
    // A key of 0 is omitted like any zero scalar, so on the wire key 0 and an absent key look the
    // same.
    int key = objectValue.key;
    if (key != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(key, dest);
    }
    // A null value writes no field 2 at all, leaving only the key on the wire.
    global::AllInfoProto.Prop prop = objectValue.value;
    if (prop != null)
    {
      // Wire type String means length-delimited, which protobuf uses for nested messages as well
      // as for text.
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) prop, dest);
      ProtobufSerializerse.Write(prop, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) objectValue, dest);
  }

  /// <summary>
  /// Reads one key/value pair inside the frame opened by the PropEntry reader, using the same lazy
  /// creation and extension handling as the Prop reader.
  /// </summary>
  private static global::AllInfoProto.PropEntry.PropsEntry Read(
    global::AllInfoProto.PropEntry.PropsEntry objectValue,
    ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (objectValue == null)
          {
            global::AllInfoProto.PropEntry.PropsEntry instance = new global::AllInfoProto.PropEntry.PropsEntry();
            ProtoReader.NoteObject((object) instance, source);
            objectValue = instance;
          }
          int num1 = source.ReadInt32();
          objectValue.key = num1;
          continue;
        case 2:
          if (objectValue == null)
          {
            global::AllInfoProto.PropEntry.PropsEntry instance = new global::AllInfoProto.PropEntry.PropsEntry();
            ProtoReader.NoteObject((object) instance, source);
            objectValue = instance;
          }
          // The existing value is passed to the Prop reader as the merge target. If field 2 occurs
          // twice in one pair, the second occurrence updates the same Prop rather than starting a
          // new one.
          global::AllInfoProto.Prop objectValue1 = objectValue.value;
          SubItemToken token = ProtoReader.StartSubItem(source);
          global::AllInfoProto.Prop prop = ProtobufSerializerse.Read(objectValue1, source);
          ProtoReader.EndSubItem(token, source);
          global::AllInfoProto.Prop obj = prop;
          if (obj != null)
          {
            objectValue.value = obj;
            continue;
          }
          continue;
        default:
          if (objectValue == null)
          {
            global::AllInfoProto.PropEntry.PropsEntry instance = new global::AllInfoProto.PropEntry.PropsEntry();
            ProtoReader.NoteObject((object) instance, source);
            objectValue = instance;
          }
          source.AppendExtensionData((IExtensible) objectValue);
          continue;
      }
    }
    if (objectValue == null)
    {
      global::AllInfoProto.PropEntry.PropsEntry instance = new global::AllInfoProto.PropEntry.PropsEntry();
      ProtoReader.NoteObject((object) instance, source);
      objectValue = instance;
    }
    return objectValue;
  }

  /// <summary>
  /// Writes a PropKind as field 1 holding its wire number. The chain maps each named member, in
  /// order, to the numbers 0 through 17; any other value, such as a cast integer, raises an enum
  /// exception.
  /// </summary>
  private static void Write(global::AllInfoProto.PropKind objectValue, ProtoWriter dest)
  {
    // The header is written before the value is matched, so an unmatched value throws after the
    // header is already in the output.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    if (objectValue == global::AllInfoProto.PropKind.PROP)
      ProtoWriter.WriteInt32(0, dest);
    else if (objectValue == global::AllInfoProto.PropKind.FAME)
      ProtoWriter.WriteInt32(1, dest);
    else if (objectValue == global::AllInfoProto.PropKind.BOX)
      ProtoWriter.WriteInt32(2, dest);
    else if (objectValue == global::AllInfoProto.PropKind.HERO)
      ProtoWriter.WriteInt32(3, dest);
    else if (objectValue == global::AllInfoProto.PropKind.TOWER)
      ProtoWriter.WriteInt32(4, dest);
    else if (objectValue == global::AllInfoProto.PropKind.SUPPLY)
      ProtoWriter.WriteInt32(5, dest);
    else if (objectValue == global::AllInfoProto.PropKind.COLORING)
      ProtoWriter.WriteInt32(6, dest);
    else if (objectValue == global::AllInfoProto.PropKind.SKIN)
      ProtoWriter.WriteInt32(7, dest);
    else if (objectValue == global::AllInfoProto.PropKind.WEAPON)
      ProtoWriter.WriteInt32(8, dest);
    else if (objectValue == global::AllInfoProto.PropKind.TITLE)
      ProtoWriter.WriteInt32(9, dest);
    else if (objectValue == global::AllInfoProto.PropKind.SHOPLIST)
      ProtoWriter.WriteInt32(10, dest);
    else if (objectValue == global::AllInfoProto.PropKind.GOLDCOIN)
      ProtoWriter.WriteInt32(11, dest);
    else if (objectValue == global::AllInfoProto.PropKind.AD)
      ProtoWriter.WriteInt32(12, dest);
    else if (objectValue == global::AllInfoProto.PropKind.HONOR)
      ProtoWriter.WriteInt32(13, dest);
    else if (objectValue == global::AllInfoProto.PropKind.SUPPLY_BOX)
      ProtoWriter.WriteInt32(14, dest);
    else if (objectValue == global::AllInfoProto.PropKind.TALENT)
      ProtoWriter.WriteInt32(15, dest);
    else if (objectValue == global::AllInfoProto.PropKind.ENERGY)
      ProtoWriter.WriteInt32(16, dest);
    else if (objectValue == global::AllInfoProto.PropKind.RUBY)
      ProtoWriter.WriteInt32(17, dest);
    else
      ProtoWriter.ThrowEnumException(dest, (object) objectValue);
  }

  /// <summary>
  /// Reads only the bare varint and does not read a field header, unlike Write, which writes one;
  /// the objectValue argument is not used.
  /// </summary>
  private static global::AllInfoProto.PropKind Read(
    global::AllInfoProto.PropKind objectValue,
    ProtoReader source)
  {
    // Example: varint 14 maps to SUPPLY_BOX and 17 to RUBY. The mapping mirrors the Write chain
    // number for number, so named values round-trip.
    int num = source.ReadInt32();
    if (num == 0)
      return global::AllInfoProto.PropKind.PROP;
    if (num == 1)
      return global::AllInfoProto.PropKind.FAME;
    if (num == 2)
      return global::AllInfoProto.PropKind.BOX;
    if (num == 3)
      return global::AllInfoProto.PropKind.HERO;
    if (num == 4)
      return global::AllInfoProto.PropKind.TOWER;
    if (num == 5)
      return global::AllInfoProto.PropKind.SUPPLY;
    if (num == 6)
      return global::AllInfoProto.PropKind.COLORING;
    if (num == 7)
      return global::AllInfoProto.PropKind.SKIN;
    if (num == 8)
      return global::AllInfoProto.PropKind.WEAPON;
    if (num == 9)
      return global::AllInfoProto.PropKind.TITLE;
    if (num == 10)
      return global::AllInfoProto.PropKind.SHOPLIST;
    if (num == 11)
      return global::AllInfoProto.PropKind.GOLDCOIN;
    if (num == 12)
      return global::AllInfoProto.PropKind.AD;
    if (num == 13)
      return global::AllInfoProto.PropKind.HONOR;
    if (num == 14)
      return global::AllInfoProto.PropKind.SUPPLY_BOX;
    if (num == 15)
      return global::AllInfoProto.PropKind.TALENT;
    if (num == 16)
      return global::AllInfoProto.PropKind.ENERGY;
    if (num == 17)
      return global::AllInfoProto.PropKind.RUBY;
    // Numbers outside 0 to 17, including negatives, reach this call.
    source.ThrowEnumException(typeof (global::AllInfoProto.PropKind), num);
    return default (global::AllInfoProto.PropKind);
  }

  /// <summary>
  /// Writes each ShopThing in things as its own length-delimited field 1 record through the
  /// ShopThing Write overload. A null list and an empty list both write nothing, so the two look
  /// the same on the wire.
  /// </summary>
  private static void Write(global::AllInfoProto.PropList objectValue, ProtoWriter dest)
  {
    if ((object) objectValue.GetType() != typeof (global::AllInfoProto.PropList))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::AllInfoProto.PropList), objectValue.GetType());
    List<global::AllInfoProto.ShopThing> things = objectValue.things;
    if (things != null)
    {
      foreach (global::AllInfoProto.ShopThing objectValue1 in things)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem((object) objectValue1, dest);
        ProtobufSerializerse.Write(objectValue1, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) objectValue, dest);
  }

  /// <summary>
  /// Collects consecutive field 1 records into ShopThing items with the same batched sub-item read
  /// as the PropEntry reader; unknown fields are kept as extension data.
  /// </summary>
  private static global::AllInfoProto.PropList Read(
    global::AllInfoProto.PropList objectValue,
    ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (objectValue == null)
          {
            global::AllInfoProto.PropList instance = new global::AllInfoProto.PropList();
            ProtoReader.NoteObject((object) instance, source);
            objectValue = instance;
          }
          List<global::AllInfoProto.ShopThing> shopThingList = objectValue.things;
          if (shopThingList == null)
            shopThingList = new List<global::AllInfoProto.ShopThing>();
          int fieldNumber = source.FieldNumber;
          do
          {
            List<global::AllInfoProto.ShopThing> list = shopThingList;
            SubItemToken token = ProtoReader.StartSubItem(source);
            global::AllInfoProto.ShopThing shopThing = ProtobufSerializerse.Read((global::AllInfoProto.ShopThing) null, source);
            ProtoReader.EndSubItem(token, source);
            list.Add(shopThing);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          continue;
        default:
          if (objectValue == null)
          {
            global::AllInfoProto.PropList instance = new global::AllInfoProto.PropList();
            ProtoReader.NoteObject((object) instance, source);
            objectValue = instance;
          }
          source.AppendExtensionData((IExtensible) objectValue);
          continue;
      }
    }
    if (objectValue == null)
    {
      global::AllInfoProto.PropList instance = new global::AllInfoProto.PropList();
      ProtoReader.NoteObject((object) instance, source);
      objectValue = instance;
    }
    return objectValue;
  }

  /// <summary>
  /// Writes PVEMessage fields in ascending number order: Engery (1), the TechnologyMap entries (2),
  /// Target_Level (3) and Max_Engery (4). Zero scalars are omitted.
  /// </summary>
  private static void Write(global::AllInfoProto.PVEMessage objectValue, ProtoWriter dest)
  {
    if ((object) objectValue.GetType() != typeof (global::AllInfoProto.PVEMessage))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::AllInfoProto.PVEMessage), objectValue.GetType());
    int engery = objectValue.Engery;
    if (engery != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(engery, dest);
    }
    // Each map entry becomes its own field 2 record, placed between Engery and Target_Level.
    // Entries go out in list order, and entries sharing a key are all written.
    List<global::AllInfoProto.PVEMessage.TechnologyMapEntry> technologyMap = objectValue.TechnologyMap;
    if (technologyMap != null)
    {
      foreach (global::AllInfoProto.PVEMessage.TechnologyMapEntry objectValue1 in technologyMap)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem((object) objectValue1, dest);
        ProtobufSerializerse.Write(objectValue1, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    // Written after the map entries to keep field numbers ascending, though the reader accepts
    // them in any order.
    int targetLevel = objectValue.Target_Level;
    if (targetLevel != 0)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(targetLevel, dest);
    }
    int maxEngery = objectValue.Max_Engery;
    if (maxEngery != 0)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(maxEngery, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) objectValue, dest);
  }

  /// <summary>
  /// Cases 1, 3 and 4 overwrite scalars, while case 2 appends batches of TechnologyMapEntry items.
  /// Field 2 records separated by other fields are still read, each batch entering through the
  /// switch again.
  /// </summary>
  private static global::AllInfoProto.PVEMessage Read(
    global::AllInfoProto.PVEMessage objectValue,
    ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      int num1;
      switch (num)
      {
        case 1:
          if (objectValue == null)
          {
            global::AllInfoProto.PVEMessage instance = new global::AllInfoProto.PVEMessage();
            ProtoReader.NoteObject((object) instance, source);
            objectValue = instance;
          }
          num1 = source.ReadInt32();
          objectValue.Engery = num1;
          continue;
        case 2:
          if (objectValue == null)
          {
            global::AllInfoProto.PVEMessage instance = new global::AllInfoProto.PVEMessage();
            ProtoReader.NoteObject((object) instance, source);
            objectValue = instance;
          }
          List<global::AllInfoProto.PVEMessage.TechnologyMapEntry> technologyMapEntryList = objectValue.TechnologyMap;
          if (technologyMapEntryList == null)
            technologyMapEntryList = new List<global::AllInfoProto.PVEMessage.TechnologyMapEntry>();
          // Same batching as the PropEntry reader: consecutive field 2 headers are taken here, and
          // any other header is left for the outer loop.
          int fieldNumber = source.FieldNumber;
          do
          {
            List<global::AllInfoProto.PVEMessage.TechnologyMapEntry> list = technologyMapEntryList;
            SubItemToken token = ProtoReader.StartSubItem(source);
            global::AllInfoProto.PVEMessage.TechnologyMapEntry technologyMapEntry = ProtobufSerializerse.Read((global::AllInfoProto.PVEMessage.TechnologyMapEntry) null, source);
            ProtoReader.EndSubItem(token, source);
            list.Add(technologyMapEntry);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          continue;
        case 3:
          if (objectValue == null)
          {
            global::AllInfoProto.PVEMessage instance = new global::AllInfoProto.PVEMessage();
            ProtoReader.NoteObject((object) instance, source);
            objectValue = instance;
          }
          num1 = source.ReadInt32();
          objectValue.Target_Level = num1;
          continue;
        case 4:
          if (objectValue == null)
          {
            global::AllInfoProto.PVEMessage instance = new global::AllInfoProto.PVEMessage();
            ProtoReader.NoteObject((object) instance, source);
            objectValue = instance;
          }
          num1 = source.ReadInt32();
          objectValue.Max_Engery = num1;
          continue;
        default:
          if (objectValue == null)
          {
            global::AllInfoProto.PVEMessage instance = new global::AllInfoProto.PVEMessage();
            ProtoReader.NoteObject((object) instance, source);
            objectValue = instance;
          }
          source.AppendExtensionData((IExtensible) objectValue);
          continue;
      }
    }
    if (objectValue == null)
    {
      global::AllInfoProto.PVEMessage instance = new global::AllInfoProto.PVEMessage();
      ProtoReader.NoteObject((object) instance, source);
      objectValue = instance;
    }
    return objectValue;
  }

  /// <summary>
  /// Writes one TechnologyMap pair: the int key in field 1, and the Technology message in field 2
  /// framed by StartSubItem/EndSubItem and encoded by the Technology Write overload.
  /// </summary>
  private static void Write(
    global::AllInfoProto.PVEMessage.TechnologyMapEntry objectValue,
    ProtoWriter dest)
  {
    if ((object) objectValue.GetType() != typeof (global::AllInfoProto.PVEMessage.TechnologyMapEntry))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::AllInfoProto.PVEMessage.TechnologyMapEntry), objectValue.GetType());
    int key = objectValue.key;
    if (key != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(key, dest);
    }
    global::AllInfoProto.Technology technology = objectValue.value;
    if (technology != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) technology, dest);
      ProtobufSerializerse.Write(technology, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) objectValue, dest);
  }

  /// <summary>
  /// Mirrors the PropsEntry reader for Technology values: field 1 overwrites the key, field 2
  /// merges into any Technology already held, and other fields go to extension data.
  /// </summary>
  private static global::AllInfoProto.PVEMessage.TechnologyMapEntry Read(
    global::AllInfoProto.PVEMessage.TechnologyMapEntry objectValue,
    ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (objectValue == null)
          {
            global::AllInfoProto.PVEMessage.TechnologyMapEntry instance = new global::AllInfoProto.PVEMessage.TechnologyMapEntry();
            ProtoReader.NoteObject((object) instance, source);
            objectValue = instance;
          }
          int num1 = source.ReadInt32();
          objectValue.key = num1;
          continue;
        case 2:
          if (objectValue == null)
          {
            global::AllInfoProto.PVEMessage.TechnologyMapEntry instance = new global::AllInfoProto.PVEMessage.TechnologyMapEntry();
            ProtoReader.NoteObject((object) instance, source);
            objectValue = instance;
          }
          // The current Technology is handed to its reader as the merge target, so repeated field
          // 2 data within one entry accumulates into the same object.
          global::AllInfoProto.Technology objectValue1 = objectValue.value;
          SubItemToken token = ProtoReader.StartSubItem(source);
          global::AllInfoProto.Technology technology = ProtobufSerializerse.Read(objectValue1, source);
          ProtoReader.EndSubItem(token, source);
          global::AllInfoProto.Technology obj = technology;
          if (obj != null)
          {
            objectValue.value = obj;
            continue;
          }
          continue;
        default:
          if (objectValue == null)
          {
            global::AllInfoProto.PVEMessage.TechnologyMapEntry instance = new global::AllInfoProto.PVEMessage.TechnologyMapEntry();
            ProtoReader.NoteObject((object) instance, source);
            objectValue = instance;
          }
          source.AppendExtensionData((IExtensible) objectValue);
          continue;
      }
    }
    if (objectValue == null)
    {
      global::AllInfoProto.PVEMessage.TechnologyMapEntry instance = new global::AllInfoProto.PVEMessage.TechnologyMapEntry();
      ProtoReader.NoteObject((object) instance, source);
      objectValue = instance;
    }
    return objectValue;
  }

  /// <summary>
  /// Writes a RoleInfo as fields 1 to 6: hero type, current skin, current weapon, the skin list,
  /// the lock flag and the weapon entries.
  /// </summary>
  private static void Write(global::AllInfoProto.RoleInfo objectValue, ProtoWriter dest)
  {
    if ((object) objectValue.GetType() != typeof (global::AllInfoProto.RoleInfo))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::AllInfoProto.RoleInfo), objectValue.GetType());
    global::AllInfoProto.HeroType id = objectValue.ID;
    // Sniper is treated as the default hero type and is not written at all. Every other named
    // member maps to its number 1 to 9, and an unnamed value throws after the header is written.
    if (id != global::AllInfoProto.HeroType.Sniper)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      if (id == global::AllInfoProto.HeroType.Sniper)
        ProtoWriter.WriteInt32(0, dest);
      else if (id == global::AllInfoProto.HeroType.Revolver)
        ProtoWriter.WriteInt32(1, dest);
      else if (id == global::AllInfoProto.HeroType.Bazooka)
        ProtoWriter.WriteInt32(2, dest);
      else if (id == global::AllInfoProto.HeroType.Ninjia)
        ProtoWriter.WriteInt32(3, dest);
      else if (id == global::AllInfoProto.HeroType.Firemagic)
        ProtoWriter.WriteInt32(4, dest);
      else if (id == global::AllInfoProto.HeroType.Bowman)
        ProtoWriter.WriteInt32(5, dest);
      else if (id == global::AllInfoProto.HeroType.Police)
        ProtoWriter.WriteInt32(6, dest);
      else if (id == global::AllInfoProto.HeroType.Blackman)
        ProtoWriter.WriteInt32(7, dest);
      else if (id == global::AllInfoProto.HeroType.Clown)
        ProtoWriter.WriteInt32(8, dest);
      else if (id == global::AllInfoProto.HeroType.Qigong)
        ProtoWriter.WriteInt32(9, dest);
      else
        ProtoWriter.ThrowEnumException(dest, (object) id);
    }
    int currentSkin = objectValue.CurrentSkin;
    if (currentSkin != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(currentSkin, dest);
    }
    // CurrentWeapon is an int64 written with WriteInt64, still as a varint and omitted at 0.
    // Negative values take the full ten bytes, as negative int32 values do.
    long currentWeapon = objectValue.CurrentWeapon;
    if (currentWeapon != 0L)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt64(currentWeapon, dest);
    }
    // SkinInfo is written unpacked: every int gets its own field 4 header, and zeros inside the
    // list are kept, unlike the single scalars above. Example: [3, 0] writes 0x20 0x03 0x20 0x00.
    List<int> skinInfo = objectValue.SkinInfo;
    if (skinInfo != null)
    {
      foreach (int num in skinInfo)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
      }
    }
    // Only true is written; false is the default and produces no field 5.
    if (objectValue.IsLock)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(true, dest);
    }
    // Each WeaponInfoEntry is framed as a field 6 sub-message and encoded by its own Write
    // overload, in list order.
    List<global::AllInfoProto.RoleInfo.WeaponInfoEntry> weaponInfo = objectValue.WeaponInfo;
    if (weaponInfo != null)
    {
      foreach (global::AllInfoProto.RoleInfo.WeaponInfoEntry objectValue1 in weaponInfo)
      {
        ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem((object) objectValue1, dest);
        ProtobufSerializerse.Write(objectValue1, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    // Unknown fields kept from an earlier read are appended after all the known fields.
    ProtoWriter.AppendExtensionData((IExtensible) objectValue, dest);
  }
}
