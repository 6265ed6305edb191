/*
 * Encodes and decodes a set of protobuf message types from the Proto namespace, as paired static
 * Write and Read overloads on a TypeModel subclass, with each overload picked by the static type
 * of its argument. Write emits the non-default fields in ascending field-number order. It nests
 * child messages by bracketing a sibling Write overload with StartSubItem and EndSubItem. Read
 * loops over field headers, creates its target lazily, dispatches on the field number and recurses
 * into sibling Read overloads for nested messages. Fields it does not recognise are kept as
 * extension data, and Write re-emits them last, so unknown fields survive a round trip.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using Proto;

public sealed partial class ProtobufSerializerse : TypeModel
{

    /// <summary>
    /// Writes each element of Orders as its own field-1 length-delimited record, one record per
    /// order. A null list and an empty list both produce no output, so a reader cannot tell the two
    /// apart.
    /// </summary>
    private static void Write(global::Proto.OrderList object1, ProtoWriter writer1)
    {
        // Requires the exact type. A subclass could carry data this method does not encode, so it
        // throws instead of silently dropping that data. The same guard opens every Write in this
        // class.
        if (object1.GetType() != typeof(global::Proto.OrderList))
            ThrowUnexpectedSubtype(typeof(global::Proto.OrderList), object1.GetType());
        global::System.Collections.Generic.List<global::Proto.Order> rValues1 = object1.Orders;
        if (rValues1 != null)
        {
            // The List enumerator checks the list's version, so changing Orders while this loop
            // runs makes MoveNext throw InvalidOperationException.
            global::System.Collections.Generic.List<global::Proto.Order>.Enumerator enumerator = rValues1.GetEnumerator();
            while (enumerator.MoveNext())
            {
                global::Proto.Order item = enumerator.Current;
                // Each order gets the header (1<<3)|2 = 0x0A. StartSubItem reserves the length
                // prefix and EndSubItem fills it in after the nested Write has run. The three
                // calls must stay paired and in this order, or the prefix will not match the
                // payload.
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer1);
                SubItemToken token1 = ProtoWriter.StartSubItem(item, writer1);
                Write(item, writer1);
                ProtoWriter.EndSubItem(token1, writer1);
            }
        }
        // Appends any unknown fields that Read captured earlier, after all known fields. A message
        // passed through this model therefore keeps field numbers the model does not define.
        ProtoWriter.AppendExtensionData(object1, writer1);
    }
    
    /// <summary>
    /// object1 is either an existing instance to merge into or null. The loop ends when
    /// ReadFieldHeader returns 0, which happens at the end of the enclosing sub-item or of the
    /// stream.
    /// </summary>
    private static global::Proto.OrderList Read(global::Proto.OrderList object1, ProtoReader reader1)
    {
        int i1;
        while ((i1 = reader1.ReadFieldHeader()) > 0)
        {
            switch (i1)
            {
                case 1:
                    {
                        // The instance is created only when the first field arrives. NoteObject
                        // registers it with the reader before its content is read. Every case in
                        // every Read here repeats this step.
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.OrderList(), reader1);
                        global::System.Collections.Generic.List<global::Proto.Order> values1 = object1.Orders;
                        if (values1 == null)
                            values1 = new global::System.Collections.Generic.List<global::Proto.Order>();
                        // The current field number is captured so the do/while keeps consuming
                        // consecutive field-1 records. For example, three adjacent order records
                        // give three iterations. When a different field number follows,
                        // TryReadFieldHeader leaves it for the outer loop.
                        int num1 = (reader1.FieldNumber);
                        do
                        {
                            {
                                global::System.Collections.Generic.List<global::Proto.Order> list3 = values1;
                                SubItemToken token1 = ProtoReader.StartSubItem(reader1);
                                // Passing null makes every element a fresh Order instead of
                                // merging it into an earlier one.
                                global::Proto.Order item = Read((global::Proto.Order)null, reader1);
                                ProtoReader.EndSubItem(token1, reader1);
                                list3.Add(item);
                            }
                        }
                        while ((reader1.TryReadFieldHeader(num1)));
                        break;
                    }
                // Unrecognised field numbers are stored on the object as extension data instead of
                // being skipped, so Write can emit them again later.
                default:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.OrderList(), reader1);
                        reader1.AppendExtensionData(object1);
                        break;
                    }
            }
        }
        // Input with no headers at all still yields a new instance, so this method never returns
        // null.
        if (object1 == null)
            ProtoReader.NoteObject(object1 = new global::Proto.OrderList(), reader1);
        return object1;
    }
       
    /// <summary>
    /// Writes keys and values as two independent repeated fields, with all keys first and then all
    /// values. The pairing between them is purely positional, and nothing here checks that the two
    /// counts match.
    /// </summary>
    private static void Write(global::Proto.OwnDic object1, ProtoWriter writer1)
    {
        if (object1.GetType() != typeof(global::Proto.OwnDic))
            ThrowUnexpectedSubtype(typeof(global::Proto.OwnDic), object1.GetType());
        global::System.Collections.Generic.List<int> rValues1 = object1.OwnKeys;
        if (rValues1 != null)
        {
            global::System.Collections.Generic.List<int>.Enumerator enumerator = rValues1.GetEnumerator();
            while (enumerator.MoveNext())
            {
                int item = enumerator.Current;
                // Keys are written unpacked, as header 0x08 followed by a varint for each key. A
                // negative key takes ten bytes, because int32 is sign-extended to 64 bits on the
                // wire.
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer1);
                ProtoWriter.WriteInt32(item, writer1);
            }
        }
        global::System.Collections.Generic.List<global::Proto.RoleInfo> rValues2 = object1.OwnValues;
        if (rValues2 != null)
        {
            global::System.Collections.Generic.List<global::Proto.RoleInfo>.Enumerator enumerator = rValues2.GetEnumerator();
            while (enumerator.MoveNext())
            {
                global::Proto.RoleInfo item = enumerator.Current;
                // Each RoleInfo value is a length-delimited record with header (2<<3)|2 = 0x12,
                // framed the same way as the orders above.
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer1);
                SubItemToken token1 = ProtoWriter.StartSubItem(item, writer1);
                Write(item, writer1);
                ProtoWriter.EndSubItem(token1, writer1);
            }
        }
        ProtoWriter.AppendExtensionData(object1, writer1);
    }
    /// <summary>
    /// Decodes the two parallel lists. Records for fields 1 and 2 may arrive interleaved or
    /// repeated, because each case consumes its own run and then returns to the outer loop.
    /// </summary>
    private static global::Proto.OwnDic Read(global::Proto.OwnDic object1, ProtoReader reader1)
    {
        int i1;
        while ((i1 = reader1.ReadFieldHeader()) > 0)
        {
            switch (i1)
            {
                case 1:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.OwnDic(), reader1);
                        global::System.Collections.Generic.List<int> values1 = object1.OwnKeys;
                        if (values1 == null)
                            values1 = new global::System.Collections.Generic.List<int>();
                        // Accepts both encodings of repeated int32. The unpacked form is a run of
                        // Variant records, handled by the do/while. The packed form is a single
                        // String record whose payload is concatenated varints. For example, 0A 02
                        // 05 07 is one packed record holding the keys 5 and 7.
                        if ((reader1.WireType != global::ProtoBuf.WireType.String))
                        {
                            int num1 = (reader1.FieldNumber);
                            do
                            {
                                values1.Add(reader1.ReadInt32());
                            }
                            while ((reader1.TryReadFieldHeader(num1)));
                        }
                        else
                        {
                            SubItemToken token1 = ProtoReader.StartSubItem(reader1);
                            // HasSubValue returns false once the packed payload's length is used
                            // up. EndSubItem then checks that the reader ended exactly at the
                            // boundary.
                            while (ProtoReader.HasSubValue((global::ProtoBuf.WireType.Variant), reader1))
                            {
                                values1.Add(reader1.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token1, reader1);
                        }
                        break;
                    }
                case 2:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.OwnDic(), reader1);
                        global::System.Collections.Generic.List<global::Proto.RoleInfo> values2 = object1.OwnValues;
                        if (values2 == null)
                            values2 = new global::System.Collections.Generic.List<global::Proto.RoleInfo>();
                        // Same run-consuming pattern as the orders: consecutive field-2 records
                        // are read back to back, each into a fresh RoleInfo.
                        int num2 = (reader1.FieldNumber);
                        do
                        {
                            {
                                global::System.Collections.Generic.List<global::Proto.RoleInfo> list6 = values2;
                                SubItemToken token2 = ProtoReader.StartSubItem(reader1);
                                global::Proto.RoleInfo item = Read((global::Proto.RoleInfo)null, reader1);
                                ProtoReader.EndSubItem(token2, reader1);
                                list6.Add(item);
                            }
                        }
                        while ((reader1.TryReadFieldHeader(num2)));
                        break;
                    }
                default:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.OwnDic(), reader1);
                        reader1.AppendExtensionData(object1);
                        break;
                    }
            }
        }
        if (object1 == null)
            ProtoReader.NoteObject(object1 = new global::Proto.OwnDic(), reader1);
        return object1;
    }
   
    /// <summary>
    /// Omits default values: a null or empty Str, and an Int of zero. For example, Str = "" with
    /// Int = 5 writes only the bytes 10 05, and reading those back leaves Str at whatever the new
    /// instance holds.
    /// </summary>
    private static void Write(global::Proto.Pair object1, ProtoWriter writer1)
    {
        if (object1.GetType() != typeof(global::Proto.Pair))
            ThrowUnexpectedSubtype(typeof(global::Proto.Pair), object1.GetType());
        string value1 = object1.Str;
        // An empty string is treated the same as null here, so both give identical output.
        if ((value1 != null) && (value1 != ""))
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer1);
            ProtoWriter.WriteString(value1, writer1);
        }
        int value2 = object1.Int;
        if (value2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer1);
            ProtoWriter.WriteInt32(value2, writer1);
        }
        ProtoWriter.AppendExtensionData(object1, writer1);
    }
    /// <summary>
    /// Scalar fields overwrite. If field 2 appears twice, the later value wins, which matches the
    /// protobuf rule for merging.
    /// </summary>
    private static global::Proto.Pair Read(global::Proto.Pair object1, ProtoReader reader1)
    {
        int i1;
        while ((i1 = reader1.ReadFieldHeader()) > 0)
        {
            switch (i1)
            {
                case 1:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.Pair(), reader1);
                        string value1 = (string)(reader1.ReadString());
                        // A null result leaves Str untouched, so a merge target keeps its earlier
                        // string.
                        if (value1 != null)
                        {
                            object1.Str = value1;
                        }
                        break;
                    }
                case 2:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.Pair(), reader1);
                        object1.Int = reader1.ReadInt32();
                        break;
                    }
                default:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.Pair(), reader1);
                        reader1.AppendExtensionData(object1);
                        break;
                    }
            }
        }
        if (object1 == null)
            ProtoReader.NoteObject(object1 = new global::Proto.Pair(), reader1);
        return object1;
    }
    
    /// <summary>
    /// Writes Own as the nested field 1, with header 0x0A. A null Own writes nothing, while an
    /// empty OwnDic still writes the bytes 0A 00.
    /// </summary>
    private static void Write(global::Proto.PlayerOwn object1, ProtoWriter writer1)
    {
        if (object1.GetType() != typeof(global::Proto.PlayerOwn))
            ThrowUnexpectedSubtype(typeof(global::Proto.PlayerOwn), object1.GetType());
        global::Proto.OwnDic value1 = object1.Own;
        if (value1 != null)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer1);
            SubItemToken token1 = ProtoWriter.StartSubItem(value1, writer1);
            Write(value1, writer1);
            ProtoWriter.EndSubItem(token1, writer1);
        }
        ProtoWriter.AppendExtensionData(object1, writer1);
    }
    private static global::Proto.PlayerOwn Read(global::Proto.PlayerOwn object1, ProtoReader reader1)
    {
        int i1;
        while ((i1 = reader1.ReadFieldHeader()) > 0)
        {
            switch (i1)
            {
                case 1:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.PlayerOwn(), reader1);
                        SubItemToken token1 = ProtoReader.StartSubItem(reader1);
                        // Passes the current Own so a pre-filled target or a second field-1 record
                        // merges into the existing OwnDic instead of replacing it. The OwnDic Read
                        // shown above always returns an instance, so even an empty sub-message
                        // leaves Own set.
                        global::Proto.OwnDic value1 = Read(object1.Own, reader1);
                        ProtoReader.EndSubItem(token1, reader1);
                        global::Proto.OwnDic value5;

                        if ((value5 = value1) != null)
                        {
                            object1.Own = value5;
                        }
                        break;
                    }
                default:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.PlayerOwn(), reader1);
                        reader1.AppendExtensionData(object1);
                        break;
                    }
            }
        }
        if (object1 == null)
            ProtoReader.NoteObject(object1 = new global::Proto.PlayerOwn(), reader1);
        return object1;
    }

    /// <summary>
    /// Two int32 fields, each omitted when zero. A missing field reads back as the type's default,
    /// so these values round-trip as long as a new instance starts at zero.
    /// </summary>
    private static void Write(global::Proto.PropertyParams object1, ProtoWriter writer1)
    {
        if (object1.GetType() != typeof(global::Proto.PropertyParams))
            ThrowUnexpectedSubtype(typeof(global::Proto.PropertyParams), object1.GetType());
        int value1 = object1.AimLineLenth;
        if (value1 != 0)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer1);
            ProtoWriter.WriteInt32(value1, writer1);
        }
        int value2 = object1.StorageParam;
        if (value2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer1);
            ProtoWriter.WriteInt32(value2, writer1);
        }
        ProtoWriter.AppendExtensionData(object1, writer1);
    }
    /// <summary>
    /// Each case assigns directly, so values already on a merge target are overwritten only for the
    /// fields present in the input.
    /// </summary>
    private static global::Proto.PropertyParams Read(global::Proto.PropertyParams object1, ProtoReader reader1)
    {
        int i1;
        while ((i1 = reader1.ReadFieldHeader()) > 0)
        {
            switch (i1)
            {
                case 1:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.PropertyParams(), reader1);
                        object1.AimLineLenth = reader1.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.PropertyParams(), reader1);
                        object1.StorageParam = reader1.ReadInt32();
                        break;
                    }
                default:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.PropertyParams(), reader1);
                        reader1.AppendExtensionData(object1);
                        break;
                    }
            }
        }
        if (object1 == null)
            ProtoReader.NoteObject(object1 = new global::Proto.PropertyParams(), reader1);
        return object1;
    }

    /// <summary>
    /// Writes fields 1 to 4 in number order: a varint, the nested Technologys message, and two more
    /// varints. Each is skipped when zero or null.
    /// </summary>
    private static void Write(global::Proto.PVEMessage object1, ProtoWriter writer1)
    {
        if (object1.GetType() != typeof(global::Proto.PVEMessage))
            ThrowUnexpectedSubtype(typeof(global::Proto.PVEMessage), object1.GetType());
        int value3 = object1.Engery;
        if (value3 != 0)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer1);
            ProtoWriter.WriteInt32(value3, writer1);
        }
        // The nested dictionary is framed by a length prefix using header 0x12. Its content comes
        // from the TechnologysDic Write overload.
        global::Proto.TechnologysDic value9 = object1.Technologys;
        if (value9 != null)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer1);
            SubItemToken token9 = ProtoWriter.StartSubItem(value9, writer1);
            Write(value9, writer1);
            ProtoWriter.EndSubItem(token9, writer1);
        }
        int value12 = object1.Target_Level;
        if (value12 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer1);
            ProtoWriter.WriteInt32(value12, writer1);
        }
        int value13 = object1.Max_Engery;
        if (value13 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer1);
            ProtoWriter.WriteInt32(value13, writer1);
        }
        ProtoWriter.AppendExtensionData(object1, writer1);
    }
    private static global::Proto.PVEMessage Read(global::Proto.PVEMessage object1, ProtoReader reader1)
    {
        int i1;
        while ((i1 = reader1.ReadFieldHeader()) > 0)
        {
            switch (i1)
            {
                case 1:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.PVEMessage(), reader1);
                        object1.Engery = reader1.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.PVEMessage(), reader1);
                        SubItemToken token9 = ProtoReader.StartSubItem(reader1);
                        // The existing Technologys instance, or null, is passed in so repeated or
                        // merged input builds on it. The property is replaced only when the nested
                        // Read returns non-null.
                        global::Proto.TechnologysDic value9 = Read(object1.Technologys, reader1);
                        ProtoReader.EndSubItem(token9, reader1);
                        global::Proto.TechnologysDic value27;

                        if ((value27 = value9) != null)
                        {
                            object1.Technologys = value27;
                        }
                        break;
                    }
                case 3:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.PVEMessage(), reader1);
                        object1.Target_Level = reader1.ReadInt32();
                        break;
                    }
                case 4:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.PVEMessage(), reader1);
                        object1.Max_Engery = reader1.ReadInt32();
                        break;
                    }
                default:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.PVEMessage(), reader1);
                        reader1.AppendExtensionData(object1);
                        break;
                    }
            }
        }
        if (object1 == null)
            ProtoReader.NoteObject(object1 = new global::Proto.PVEMessage(), reader1);
        return object1;
    }

    /// <summary>
    /// Unlike Pair's string, the byte array is skipped only when it is null. An empty array is
    /// still written, as 12 00, so a reader sees field 2 as present.
    /// </summary>
    private static void Write(global::Proto.RawAllInfo object1, ProtoWriter writer1)
    {
        if (object1.GetType() != typeof(global::Proto.RawAllInfo))
            ThrowUnexpectedSubtype(typeof(global::Proto.RawAllInfo), object1.GetType());
        int value2 = object1.stateCode;
        if (value2 != 0)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer1);
            ProtoWriter.WriteInt32(value2, writer1);
        }
        byte[] value3 = object1.value;
        if (value3 != null)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer1);
            ProtoWriter.WriteBytes(value3, writer1);
        }
        ProtoWriter.AppendExtensionData(object1, writer1);
    }
    private static global::Proto.RawAllInfo Read(global::Proto.RawAllInfo object1, ProtoReader reader1)
    {
        int i1;
        while ((i1 = reader1.ReadFieldHeader()) > 0)
        {
            switch (i1)
            {
                case 1:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.RawAllInfo(), reader1);
                        object1.stateCode = reader1.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.RawAllInfo(), reader1);
                        // AppendBytes joins the incoming payload onto any array already held in
                        // value. A repeated field 2, or a pre-filled target, therefore ends up
                        // with the concatenation instead of only the last chunk.
                        byte[] value1 = ProtoReader.AppendBytes((byte[])object1.value, reader1);
                        byte[] value2;

                        if ((value2 = value1) != null)
                        {
                            object1.value = value2;
                        }
                        break;
                    }
                default:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.RawAllInfo(), reader1);
                        reader1.AppendExtensionData(object1);
                        break;
                    }
            }
        }
        if (object1 == null)
            ProtoReader.NoteObject(object1 = new global::Proto.RawAllInfo(), reader1);
        return object1;
    }
    
    /// <summary>
    /// Same layout as RawAllInfo: a varint Code in field 1 and raw bytes in field 2, with bys
    /// written whenever it is non-null, even if it is empty.
    /// </summary>
    private static void Write(global::Proto.Request object1, ProtoWriter writer1)
    {
        if (object1.GetType() != typeof(global::Proto.Request))
            ThrowUnexpectedSubtype(typeof(global::Proto.Request), object1.GetType());
        int value2 = object1.Code;
        if (value2 != 0)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer1);
            ProtoWriter.WriteInt32(value2, writer1);
        }
        byte[] value3 = object1.bys;
        if (value3 != null)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer1);
            ProtoWriter.WriteBytes(value3, writer1);
        }
        ProtoWriter.AppendExtensionData(object1, writer1);
    }
    private static global::Proto.Request Read(global::Proto.Request object1, ProtoReader reader1)
    {
        int i1;
        while ((i1 = reader1.ReadFieldHeader()) > 0)
        {
            switch (i1)
            {
                case 1:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.Request(), reader1);
                        object1.Code = reader1.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.Request(), reader1);
                        // As with RawAllInfo, several field-2 records accumulate into one array.
                        // For example, payloads AB and CD give AB CD.
                        byte[] value1 = ProtoReader.AppendBytes((byte[])object1.bys, reader1);
                        byte[] value2;

                        if ((value2 = value1) != null)
                        {
                            object1.bys = value2;
                        }
                        break;
                    }
                default:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.Request(), reader1);
                        reader1.AppendExtensionData(object1);
                        break;
                    }
            }
        }
        if (object1 == null)
            ProtoReader.NoteObject(object1 = new global::Proto.Request(), reader1);
        return object1;
    }

    /// <summary>
    /// Two int32 fields, each omitted when zero, encoded as varints with headers 0x08 and 0x10.
    /// </summary>
    private static void Write(global::Proto.Robust object1, ProtoWriter writer1)
    {
        if (object1.GetType() != typeof(global::Proto.Robust))
            ThrowUnexpectedSubtype(typeof(global::Proto.Robust), object1.GetType());
        int value1 = object1.Stability;
        if (value1 != 0)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer1);
            ProtoWriter.WriteInt32(value1, writer1);
        }
        int value2 = object1.RecoverTime;
        if (value2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer1);
            ProtoWriter.WriteInt32(value2, writer1);
        }
        ProtoWriter.AppendExtensionData(object1, writer1);
    }
    private static global::Proto.Robust Read(global::Proto.Robust object1, ProtoReader reader1)
    {
        int i1;
        while ((i1 = reader1.ReadFieldHeader()) > 0)
        {
            switch (i1)
            {

                case 1:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.Robust(), reader1);
                        object1.Stability = reader1.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.Robust(), reader1);
                        object1.RecoverTime = reader1.ReadInt32();
                        break;
                    }
                default:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.Robust(), reader1);
                        reader1.AppendExtensionData(object1);
                        break;
                    }
            }
        }
        if (object1 == null)
            ProtoReader.NoteObject(object1 = new global::Proto.Robust(), reader1);
        return object1;
    }

    /// <summary>
    /// Six fields. The bool is written only when it is true, as 10 01. CurrentWeapon is a 64-bit
    /// varint under header 0x20. SkinInfo is an unpacked repeated int32, and WeaponInfo is a nested
    /// message under field 6.
    /// </summary>
    private static void Write(global::Proto.RoleInfo object1, ProtoWriter writer1)
    {
        if (object1.GetType() != typeof(global::Proto.RoleInfo))
            ThrowUnexpectedSubtype(typeof(global::Proto.RoleInfo), object1.GetType());
        int value3 = object1.ID;
        if (value3 != 0)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer1);
            ProtoWriter.WriteInt32(value3, writer1);
        }
        // false is the default and is never written, so a missing field 2 and false read back the
        // same.
        bool value5 = object1.isLock;
        if (value5)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer1);
            ProtoWriter.WriteBoolean(value5, writer1);
        }
        int value6 = object1.CurrentSkin;
        if (value6 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer1);
            ProtoWriter.WriteInt32(value6, writer1);
        }
        long value7 = object1.CurrentWeapon;
        if (value7 != (long)(0))
        {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer1);
            ProtoWriter.WriteInt64(value7, writer1);
        }
        global::System.Collections.Generic.List<int> rValues4 = object1.SkinInfo;
        if (rValues4 != null)
        {
            global::System.Collections.Generic.List<int>.Enumerator enumerator = rValues4.GetEnumerator();
            while (enumerator.MoveNext())
            {
                int item = enumerator.Current;
                // Each skin id is written unpacked under header (5<<3)|0 = 0x28. Read also accepts
                // the packed form, 2A followed by a length and the varints.
                ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer1);
                ProtoWriter.WriteInt32(item, writer1);
            }
        }
        global::Proto.WeaponInfo value10 = object1.WeaponInfo;
        if (value10 != null)
        {
            ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer1);
            SubItemToken token10 = ProtoWriter.StartSubItem(value10, writer1);
            Write(value10, writer1);
            ProtoWriter.EndSubItem(token10, writer1);
        }
        ProtoWriter.AppendExtensionData(object1, writer1);
    }
    /// <summary>
    /// Decodes six fields in whatever order they arrive. Scalars overwrite, field 5 accumulates,
    /// and field 6 merges into the current WeaponInfo.
    /// </summary>
    private static global::Proto.RoleInfo Read(global::Proto.RoleInfo object1, ProtoReader reader1)
    {
        int i1;
        while ((i1 = reader1.ReadFieldHeader()) > 0)
        {
            switch (i1)
            {
                case 1:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.RoleInfo(), reader1);
                        object1.ID = reader1.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.RoleInfo(), reader1);
                        object1.isLock = reader1.ReadBoolean();
                        break;
                    }
                case 3:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.RoleInfo(), reader1);
                        object1.CurrentSkin = reader1.ReadInt32();
                        break;
                    }
                case 4:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.RoleInfo(), reader1);
                        // The field is read as a 64-bit value to match the WriteInt64 call on the
                        // write side. Reading it as int32 would misread values outside the 32-bit
                        // range.
                        object1.CurrentWeapon = reader1.ReadInt64();
                        break;
                    }
                case 5:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.RoleInfo(), reader1);
                        global::System.Collections.Generic.List<int> values1 = object1.SkinInfo;
                        if (values1 == null)
                            values1 = new global::System.Collections.Generic.List<int>();
                        // Field 5 is encoded as unpacked when its wire type is Variant and as
                        // packed when its wire type is String. For example, 2A 02 03 04 yields
                        // skins 3 and 4, and 28 03 28 04 yields the same two skins.
                        if ((reader1.WireType != global::ProtoBuf.WireType.String))
                        {
                            int num1 = (reader1.FieldNumber);
                            do
                            {
                                values1.Add(reader1.ReadInt32());
                            }
                            while ((reader1.TryReadFieldHeader(num1)));
                        }
                        else
                        {
                            SubItemToken token1 = ProtoReader.StartSubItem(reader1);
                            while (ProtoReader.HasSubValue((global::ProtoBuf.WireType.Variant), reader1))
                            {
                                values1.Add(reader1.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token1, reader1);
                        }
                        break;
                    }
                case 6:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.RoleInfo(), reader1);
                        SubItemToken token2 = ProtoReader.StartSubItem(reader1);
                        // The existing WeaponInfo is handed to its Read overload so it is merged
                        // into instead of being discarded. The property is reassigned only when a
                        // non-null instance comes back.
                        global::Proto.WeaponInfo value3 = Read(object1.WeaponInfo, reader1);
                        ProtoReader.EndSubItem(token2, reader1);
                        global::Proto.WeaponInfo value20;

                        if ((value20 = value3) != null)
                        {
                            object1.WeaponInfo = value20;
                        }
                        break;
                    }
                default:
                    {
                        if (object1 == null)
                            ProtoReader.NoteObject(object1 = new global::Proto.RoleInfo(), reader1);
                        reader1.AppendExtensionData(object1);
                        break;
                    }
            }
        }
        if (object1 == null)
            ProtoReader.NoteObject(object1 = new global::Proto.RoleInfo(), reader1);
        return object1;
    }

    /// <summary>
    /// Writes a round as two int32 scalars followed by three nested messages. Left and Right share
    /// the BattleInfo Write overload and are told apart only by their field numbers, 3 and 4.
    /// </summary>
    private static void Write(global::Proto.Round object1, ProtoWriter writer1)
    {
        if (object1.GetType() != typeof(global::Proto.Round))
            ThrowUnexpectedSubtype(typeof(global::Proto.Round), object1.GetType());
        int value1 = object1.ID;
        if (value1 != 0)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer1);
            ProtoWriter.WriteInt32(value1, writer1);
        }
        int value2 = object1.Time;
        if (value2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer1);
            ProtoWriter.WriteInt32(value2, writer1);
        }
        // Each nested message is framed separately, with its own token, so Left and Right each get
        // their own length prefix.
        global::Proto.BattleInfo value3 = object1.Left;
        if (value3 != null)
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer1);
            SubItemToken token3 = ProtoWriter.StartSubItem(value3, writer1);
            Write(value3, writer1);
            ProtoWriter.EndSubItem(token3, writer1);
        }
        global::Proto.BattleInfo value4 = object1.Right;
        if (value4 != null)
        {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer1);
            SubItemToken token4 = ProtoWriter.StartSubItem(value4, writer1);
            Write(value4, writer1);
            ProtoWriter.EndSubItem(token4, writer1);
        }
        // Result uses header (5<<3)|2 = 0x2A and is skipped when null, like Left and Right.
        global::Proto.RoundResult value5 = object1.Result;
        if (value5 != null)
        {
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer1);
            SubItemToken token5 = ProtoWriter.StartSubItem(value5, writer1);
            Write(value5, writer1);
            ProtoWriter.EndSubItem(token5, writer1);
        }
        ProtoWriter.AppendExtensionData(object1, writer1);
    }
}
