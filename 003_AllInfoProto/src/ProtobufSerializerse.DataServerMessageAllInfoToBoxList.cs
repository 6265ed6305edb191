/*
 * Serializes and deserializes the AllInfo message, its BoxList field and the Box entries inside
 * that list in protocol-buffer wire format, using protobuf-net's ProtoWriter and ProtoReader. Each
 * Write overload emits a type's non-default fields in ascending field-number order and then
 * re-emits any unknown fields stored on the object. Each Read overload loops over field headers,
 * creates its target object lazily and sends unknown field numbers into extension data.
 * Write(AllInfo) passes field 20 to Write(BoxList), which writes each Box through Write(Box);
 * Read(AllInfo) follows the same path through Read(BoxList) and Read(Box). Every nested message is
 * bracketed by StartSubItem and EndSubItem, so its length prefix on write and its bounds on read
 * match.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using DataServerMessage;
public sealed partial class ProtobufSerializerse : TypeModel
{
    /// <summary>
    /// Writes the fields of an AllInfo as protobuf fields 1 to 23, skipping any that hold a default
    /// value, so a reader sees the fields in ascending order. It finishes with the object's
    /// extension data. Scalars use Variant or String wire types directly. Each of the eleven nested
    /// message fields is written through another Write overload between StartSubItem and
    /// EndSubItem. The overload is chosen by the property's static type, and the Write(BoxList)
    /// overload below is one of them.
    /// </summary>
    private static void Write(global::DataServerMessage.AllInfo a, ProtoBuf.ProtoWriter b)
    {
        // Only the exact AllInfo type is accepted. A derived instance makes ThrowUnexpectedSubtype
        // raise an error instead of being written as a base AllInfo and silently dropping the
        // subclass's data.
        if ((object) ((object) a).GetType() != (object) typeof (global::DataServerMessage.AllInfo)) TypeModel.ThrowUnexpectedSubtype(typeof (global::DataServerMessage.AllInfo), ((object) a).GetType());
        string protoOnlyCode = a.ProtoOnlyCode;
        // Both a null and an empty string produce no bytes for field 1. On read the property then
        // keeps whatever value a freshly built AllInfo has, so the two cases cannot be told apart
        // after a round trip.
        if (protoOnlyCode == null)
        {
            ;
        }
        else
        {
            if (!(protoOnlyCode == ""))
            {
                // Field 1 with the String (length-delimited) wire type gives the tag byte (1 << 3)
                // | 2 = 0x0A, followed by the UTF-8 length and bytes that WriteString emits.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(protoOnlyCode, b);
            }
            else
            {
                ;
            }
        }
        int protoId = a.ProtoID;
        // Zero is the proto3-style default, so it is omitted. For example, ProtoID 300 is written
        // as tag (2 << 3) | 0 = 0x10 followed by the varint bytes 0xAC 0x02. ProtoID 0 writes
        // nothing, and the reader leaves the property at its initial value.
        if (protoId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            // WriteInt32 encodes a negative value as a sign-extended varint, so negative IDs take
            // ten bytes on the wire rather than four or five.
            ProtoBuf.ProtoWriter.WriteInt32(protoId, b);
        }
        else
        {
            ;
        }

        string protoName = a.ProtoName;
        // Field 3 follows the same rule as field 1: null and "" are both left out.
        if (protoName == null)
        {
            ;
        }
        else
        {
            if (!(protoName == ""))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(protoName, b);
            }
            else
            {
                ;
            }
        }

        int protoisban = a.Protoisban;
        // Field 4 is stored as a plain Int32 varint, and it is skipped when it is 0.
        if (protoisban != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(protoisban, b);
        }
        else
        {
            ;
        }

        int protoGoldCoin = a.ProtoGoldCoin;
        // Fields 5 and 6 are plain Int32 varints that are written only when they are non-zero.
        if (protoGoldCoin != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(protoGoldCoin, b);
        }
        else
        {
            ;
        }

        int protoHonor = a.ProtoHonor;
        if (protoHonor != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(protoHonor, b);
        }
        else
        {
            ;
        }

        global::DataServerMessage.PlayerOwn protoOwn = a.ProtoOwn;
        // This single SubItemToken variable is reused by every nested field below. That works
        // because each StartSubItem is closed by its EndSubItem before the next field starts, so
        // at most one token is ever open at this level.
        ProtoBuf.SubItemToken value;
        if (protoOwn == null)
        {
            ;
        }
        else
        {
            // The field header must come before StartSubItem. StartSubItem then reserves room for
            // the length prefix that EndSubItem fills in once the nested bytes are known. If the
            // order changed, the reader would meet a length with no tag.
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.String, b);
            value = ProtoBuf.ProtoWriter.StartSubItem(protoOwn, b);
            // This resolves at compile time to the Write overload for PlayerOwn. It writes the
            // nested fields into the region that was opened just above.
            Write(protoOwn, b);
            // This closes the nested region using the token returned by the matching StartSubItem.
            // Passing any other token, or skipping this call, would leave the length prefix wrong
            // for everything that follows.
            ProtoBuf.ProtoWriter.EndSubItem(value, b);
        }

        global::DataServerMessage.HeroDic protoStatistics = a.ProtoStatistics;
        // Field 8 holds a HeroDic sub-message. A null reference writes nothing, so an absent value
        // and a null value look the same on the wire.
        if (protoStatistics == null)
        {
            ;
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.String, b);
            value = ProtoBuf.ProtoWriter.StartSubItem(protoStatistics, b);
            Write(protoStatistics, b);
            ProtoBuf.ProtoWriter.EndSubItem(value, b);
        }

        global::DataServerMessage.Unlocked_Achievements protoUnlockedAchievements = a.ProtoUnlocked_Achievements;
        // Fields 9, 10 and 11 each carry their own sub-message type, and all use the same header,
        // StartSubItem, Write, EndSubItem sequence.
        if (protoUnlockedAchievements == null)
        {
            ;
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.String, b);
            value = ProtoBuf.ProtoWriter.StartSubItem(protoUnlockedAchievements, b);
            Write(protoUnlockedAchievements, b);
            ProtoBuf.ProtoWriter.EndSubItem(value, b);
        }

        global::DataServerMessage.Unlocked_Towers protoUnlockedTowers = a.ProtoUnlocked_Towers;
        if (protoUnlockedTowers == null)
        {
            ;
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.String, b);
            value = ProtoBuf.ProtoWriter.StartSubItem(protoUnlockedTowers, b);
            Write(protoUnlockedTowers, b);
            ProtoBuf.ProtoWriter.EndSubItem(value, b);
        }

        global::DataServerMessage.Unlocked_Title protoUnlockedTitle = a.ProtoUnlocked_Title;
        if (protoUnlockedTitle == null)
        {
            ;
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.String, b);
            value = ProtoBuf.ProtoWriter.StartSubItem(protoUnlockedTitle, b);
            Write(protoUnlockedTitle, b);
            ProtoBuf.ProtoWriter.EndSubItem(value, b);
        }

        global::DataServerMessage.Last30usedHero protoLast30usedHero = a.ProtoLast30usedHero;
        // Field 12 is a nested Last30usedHero message. Its contents are defined by its own Write
        // overload, not here.
        if (protoLast30usedHero == null)
        {
            ;
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.String, b);
            value = ProtoBuf.ProtoWriter.StartSubItem(protoLast30usedHero, b);
            Write(protoLast30usedHero, b);
            ProtoBuf.ProtoWriter.EndSubItem(value, b);
        }

        global::DataServerMessage.FightConfig protoFightConfig = a.ProtoFightConfig;
        // Field 13 holds FightConfig, and field 14 just below holds a Title. The Title is a
        // separate type from the Unlocked_Title in field 11.
        if (protoFightConfig == null)
        {
            ;
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, WireType.String, b);
            value = ProtoBuf.ProtoWriter.StartSubItem(protoFightConfig, b);
            Write(protoFightConfig, b);
            ProtoBuf.ProtoWriter.EndSubItem(value, b);
        }

        global::DataServerMessage.Title prototitle = a.Prototitle;
        if (prototitle == null)
        {
            ;
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, WireType.String, b);
            value = ProtoBuf.ProtoWriter.StartSubItem(prototitle, b);
            Write(prototitle, b);
            ProtoBuf.ProtoWriter.EndSubItem(value, b);
        }

        global::DataServerMessage.PVEMessage protoPve = a.ProtoPve;
        // Field 15 is the last sub-message before the next group of scalar fields.
        if (protoPve == null)
        {
            ;
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, WireType.String, b);
            value = ProtoBuf.ProtoWriter.StartSubItem(protoPve, b);
            Write(protoPve, b);
            ProtoBuf.ProtoWriter.EndSubItem(value, b);
        }

        int protoADWatch = a.ProtoADWatch;
        // Field 16 has the tag byte (16 << 3) | 0 = 0x80, which does not fit in seven bits. The
        // writer therefore emits it as the two varint bytes 0x80 0x01, as happens for every field
        // number from 16 upward.
        if (protoADWatch != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(16, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(protoADWatch, b);
        }
        else
        {
            ;
        }

        long protoLastHttpOperateTime = a.ProtoLastHttpOperateTime;
        // Fields 17, 18, 21 and 22 are Int64 varints and are left out when they are 0L. Field 17's
        // tag is 136, written as 0x88 0x01.
        if (protoLastHttpOperateTime != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(17, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt64(protoLastHttpOperateTime, b);
        }
        else
        {
            ;
        }

        long protoLastShopFlushedTime = a.ProtoLastShopFlushedTime;
        if (protoLastShopFlushedTime != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(18, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt64(protoLastShopFlushedTime, b);
        }
        else
        {
            ;
        }

        global::DataServerMessage.Shop protoShoplist = a.ProtoShoplist;
        // Field 19 is the Shop sub-message, written with the same nested-item bracketing as the
        // earlier message fields.
        if (protoShoplist == null)
        {
            ;
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(19, WireType.String, b);
            value = ProtoBuf.ProtoWriter.StartSubItem(protoShoplist, b);
            Write(protoShoplist, b);
            ProtoBuf.ProtoWriter.EndSubItem(value, b);
        }

        global::DataServerMessage.BoxList protoblist = a.Protoblist;
        // Field 20 passes the box collection to Write(BoxList) further down this file. That method
        // writes every Box as a repeated sub-field inside this one length-delimited region.
        if (protoblist == null)
        {
            ;
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20, WireType.String, b);
            value = ProtoBuf.ProtoWriter.StartSubItem(protoblist, b);
            Write(protoblist, b);
            ProtoBuf.ProtoWriter.EndSubItem(value, b);
        }

        long protoRegisterTime = a.ProtoRegisterTime;
        // Field 21 is another Int64 varint written only when it is non-zero. The same holds for
        // field 22 just below.
        if (protoRegisterTime != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(21, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt64(protoRegisterTime, b);
        }
        else
        {
            ;
        }

        long lastMailTime = a.LastMailTime;
        if (lastMailTime != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(22, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt64(lastMailTime, b);
        }
        else
        {
            ;
        }

        string iconPath = a.IconPath;
        // Field 23 is the last declared field and follows the same null-or-empty skip as fields 1
        // and 3. Its tag is (23 << 3) | 2 = 186, written as 0xBA 0x01.
        if (iconPath == null)
        {
            ;
        }
        else
        {
            if (!(iconPath == ""))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(23, WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(iconPath, b);
            }
            else
            {
                ;
            }
        }

        // Any fields the reader did not recognise and stored on this object through IExtensible
        // are copied back out here. This lets data written by a newer schema survive a
        // read-modify-write cycle.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) a, b);
    }

    /// <summary>
    /// Builds or fills an AllInfo from the reader. If a is non-null, fields found in the stream
    /// overwrite its properties and the rest are left untouched. If a is null, an instance is
    /// created the first time any field or the end of the message is reached. The method returns
    /// the populated instance, so callers must use the return value rather than the argument.
    /// </summary>
    private static global::DataServerMessage.AllInfo Read(global::DataServerMessage.AllInfo a, ProtoBuf.ProtoReader b)
    {
        int num;
        // ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
        // the loop. Fields may arrive in any order or more than once, and for scalars the last
        // occurrence wins.
        while ((num = b.ReadFieldHeader()) > 0)
        {
            string str;
            int num2;
            // This nested chain of != tests acts as a switch on the field number. The innermost
            // else handles any number other than 1 to 23, and the branches unwind outward from 23
            // down to 1.
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            if (num != 5)
                            {
                                if (num != 6)
                                {
                                    global::DataServerMessage.PlayerOwn own;
                                    ProtoBuf.SubItemToken token;
                                    if (num != 7)
                                    {
                                        if (num != 8)
                                        {
                                            if (num != 9)
                                            {
                                                if (num != 10)
                                                {
                                                    if (num != 11)
                                                    {
                                                        if (num != 12)
                                                        {
                                                            if (num != 13)
                                                            {
                                                                if (num != 14)
                                                                {
                                                                    if (num != 15)
                                                                    {
                                                                        // The hexadecimal constants from here on are plain
                                                                        // field numbers: 0x10 is 16, 0x11 is 17 and so on up
                                                                        // to 0x17, which is 23. They match the numbers used
                                                                        // in Write(AllInfo).
                                                                        if (num != 0x10)
                                                                        {
                                                                            long num3;
                                                                            if (num != 0x11)
                                                                            {
                                                                                if (num != 0x12)
                                                                                {
                                                                                    if (num != 0x13)
                                                                                    {
                                                                                        if (num != 0x14)
                                                                                        {
                                                                                            if (num != 0x15)
                                                                                            {
                                                                                                if (num != 0x16)
                                                                                                {
                                                                                                    if (num != 0x17)
                                                                                                    {
                                                                                                        // Any field number not in 1 to 23 reaches this
                                                                                                        // point. The raw field is stored as extension data
                                                                                                        // on the object so that Write(AllInfo) can emit it
                                                                                                        // again unchanged.
                                                                                                        if (a == null)
                                                                                                        {
                                                                                                            // The object is created only when the first field
                                                                                                            // needs it. NoteObject registers the new instance
                                                                                                            // with the reader before any of its fields are
                                                                                                            // filled.
                                                                                                            global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                                                                                                            ProtoBuf.ProtoReader.NoteObject(created, b);
                                                                                                            a = created;
                                                                                                        }
                                                                                                        b.AppendExtensionData(a);
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if (a == null)
                                                                                                        {
                                                                                                            global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                                                                                                            ProtoBuf.ProtoReader.NoteObject(created, b);
                                                                                                            a = created;
                                                                                                        }
                                                                                                        str = b.ReadString();
                                                                                                        // The assignment only happens for a non-null result,
                                                                                                        // so a present field can never set IconPath to null.
                                                                                                        if (str != null)
                                                                                                        {
                                                                                                            a.IconPath = str;
                                                                                                            continue;
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if (a == null)
                                                                                                    {
                                                                                                        global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                                                                                                        ProtoBuf.ProtoReader.NoteObject(created, b);
                                                                                                        a = created;
                                                                                                    }
                                                                                                    // Field 22 is read as an Int64 varint, matching the
                                                                                                    // WriteInt64 used for it on the writing side.
                                                                                                    num3 = b.ReadInt64();
                                                                                                    a.LastMailTime = num3;
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (a == null)
                                                                                                {
                                                                                                    global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                                                                                                    ProtoBuf.ProtoReader.NoteObject(created, b);
                                                                                                    a = created;
                                                                                                }
                                                                                                // Field 21 holds the value written as
                                                                                                // ProtoRegisterTime.
                                                                                                num3 = b.ReadInt64();
                                                                                                a.ProtoRegisterTime = num3;
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (a == null)
                                                                                            {
                                                                                                global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                                                                                                ProtoBuf.ProtoReader.NoteObject(created, b);
                                                                                                a = created;
                                                                                            }
                                                                                            // The existing BoxList is passed into Read(BoxList)
                                                                                            // so that a second occurrence of field 20 fills the
                                                                                            // same object rather than replacing it.
                                                                                            // Read(BoxList) creates a new list only when this
                                                                                            // value is null.
                                                                                            global::DataServerMessage.BoxList protoblist = a.Protoblist;
                                                                                            // StartSubItem reads the length prefix and limits
                                                                                            // the reader to that many bytes. As a result, the
                                                                                            // nested ReadFieldHeader loop returns zero at the
                                                                                            // end of the box list instead of consuming the rest
                                                                                            // of AllInfo.
                                                                                            token = ProtoBuf.ProtoReader.StartSubItem(b);
                                                                                            global::DataServerMessage.BoxList list2 = Read(protoblist, b);
                                                                                            ProtoBuf.ProtoReader.EndSubItem(token, b);
                                                                                            global::DataServerMessage.BoxList list3 = list2;
                                                                                            // The result is stored only when it is non-null.
                                                                                            // This keeps the previous value if the nested reader
                                                                                            // were ever to return null.
                                                                                            if (list3 != null)
                                                                                            {
                                                                                                a.Protoblist = list3;
                                                                                                continue;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (a == null)
                                                                                        {
                                                                                            global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                                                                                            ProtoBuf.ProtoReader.NoteObject(created, b);
                                                                                            a = created;
                                                                                        }
                                                                                        // Field 19 follows the same merge pattern: the
                                                                                        // current Shop is handed to its Read overload, and
                                                                                        // the non-null result is stored back.
                                                                                        global::DataServerMessage.Shop protoShoplist = a.ProtoShoplist;
                                                                                        token = ProtoBuf.ProtoReader.StartSubItem(b);
                                                                                        global::DataServerMessage.Shop shop2 = Read(protoShoplist, b);
                                                                                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                                                                                        global::DataServerMessage.Shop shop3 = shop2;
                                                                                        if (shop3 != null)
                                                                                        {
                                                                                            a.ProtoShoplist = shop3;
                                                                                        }
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (a == null)
                                                                                    {
                                                                                        global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                                                                                        ProtoBuf.ProtoReader.NoteObject(created, b);
                                                                                        a = created;
                                                                                    }
                                                                                    // Field 18 holds the value written as
                                                                                    // ProtoLastShopFlushedTime.
                                                                                    num3 = b.ReadInt64();
                                                                                    a.ProtoLastShopFlushedTime = num3;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                if (a == null)
                                                                                {
                                                                                    global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                                                                                    ProtoBuf.ProtoReader.NoteObject(created, b);
                                                                                    a = created;
                                                                                }
                                                                                // Field 17 holds the value written as
                                                                                // ProtoLastHttpOperateTime.
                                                                                num3 = b.ReadInt64();
                                                                                a.ProtoLastHttpOperateTime = num3;
                                                                            }
                                                                            // This continue covers both the field 17 and field
                                                                            // 18 branches above. It goes straight back to the
                                                                            // next field header.
                                                                            continue;
                                                                        }
                                                                        // Field 16 is read as an Int32 varint into
                                                                        // ProtoADWatch.
                                                                        if (a == null)
                                                                        {
                                                                            global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                                                                            ProtoBuf.ProtoReader.NoteObject(created, b);
                                                                            a = created;
                                                                        }
                                                                        num2 = b.ReadInt32();
                                                                        a.ProtoADWatch = num2;
                                                                        continue;
                                                                    }
                                                                    if (a == null)
                                                                    {
                                                                        global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                                                                        ProtoBuf.ProtoReader.NoteObject(created, b);
                                                                        a = created;
                                                                    }
                                                                    // Field 15 is merged into the existing PVEMessage,
                                                                    // bracketed by the sub-item calls so the nested
                                                                    // reader stops at this field's length.
                                                                    global::DataServerMessage.PVEMessage protoPve = a.ProtoPve;
                                                                    token = ProtoBuf.ProtoReader.StartSubItem(b);
                                                                    global::DataServerMessage.PVEMessage message2 = Read(protoPve, b);
                                                                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                                                                    global::DataServerMessage.PVEMessage message3 = message2;
                                                                    if (message3 != null)
                                                                    {
                                                                        a.ProtoPve = message3;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (a == null)
                                                                    {
                                                                        global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                                                                        ProtoBuf.ProtoReader.NoteObject(created, b);
                                                                        a = created;
                                                                    }
                                                                    // Field 14 is merged into the existing Title.
                                                                    global::DataServerMessage.Title prototitle = a.Prototitle;
                                                                    token = ProtoBuf.ProtoReader.StartSubItem(b);
                                                                    global::DataServerMessage.Title title2 = Read(prototitle, b);
                                                                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                                                                    global::DataServerMessage.Title title3 = title2;
                                                                    if (title3 != null)
                                                                    {
                                                                        a.Prototitle = title3;
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (a == null)
                                                                {
                                                                    global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                                                                    ProtoBuf.ProtoReader.NoteObject(created, b);
                                                                    a = created;
                                                                }
                                                                // Field 13 is merged into the existing FightConfig.
                                                                global::DataServerMessage.FightConfig fightConfig = a.ProtoFightConfig;
                                                                token = ProtoBuf.ProtoReader.StartSubItem(b);
                                                                global::DataServerMessage.FightConfig config = Read(fightConfig, b);
                                                                ProtoBuf.ProtoReader.EndSubItem(token, b);
                                                                global::DataServerMessage.FightConfig config3 = config;
                                                                if (config3 != null)
                                                                {
                                                                    a.ProtoFightConfig = config3;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (a == null)
                                                            {
                                                                global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                                                                ProtoBuf.ProtoReader.NoteObject(created, b);
                                                                a = created;
                                                            }
                                                            // Field 12 is merged into the existing
                                                            // Last30usedHero.
                                                            global::DataServerMessage.Last30usedHero protoLast30usedHero = a.ProtoLast30usedHero;
                                                            token = ProtoBuf.ProtoReader.StartSubItem(b);
                                                            global::DataServerMessage.Last30usedHero hero2 = Read(protoLast30usedHero, b);
                                                            ProtoBuf.ProtoReader.EndSubItem(token, b);
                                                            global::DataServerMessage.Last30usedHero hero3 = hero2;
                                                            if (hero3 != null)
                                                            {
                                                                a.ProtoLast30usedHero = hero3;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (a == null)
                                                        {
                                                            global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                                                            ProtoBuf.ProtoReader.NoteObject(created, b);
                                                            a = created;
                                                        }
                                                        // Field 11 is merged into the existing
                                                        // Unlocked_Title.
                                                        global::DataServerMessage.Unlocked_Title protoUnlocked_Title = a.ProtoUnlocked_Title;
                                                        token = ProtoBuf.ProtoReader.StartSubItem(b);
                                                        global::DataServerMessage.Unlocked_Title title5 = Read(protoUnlocked_Title, b);
                                                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                                                        global::DataServerMessage.Unlocked_Title title6 = title5;
                                                        if (title6 != null)
                                                        {
                                                            a.ProtoUnlocked_Title = title6;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (a == null)
                                                    {
                                                        global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                                                        ProtoBuf.ProtoReader.NoteObject(created, b);
                                                        a = created;
                                                    }
                                                    // Field 10 is merged into the existing
                                                    // Unlocked_Towers.
                                                    global::DataServerMessage.Unlocked_Towers protoUnlocked_Towers = a.ProtoUnlocked_Towers;
                                                    token = ProtoBuf.ProtoReader.StartSubItem(b);
                                                    global::DataServerMessage.Unlocked_Towers towers2 = Read(protoUnlocked_Towers, b);
                                                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                                                    global::DataServerMessage.Unlocked_Towers towers3 = towers2;
                                                    if (towers3 != null)
                                                    {
                                                        a.ProtoUnlocked_Towers = towers3;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (a == null)
                                                {
                                                    global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                                                    ProtoBuf.ProtoReader.NoteObject(created, b);
                                                    a = created;
                                                }
                                                // Field 9 is merged into the existing
                                                // Unlocked_Achievements.
                                                global::DataServerMessage.Unlocked_Achievements protoUnlocked_Achievements = a.ProtoUnlocked_Achievements;
                                                token = ProtoBuf.ProtoReader.StartSubItem(b);
                                                global::DataServerMessage.Unlocked_Achievements achievements2 = Read(protoUnlocked_Achievements, b);
                                                ProtoBuf.ProtoReader.EndSubItem(token, b);
                                                global::DataServerMessage.Unlocked_Achievements achievements3 = achievements2;
                                                if (achievements3 != null)
                                                {
                                                    a.ProtoUnlocked_Achievements = achievements3;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (a == null)
                                            {
                                                global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                                                ProtoBuf.ProtoReader.NoteObject(created, b);
                                                a = created;
                                            }
                                            // Field 8 is merged into the existing HeroDic.
                                            global::DataServerMessage.HeroDic protoStatistics = a.ProtoStatistics;
                                            token = ProtoBuf.ProtoReader.StartSubItem(b);
                                            global::DataServerMessage.HeroDic dic2 = Read(protoStatistics, b);
                                            ProtoBuf.ProtoReader.EndSubItem(token, b);
                                            global::DataServerMessage.HeroDic dic3 = dic2;
                                            if (dic3 != null)
                                            {
                                                a.ProtoStatistics = dic3;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (a == null)
                                        {
                                            global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                                            ProtoBuf.ProtoReader.NoteObject(created, b);
                                            a = created;
                                        }
                                        // Field 7 is the first sub-message field, merged into the
                                        // existing PlayerOwn.
                                        global::DataServerMessage.PlayerOwn protoOwn = a.ProtoOwn;
                                        token = ProtoBuf.ProtoReader.StartSubItem(b);
                                        global::DataServerMessage.PlayerOwn own2 = Read(protoOwn, b);
                                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                                        own = own2;
                                        if (own != null)
                                        {
                                            a.ProtoOwn = own;
                                        }
                                    }
                                }
                                else
                                {
                                    if (a == null)
                                    {
                                        global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                                        ProtoBuf.ProtoReader.NoteObject(created, b);
                                        a = created;
                                    }
                                    // Field 6 is read as a 32-bit varint into ProtoHonor.
                                    num2 = b.ReadInt32();
                                    a.ProtoHonor = num2;
                                }
                            }
                            else
                            {
                                if (a == null)
                                {
                                    global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                                    ProtoBuf.ProtoReader.NoteObject(created, b);
                                    a = created;
                                }
                                // Field 5 is read as a 32-bit varint into ProtoGoldCoin.
                                num2 = b.ReadInt32();
                                a.ProtoGoldCoin = num2;
                            }
                        }
                        else
                        {
                            if (a == null)
                            {
                                global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                                ProtoBuf.ProtoReader.NoteObject(created, b);
                                a = created;
                            }
                            // Field 4 is read as a 32-bit varint into Protoisban.
                            num2 = b.ReadInt32();
                            a.Protoisban = num2;
                        }
                    }
                    else
                    {
                        if (a == null)
                        {
                            global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                            ProtoBuf.ProtoReader.NoteObject(created, b);
                            a = created;
                        }
                        // For field 3, the string is stored only if ReadString returned non-null.
                        // An empty string on the wire is stored as "".
                        str = b.ReadString();
                        if (str != null)
                        {
                            a.ProtoName = str;
                        }
                    }
                }
                else
                {
                    if (a == null)
                    {
                        global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, b);
                        a = created;
                    }
                    // For field 2, a value encoded as a ten-byte negative varint is read back into
                    // the same negative int.
                    num2 = b.ReadInt32();
                    a.ProtoID = num2;
                }
            }
            else
            {
                if (a == null)
                {
                    global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                // Field 1 is read last in this chain, but it is handled exactly like field 3.
                str = b.ReadString();
                if (str != null)
                {
                    a.ProtoOnlyCode = str;
                }
            }
        }
        // An empty message, where the loop never runs, still returns a new registered AllInfo
        // rather than null when no instance was passed in.
        if (a == null)
        {
            global::DataServerMessage.AllInfo created = new global::DataServerMessage.AllInfo();
            ProtoBuf.ProtoReader.NoteObject(created, b);
            a = created;
        }
        return a;
    }

    /// <summary>
    /// Writes one Box as up to five fields: style (1), start time (2), level (3), cost (4) and id
    /// (5). Each is left out when it holds its default value, and the object's extension data
    /// follows.
    /// </summary>
    private static void Write(global::DataServerMessage.Box a, ProtoBuf.ProtoWriter b)
    {
        // As with AllInfo, a subclass of Box is rejected rather than written as a plain Box.
        if ((object) ((object) a).GetType() != (object) typeof (global::DataServerMessage.Box)) TypeModel.ThrowUnexpectedSubtype(typeof (global::DataServerMessage.Box), ((object) a).GetType());
        global::DataServerMessage.BoxStyle style = a.Style;
        // FREEBOX is the zero value on the wire, so a box with that style carries no field 1. On
        // read, Read(Box) then leaves Style at the value it had before.
        if (style != global::DataServerMessage.BoxStyle.FREEBOX)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            // Each named style maps to a fixed wire number from 0 to 12. For example, SHOPBOX
            // writes tag 0x08 followed by the varint 5. Changing the order of this table would
            // change the meaning of stored data.
            switch ((style))
            {
                case global::DataServerMessage.BoxStyle.FREEBOX:
                    ProtoBuf.ProtoWriter.WriteInt32((int) 0, b);
                    break;
                case global::DataServerMessage.BoxStyle.FIGHTBOX:
                    ProtoBuf.ProtoWriter.WriteInt32((int) 1, b);
                    break;
                case global::DataServerMessage.BoxStyle.WEAPONBOX:
                    ProtoBuf.ProtoWriter.WriteInt32((int) 2, b);
                    break;
                case global::DataServerMessage.BoxStyle.SUPERBOX:
                    ProtoBuf.ProtoWriter.WriteInt32((int) 3, b);
                    break;
                case global::DataServerMessage.BoxStyle.HEROBOX:
                    ProtoBuf.ProtoWriter.WriteInt32((int) 4, b);
                    break;
                case global::DataServerMessage.BoxStyle.SHOPBOX:
                    ProtoBuf.ProtoWriter.WriteInt32((int) 5, b);
                    break;
                case global::DataServerMessage.BoxStyle.WINBOX:
                    ProtoBuf.ProtoWriter.WriteInt32((int) 6, b);
                    break;
                case global::DataServerMessage.BoxStyle.ACHIEVEMENTBOX:
                    ProtoBuf.ProtoWriter.WriteInt32((int) 7, b);
                    break;
                case global::DataServerMessage.BoxStyle.SMALLSUPPLY:
                    ProtoBuf.ProtoWriter.WriteInt32((int) 8, b);
                    break;
                case global::DataServerMessage.BoxStyle.MIDDLESUPPLY:
                    ProtoBuf.ProtoWriter.WriteInt32((int) 9, b);
                    break;
                case global::DataServerMessage.BoxStyle.BIGSUPPLY:
                    ProtoBuf.ProtoWriter.WriteInt32((int) 10, b);
                    break;
                case global::DataServerMessage.BoxStyle.SUPERSUPPLY:
                    ProtoBuf.ProtoWriter.WriteInt32((int) 11, b);
                    break;
                case global::DataServerMessage.BoxStyle.FAMEBOX:
                    ProtoBuf.ProtoWriter.WriteInt32((int) 12, b);
                    break;
                // A BoxStyle value that is not one of the thirteen named members is passed to
                // ThrowEnumException instead of being written as its raw number.
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(b, style);
                    break;
            }
        }
        else
        {
            ;
        }

        long startTime = a.StartTime;
        // Field 2 is an Int64 varint. Fields 3, 4 and 5 below are Int32 varints, and each is
        // skipped when it is zero.
        if (startTime != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt64(startTime, b);
        }
        else
        {
            ;
        }

        int boxLevel = a.BoxLevel;
        if (boxLevel != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(boxLevel, b);
        }
        else
        {
            ;
        }

        int cost = a.Cost;
        if (cost != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(cost, b);
        }
        else
        {
            ;
        }

        int boxID = a.BoxID;
        if (boxID != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(boxID, b);
        }
        else
        {
            ;
        }

        // Unknown fields kept from an earlier read of this Box are written back after the known
        // ones.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) a, b);
    }

    /// <summary>
    /// Reads one Box. The method is called with null from Read(BoxList), so each list element
    /// starts as a new instance created on the first field or at the end of an empty sub-message.
    /// </summary>
    private static global::DataServerMessage.Box Read(global::DataServerMessage.Box a, ProtoBuf.ProtoReader b)
    {
        // This holds the decoded style until it is copied into a.Style. It is declared outside the
        // loop, so a repeated field 1 simply replaces it and the last value wins.
        global::DataServerMessage.BoxStyle normal = global::DataServerMessage.BoxStyle.FREEBOX;
        int num;
        // When called from Read(BoxList), this loop stops at the end of the enclosing sub-item,
        // because ReadFieldHeader returns zero there.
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
                            if (num != 5)
                            {
                                // Field numbers other than 1 to 5 are kept as extension data for
                                // Write(Box) to emit again.
                                if (a == null)
                                {
                                    global::DataServerMessage.Box created = new global::DataServerMessage.Box();
                                    ProtoBuf.ProtoReader.NoteObject(created, b);
                                    a = created;
                                }
                                b.AppendExtensionData(a);
                            }
                            else
                            {
                                if (a == null)
                                {
                                    global::DataServerMessage.Box created = new global::DataServerMessage.Box();
                                    ProtoBuf.ProtoReader.NoteObject(created, b);
                                    a = created;
                                }
                                // Field 5 is read into BoxID.
                                int num2 = b.ReadInt32();
                                a.BoxID = num2;
                            }
                        }
                        else
                        {
                            if (a == null)
                            {
                                global::DataServerMessage.Box created = new global::DataServerMessage.Box();
                                ProtoBuf.ProtoReader.NoteObject(created, b);
                                a = created;
                            }
                            // Field 4 is read into Cost.
                            int num3 = b.ReadInt32();
                            a.Cost = num3;
                        }
                    }
                    else
                    {
                        if (a == null)
                        {
                            global::DataServerMessage.Box created = new global::DataServerMessage.Box();
                            ProtoBuf.ProtoReader.NoteObject(created, b);
                            a = created;
                        }
                        // Field 3 is read into BoxLevel.
                        int num4 = b.ReadInt32();
                        a.BoxLevel = num4;
                    }
                }
                else
                {
                    if (a == null)
                    {
                        global::DataServerMessage.Box created = new global::DataServerMessage.Box();
                        ProtoBuf.ProtoReader.NoteObject(created, b);
                        a = created;
                    }
                    // Field 2 is read as a 64-bit varint into StartTime.
                    long num5 = b.ReadInt64();
                    a.StartTime = num5;
                }
            }
            else
            {
                if (a == null)
                {
                    global::DataServerMessage.Box created = new global::DataServerMessage.Box();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                // The wire number is turned back into a BoxStyle through the same table Write(Box)
                // uses. For example, 3 becomes SUPERBOX and 12 becomes FAMEBOX.
                int style = b.ReadInt32();
                switch (style)
                {
                    case 0:
                        normal = global::DataServerMessage.BoxStyle.FREEBOX;
                        break;

                    case 1:
                        normal = global::DataServerMessage.BoxStyle.FIGHTBOX;
                        break;

                    case 2:
                        normal = global::DataServerMessage.BoxStyle.WEAPONBOX;
                        break;

                    case 3:
                        normal = global::DataServerMessage.BoxStyle.SUPERBOX;
                        break;

                    case 4:
                        normal = global::DataServerMessage.BoxStyle.HEROBOX;
                        break;

                    case 5:
                        normal = global::DataServerMessage.BoxStyle.SHOPBOX;
                        break;

                    case 6:
                        normal = global::DataServerMessage.BoxStyle.WINBOX;
                        break;

                    case 7:
                        normal = global::DataServerMessage.BoxStyle.ACHIEVEMENTBOX;
                        break;

                    case 8:
                        normal = global::DataServerMessage.BoxStyle.SMALLSUPPLY;
                        break;

                    case 9:
                        normal = global::DataServerMessage.BoxStyle.MIDDLESUPPLY;
                        break;

                    case 10:
                        normal = global::DataServerMessage.BoxStyle.BIGSUPPLY;
                        break;

                    case 11:
                        normal = global::DataServerMessage.BoxStyle.SUPERSUPPLY;
                        break;

                    case 12:
                        normal = global::DataServerMessage.BoxStyle.FAMEBOX;
                        break;

                    default:
                        // A number outside 0 to 12 is reported through ThrowEnumException with the
                        // BoxStyle type and the raw value.
                        b.ThrowEnumException(typeof(global::DataServerMessage.BoxStyle), style);
                        break;
                }
                // The decoded style is assigned only once per field-1 occurrence, after the switch
                // has picked the value.
                a.Style = normal;
            }
        }
        // A Box sub-message with no fields still yields a new instance, so the list gets a default
        // Box rather than null.
        if (a == null)
        {
            global::DataServerMessage.Box created = new global::DataServerMessage.Box();
            ProtoBuf.ProtoReader.NoteObject(created, b);
            a = created;
        }
        return a;
    }

    /// <summary>
    /// Writes the box collection as a repeated field 1. Each Box becomes its own length-delimited
    /// entry with its own tag, so the encoding is unpacked and one tag is written per element. A
    /// null list writes no entries.
    /// </summary>
    private static void Write(global::DataServerMessage.BoxList a, ProtoBuf.ProtoWriter b)
    {
        if ((object) ((object) a).GetType() != (object) typeof (global::DataServerMessage.BoxList)) TypeModel.ThrowUnexpectedSubtype(typeof (global::DataServerMessage.BoxList), ((object) a).GetType());
        List<global::DataServerMessage.Box> protoBoxs = a.ProtoBoxs;
        if (protoBoxs == null)
        {
            ;
        }
        else
        {
            List<global::DataServerMessage.Box> list2 = protoBoxs;
            // The list is enumerated in order, so the boxes are written in list order and read
            // back in the same order.
            foreach (global::DataServerMessage.Box box in list2)
            {
                // The tag is repeated for every element. An empty list therefore writes no bytes
                // for field 1, and so does a null list.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(box, b);
                Write(box, b);
                ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
        }

        // Unknown fields kept on the BoxList are written after the boxes.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) a, b);
    }

    /// <summary>
    /// Fills a BoxList from the reader. A run of consecutive field-1 entries is consumed in one
    /// inner loop, and any other field number becomes extension data.
    /// </summary>
    private static global::DataServerMessage.BoxList Read(global::DataServerMessage.BoxList a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (a == null)
                {
                    global::DataServerMessage.BoxList created = new global::DataServerMessage.BoxList();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    global::DataServerMessage.BoxList created = new global::DataServerMessage.BoxList();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                List<global::DataServerMessage.Box> protoBoxs = a.ProtoBoxs;
                if (protoBoxs == null)
                {
                    protoBoxs = new List<global::DataServerMessage.Box>();
                }
                // The current field number is saved so the inner loop can keep taking entries only
                // while the next header carries that same number.
                int fieldNumber = b.FieldNumber;
                // Each pass reads one length-delimited Box and appends it to protoBoxs.
                // TryReadFieldHeader consumes the next header only if it matches, so a different
                // field ends the run and is then handled by the outer loop.
                do
                {
                    List<global::DataServerMessage.Box> list2 = protoBoxs;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    // Each element is read from null, so it always gets a new Box rather than
                    // merging into an existing entry.
                    global::DataServerMessage.Box item = Read((global::DataServerMessage.Box) null, b);
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                    list2.Add(item);
                }
                while (b.TryReadFieldHeader(fieldNumber));
            }
        }
        // An empty box-list sub-message with no prior instance still produces a registered, empty
        // BoxList.
        if (a == null)
        {
            global::DataServerMessage.BoxList created = new global::DataServerMessage.BoxList();
            ProtoBuf.ProtoReader.NoteObject(created, b);
            a = created;
        }
        return a;
    }
}
