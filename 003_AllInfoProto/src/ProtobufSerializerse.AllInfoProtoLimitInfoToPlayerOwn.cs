/*
 * Hand-written protocol-buffer serialization for a group of message types, built on protobuf-net's
 * ProtoReader and ProtoWriter inside a partial TypeModel. Each type has a Write/Read overload
 * pair, and overload resolution links nested messages: LimitMessage holds LimitKind through
 * LimitKindsEntry, LimitKind holds LimitInfo through LimitsEntry, and PlayerOwn holds RoleInfo
 * through OwnEntry. Writers skip zero scalars and null members, then append stored extension data.
 * Readers loop over field headers until the message or sub-item ends, create the instance lazily,
 * and keep unknown fields as extension data. LogicRequestCode and Page also get standalone enum
 * overloads with fixed wire numbers.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
public sealed partial class ProtobufSerializerse : global::ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Fills a LimitInfo field by field until ReadFieldHeader returns zero, which happens at the end
  /// of the enclosing sub-item or stream. A non-null instance passed in is updated in place, which
  /// is how a repeated field 2 in a LimitsEntry merges into the same LimitInfo. With no instance,
  /// one is created on the first field seen, or after the loop if no field came.
  /// </summary>
  private static global::AllInfoProto.LimitInfo Read(global::AllInfoProto.LimitInfo instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          // NoteObject registers the new object with the reader as soon as it is created, before
          // any of its fields are assigned.
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LimitInfo(), source);
          // Field 1 is read as a varint Int32 and assigned even when it is zero; a later duplicate
          // field 1 overwrites the earlier value, so the last one wins.
          int num1 = source.ReadInt32();
          instance.ID = num1;
          continue;
        case 2:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LimitInfo(), source);
          int num2 = source.ReadInt32();
          instance.LimitNum = num2;
          continue;
        // Unknown field numbers are kept: AppendExtensionData copies the raw field into the
        // instance's extension store, and the Write overloads append that data back, so such
        // fields survive a read followed by a write.
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LimitInfo(), source);
          source.AppendExtensionData(instance);
          continue;
      }
    // Reached when the loop ends without creating an instance, for example after a zero-length
    // sub-item, so callers get an object with ID and LimitNum at their defaults rather than null.
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LimitInfo(), source);
    return instance;
  }

  /// <summary>
  /// Writes each LimitsEntry as field 1 with wire type String, that is, a length-delimited nested
  /// message with its own header per entry. A null list and an empty list both write nothing, so
  /// both read back as no entries.
  /// </summary>
  private static void Write(global::AllInfoProto.LimitKind instance, global::ProtoBuf.ProtoWriter dest) {
    // Only the exact LimitKind type is accepted; a subclass instance makes ThrowUnexpectedSubtype
    // throw instead of being written with the base layout.
    if ((object) instance.GetType() != (object) typeof (global::AllInfoProto.LimitKind))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::AllInfoProto.LimitKind), instance.GetType());
    List<global::AllInfoProto.LimitKind.LimitsEntry> limits = instance.limits;
    if (limits != null)
    {
      List<global::AllInfoProto.LimitKind.LimitsEntry>.Enumerator enumerator = limits.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          global::AllInfoProto.LimitKind.LimitsEntry current = enumerator.Current;
          // The header byte here is (1 << 3) | 2 = 10. StartSubItem and EndSubItem then frame the
          // entry so a length prefix covers whatever Write(current, dest) produces between them.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) current, dest);
          Write(current, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      finally
      {
        // Disposing in finally matches what a foreach over the List does, so the enumerator is
        // released even if writing an entry throws.
        enumerator.Dispose();
      }
    }
    // Extension data captured when this object was read goes out after the known fields.
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, dest);
  }

  /// <summary>
  /// Reads a LimitKind, turning every field-1 occurrence into a LimitsEntry and adding them in
  /// stream order. Field 1 may appear in several separate runs; each run is handled by the inner
  /// loop below.
  /// </summary>
  private static global::AllInfoProto.LimitKind Read(global::AllInfoProto.LimitKind instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LimitKind(), source);
          // When instance.limits already holds a list, new entries are added to that list rather
          // than replacing its contents.
          List<global::AllInfoProto.LimitKind.LimitsEntry> limits = instance.limits ?? new List<global::AllInfoProto.LimitKind.LimitsEntry>();
          // The current field number is kept so TryReadFieldHeader consumes the next header only
          // if it repeats the same field. For headers 1, 1, 1, 7 this loop reads three entries and
          // leaves field 7 for the outer switch.
          int fieldNumber = source.FieldNumber;
          do
          {
            List<global::AllInfoProto.LimitKind.LimitsEntry> list = limits;
            // StartSubItem reads the length prefix and limits the reader to it, so the nested Read
            // sees ReadFieldHeader return zero at the entry's end; EndSubItem must follow to
            // restore the outer limit.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // A null instance is passed so each entry is a fresh object rather than a merge into
            // the previous one.
            global::AllInfoProto.LimitKind.LimitsEntry orCreate = Read((global::AllInfoProto.LimitKind.LimitsEntry) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            list.Add(orCreate);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          continue;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LimitKind(), source);
          source.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          continue;
      }
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LimitKind(), source);
    return instance;
  }

  /// <summary>
  /// Writes one key/value entry: the Int32 key as field 1 and the LimitInfo as field 2. A key of 0
  /// is omitted, and a reader that sees no field 1 leaves key at 0, so the pair still round-trips.
  /// An entry with key 0 and a null value becomes an empty sub-item of length 0.
  /// </summary>
  private static void Write(global::AllInfoProto.LimitKind.LimitsEntry instance, global::ProtoBuf.ProtoWriter dest) {
    if ((object) instance.GetType() != (object) typeof (global::AllInfoProto.LimitKind.LimitsEntry))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::AllInfoProto.LimitKind.LimitsEntry), instance.GetType());
    int key = instance.key;
    if (key != 0)
    {
      // Field 1 with wire type Variant gives header byte 8; a key of 5 then adds one byte, 5,
      // making the field two bytes long.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(key, dest);
    }
    global::AllInfoProto.LimitInfo obj = instance.value;
    if (obj != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
      // The LimitInfo is nested as its own length-delimited message; the LimitInfo overload writes
      // its fields inside this frame.
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) obj, dest);
      Write(obj, dest);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, dest);
  }

  /// <summary>
  /// Inverse of the writer above: field 1 sets key, field 2 reads a nested LimitInfo, and other
  /// fields go to extension data. An empty sub-item yields an entry with key 0 and a null value.
  /// </summary>
  private static global::AllInfoProto.LimitKind.LimitsEntry Read(global::AllInfoProto.LimitKind.LimitsEntry instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LimitKind.LimitsEntry(), source);
          int num1 = source.ReadInt32();
          instance.key = num1;
          continue;
        case 2:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LimitKind.LimitsEntry(), source);
          // The existing value is handed to Read(LimitInfo), so a second field 2 for the same
          // entry merges its fields into the first LimitInfo instead of replacing it; with no
          // existing value a new one is created.
          global::AllInfoProto.LimitInfo obj = instance.value;
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
          global::AllInfoProto.LimitInfo orCreate = Read(obj, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          if (orCreate != null)
          {
            instance.value = orCreate;
            continue;
          }
          continue;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LimitKind.LimitsEntry(), source);
          source.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          continue;
      }
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LimitKind.LimitsEntry(), source);
    return instance;
  }

  /// <summary>
  /// Same repeated-entry layout as LimitKind, one level higher: each LimitKindsEntry becomes a
  /// field-1 length-delimited sub-item, written in list order.
  /// </summary>
  private static void Write(global::AllInfoProto.LimitMessage instance, global::ProtoBuf.ProtoWriter dest) {
    if ((object) instance.GetType() != (object) typeof (global::AllInfoProto.LimitMessage))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::AllInfoProto.LimitMessage), instance.GetType());
    List<global::AllInfoProto.LimitMessage.LimitKindsEntry> limitKinds = instance.limit_kinds;
    if (limitKinds != null)
    {
      List<global::AllInfoProto.LimitMessage.LimitKindsEntry>.Enumerator enumerator = limitKinds.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          global::AllInfoProto.LimitMessage.LimitKindsEntry current = enumerator.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) current, dest);
          Write(current, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, dest);
  }

  /// <summary>
  /// Reads a LimitMessage by collecting every field-1 sub-item as a LimitKindsEntry, using the same
  /// run-by-run loop as the LimitKind reader.
  /// </summary>
  private static global::AllInfoProto.LimitMessage Read(global::AllInfoProto.LimitMessage instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LimitMessage(), source);
          // Entries are added to a limit_kinds list already present on the instance rather than
          // replacing it.
          List<global::AllInfoProto.LimitMessage.LimitKindsEntry> limitKinds = instance.limit_kinds ?? new List<global::AllInfoProto.LimitMessage.LimitKindsEntry>();
          int fieldNumber = source.FieldNumber;
          do
          {
            List<global::AllInfoProto.LimitMessage.LimitKindsEntry> list = limitKinds;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Each entry read here can carry a LimitKind with its own entry list, so sub-item
            // frames nest two levels before reaching a LimitInfo.
            global::AllInfoProto.LimitMessage.LimitKindsEntry orCreate = Read((global::AllInfoProto.LimitMessage.LimitKindsEntry) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            list.Add(orCreate);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          continue;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LimitMessage(), source);
          source.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          continue;
      }
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LimitMessage(), source);
    return instance;
  }

  /// <summary>
  /// Unlike LimitsEntry, the key here is an Int64 written with WriteInt64, so keys beyond the Int32
  /// range are kept; 0L is still omitted.
  /// </summary>
  private static void Write(global::AllInfoProto.LimitMessage.LimitKindsEntry instance, global::ProtoBuf.ProtoWriter dest) {
    if ((object) instance.GetType() != (object) typeof (global::AllInfoProto.LimitMessage.LimitKindsEntry))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::AllInfoProto.LimitMessage.LimitKindsEntry), instance.GetType());
    long key = instance.key;
    if (key != 0L)
    {
      // For a key of 300 the varint is two bytes: the low seven bits 44 with the continuation bit
      // give 0xAC, then 300 >> 7 = 2 gives 0x02.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt64(key, dest);
    }
    global::AllInfoProto.LimitKind obj = instance.value;
    if (obj != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) obj, dest);
      Write(obj, dest);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, dest);
  }

  /// <summary>
  /// Inverse of the LimitKindsEntry writer; the key is read with ReadInt64 to match WriteInt64, and
  /// field 2 reads a nested LimitKind.
  /// </summary>
  private static global::AllInfoProto.LimitMessage.LimitKindsEntry Read(global::AllInfoProto.LimitMessage.LimitKindsEntry instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LimitMessage.LimitKindsEntry(), source);
          long num1 = source.ReadInt64();
          instance.key = num1;
          continue;
        case 2:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LimitMessage.LimitKindsEntry(), source);
          // Passing the existing LimitKind means a repeated field 2 extends that LimitKind's entry
          // list instead of starting a new one.
          global::AllInfoProto.LimitKind obj = instance.value;
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
          global::AllInfoProto.LimitKind orCreate = Read(obj, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          if (orCreate != null)
          {
            instance.value = orCreate;
            continue;
          }
          continue;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LimitMessage.LimitKindsEntry(), source);
          source.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          continue;
      }
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LimitMessage.LimitKindsEntry(), source);
    return instance;
  }

  /// <summary>
  /// Writes the single Int32 field BSP as field 1 only when it is non-zero, so a LinearValue with
  /// BSP 0 and no extension data serializes to zero bytes.
  /// </summary>
  private static void Write(global::AllInfoProto.LinearValue instance, global::ProtoBuf.ProtoWriter dest) {
    if ((object) instance.GetType() != (object) typeof (global::AllInfoProto.LinearValue))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::AllInfoProto.LinearValue), instance.GetType());
    int bsp = instance.BSP;
    if (bsp != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(bsp, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, dest);
  }

  /// <summary>
  /// An empty payload returns a new LinearValue with BSP 0, the same state the writer encodes as
  /// nothing.
  /// </summary>
  private static global::AllInfoProto.LinearValue Read(global::AllInfoProto.LinearValue instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LinearValue(), source);
          int num1 = source.ReadInt32();
          instance.BSP = num1;
          continue;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LinearValue(), source);
          source.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          continue;
      }
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LinearValue(), source);
    return instance;
  }

  /// <summary>
  /// Writes Code as field 1 and bys as field 2. Code goes through an explicit switch to its wire
  /// number rather than a cast, so the numbers on the wire are fixed here: Logic_Name is 1,
  /// Logic_RankList is 7 and Logic_SyncInfo is 200.
  /// </summary>
  private static void Write(global::AllInfoProto.LogicRequest instance, global::ProtoBuf.ProtoWriter dest) {
    if ((object) instance.GetType() != (object) typeof (global::AllInfoProto.LogicRequest))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::AllInfoProto.LogicRequest), instance.GetType());
    global::AllInfoProto.LogicRequestCode code = instance.Code;
    // Logic_Default is treated as the zero value and omitted like other defaults; a reader that
    // sees no field 1 leaves Code at its default.
    if (code != global::AllInfoProto.LogicRequestCode.Logic_Default)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch (code)
      {
        case global::AllInfoProto.LogicRequestCode.Logic_Default:
          global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
          break;
        case global::AllInfoProto.LogicRequestCode.Logic_Name:
          global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
          break;
        case global::AllInfoProto.LogicRequestCode.Logic_ReName:
          global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
          break;
        case global::AllInfoProto.LogicRequestCode.Logic_FightConfig:
          global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
          break;
        case global::AllInfoProto.LogicRequestCode.Logic_HeroConfig:
          global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
          break;
        case global::AllInfoProto.LogicRequestCode.Logic_UnlockHero:
          global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
          break;
        case global::AllInfoProto.LogicRequestCode.Logic_TitleChange:
          global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
          break;
        case global::AllInfoProto.LogicRequestCode.Logic_RankList:
          global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
          break;
        // 200 is greater than 127, so its varint takes two bytes, 0xC8 0x01, after the header byte
        // 8.
        case global::AllInfoProto.LogicRequestCode.Logic_SyncInfo:
          global::ProtoBuf.ProtoWriter.WriteInt32(200, dest);
          break;
        // A Code value with no case here, such as an integer cast to the enum, makes
        // ThrowEnumException throw; the field header has already been written to dest by then.
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object) code);
          break;
      }
    }
    byte[] bys = instance.bys;
    // A null array is skipped, but an empty array is still written as field 2 with a length of 0.
    if (bys != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.ProtoWriter.WriteBytes(bys, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, dest);
  }

  /// <summary>
  /// Reads a LogicRequest: field 1 is mapped back to a LogicRequestCode, field 2 fills bys, and
  /// other fields go to extension data. An empty payload yields a LogicRequest with default Code
  /// and null bys.
  /// </summary>
  private static global::AllInfoProto.LogicRequest Read(global::AllInfoProto.LogicRequest instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LogicRequest(), source);
          // The raw Int32 is mapped through the same table the writer uses; an unlisted number
          // such as 8 makes ThrowEnumException throw instead of storing an undefined enum value.
          int raw = source.ReadInt32();
          global::AllInfoProto.LogicRequestCode code = default(global::AllInfoProto.LogicRequestCode);
          switch (raw)
          {
            case 0:
              code = global::AllInfoProto.LogicRequestCode.Logic_Default;
              break;
            case 1:
              code = global::AllInfoProto.LogicRequestCode.Logic_Name;
              break;
            case 2:
              code = global::AllInfoProto.LogicRequestCode.Logic_ReName;
              break;
            case 3:
              code = global::AllInfoProto.LogicRequestCode.Logic_FightConfig;
              break;
            case 4:
              code = global::AllInfoProto.LogicRequestCode.Logic_HeroConfig;
              break;
            case 5:
              code = global::AllInfoProto.LogicRequestCode.Logic_UnlockHero;
              break;
            case 6:
              code = global::AllInfoProto.LogicRequestCode.Logic_TitleChange;
              break;
            case 7:
              code = global::AllInfoProto.LogicRequestCode.Logic_RankList;
              break;
            case 200:
              code = global::AllInfoProto.LogicRequestCode.Logic_SyncInfo;
              break;
            default:
              source.ThrowEnumException(typeof (global::AllInfoProto.LogicRequestCode), raw);
              break;
          }
          instance.Code = code;
          continue;
        case 2:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LogicRequest(), source);
          // AppendBytes is given the current bys, so if field 2 occurs more than once the byte
          // sequences are joined end to end rather than the last one replacing the others.
          byte[] bytes = global::ProtoBuf.ProtoReader.AppendBytes(instance.bys, source);
          if (bytes != null)
            instance.bys = bytes;
          continue;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LogicRequest(), source);
          source.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          continue;
      }
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.LogicRequest(), source);
    return instance;
  }

  /// <summary>
  /// Writes a bare LogicRequestCode as field 1 using the same number table as LogicRequest.Code.
  /// Unlike that member, Logic_Default is not skipped: it is written as 0 after the header.
  /// </summary>
  private static void Write(global::AllInfoProto.LogicRequestCode value, global::ProtoBuf.ProtoWriter dest) {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    switch (value)
    {
      case global::AllInfoProto.LogicRequestCode.Logic_Default:
        global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        break;
      case global::AllInfoProto.LogicRequestCode.Logic_Name:
        global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        break;
      case global::AllInfoProto.LogicRequestCode.Logic_ReName:
        global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
        break;
      case global::AllInfoProto.LogicRequestCode.Logic_FightConfig:
        global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        break;
      case global::AllInfoProto.LogicRequestCode.Logic_HeroConfig:
        global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
        break;
      case global::AllInfoProto.LogicRequestCode.Logic_UnlockHero:
        global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
        break;
      case global::AllInfoProto.LogicRequestCode.Logic_TitleChange:
        global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
        break;
      case global::AllInfoProto.LogicRequestCode.Logic_RankList:
        global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
        break;
      case global::AllInfoProto.LogicRequestCode.Logic_SyncInfo:
        global::ProtoBuf.ProtoWriter.WriteInt32(200, dest);
        break;
      default:
        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object) value);
        break;
    }
  }

  /// <summary>
  /// Reads one Int32 and maps it back through the same table; the value parameter is never
  /// consulted, so the result depends only on the stream. Unlisted numbers throw through
  /// ThrowEnumException.
  /// </summary>
  private static global::AllInfoProto.LogicRequestCode Read(global::AllInfoProto.LogicRequestCode value, global::ProtoBuf.ProtoReader source)
  {
    global::AllInfoProto.LogicRequestCode result = default(global::AllInfoProto.LogicRequestCode);
    int num = source.ReadInt32();
    switch (num)
    {
      case 0:
        result = global::AllInfoProto.LogicRequestCode.Logic_Default;
        break;
      case 1:
        result = global::AllInfoProto.LogicRequestCode.Logic_Name;
        break;
      case 2:
        result = global::AllInfoProto.LogicRequestCode.Logic_ReName;
        break;
      case 3:
        result = global::AllInfoProto.LogicRequestCode.Logic_FightConfig;
        break;
      case 4:
        result = global::AllInfoProto.LogicRequestCode.Logic_HeroConfig;
        break;
      case 5:
        result = global::AllInfoProto.LogicRequestCode.Logic_UnlockHero;
        break;
      case 6:
        result = global::AllInfoProto.LogicRequestCode.Logic_TitleChange;
        break;
      case 7:
        result = global::AllInfoProto.LogicRequestCode.Logic_RankList;
        break;
      case 200:
        result = global::AllInfoProto.LogicRequestCode.Logic_SyncInfo;
        break;
      default:
        source.ThrowEnumException(typeof (global::AllInfoProto.LogicRequestCode), num);
        break;
    }
    return result;
  }

  /// <summary>
  /// Encodes Page as field 1 with fixed numbers SHOP 0, SUPPLYPAGE 1, GOLDCOINPAGE 2 and PAYPAGE 3;
  /// SHOP is written explicitly rather than omitted.
  /// </summary>
  private static void Write(global::AllInfoProto.Page value, global::ProtoBuf.ProtoWriter dest) {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    switch (value)
    {
      case global::AllInfoProto.Page.SHOP:
        global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        break;
      case global::AllInfoProto.Page.SUPPLYPAGE:
        global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        break;
      case global::AllInfoProto.Page.GOLDCOINPAGE:
        global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
        break;
      case global::AllInfoProto.Page.PAYPAGE:
        global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        break;
      default:
        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object) value);
        break;
    }
  }

  /// <summary>
  /// Inverse of the Page table; a stream value of 4 or a negative number throws through
  /// ThrowEnumException, and the incoming value argument is ignored.
  /// </summary>
  private static global::AllInfoProto.Page Read(global::AllInfoProto.Page value, global::ProtoBuf.ProtoReader source)
  {
    global::AllInfoProto.Page result = default(global::AllInfoProto.Page);
    int num = source.ReadInt32();
    switch (num)
    {
      case 0:
        result = global::AllInfoProto.Page.SHOP;
        break;
      case 1:
        result = global::AllInfoProto.Page.SUPPLYPAGE;
        break;
      case 2:
        result = global::AllInfoProto.Page.GOLDCOINPAGE;
        break;
      case 3:
        result = global::AllInfoProto.Page.PAYPAGE;
        break;
      default:
        source.ThrowEnumException(typeof (global::AllInfoProto.Page), num);
        break;
    }
    return result;
  }

  /// <summary>
  /// Writes the Own list with the same layout as LimitKind: one field-1 length-delimited OwnEntry
  /// per item, in list order, with a null or empty list writing nothing.
  /// </summary>
  private static void Write(global::AllInfoProto.PlayerOwn instance, global::ProtoBuf.ProtoWriter dest) {
    if ((object) instance.GetType() != (object) typeof (global::AllInfoProto.PlayerOwn))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::AllInfoProto.PlayerOwn), instance.GetType());
    List<global::AllInfoProto.PlayerOwn.OwnEntry> own = instance.Own;
    if (own != null)
    {
      List<global::AllInfoProto.PlayerOwn.OwnEntry>.Enumerator enumerator = own.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          global::AllInfoProto.PlayerOwn.OwnEntry current = enumerator.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) current, dest);
          Write(current, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, dest);
  }

  /// <summary>
  /// Reads a PlayerOwn by collecting every field-1 sub-item as an OwnEntry, run by run, with
  /// unknown fields kept as extension data.
  /// </summary>
  private static global::AllInfoProto.PlayerOwn Read(global::AllInfoProto.PlayerOwn instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.PlayerOwn(), source);
          // Entries are added to an Own list already present on the instance rather than replacing
          // it.
          List<global::AllInfoProto.PlayerOwn.OwnEntry> own = instance.Own ?? new List<global::AllInfoProto.PlayerOwn.OwnEntry>();
          int fieldNumber = source.FieldNumber;
          do
          {
            List<global::AllInfoProto.PlayerOwn.OwnEntry> list = own;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Each OwnEntry starts from null, so entries never share or merge state with one
            // another.
            global::AllInfoProto.PlayerOwn.OwnEntry orCreate = Read((global::AllInfoProto.PlayerOwn.OwnEntry) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            list.Add(orCreate);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          continue;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.PlayerOwn(), source);
          source.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          continue;
      }
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.PlayerOwn(), source);
    return instance;
  }

  /// <summary>
  /// Pairs an Int32 key with a RoleInfo value. A zero key is omitted, and the RoleInfo is written
  /// through its own overload inside a length-delimited frame as field 2.
  /// </summary>
  private static void Write(global::AllInfoProto.PlayerOwn.OwnEntry instance, global::ProtoBuf.ProtoWriter dest) {
    if ((object) instance.GetType() != (object) typeof (global::AllInfoProto.PlayerOwn.OwnEntry))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::AllInfoProto.PlayerOwn.OwnEntry), instance.GetType());
    int key = instance.key;
    if (key != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(key, dest);
    }
    global::AllInfoProto.RoleInfo obj = instance.value;
    if (obj != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) obj, dest);
      Write(obj, dest);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, dest);
  }

  /// <summary>
  /// Inverse of the OwnEntry writer: field 1 sets key, field 2 reads a nested RoleInfo, and an
  /// empty sub-item yields key 0 with a null value.
  /// </summary>
  private static global::AllInfoProto.PlayerOwn.OwnEntry Read(global::AllInfoProto.PlayerOwn.OwnEntry instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.PlayerOwn.OwnEntry(), source);
          int num1 = source.ReadInt32();
          instance.key = num1;
          continue;
        case 2:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.PlayerOwn.OwnEntry(), source);
          // The existing RoleInfo is passed on, so repeated field-2 occurrences for one entry
          // merge into the same RoleInfo object.
          global::AllInfoProto.RoleInfo obj = instance.value;
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
          global::AllInfoProto.RoleInfo orCreate = Read(obj, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          if (orCreate != null)
          {
            instance.value = orCreate;
            continue;
          }
          continue;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.PlayerOwn.OwnEntry(), source);
          source.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          continue;
      }
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new global::AllInfoProto.PlayerOwn.OwnEntry(), source);
    return instance;
  }
}

#endregion
