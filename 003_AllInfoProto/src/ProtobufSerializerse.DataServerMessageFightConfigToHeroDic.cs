using System;
using ProtoBuf;
using ProtoBuf.Meta;
using DataServerMessage;
using System.Collections.Generic;

public sealed partial class ProtobufSerializerse : TypeModel
{
	
  /// <summary>
  /// Reads a FightConfig, merging into the passed instance when one is given; field 1 holds
  /// HeroType values and field 2 the Tower number.
  /// </summary>
  private static global::DataServerMessage.FightConfig Read(global::DataServerMessage.FightConfig instance, ProtoReader source)
  {
    // Declared outside the loops so both the packed and unpacked branches below can share it; it
    // is only added to the list after the switch has assigned a known value.
    HeroType newItem = default(HeroType);
    int fieldNum;
    // ReadFieldHeader yields 0 at the end of the current message or sub-item, which ends the loop;
    // any positive number is a field to dispatch.
    while ((fieldNum = source.ReadFieldHeader()) > 0)
    {
      switch (fieldNum)
      {
        case 1:
        {
          // The instance is created lazily at the first field that is actually present, so a
          // caller passing an existing object keeps it and gets fields merged into it.
          if (instance == null)
          {
            global::DataServerMessage.FightConfig obj = new global::DataServerMessage.FightConfig();
            // NoteObject registers the new object with the reader before any of its fields are
            // filled in.
            ProtoReader.NoteObject((object) obj, source);
            instance = obj;
          }
          // When ProtoList already holds a list, decoded values are appended to it rather than
          // replacing what is there.
          List<HeroType> list = instance.ProtoList ?? new List<HeroType>();
          // A wire type other than String means the repeated enum is unpacked: each value carries
          // its own field header and is a single varint.
          if (source.WireType != WireType.String)
          {
            // The field number is captured so the do/while below only consumes following headers
            // of this same field. Example: headers 1,1,2 holding values 3, 5 and a tower value
            // read 3, then 5, then stop at field 2 and leave it for the outer switch.
            int fieldNumber = source.FieldNumber;
            do
            {
              // HeroType accepts only the values 0 to 9; anything else is handed to
              // ThrowEnumException instead of being stored.
              int enumValue = source.ReadInt32();
              switch (enumValue)
              {
                case 0:
                  newItem = (HeroType) 0;
                  break;
                case 1:
                  newItem = (HeroType) 1;
                  break;
                case 2:
                  newItem = (HeroType) 2;
                  break;
                case 3:
                  newItem = (HeroType) 3;
                  break;
                case 4:
                  newItem = (HeroType) 4;
                  break;
                case 5:
                  newItem = (HeroType) 5;
                  break;
                case 6:
                  newItem = (HeroType) 6;
                  break;
                case 7:
                  newItem = (HeroType) 7;
                  break;
                case 8:
                  newItem = (HeroType) 8;
                  break;
                case 9:
                  newItem = (HeroType) 9;
                  break;
                default:
                  source.ThrowEnumException(typeof (HeroType), enumValue);
                  break;
              }
              list.Add(newItem);
            }
            while (source.TryReadFieldHeader(fieldNumber));
            // Skips the packed branch below, because this occurrence of the field has already been
            // consumed value by value.
            continue;
          }
          // The String wire type means a packed block: one length prefix followed by consecutive
          // varints with no headers between them.
          SubItemToken _token1 = ProtoReader.StartSubItem(source);
          // HasSubValue keeps returning true until the bytes covered by the length prefix are used
          // up, so every varint in the block is added.
          while (ProtoReader.HasSubValue(WireType.Variant, source))
          {
            int enumValue = source.ReadInt32();
            switch (enumValue)
            {
              case 0:
                newItem = (HeroType) 0;
                break;
              case 1:
                newItem = (HeroType) 1;
                break;
              case 2:
                newItem = (HeroType) 2;
                break;
              case 3:
                newItem = (HeroType) 3;
                break;
              case 4:
                newItem = (HeroType) 4;
                break;
              case 5:
                newItem = (HeroType) 5;
                break;
              case 6:
                newItem = (HeroType) 6;
                break;
              case 7:
                newItem = (HeroType) 7;
                break;
              case 8:
                newItem = (HeroType) 8;
                break;
              case 9:
                newItem = (HeroType) 9;
                break;
              default:
                source.ThrowEnumException(typeof (HeroType), enumValue);
                break;
            }
            list.Add(newItem);
          }
          // The token from StartSubItem must be handed back here to close the block and restore
          // the reader's outer limit; skipping it would leave later fields read against the wrong
          // boundary.
          ProtoReader.EndSubItem(_token1, source);
          continue;
        }
        case 2:
          if (instance == null)
          {
            global::DataServerMessage.FightConfig obj = new global::DataServerMessage.FightConfig();
            ProtoReader.NoteObject((object) obj, source);
            instance = obj;
          }
          // Tower is a plain Int32; if field 2 appears more than once, the last value read wins.
          instance.Tower = source.ReadInt32();
          continue;
        default:
          if (instance == null)
          {
            global::DataServerMessage.FightConfig obj = new global::DataServerMessage.FightConfig();
            ProtoReader.NoteObject((object) obj, source);
            instance = obj;
          }
          // Field numbers this reader does not know are kept in the instance's extension data
          // rather than dropped.
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    // Reached when the message had no fields at all; a fresh object is still created and
    // registered so callers never receive null.
    if (instance == null)
    {
      global::DataServerMessage.FightConfig obj = new global::DataServerMessage.FightConfig();
      ProtoReader.NoteObject((object) obj, source);
      instance = obj;
    }
    return instance;
  }

  /// <summary>
  /// Writes a FightSettlement as field 1 (settlement), repeated field 2 (weapon experience entries)
  /// and field 3 (box).
  /// </summary>
  private static void Write(global::DataServerMessage.FightSettlement instance, ProtoWriter dest)
  {
    // Only the exact FightSettlement type is accepted, because this writer knows only this type's
    // field layout; a derived object triggers ThrowUnexpectedSubtype.
    if (instance.GetType() != typeof (global::DataServerMessage.FightSettlement))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::DataServerMessage.FightSettlement), instance.GetType());
    global::DataServerMessage.SingleSettlement settlement = instance.Settlement;
    // A null Settlement writes nothing, so the field is simply absent on the wire.
    if (settlement != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      // StartSubItem and EndSubItem wrap the nested message so its byte length can be written in
      // front of it as a length-delimited field.
      SubItemToken _token1 = ProtoWriter.StartSubItem((object) settlement, dest);
      Write(settlement, dest);
      ProtoWriter.EndSubItem(_token1, dest);
    }
    List<global::DataServerMessage.FightSettlement.WeaponExpEntry> weaponExp = instance.WeaponExp;
    // A null list and an empty list both produce no field 2 bytes, so the two cannot be told apart
    // after reading.
    if (weaponExp != null)
    {
      List<global::DataServerMessage.FightSettlement.WeaponExpEntry>.Enumerator enumerator = weaponExp.GetEnumerator();
      while (enumerator.MoveNext())
      {
        global::DataServerMessage.FightSettlement.WeaponExpEntry current = enumerator.Current;
        // Each entry gets its own field 2 header and length-prefixed block; message entries are
        // never packed together.
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken _token1 = ProtoWriter.StartSubItem((object) current, dest);
        Write(current, dest);
        ProtoWriter.EndSubItem(_token1, dest);
      }
    }
    global::DataServerMessage.Box box = instance.Box;
    if (box != null)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
      SubItemToken _token1 = ProtoWriter.StartSubItem((object) box, dest);
      Write(box, dest);
      ProtoWriter.EndSubItem(_token1, dest);
    }
    // Extension data collected by Read is written after all known fields, so unknown fields picked
    // up earlier are sent back out.
    ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Reads a FightSettlement, merging nested messages into any already present on the instance.
  /// </summary>
  private static global::DataServerMessage.FightSettlement Read(
    global::DataServerMessage.FightSettlement instance,
    ProtoReader source)
  {
    int fieldNum;
    while ((fieldNum = source.ReadFieldHeader()) > 0)
    {
      switch (fieldNum)
      {
        case 1:
          if (instance == null)
          {
            global::DataServerMessage.FightSettlement obj = new global::DataServerMessage.FightSettlement();
            ProtoReader.NoteObject((object) obj, source);
            instance = obj;
          }
          // The existing Settlement is passed into the nested Read, so a second occurrence of
          // field 1 merges into the same object instead of replacing it.
          global::DataServerMessage.SingleSettlement settlement = instance.Settlement;
          SubItemToken _token1 = ProtoReader.StartSubItem(source);
          global::DataServerMessage.SingleSettlement singleSettlement = Read(settlement, source);
          ProtoReader.EndSubItem(_token1, source);
          global::DataServerMessage.SingleSettlement b = singleSettlement;
          // Settlement is only overwritten when the nested Read hands back an object.
          if (b != null)
          {
            instance.Settlement = b;
            continue;
          }
          continue;
        case 2:
          if (instance == null)
          {
            global::DataServerMessage.FightSettlement obj = new global::DataServerMessage.FightSettlement();
            ProtoReader.NoteObject((object) obj, source);
            instance = obj;
          }
          // As with the hero list above, entries are appended to an existing WeaponExp list when
          // there is one.
          List<global::DataServerMessage.FightSettlement.WeaponExpEntry> list = instance.WeaponExp ?? new List<global::DataServerMessage.FightSettlement.WeaponExpEntry>();
          // Consecutive field 2 entries are read in one do/while, using the captured field number
          // to tell when the run ends.
          int fieldNumber = source.FieldNumber;
          do
          {
            List<global::DataServerMessage.FightSettlement.WeaponExpEntry> items = list;
            SubItemToken _token12 = ProtoReader.StartSubItem(source);
            // Each entry is read into a new object (null is passed), so separate entries never
            // merge into one another.
            global::DataServerMessage.FightSettlement.WeaponExpEntry weaponExpEntry = Read((global::DataServerMessage.FightSettlement.WeaponExpEntry) null, source);
            ProtoReader.EndSubItem(_token12, source);
            // Entries keep their wire order in the list; duplicate keys are not checked and are
            // all added.
            items.Add(weaponExpEntry);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          continue;
        case 3:
          if (instance == null)
          {
            global::DataServerMessage.FightSettlement obj = new global::DataServerMessage.FightSettlement();
            ProtoReader.NoteObject((object) obj, source);
            instance = obj;
          }
          // The Box field follows the same merge pattern as Settlement: the current value is
          // passed in and only replaced with a non-null result.
          global::DataServerMessage.Box box = instance.Box;
          SubItemToken _token11 = ProtoReader.StartSubItem(source);
          global::DataServerMessage.Box box1 = Read(box, source);
          ProtoReader.EndSubItem(_token11, source);
          global::DataServerMessage.Box box2 = box1;
          if (box2 != null)
          {
            instance.Box = box2;
            continue;
          }
          continue;
        default:
          if (instance == null)
          {
            global::DataServerMessage.FightSettlement obj = new global::DataServerMessage.FightSettlement();
            ProtoReader.NoteObject((object) obj, source);
            instance = obj;
          }
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    if (instance == null)
    {
      global::DataServerMessage.FightSettlement obj = new global::DataServerMessage.FightSettlement();
      ProtoReader.NoteObject((object) obj, source);
      instance = obj;
    }
    return instance;
  }

  /// <summary>
  /// Writes one weapon experience pair as field 1 (key) and field 2 (value).
  /// </summary>
  private static void Write(
    global::DataServerMessage.FightSettlement.WeaponExpEntry instance,
    ProtoWriter dest)
  {
    if (instance.GetType() != typeof (global::DataServerMessage.FightSettlement.WeaponExpEntry))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::DataServerMessage.FightSettlement.WeaponExpEntry), instance.GetType());
    int key = instance.key;
    // Zero values are omitted. Example: key 0 with value 10 writes only field 2, and reading it
    // back leaves key at whatever the new entry starts with.
    if (key != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(key, dest);
    }
    int num = instance.value;
    if (num != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Reads one key/value pair; when a field repeats, the last value read overwrites the earlier
  /// one.
  /// </summary>
  private static global::DataServerMessage.FightSettlement.WeaponExpEntry Read(
    global::DataServerMessage.FightSettlement.WeaponExpEntry instance,
    ProtoReader source)
  {
    int fieldNum;
    while ((fieldNum = source.ReadFieldHeader()) > 0)
    {
      switch (fieldNum)
      {
        case 1:
          if (instance == null)
          {
            global::DataServerMessage.FightSettlement.WeaponExpEntry obj = new global::DataServerMessage.FightSettlement.WeaponExpEntry();
            ProtoReader.NoteObject((object) obj, source);
            instance = obj;
          }
          int num1 = source.ReadInt32();
          instance.key = num1;
          continue;
        case 2:
          if (instance == null)
          {
            global::DataServerMessage.FightSettlement.WeaponExpEntry obj = new global::DataServerMessage.FightSettlement.WeaponExpEntry();
            ProtoReader.NoteObject((object) obj, source);
            instance = obj;
          }
          int num2 = source.ReadInt32();
          instance.value = num2;
          continue;
        default:
          if (instance == null)
          {
            global::DataServerMessage.FightSettlement.WeaponExpEntry obj = new global::DataServerMessage.FightSettlement.WeaponExpEntry();
            ProtoReader.NoteObject((object) obj, source);
            instance = obj;
          }
          // Fields other than 1 and 2 are kept as extension data so they can be written again by
          // the Write above.
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    if (instance == null)
    {
      global::DataServerMessage.FightSettlement.WeaponExpEntry obj = new global::DataServerMessage.FightSettlement.WeaponExpEntry();
      ProtoReader.NoteObject((object) obj, source);
      instance = obj;
    }
    return instance;
  }

  /// <summary>
  /// Writes a GameTimerRequest as the Code enum (field 1) followed by the three index numbers
  /// (fields 2 to 4).
  /// </summary>
  private static void Write(global::DataServerMessage.GameTimerRequest instance, ProtoWriter dest)
  {
    if (instance.GetType() != typeof (global::DataServerMessage.GameTimerRequest))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::DataServerMessage.GameTimerRequest), instance.GetType());
    // The enum is compared through its integer value; only 1 and 2 reach the switch as non-zero
    // values, since zero is omitted above it.
    int code = (int) instance.Code;
    if (code != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch (code)
      {
        case 0:
          ProtoWriter.WriteInt32(0, dest);
          break;
        case 1:
          ProtoWriter.WriteInt32(1, dest);
          break;
        case 2:
          ProtoWriter.WriteInt32(2, dest);
          break;
        // Codes outside 0 to 2 go to ThrowEnumException instead of being written as raw numbers.
        default:
          ProtoWriter.ThrowEnumException(dest, (object) (TimerRequestCode) code);
          break;
      }
    }
    int kindIndex = instance.KindIndex;
    // Each index is omitted when it is zero, so zero and absent look the same on the wire.
    if (kindIndex != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(kindIndex, dest);
    }
    int pageIndex = instance.PageIndex;
    if (pageIndex != 0)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(pageIndex, dest);
    }
    int flagIndex = instance.FlagIndex;
    if (flagIndex != 0)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(flagIndex, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Reads a GameTimerRequest; each field overwrites the matching property, with later occurrences
  /// winning.
  /// </summary>
  private static global::DataServerMessage.GameTimerRequest Read(
    global::DataServerMessage.GameTimerRequest instance,
    ProtoReader source)
  {
    int fieldNum;
    while ((fieldNum = source.ReadFieldHeader()) > 0)
    {
      switch (fieldNum)
      {
        case 1:
          if (instance == null)
          {
            global::DataServerMessage.GameTimerRequest obj = new global::DataServerMessage.GameTimerRequest();
            ProtoReader.NoteObject((object) obj, source);
            instance = obj;
          }
          int num1 = source.ReadInt32();
          // Starts from the enum's default so the variable is assigned on every path before the
          // switch.
          TimerRequestCode newEnumValue2 = default(TimerRequestCode);
          // Only 0, 1 and 2 map to TimerRequestCode; other numbers go to ThrowEnumException rather
          // than reaching the Code property.
          switch (num1)
          {
            case 0:
              newEnumValue2 = (TimerRequestCode) 0;
              break;
            case 1:
              newEnumValue2 = (TimerRequestCode) 1;
              break;
            case 2:
              newEnumValue2 = (TimerRequestCode) 2;
              break;
            default:
              source.ThrowEnumException(typeof (TimerRequestCode), num1);
              break;
          }
          instance.Code = newEnumValue2;
          continue;
        case 2:
          if (instance == null)
          {
            global::DataServerMessage.GameTimerRequest obj = new global::DataServerMessage.GameTimerRequest();
            ProtoReader.NoteObject((object) obj, source);
            instance = obj;
          }
          int num2 = source.ReadInt32();
          instance.KindIndex = num2;
          continue;
        case 3:
          if (instance == null)
          {
            global::DataServerMessage.GameTimerRequest obj = new global::DataServerMessage.GameTimerRequest();
            ProtoReader.NoteObject((object) obj, source);
            instance = obj;
          }
          int num3 = source.ReadInt32();
          instance.PageIndex = num3;
          continue;
        case 4:
          if (instance == null)
          {
            global::DataServerMessage.GameTimerRequest obj = new global::DataServerMessage.GameTimerRequest();
            ProtoReader.NoteObject((object) obj, source);
            instance = obj;
          }
          int num4 = source.ReadInt32();
          instance.FlagIndex = num4;
          continue;
        default:
          if (instance == null)
          {
            global::DataServerMessage.GameTimerRequest obj = new global::DataServerMessage.GameTimerRequest();
            ProtoReader.NoteObject((object) obj, source);
            instance = obj;
          }
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    if (instance == null)
    {
      global::DataServerMessage.GameTimerRequest obj = new global::DataServerMessage.GameTimerRequest();
      ProtoReader.NoteObject((object) obj, source);
      instance = obj;
    }
    return instance;
  }

  /// <summary>
  /// Writes a GetServerResponse as its response code (field 1) and a byte payload (field 2).
  /// </summary>
  private static void Write(global::DataServerMessage.GetServerResponse instance, ProtoWriter dest)
  {
    if (instance.GetType() != typeof (global::DataServerMessage.GetServerResponse))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::DataServerMessage.GetServerResponse), instance.GetType());
    int getServerResponseCode = (int) instance.GetServerResponseCode;
    // A zero code is left off the wire; codes 1 to 8 are written as varints and any other number
    // goes to ThrowEnumException.
    if (getServerResponseCode != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch (getServerResponseCode)
      {
        case 0:
          ProtoWriter.WriteInt32(0, dest);
          break;
        case 1:
          ProtoWriter.WriteInt32(1, dest);
          break;
        case 2:
          ProtoWriter.WriteInt32(2, dest);
          break;
        case 3:
          ProtoWriter.WriteInt32(3, dest);
          break;
        case 4:
          ProtoWriter.WriteInt32(4, dest);
          break;
        case 5:
          ProtoWriter.WriteInt32(5, dest);
          break;
        case 6:
          ProtoWriter.WriteInt32(6, dest);
          break;
        case 7:
          ProtoWriter.WriteInt32(7, dest);
          break;
        case 8:
          ProtoWriter.WriteInt32(8, dest);
          break;
        default:
          ProtoWriter.ThrowEnumException(dest, (object) (GetServerResponseCode) getServerResponseCode);
          break;
      }
    }
    byte[] getServerResponsebys = instance.GetServerResponsebys;
    // Only a null array is skipped; an empty array is still written as field 2 with length 0.
    if (getServerResponsebys != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      ProtoWriter.WriteBytes(getServerResponsebys, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  private static global::DataServerMessage.GetServerResponse Read(
    global::DataServerMessage.GetServerResponse instance,
    ProtoReader source)
  {
    int fieldNum;
    while ((fieldNum = source.ReadFieldHeader()) > 0)
    {
      switch (fieldNum)
      {
        case 1:
          if (instance == null)
          {
            global::DataServerMessage.GetServerResponse obj = new global::DataServerMessage.GetServerResponse();
            ProtoReader.NoteObject((object) obj, source);
            instance = obj;
          }
          int num = source.ReadInt32();
          GetServerResponseCode newEnumValue2 = default(GetServerResponseCode);
          // Response codes 0 to 8 are accepted; any other number goes to ThrowEnumException
          // instead of being stored.
          switch (num)
          {
            case 0:
              newEnumValue2 = (GetServerResponseCode) 0;
              break;
            case 1:
              newEnumValue2 = (GetServerResponseCode) 1;
              break;
            case 2:
              newEnumValue2 = (GetServerResponseCode) 2;
              break;
            case 3:
              newEnumValue2 = (GetServerResponseCode) 3;
              break;
            case 4:
              newEnumValue2 = (GetServerResponseCode) 4;
              break;
            case 5:
              newEnumValue2 = (GetServerResponseCode) 5;
              break;
            case 6:
              newEnumValue2 = (GetServerResponseCode) 6;
              break;
            case 7:
              newEnumValue2 = (GetServerResponseCode) 7;
              break;
            case 8:
              newEnumValue2 = (GetServerResponseCode) 8;
              break;
            default:
              source.ThrowEnumException(typeof (GetServerResponseCode), num);
              break;
          }
          instance.GetServerResponseCode = newEnumValue2;
          continue;
        case 2:
          if (instance == null)
          {
            global::DataServerMessage.GetServerResponse obj = new global::DataServerMessage.GetServerResponse();
            ProtoReader.NoteObject((object) obj, source);
            instance = obj;
          }
          // The current byte array is passed in, so AppendBytes can join a repeated field 2 onto
          // bytes already read rather than replacing them.
          byte[] numArray = ProtoReader.AppendBytes(instance.GetServerResponsebys, source);
          // The property is only replaced when AppendBytes returns an array.
          if (numArray != null)
          {
            instance.GetServerResponsebys = numArray;
            continue;
          }
          continue;
        default:
          if (instance == null)
          {
            global::DataServerMessage.GetServerResponse obj = new global::DataServerMessage.GetServerResponse();
            ProtoReader.NoteObject((object) obj, source);
            instance = obj;
          }
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    if (instance == null)
    {
      global::DataServerMessage.GetServerResponse obj = new global::DataServerMessage.GetServerResponse();
      ProtoReader.NoteObject((object) obj, source);
      instance = obj;
    }
    return instance;
  }

  /// <summary>
  /// Writes a bare GetServerResponseCode as field 1 with a varint; unlike the field inside
  /// GetServerResponse, the value 0 is written here rather than skipped.
  /// </summary>
  private static void Write(GetServerResponseCode instance, ProtoWriter dest)
  {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch (instance)
    {
      case (GetServerResponseCode) 0:
        ProtoWriter.WriteInt32(0, dest);
        break;
      case (GetServerResponseCode) 1:
        ProtoWriter.WriteInt32(1, dest);
        break;
      case (GetServerResponseCode) 2:
        ProtoWriter.WriteInt32(2, dest);
        break;
      case (GetServerResponseCode) 3:
        ProtoWriter.WriteInt32(3, dest);
        break;
      case (GetServerResponseCode) 4:
        ProtoWriter.WriteInt32(4, dest);
        break;
      case (GetServerResponseCode) 5:
        ProtoWriter.WriteInt32(5, dest);
        break;
      case (GetServerResponseCode) 6:
        ProtoWriter.WriteInt32(6, dest);
        break;
      case (GetServerResponseCode) 7:
        ProtoWriter.WriteInt32(7, dest);
        break;
      case (GetServerResponseCode) 8:
        ProtoWriter.WriteInt32(8, dest);
        break;
      // Values outside 0 to 8 go to ThrowEnumException rather than being written.
      default:
        ProtoWriter.ThrowEnumException(dest, (object) instance);
        break;
    }
  }

  /// <summary>
  /// Reads one Int32 and maps it to GetServerResponseCode; the result depends only on the number
  /// read, with 0 to 8 accepted.
  /// </summary>
  private static GetServerResponseCode Read(GetServerResponseCode instance, ProtoReader source)
  {
    int num = source.ReadInt32();
    GetServerResponseCode newEnumValue = default(GetServerResponseCode);
    switch (num)
    {
      case 0:
        newEnumValue = (GetServerResponseCode) 0;
        break;
      case 1:
        newEnumValue = (GetServerResponseCode) 1;
        break;
      case 2:
        newEnumValue = (GetServerResponseCode) 2;
        break;
      case 3:
        newEnumValue = (GetServerResponseCode) 3;
        break;
      case 4:
        newEnumValue = (GetServerResponseCode) 4;
        break;
      case 5:
        newEnumValue = (GetServerResponseCode) 5;
        break;
      case 6:
        newEnumValue = (GetServerResponseCode) 6;
        break;
      case 7:
        newEnumValue = (GetServerResponseCode) 7;
        break;
      case 8:
        newEnumValue = (GetServerResponseCode) 8;
        break;
      default:
        source.ThrowEnumException(typeof (GetServerResponseCode), num);
        break;
    }
    return newEnumValue;
  }

  /// <summary>
  /// Writes a HeroConfig as ID (field 1), CurrentSkin (field 2) and CurrentWeapon (field 3).
  /// </summary>
  private static void Write(global::DataServerMessage.HeroConfig instance, ProtoWriter dest)
  {
    if (instance.GetType() != typeof (global::DataServerMessage.HeroConfig))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::DataServerMessage.HeroConfig), instance.GetType());
    int id = instance.ID;
    if (id != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(id, dest);
    }
    int currentSkin = instance.CurrentSkin;
    if (currentSkin != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(currentSkin, dest);
    }
    // CurrentWeapon is 64-bit, so it is written with WriteInt64 and read back with ReadInt64; zero
    // is omitted like the other fields.
    long currentWeapon = instance.CurrentWeapon;
    if (currentWeapon != 0L)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt64(currentWeapon, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Reads a HeroConfig; each known field overwrites its property, and a message with no fields
  /// still returns a fresh object.
  /// </summary>
  private static global::DataServerMessage.HeroConfig Read(
    global::DataServerMessage.HeroConfig instance,
    ProtoReader source)
  {
    int fieldNum;
    while ((fieldNum = source.ReadFieldHeader()) > 0)
    {
      switch (fieldNum)
      {
        case 1:
          if (instance == null)
          {
            global::DataServerMessage.HeroConfig obj = new global::DataServerMessage.HeroConfig();
            ProtoReader.NoteObject((object) obj, source);
            instance = obj;
          }
          int num1 = source.ReadInt32();
          instance.ID = num1;
          continue;
        case 2:
          if (instance == null)
          {
            global::DataServerMessage.HeroConfig obj = new global::DataServerMessage.HeroConfig();
            ProtoReader.NoteObject((object) obj, source);
            instance = obj;
          }
          int num2 = source.ReadInt32();
          instance.CurrentSkin = num2;
          continue;
        case 3:
          if (instance == null)
          {
            global::DataServerMessage.HeroConfig obj = new global::DataServerMessage.HeroConfig();
            ProtoReader.NoteObject((object) obj, source);
            instance = obj;
          }
          // Read as a 64-bit value to match the WriteInt64 used for field 3.
          long num3 = source.ReadInt64();
          instance.CurrentWeapon = num3;
          continue;
        default:
          if (instance == null)
          {
            global::DataServerMessage.HeroConfig obj = new global::DataServerMessage.HeroConfig();
            ProtoReader.NoteObject((object) obj, source);
            instance = obj;
          }
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    if (instance == null)
    {
      global::DataServerMessage.HeroConfig obj = new global::DataServerMessage.HeroConfig();
      ProtoReader.NoteObject((object) obj, source);
      instance = obj;
    }
    return instance;
  }

/// <summary>
/// Writes a HeroDic as one field 1 entry per Protoindex item, each wrapped as a length-prefixed
/// sub-message.
/// </summary>
private static void Write(global::DataServerMessage.HeroDic instance, ProtoWriter dest)
  {
    if (instance.GetType() != typeof (global::DataServerMessage.HeroDic))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::DataServerMessage.HeroDic), instance.GetType());
    List<global::DataServerMessage.HeroDic.ProtoindexEntry> protoindex = instance.Protoindex;
    // A null Protoindex writes no entries, the same as an empty one.
    if (protoindex != null)
    {
      List<global::DataServerMessage.HeroDic.ProtoindexEntry>.Enumerator enumerator = protoindex.GetEnumerator();
      while (enumerator.MoveNext())
      {
        global::DataServerMessage.HeroDic.ProtoindexEntry current = enumerator.Current;
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken _token1 = ProtoWriter.StartSubItem((object) current, dest);
        // Each entry is encoded by the ProtoindexEntry overload of Write inside its own sub-item
        // block.
        Write(current, dest);
        ProtoWriter.EndSubItem(_token1, dest);
      }
    }
    // Any extension data held by the HeroDic is appended after all the entries.
    ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }
}
