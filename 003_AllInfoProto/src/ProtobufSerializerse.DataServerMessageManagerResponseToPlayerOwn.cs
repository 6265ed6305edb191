/*
 * Converts several DataServerMessage types to and from the protobuf wire format through
 * protobuf-net's ProtoReader and ProtoWriter, as static overloads on the ProtobufSerializerse type
 * model. Each message reader loops over field headers until ReadFieldHeader returns 0. It creates
 * its target lazily, registers it with NoteObject, stores known fields and routes unknown ones to
 * extension data. Each message writer first rejects subtypes, then skips default-valued scalar
 * fields and appends extension data last. Enum values pass through explicit number maps, and
 * unmapped numbers throw. PlayerOwn nests ProtoOwnEntry items, which in turn nest a RoleInfo,
 * through StartSubItem/EndSubItem pairs that must stay balanced.
 */
using ProtoBuf.Meta;
using System;
using dm = global::DataServerMessage;

public sealed partial class ProtobufSerializerse : TypeModel
{
    /// <summary>
    /// Fills a ManagerResponse from the reader, taking field 1 as the response code and field 2 as
    /// Bys. The argument a may be an existing instance to merge into, or null, in which case one is
    /// built on first use. The loop ends when ReadFieldHeader returns 0, which happens at the end
    /// of the message or of the enclosing sub-item.
    /// </summary>
    private static dm::ManagerResponse Read(dm::ManagerResponse a, global::ProtoBuf.ProtoReader b)
    {
        // Holds the decoded code across iterations. When ThrowEnumException raises, the later
        // assignment to a.Code is never reached, so the instance keeps its previous Code.
        dm::ManagerResponseCode code = default(dm::ManagerResponseCode);
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            // The nested ifs dispatch on the field number. Field 1 is handled in the else branch
            // at the bottom, field 2 in the middle, and every other number falls through to
            // extension data.
            if (num != 1)
            {
                if (num != 2)
                {
                    // Every branch creates the instance only on demand and registers it with
                    // NoteObject before reading into it. This lets protobuf-net's reference
                    // tracking see the object before any of its fields are filled.
                    if (a == null)
                    {
                        dm::ManagerResponse managerResponse = new dm::ManagerResponse();
                        global::ProtoBuf.ProtoReader.NoteObject(managerResponse, b);
                        a = managerResponse;
                    }
                    // Unknown field numbers are kept as extension data on the object instead of
                    // being dropped. The writers in this type emit such data again through
                    // ProtoWriter.AppendExtensionData.
                    b.AppendExtensionData(a);
                }
                else
                {
                    if (a == null)
                    {
                        dm::ManagerResponse managerResponse2 = new dm::ManagerResponse();
                        global::ProtoBuf.ProtoReader.NoteObject(managerResponse2, b);
                        a = managerResponse2;
                    }
                    // AppendBytes concatenates the field's bytes onto any existing Bys. For
                    // example, if the instance already holds 3 bytes and the field carries 2, the
                    // result is a 5-byte array; a repeated field 2 grows the array the same way.
                    byte[] bytes = global::ProtoBuf.ProtoReader.AppendBytes(a.Bys, b);
                    // Bys is only replaced when the reader returned an array, so its previous
                    // value otherwise stays in place.
                    if (bytes != null)
                    {
                        a.Bys = bytes;
                    }
                }
            }
            else
            {
                if (a == null)
                {
                    dm::ManagerResponse managerResponse3 = new dm::ManagerResponse();
                    global::ProtoBuf.ProtoReader.NoteObject(managerResponse3, b);
                    a = managerResponse3;
                }
                // Wire numbers map to enum members by explicit comparison rather than by cast. The
                // accepted set is sparse: 0 to 5, then 900 and 999. So a value such as 6 or 998
                // lands in the throwing branch.
                int num2 = b.ReadInt32();
                if (num2 == 0)
                {
                    code = dm::ManagerResponseCode.Manager_Response_Default;
                }
                else if (num2 == 1)
                {
                    code = dm::ManagerResponseCode.Manager_Response_Link_Success;
                }
                else if (num2 == 2)
                {
                    code = dm::ManagerResponseCode.Manager_Response_Link_Failed;
                }
                else if (num2 == 3)
                {
                    code = dm::ManagerResponseCode.Manager_Response_Lock;
                }
                else if (num2 == 4)
                {
                    code = dm::ManagerResponseCode.Manager_Response_HeadExsit;
                }
                else if (num2 == 5)
                {
                    code = dm::ManagerResponseCode.Manager_Response_Success;
                }
                else if (num2 == 900)
                {
                    code = dm::ManagerResponseCode.Manager_Response_FirstHeartBeat;
                }
                else if (num2 == 999)
                {
                    code = dm::ManagerResponseCode.Manager_Response_HeartBeat;
                }
                else
                {
                    b.ThrowEnumException(typeof(dm::ManagerResponseCode), num2);
                }
                a.Code = code;
            }
        }
        // A message with no fields at all still returns a new, registered instance rather than
        // null, so callers can rely on a non-null result.
        if (a == null)
        {
            dm::ManagerResponse managerResponse4 = new dm::ManagerResponse();
            global::ProtoBuf.ProtoReader.NoteObject(managerResponse4, b);
            a = managerResponse4;
        }
        return a;
    }
    /// <summary>
    /// Writes a bare ManagerResponseCode as a field 1 varint, using the same numbers that the
    /// readers accept. A value outside the listed members, such as an arbitrary int cast to the
    /// enum, reaches ThrowEnumException.
    /// </summary>
    private static void Write(dm::ManagerResponseCode a, global::ProtoBuf.ProtoWriter b)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        if (a == dm::ManagerResponseCode.Manager_Response_Default)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
        }
        else if (a == dm::ManagerResponseCode.Manager_Response_Link_Success)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
        }
        else if (a == dm::ManagerResponseCode.Manager_Response_Link_Failed)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
        }
        else if (a == dm::ManagerResponseCode.Manager_Response_Lock)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
        }
        else if (a == dm::ManagerResponseCode.Manager_Response_HeadExsit)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(4, b);
        }
        else if (a == dm::ManagerResponseCode.Manager_Response_Success)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(5, b);
        }
        else if (a == dm::ManagerResponseCode.Manager_Response_FirstHeartBeat)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(900, b);
        }
        else if (a == dm::ManagerResponseCode.Manager_Response_HeartBeat)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(999, b);
        }
        else
        {
            global::ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
        }
    }
    /// <summary>
    /// Reads a bare ManagerResponseCode with the same map as the Code branch of the message reader.
    /// The argument a is not used, so the result depends only on the next varint. No field header
    /// is read here, so the reader must already be positioned on the value.
    /// </summary>
    private static dm::ManagerResponseCode Read(dm::ManagerResponseCode a, global::ProtoBuf.ProtoReader b)
    {
        dm::ManagerResponseCode managerResponseCode = default(dm::ManagerResponseCode);
        int num = b.ReadInt32();
        if (num == 0)
        {
            managerResponseCode = dm::ManagerResponseCode.Manager_Response_Default;
        }
        else if (num == 1)
        {
            managerResponseCode = dm::ManagerResponseCode.Manager_Response_Link_Success;
        }
        else if (num == 2)
        {
            managerResponseCode = dm::ManagerResponseCode.Manager_Response_Link_Failed;
        }
        else if (num == 3)
        {
            managerResponseCode = dm::ManagerResponseCode.Manager_Response_Lock;
        }
        else if (num == 4)
        {
            managerResponseCode = dm::ManagerResponseCode.Manager_Response_HeadExsit;
        }
        else if (num == 5)
        {
            managerResponseCode = dm::ManagerResponseCode.Manager_Response_Success;
        }
        else if (num == 900)
        {
            managerResponseCode = dm::ManagerResponseCode.Manager_Response_FirstHeartBeat;
        }
        else if (num == 999)
        {
            managerResponseCode = dm::ManagerResponseCode.Manager_Response_HeartBeat;
        }
        else
        {
            b.ThrowEnumException(typeof(dm::ManagerResponseCode), num);
        }
        return managerResponseCode;
    }
    /// <summary>
    /// Same pattern as above for NewPlayerCode, whose accepted range is the contiguous 0 to 6, with
    /// New_Hit_Coin as 6.
    /// </summary>
    private static void Write(dm::NewPlayerCode a, global::ProtoBuf.ProtoWriter b)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        if (a == dm::NewPlayerCode.New_Default)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
        }
        else if (a == dm::NewPlayerCode.New_Step_1)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
        }
        else if (a == dm::NewPlayerCode.New_Step_2)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
        }
        else if (a == dm::NewPlayerCode.New_Step_3)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
        }
        else if (a == dm::NewPlayerCode.New_Step_4)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(4, b);
        }
        else if (a == dm::NewPlayerCode.New_Step_5)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(5, b);
        }
        else if (a == dm::NewPlayerCode.New_Hit_Coin)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(6, b);
        }
        else
        {
            global::ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
        }
    }
    /// <summary>
    /// Inverse of the NewPlayerCode writer. The argument a is ignored, and any number outside 0 to
    /// 6 throws.
    /// </summary>
    private static dm::NewPlayerCode Read(dm::NewPlayerCode a, global::ProtoBuf.ProtoReader b)
    {
        dm::NewPlayerCode newPlayerCode = default(dm::NewPlayerCode);
        int num = b.ReadInt32();
        if (num == 0)
        {
            newPlayerCode = dm::NewPlayerCode.New_Default;
        }
        else if (num == 1)
        {
            newPlayerCode = dm::NewPlayerCode.New_Step_1;
        }
        else if (num == 2)
        {
            newPlayerCode = dm::NewPlayerCode.New_Step_2;
        }
        else if (num == 3)
        {
            newPlayerCode = dm::NewPlayerCode.New_Step_3;
        }
        else if (num == 4)
        {
            newPlayerCode = dm::NewPlayerCode.New_Step_4;
        }
        else if (num == 5)
        {
            newPlayerCode = dm::NewPlayerCode.New_Step_5;
        }
        else if (num == 6)
        {
            newPlayerCode = dm::NewPlayerCode.New_Hit_Coin;
        }
        else
        {
            b.ThrowEnumException(typeof(dm::NewPlayerCode), num);
        }
        return newPlayerCode;
    }
    /// <summary>
    /// Serializes a NewPlayerRequest. It writes Code as field 1 unless the code is New_Default,
    /// then writes each coin as its own field 2 varint, and ends with any extension data.
    /// </summary>
    private static void Write(dm::NewPlayerRequest a, global::ProtoBuf.ProtoWriter b)
    {
        // Only the exact NewPlayerRequest type is accepted. A subclass instance throws here,
        // because this writer covers only the members it lists.
        if (a.GetType() != typeof(dm::NewPlayerRequest))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(dm::NewPlayerRequest), a.GetType());
        }
        dm::NewPlayerCode code = a.Code;
        // New_Default is treated as the default and omitted from the output. A reader that sees no
        // field 1 therefore never assigns Code, and the instance keeps whatever Code it already
        // had.
        if (code != dm::NewPlayerCode.New_Default)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            if (code == dm::NewPlayerCode.New_Default)
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
            }
            else if (code == dm::NewPlayerCode.New_Step_1)
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
            }
            else if (code == dm::NewPlayerCode.New_Step_2)
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
            }
            else if (code == dm::NewPlayerCode.New_Step_3)
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
            }
            else if (code == dm::NewPlayerCode.New_Step_4)
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(4, b);
            }
            else if (code == dm::NewPlayerCode.New_Step_5)
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(5, b);
            }
            else if (code == dm::NewPlayerCode.New_Hit_Coin)
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(6, b);
            }
            else
            {
                global::ProtoBuf.ProtoWriter.ThrowEnumException(b, code);
            }
        }
        // Coins are written unpacked, with one header per element. For example, the list [5, 7]
        // produces header 2, then 5, then header 2 again, then 7. A null list writes nothing,
        // which looks the same on the wire as an empty one.
        System.Collections.Generic.List<int> coins = a.Coins;
        if (coins != null)
        {
            System.Collections.Generic.List<int> list = coins;
            foreach (int current in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
                global::ProtoBuf.ProtoWriter.WriteInt32(current, b);
            }
        }
        // Extension data gathered during an earlier read goes out after the known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Reads a NewPlayerRequest, taking field 1 as Code and field 2 as coin values. The instance is
    /// created lazily as in the other readers, and unknown fields go to extension data.
    /// </summary>
    private static dm::NewPlayerRequest Read(dm::NewPlayerRequest a, global::ProtoBuf.ProtoReader b)
    {
        dm::NewPlayerCode code = default(dm::NewPlayerCode);
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (a == null)
                    {
                        dm::NewPlayerRequest newPlayerRequest = new dm::NewPlayerRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(newPlayerRequest, b);
                        a = newPlayerRequest;
                    }
                    b.AppendExtensionData(a);
                }
                else
                {
                    if (a == null)
                    {
                        dm::NewPlayerRequest newPlayerRequest2 = new dm::NewPlayerRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(newPlayerRequest2, b);
                        a = newPlayerRequest2;
                    }
                    // The coin values are appended to a list that starts from the instance's
                    // existing Coins when it has any, and otherwise from a new list.
                    System.Collections.Generic.List<int> list = a.Coins;
                    if (list == null)
                    {
                        list = new System.Collections.Generic.List<int>();
                    }
                    // The coins field is accepted in both encodings. With a varint wire type, each
                    // element has its own header, and the do/while consumes following headers with
                    // the same field number through TryReadFieldHeader. With the length-delimited
                    // (String) wire type, it is a packed block that is read until HasSubValue
                    // reports the block is exhausted.
                    if (b.WireType != global::ProtoBuf.WireType.String)
                    {
                        int fieldNumber = b.FieldNumber;
                        do
                        {
                            list.Add(b.ReadInt32());
                        }
                        while (b.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // StartSubItem and EndSubItem must be paired, so that the reader returns
                        // to the enclosing message once the packed block ends.
                        global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, b))
                        {
                            list.Add(b.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, b);
                    }
                }
            }
            else
            {
                if (a == null)
                {
                    dm::NewPlayerRequest newPlayerRequest3 = new dm::NewPlayerRequest();
                    global::ProtoBuf.ProtoReader.NoteObject(newPlayerRequest3, b);
                    a = newPlayerRequest3;
                }
                // Uses the same 0-to-6 map as the standalone NewPlayerCode reader. An unmapped
                // number throws before a.Code is assigned.
                int num2 = b.ReadInt32();
                if (num2 == 0)
                {
                    code = dm::NewPlayerCode.New_Default;
                }
                else if (num2 == 1)
                {
                    code = dm::NewPlayerCode.New_Step_1;
                }
                else if (num2 == 2)
                {
                    code = dm::NewPlayerCode.New_Step_2;
                }
                else if (num2 == 3)
                {
                    code = dm::NewPlayerCode.New_Step_3;
                }
                else if (num2 == 4)
                {
                    code = dm::NewPlayerCode.New_Step_4;
                }
                else if (num2 == 5)
                {
                    code = dm::NewPlayerCode.New_Step_5;
                }
                else if (num2 == 6)
                {
                    code = dm::NewPlayerCode.New_Hit_Coin;
                }
                else
                {
                    b.ThrowEnumException(typeof(dm::NewPlayerCode), num2);
                }
                a.Code = code;
            }
        }
        if (a == null)
        {
            dm::NewPlayerRequest newPlayerRequest4 = new dm::NewPlayerRequest();
            global::ProtoBuf.ProtoReader.NoteObject(newPlayerRequest4, b);
            a = newPlayerRequest4;
        }
        return a;
    }
    /// <summary>
    /// Writes NowState as a field 1 varint: Normal is 0, Crowd 1, Hot 2 and Offline 3. Any other
    /// value throws.
    /// </summary>
    private static void Write(dm::NowState a, global::ProtoBuf.ProtoWriter b)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        if (a == dm::NowState.Normal)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
        }
        else if (a == dm::NowState.Crowd)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
        }
        else if (a == dm::NowState.Hot)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
        }
        else if (a == dm::NowState.Offline)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
        }
        else
        {
            global::ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
        }
    }
    /// <summary>
    /// Inverse of the NowState writer. The argument a is ignored, and numbers outside 0 to 3 throw.
    /// </summary>
    private static dm::NowState Read(dm::NowState a, global::ProtoBuf.ProtoReader b)
    {
        dm::NowState nowState = default(dm::NowState);
        int num = b.ReadInt32();
        if (num == 0)
        {
            nowState = dm::NowState.Normal;
        }
        else if (num == 1)
        {
            nowState = dm::NowState.Crowd;
        }
        else if (num == 2)
        {
            nowState = dm::NowState.Hot;
        }
        else if (num == 3)
        {
            nowState = dm::NowState.Offline;
        }
        else
        {
            b.ThrowEnumException(typeof(dm::NowState), num);
        }
        return nowState;
    }
    /// <summary>
    /// Writes Page as a field 1 varint: SHOP is 0, SUPPLYPAGE 1 and PAYPAGE 2. Any other value
    /// throws.
    /// </summary>
    private static void Write(dm::Page a, global::ProtoBuf.ProtoWriter b)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        if (a == dm::Page.SHOP)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
        }
        else if (a == dm::Page.SUPPLYPAGE)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
        }
        else if (a == dm::Page.PAYPAGE)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
        }
        else
        {
            global::ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
        }
    }
    /// <summary>
    /// Inverse of the Page writer. The argument a is ignored, and numbers outside 0 to 2 throw.
    /// </summary>
    private static dm::Page Read(dm::Page a, global::ProtoBuf.ProtoReader b)
    {
        dm::Page page = default(dm::Page);
        int num = b.ReadInt32();
        if (num == 0)
        {
            page = dm::Page.SHOP;
        }
        else if (num == 1)
        {
            page = dm::Page.SUPPLYPAGE;
        }
        else if (num == 2)
        {
            page = dm::Page.PAYPAGE;
        }
        else
        {
            b.ThrowEnumException(typeof(dm::Page), num);
        }
        return page;
    }
    /// <summary>
    /// Serializes a Player: ID as field 1 int64 varint, Score as field 2, Name as field 3 and Icon
    /// as field 4. Zero numbers and null or empty strings are skipped, so a Player holding only ID
    /// 42 encodes as a single field.
    /// </summary>
    private static void Write(dm::Player a, global::ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(dm::Player))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(dm::Player), a.GetType());
        }
        long iD = a.ID;
        if (iD != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt64(iD, b);
        }
        int score = a.Score;
        if (score != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(score, b);
        }
        string name = a.Name;
        // Null and empty names are both skipped, so the two cannot be told apart on the wire.
        if (name != null && !(name == ""))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.ProtoWriter.WriteString(name, b);
        }
        string icon = a.Icon;
        if (icon != null && !(icon == ""))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.ProtoWriter.WriteString(icon, b);
        }
        // Extension data from a previous read is appended after the four known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Reads a Player. Fields may arrive in any order, and a repeated field simply overwrites the
    /// earlier value, so the last occurrence wins.
    /// </summary>
    private static dm::Player Read(dm::Player a, global::ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            if (a == null)
                            {
                                dm::Player player = new dm::Player();
                                global::ProtoBuf.ProtoReader.NoteObject(player, b);
                                a = player;
                            }
                            b.AppendExtensionData(a);
                        }
                        else
                        {
                            if (a == null)
                            {
                                dm::Player player2 = new dm::Player();
                                global::ProtoBuf.ProtoReader.NoteObject(player2, b);
                                a = player2;
                            }
                            // The string read for field 4 is only stored when ReadString returns
                            // non-null, so Icon otherwise keeps its previous value.
                            string text = b.ReadString();
                            if (text != null)
                            {
                                a.Icon = text;
                            }
                        }
                    }
                    else
                    {
                        if (a == null)
                        {
                            dm::Player player3 = new dm::Player();
                            global::ProtoBuf.ProtoReader.NoteObject(player3, b);
                            a = player3;
                        }
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.Name = text2;
                        }
                    }
                }
                else
                {
                    if (a == null)
                    {
                        dm::Player player4 = new dm::Player();
                        global::ProtoBuf.ProtoReader.NoteObject(player4, b);
                        a = player4;
                    }
                    // Score is read as an int32 varint, matching WriteInt32 in the writer.
                    int score = b.ReadInt32();
                    a.Score = score;
                }
            }
            else
            {
                if (a == null)
                {
                    dm::Player player5 = new dm::Player();
                    global::ProtoBuf.ProtoReader.NoteObject(player5, b);
                    a = player5;
                }
                // ID is read with ReadInt64, matching the int64 write, so values beyond the int
                // range survive the round trip.
                long iD = b.ReadInt64();
                a.ID = iD;
            }
        }
        if (a == null)
        {
            dm::Player player6 = new dm::Player();
            global::ProtoBuf.ProtoReader.NoteObject(player6, b);
            a = player6;
        }
        return a;
    }
    /// <summary>
    /// Serializes a PlayerIconRequest. Code goes in field 1 unless it is Icon_Default, and Path in
    /// field 2 unless it is null or empty. Bys goes in field 3 as length-delimited bytes whenever
    /// it is non-null, so an empty array is still written as a zero-length field, unlike an empty
    /// Path.
    /// </summary>
    private static void Write(dm::PlayerIconRequest a, global::ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(dm::PlayerIconRequest))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(dm::PlayerIconRequest), a.GetType());
        }
        dm::IconControlCode code = a.Code;
        // Icon_Default is omitted, so the reader leaves Code unassigned when the field is absent.
        if (code != dm::IconControlCode.Icon_Default)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            if (code == dm::IconControlCode.Icon_Default)
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
            }
            else if (code == dm::IconControlCode.Icon_Download)
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
            }
            else if (code == dm::IconControlCode.Icon_Upload)
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
            }
            else if (code == dm::IconControlCode.Icon_Change)
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
            }
            else
            {
                global::ProtoBuf.ProtoWriter.ThrowEnumException(b, code);
            }
        }
        string path = a.Path;
        if (path != null && !(path == ""))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.ProtoWriter.WriteString(path, b);
        }
        byte[] bys = a.Bys;
        if (bys != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.ProtoWriter.WriteBytes(bys, b);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Reads a PlayerIconRequest. Field 1 holds the control code (0 to 3), field 2 the path and
    /// field 3 the bytes. Unknown numbers go to extension data.
    /// </summary>
    private static dm::PlayerIconRequest Read(dm::PlayerIconRequest a, global::ProtoBuf.ProtoReader b)
    {
        dm::IconControlCode code = default(dm::IconControlCode);
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (a == null)
                        {
                            dm::PlayerIconRequest playerIconRequest = new dm::PlayerIconRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(playerIconRequest, b);
                            a = playerIconRequest;
                        }
                        b.AppendExtensionData(a);
                    }
                    else
                    {
                        if (a == null)
                        {
                            dm::PlayerIconRequest playerIconRequest2 = new dm::PlayerIconRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(playerIconRequest2, b);
                            a = playerIconRequest2;
                        }
                        // As in ManagerResponse, AppendBytes joins incoming bytes onto any
                        // existing Bys rather than replacing them. So merging into an instance
                        // that already has data lengthens the array.
                        byte[] bytes = global::ProtoBuf.ProtoReader.AppendBytes(a.Bys, b);
                        if (bytes != null)
                        {
                            a.Bys = bytes;
                        }
                    }
                }
                else
                {
                    if (a == null)
                    {
                        dm::PlayerIconRequest playerIconRequest3 = new dm::PlayerIconRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(playerIconRequest3, b);
                        a = playerIconRequest3;
                    }
                    // Path is only overwritten when a non-null string was read.
                    string text = b.ReadString();
                    if (text != null)
                    {
                        a.Path = text;
                    }
                }
            }
            else
            {
                if (a == null)
                {
                    dm::PlayerIconRequest playerIconRequest4 = new dm::PlayerIconRequest();
                    global::ProtoBuf.ProtoReader.NoteObject(playerIconRequest4, b);
                    a = playerIconRequest4;
                }
                // Maps 0 to Icon_Default, 1 to Icon_Download, 2 to Icon_Upload and 3 to
                // Icon_Change. Any other number throws before a.Code is assigned.
                int num2 = b.ReadInt32();
                if (num2 == 0)
                {
                    code = dm::IconControlCode.Icon_Default;
                }
                else if (num2 == 1)
                {
                    code = dm::IconControlCode.Icon_Download;
                }
                else if (num2 == 2)
                {
                    code = dm::IconControlCode.Icon_Upload;
                }
                else if (num2 == 3)
                {
                    code = dm::IconControlCode.Icon_Change;
                }
                else
                {
                    b.ThrowEnumException(typeof(dm::IconControlCode), num2);
                }
                a.Code = code;
            }
        }
        if (a == null)
        {
            dm::PlayerIconRequest playerIconRequest5 = new dm::PlayerIconRequest();
            global::ProtoBuf.ProtoReader.NoteObject(playerIconRequest5, b);
            a = playerIconRequest5;
        }
        return a;
    }
    /// <summary>
    /// Serializes a PlayerOwn by writing each ProtoOwnEntry as a length-delimited field 1 that
    /// holds a nested message. A null list writes no entries.
    /// </summary>
    private static void Write(dm::PlayerOwn a, global::ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(dm::PlayerOwn))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(dm::PlayerOwn), a.GetType());
        }
        System.Collections.Generic.List<dm::PlayerOwn.ProtoOwnEntry> protoOwn = a.ProtoOwn;
        if (protoOwn != null)
        {
            System.Collections.Generic.List<dm::PlayerOwn.ProtoOwnEntry> list = protoOwn;
            foreach (dm::PlayerOwn.ProtoOwnEntry current in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                // StartSubItem and EndSubItem wrap the entry so that it is written as a
                // length-prefixed nested message. The entry writer in turn wraps its RoleInfo the
                // same way.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, b);
                ProtobufSerializerse.Write(current, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Reads a PlayerOwn, collecting field 1 occurrences as nested ProtoOwnEntry messages. Any
    /// other field number goes to extension data.
    /// </summary>
    private static dm::PlayerOwn Read(dm::PlayerOwn a, global::ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    dm::PlayerOwn playerOwn = new dm::PlayerOwn();
                    global::ProtoBuf.ProtoReader.NoteObject(playerOwn, b);
                    a = playerOwn;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    dm::PlayerOwn playerOwn2 = new dm::PlayerOwn();
                    global::ProtoBuf.ProtoReader.NoteObject(playerOwn2, b);
                    a = playerOwn2;
                }
                // Entries are added to a list that starts from the instance's existing ProtoOwn
                // when it has one, and otherwise from a new list.
                System.Collections.Generic.List<dm::PlayerOwn.ProtoOwnEntry> protoOwn = a.ProtoOwn;
                if (protoOwn == null)
                {
                    protoOwn = new System.Collections.Generic.List<dm::PlayerOwn.ProtoOwnEntry>();
                }
                // Consecutive field 1 occurrences are read in one do/while through
                // TryReadFieldHeader. A field 1 that appears later, after some other field,
                // re-enters this branch through the outer loop.
                int fieldNumber = b.FieldNumber;
                do
                {
                    System.Collections.Generic.List<dm::PlayerOwn.ProtoOwnEntry> list = protoOwn;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                    // Null is passed in, so every element becomes a new ProtoOwnEntry rather than
                    // being merged into an existing one.
                    dm::PlayerOwn.ProtoOwnEntry item = ProtobufSerializerse.Read((dm::PlayerOwn.ProtoOwnEntry)null, b);
                    // EndSubItem is called after the entry reader returns, which keeps the reader
                    // aligned for the next entry header before the item is added.
                    global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                    list.Add(item);
                }
                while (b.TryReadFieldHeader(fieldNumber));
            }
        }
        if (a == null)
        {
            dm::PlayerOwn playerOwn3 = new dm::PlayerOwn();
            global::ProtoBuf.ProtoReader.NoteObject(playerOwn3, b);
            a = playerOwn3;
        }
        return a;
    }
    /// <summary>
    /// Serializes one ProtoOwnEntry. The key goes in field 1 as an int32 varint, skipped when it is
    /// 0, and the RoleInfo value goes in field 2 as a nested message when it is not null. An entry
    /// with key 0 and a null value writes only its extension data.
    /// </summary>
    private static void Write(dm::PlayerOwn.ProtoOwnEntry a, global::ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(dm::PlayerOwn.ProtoOwnEntry))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(dm::PlayerOwn.ProtoOwnEntry), a.GetType());
        }
        int key = a.key;
        if (key != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(key, b);
        }
        dm::RoleInfo value = a.value;
        if (value != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, b);
            ProtobufSerializerse.Write(value, b);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Reads one ProtoOwnEntry from within the sub-item that its caller opened. The loop stops when
    /// ReadFieldHeader returns 0 at the end of that sub-item.
    /// </summary>
    private static dm::PlayerOwn.ProtoOwnEntry Read(dm::PlayerOwn.ProtoOwnEntry a, global::ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (a == null)
                    {
                        dm::PlayerOwn.ProtoOwnEntry protoOwnEntry = new dm::PlayerOwn.ProtoOwnEntry();
                        global::ProtoBuf.ProtoReader.NoteObject(protoOwnEntry, b);
                        a = protoOwnEntry;
                    }
                    b.AppendExtensionData(a);
                }
                else
                {
                    if (a == null)
                    {
                        dm::PlayerOwn.ProtoOwnEntry protoOwnEntry2 = new dm::PlayerOwn.ProtoOwnEntry();
                        global::ProtoBuf.ProtoReader.NoteObject(protoOwnEntry2, b);
                        a = protoOwnEntry2;
                    }
                    // The existing value is handed to the RoleInfo reader inside its own sub-item.
                    // The result replaces a.value only when it is non-null.
                    dm::RoleInfo value = a.value;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                    dm::RoleInfo roleInfo = ProtobufSerializerse.Read(value, b);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                    dm::RoleInfo roleInfo2 = roleInfo;
                    if (roleInfo2 != null)
                    {
                        a.value = roleInfo2;
                    }
                }
            }
            else
            {
                if (a == null)
                {
                    dm::PlayerOwn.ProtoOwnEntry protoOwnEntry3 = new dm::PlayerOwn.ProtoOwnEntry();
                    global::ProtoBuf.ProtoReader.NoteObject(protoOwnEntry3, b);
                    a = protoOwnEntry3;
                }
                // The key is read as an int32 varint, and the last occurrence wins if field 1
                // repeats.
                int num2 = b.ReadInt32();
                a.key = num2;
            }
        }
        // An entry encoded with no fields still yields a new, registered instance, so the
        // PlayerOwn reader never adds null to its list.
        if (a == null)
        {
            dm::PlayerOwn.ProtoOwnEntry protoOwnEntry4 = new dm::PlayerOwn.ProtoOwnEntry();
            global::ProtoBuf.ProtoReader.NoteObject(protoOwnEntry4, b);
            a = protoOwnEntry4;
        }
        return a;
    }
}
