/*
 * Encodes and decodes a handful of message types in the protobuf wire format for a protobuf-net
 * TypeModel, with hand-written code for each type in place of reflection. Each Write method emits
 * its known fields in ascending field-number order, skipping zero, null or opted-out values. Each
 * paired Read method loops over incoming field headers and fills an object that it creates lazily.
 * Nested messages (PlayerInfo inside GameStartInfo, Hero inside PlayerInfo) are framed by matching
 * StartSubItem/EndSubItem calls, which must always be paired. SingleSettlement has only a Read
 * method here.
 */
using System;
using System.Collections.Generic;
using Zip;
using S2S;
using Proto;




public sealed partial class ProtobufSerializerse: ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Looks the type up in knownTypes and returns its key, or -1 when the type is not in that map.
    /// </summary>
    protected override int GetKeyImpl(Type type) { int key; return knownTypes.TryGetValue(type, out key) ? key : -1; }



    /// <summary>
    /// Fills singleSettlement from the reader, or a new instance when null is passed. Fields 1 to 4
    /// go to their properties and any other field number is kept as extension data. The object is
    /// returned even when no field is present, so callers never receive null.
    /// </summary>
    static S2S.SingleSettlement Read(S2S.SingleSettlement singleSettlement, ProtoBuf.ProtoReader reader)
    {
        int num;
        
            // ReadFieldHeader yields 0 once the current message or sub-message is exhausted, which
            // ends the loop.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {

                    case 1:
                        {
                            // The target is created only when the first field arrives. NoteObject
                            // registers it with the reader at that point so the reader can track
                            // it as the current object.
                            if (singleSettlement == null) ProtoBuf.ProtoReader.NoteObject(singleSettlement = new S2S.SingleSettlement(), reader);
                            // Onlycode is the only 64-bit field here and is read as a varint
                            // Int64.
                            long num2 = reader.ReadInt64();
                            singleSettlement.Onlycode = num2;
                            break;
                        }


                    case 2:
                        {
                            if (singleSettlement == null) ProtoBuf.ProtoReader.NoteObject(singleSettlement = new S2S.SingleSettlement(), reader);
                            int num3 = reader.ReadInt32();
                            singleSettlement.Fame = num3;
                            break;
                        }



                    case 3:
                        {
                            if (singleSettlement == null) ProtoBuf.ProtoReader.NoteObject(singleSettlement = new S2S.SingleSettlement(), reader);
                            int num4 = reader.ReadInt32();
                            singleSettlement.Coin = num4;
                            break;
                        }




                    case 4:
                        {
                            if (singleSettlement == null) ProtoBuf.ProtoReader.NoteObject(singleSettlement = new S2S.SingleSettlement(), reader);
                            // The current Statistic value is handed to the nested Read, so an
                            // existing HeroDic object is passed in rather than discarded.
                            Proto.HeroDic statistic__ = singleSettlement.Statistic;
                            // StartSubItem reads the length prefix and limits the reader to that
                            // span. EndSubItem then checks that exactly that span was consumed.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            Proto.HeroDic heroDic__6 = Read(statistic__, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            // Statistic is replaced only when the nested read produced an object.
                            if (heroDic__6 != null) singleSettlement.Statistic = heroDic__6;
                            break;
                        }

                    default:
                        {
                            if (singleSettlement == null) ProtoBuf.ProtoReader.NoteObject(singleSettlement = new S2S.SingleSettlement(), reader);
                            // Unknown field numbers are stored on the object instead of being
                            // skipped. A later Write can then pass them on through
                            // AppendExtensionData.
                            reader.AppendExtensionData(singleSettlement);
                            break;
                        }


                }
            }
        
        // A message with no fields, such as a zero-length sub-item, still yields a fresh
        // SingleSettlement.
        if (singleSettlement == null) ProtoBuf.ProtoReader.NoteObject(singleSettlement = new S2S.SingleSettlement(), reader);
        return singleSettlement;

    
    }
    #region Zip.GameStartInfo
     
    /// <summary>
    /// Writes RoomID (1), StartTime (2), each Playerlist entry (3) and PlayerIndex (4), then any
    /// stored extension data.
    /// </summary>
    static void Write(Zip.GameStartInfo gameStartInfo, ProtoBuf.ProtoWriter writer)
    {
            // Only the exact type is accepted. A derived instance raises an error instead of being
            // written with the base layout.
            if (gameStartInfo.GetType() != typeof(Zip.GameStartInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Zip.GameStartInfo), gameStartInfo.GetType());
            int RoomID__ = gameStartInfo.RoomID;
            // Zero is omitted, so a reader sees no field 1 at all. For example, RoomID 5 is
            // written as the header byte 0x08 ((1 << 3) | varint) followed by 0x05.
            if (RoomID__ != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(RoomID__, writer);
            }

            byte[] StartTime__ = gameStartInfo.StartTime;
            // A null byte array writes nothing, while an empty array still writes field 2 with
            // length 0.
            if (StartTime__ != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteBytes(StartTime__, writer);
            }

            System.Collections.Generic.List<Zip.PlayerInfo> list__ = gameStartInfo.Playerlist;
            if (list__ != null)
            {
                // Each list element gets its own field-3 header and length-delimited body, so the
                // list is sent as repeated, unpacked entries.
                foreach (PlayerInfo item in list__)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    // The token from StartSubItem must be handed back to EndSubItem after the
                    // nested Write, because that call completes the length prefix of the nested
                    // PlayerInfo.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }

            int PlayerIndex__ = gameStartInfo.PlayerIndex;
            // PlayerIndex 0 is not written, so the reader keeps whatever value a new or passed-in
            // GameStartInfo already holds.
            if (PlayerIndex__ != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(PlayerIndex__, writer);
            }
            // Extension data goes after all known fields, so unknown fields kept from an earlier
            // read are written out again.
            ProtoBuf.ProtoWriter.AppendExtensionData(gameStartInfo, writer);
        
    } 

    /// <summary>
    /// Decodes fields 1 to 4 into gameStartInfo, creating it on the first field when null is
    /// passed.
    /// </summary>
    static Zip.GameStartInfo Read(Zip.GameStartInfo gameStartInfo, ProtoBuf.ProtoReader reader)
    {
        int num;
        
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {

                    case 1:
                        {
                            if (gameStartInfo == null) ProtoBuf.ProtoReader.NoteObject(gameStartInfo = new Zip.GameStartInfo(), reader);
                            int num2 = reader.ReadInt32();
                            gameStartInfo.RoomID = num2;
                            break;
                        }


                    case 2:
                        {
                            if (gameStartInfo == null) ProtoBuf.ProtoReader.NoteObject(gameStartInfo = new Zip.GameStartInfo(), reader);
                            // AppendBytes adds the incoming bytes to the existing StartTime array.
                            // For example, 3 bytes already present plus a field-2 payload of 2
                            // bytes gives a 5-byte result.
                            byte[] bytes__ = ProtoBuf.ProtoReader.AppendBytes(gameStartInfo.StartTime, reader);
                            if (bytes__ != null) gameStartInfo.StartTime = bytes__;
                            break;
                        }


                    case 3:
                        {
                            if (gameStartInfo == null) ProtoBuf.ProtoReader.NoteObject(gameStartInfo = new Zip.GameStartInfo(), reader);
                            // Reads a run of consecutive field-3 entries into list__. After the
                            // first entry, TryReadFieldHeader(index) consumes the next header only
                            // if it is field 3 again; otherwise the outer loop handles it.
                            System.Collections.Generic.List<Zip.PlayerInfo> list__ = gameStartInfo.Playerlist ?? new System.Collections.Generic.List<Zip.PlayerInfo>();
                            int index = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Passing null makes the nested Read create a separate PlayerInfo
                                // for every entry.
                                Zip.PlayerInfo item = Read((Zip.PlayerInfo)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                ((System.Collections.Generic.List<Zip.PlayerInfo>)list__).Add(item);
                            }
                            while (reader.TryReadFieldHeader(index));
                            break;
                        }

                    case 4:
                        {
                            if (gameStartInfo == null) ProtoBuf.ProtoReader.NoteObject(gameStartInfo = new Zip.GameStartInfo(), reader);
                            // A negative PlayerIndex also arrives as a ten-byte varint and is read
                            // back by ReadInt32.
                            int num6 = reader.ReadInt32();
                            gameStartInfo.PlayerIndex = num6;
                            break;
                        }

                    default:
                        {
                            if (gameStartInfo == null) ProtoBuf.ProtoReader.NoteObject(gameStartInfo = new Zip.GameStartInfo(), reader);
                            reader.AppendExtensionData(gameStartInfo);
                            break;
                        }


                }
            }
        
        // An input with no fields still returns a new GameStartInfo rather than null.
        if (gameStartInfo == null) ProtoBuf.ProtoReader.NoteObject(gameStartInfo = new Zip.GameStartInfo(), reader);
        return gameStartInfo;
        
    }
    #endregion


    #region Zip.Hero
     
    /// <summary>
    /// Writes nine int fields, numbered 1 to 9, all as varints. A field equal to zero is left out,
    /// then stored extension data follows.
    /// </summary>
    static void Write(Zip.Hero hero, ProtoBuf.ProtoWriter writer)
    {
            // Rejects derived Hero types in the same way as the other Write methods.
            if (hero.GetType() != typeof(Zip.Hero)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Zip.Hero), hero.GetType());
            int Type = hero.Type;
            if (Type != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(Type, writer);
            }

            int Skin__ = hero.Skin;
            if (Skin__ != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(Skin__, writer);
            }

            int Weapon = hero.Weapon;
            if (Weapon != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(Weapon, writer);
            }

            int HP = hero.HP;
            // For example, HP 100 is written as the header 0x20 ((4 << 3) | varint) followed by
            // 0x64, while HP 0 produces no bytes.
            if (HP != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(HP, writer);
            }

            int Bullet = hero.Bullet;
            if (Bullet != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(Bullet, writer);
            }

            int AimLineLenth__ = hero.AimLineLenth;
            if (AimLineLenth__ != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(AimLineLenth__, writer);
            }

            int StorageParam__ = hero.StorageParam;
            if (StorageParam__ != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(StorageParam__, writer);
            }

            int Stability = hero.Stability;
            if (Stability != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(Stability, writer);
            }

            int RecoverTime = hero.RecoverTime;
            if (RecoverTime != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(RecoverTime, writer);
            }
            // Unknown fields kept on the Hero are written after field 9.
            ProtoBuf.ProtoWriter.AppendExtensionData(hero, writer);
        
    } 

    /// <summary>
    /// Maps field numbers 1 to 9 back onto the same Hero properties that Write emits. Anything else
    /// goes to extension data.
    /// </summary>
    static Zip.Hero Read(Zip.Hero hero, ProtoBuf.ProtoReader reader)
    {
        int num;
        
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {

                    case 1:
                        {
                            // Each case repeats the lazy creation, so whichever field comes first
                            // creates the Hero; field order in the input does not matter.
                            if (hero == null) ProtoBuf.ProtoReader.NoteObject(hero = new Zip.Hero(), reader);
                            int num2 = reader.ReadInt32();
                            hero.Type = num2;
                            break;
                        }


                    case 2:
                        {
                            if (hero == null) ProtoBuf.ProtoReader.NoteObject(hero = new Zip.Hero(), reader);
                            int num3 = reader.ReadInt32();
                            hero.Skin = num3;
                            break;
                        }


                    case 3:
                        {
                            if (hero == null) ProtoBuf.ProtoReader.NoteObject(hero = new Zip.Hero(), reader);
                            int num4 = reader.ReadInt32();
                            hero.Weapon = num4;
                            break;
                        }


                    case 4:
                        {
                            if (hero == null) ProtoBuf.ProtoReader.NoteObject(hero = new Zip.Hero(), reader);
                            int hP__ = reader.ReadInt32();
                            hero.HP = hP__;
                            break;
                        }


                    case 5:
                        {
                            if (hero == null) ProtoBuf.ProtoReader.NoteObject(hero = new Zip.Hero(), reader);
                            int num6 = reader.ReadInt32();
                            hero.Bullet = num6;
                            break;
                        }


                    case 6:
                        {
                            if (hero == null) ProtoBuf.ProtoReader.NoteObject(hero = new Zip.Hero(), reader);
                            int num7 = reader.ReadInt32();
                            hero.AimLineLenth = num7;
                            break;
                        }


                    case 7:
                        {
                            if (hero == null) ProtoBuf.ProtoReader.NoteObject(hero = new Zip.Hero(), reader);
                            int num8 = reader.ReadInt32();
                            hero.StorageParam = num8;
                            break;
                        }


                    case 8:
                        {
                            if (hero == null) ProtoBuf.ProtoReader.NoteObject(hero = new Zip.Hero(), reader);
                            int num9 = reader.ReadInt32();
                            hero.Stability = num9;
                            break;
                        }


                    case 9:
                        {
                            if (hero == null) ProtoBuf.ProtoReader.NoteObject(hero = new Zip.Hero(), reader);
                            int num10 = reader.ReadInt32();
                            hero.RecoverTime = num10;
                            break;
                        }

                    // Field numbers above 9, or ones this Hero layout does not use, are kept as
                    // extension data on the Hero.
                    default:
                        {
                            if (hero == null) ProtoBuf.ProtoReader.NoteObject(hero = new Zip.Hero(), reader);
                            reader.AppendExtensionData(hero);
                            break;
                        }


                }
            }
        
        // An empty nested Hero message still produces an instance, so every list entry read
        // through this method is non-null.
        if (hero == null) ProtoBuf.ProtoReader.NoteObject(hero = new Zip.Hero(), reader);
        return hero;
        
    }

    #endregion
    #region Zip.PlayerInfo
     
    /// <summary>
    /// Writes fields 1 to 7 of PlayerInfo. Name, Fame, IsTitleRandom and Title are gated by their
    /// ShouldSerialize methods, and the remaining fields are skipped when zero or null.
    /// </summary>
    static void Write(Zip.PlayerInfo playerInfo, ProtoBuf.ProtoWriter writer)
    {
            if (playerInfo.GetType() != typeof(Zip.PlayerInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Zip.PlayerInfo), playerInfo.GetType());
            // Name needs both ShouldSerializeName to return true and a non-null value before field
            // 1 is written.
            if (playerInfo.ShouldSerializeName())
            {
                string Name = playerInfo.Name;
                if (Name != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(Name, writer);
                }
            }

            // When ShouldSerializeFame returns true, Fame is written even if it is zero, unlike
            // the default-checked int fields.
            if (playerInfo.ShouldSerializeFame())
            {
                int Fame__ = playerInfo.Fame;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(Fame__, writer);
            }

            // The bool goes out as a varint, 0 or 1, under field 3.
            if (playerInfo.ShouldSerializeIsTitleRandom())
            {
                bool IsTitleRandom = playerInfo.IsTitleRandom;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(IsTitleRandom, writer);
            }

            // Title is written unpacked: each int gets its own field-4 header, so values 1 and 2
            // become 0x20 0x01 0x20 0x02.
            if (playerInfo.ShouldSerializeTitle())
            {
                System.Collections.Generic.List<int> Title = playerInfo.Title;
                if (Title != null)
                {
                    foreach (int item in Title)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                    }
                }
            }

            // TowerSkin has no ShouldSerialize gate and is simply skipped when zero.
            int TowerSkin = playerInfo.TowerSkin;
            if (TowerSkin != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(TowerSkin, writer);
            }

            System.Collections.Generic.List<Zip.Hero> Heros = playerInfo.Heros;
            if (Heros != null)
            {
                // Each Hero is written as its own length-delimited field-6 entry, using the Hero
                // Write method between paired sub-item calls.
                foreach (Zip.Hero item in Heros)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }

            // tower uses the same zero-skip rule, under field number 7.
            int tower__ = playerInfo.tower;
            if (tower__ != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(tower__, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(playerInfo, writer);
        
    } 

    /// <summary>
    /// Decodes PlayerInfo fields 1 to 7, creating the object on the first field when null is
    /// passed. Title accepts both the packed and the unpacked layout.
    /// </summary>
    static Zip.PlayerInfo Read(Zip.PlayerInfo playerInfo, ProtoBuf.ProtoReader reader)
    {
        int num;
        
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {

                    case 1:
                        {
                            if (playerInfo == null) ProtoBuf.ProtoReader.NoteObject(playerInfo = new Zip.PlayerInfo(), reader);
                            string str__ = reader.ReadString();
                            // A null string from the reader leaves any existing Name unchanged.
                            if (str__ != null) playerInfo.Name = str__;
                            break;
                        }


                    case 2:
                        {
                            if (playerInfo == null) ProtoBuf.ProtoReader.NoteObject(playerInfo = new Zip.PlayerInfo(), reader);
                            int num3 = reader.ReadInt32();
                            playerInfo.Fame = num3;
                            break;
                        }


                    case 3:
                        {
                            if (playerInfo == null) ProtoBuf.ProtoReader.NoteObject(playerInfo = new Zip.PlayerInfo(), reader);
                            bool flag__ = reader.ReadBoolean();
                            playerInfo.IsTitleRandom = flag__;
                            break;
                        }


                    case 4:
                        {
                            if (playerInfo == null) ProtoBuf.ProtoReader.NoteObject(playerInfo = new Zip.PlayerInfo(), reader);
                            System.Collections.Generic.List<int> list__ = playerInfo.Title ?? new System.Collections.Generic.List<int>();
                            // The wire type decides the layout. A varint wire type means one value
                            // per header, gathered while the following headers are still field 4.
                            // A length-delimited wire type means one packed block of values.
                            if (reader.WireType != ProtoBuf.WireType.String)  // unpacked
                            {
                                int index = reader.FieldNumber;
                                do
                                {
                                    ((System.Collections.Generic.List<int>)list__).Add(reader.ReadInt32());
                                }
                                while (reader.TryReadFieldHeader(index));
                            }
                            else
                            {
                                // For a packed block such as 0x22 0x02 0x01 0x02, the length
                                // prefix is 2, and HasSubValue keeps reading varints until those 2
                                // bytes are consumed, giving 1 and then 2.
                                ProtoBuf.SubItemToken packedToken__ = ProtoBuf.ProtoReader.StartSubItem(reader);
                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                    ((System.Collections.Generic.List<int>)list__).Add(reader.ReadInt32());
                                ProtoBuf.ProtoReader.EndSubItem(packedToken__, reader);
                            }
                            break;
                        }


                    case 5:
                        {
                            if (playerInfo == null) ProtoBuf.ProtoReader.NoteObject(playerInfo = new Zip.PlayerInfo(), reader);
                            int num4 = reader.ReadInt32();
                            playerInfo.TowerSkin = num4;
                            break;
                        }


                    case 6:
                        {
                            if (playerInfo == null) ProtoBuf.ProtoReader.NoteObject(playerInfo = new Zip.PlayerInfo(), reader);
                            // Reads a run of consecutive field-6 entries, each a length-delimited
                            // Hero, into list__4. A null argument to Read gives every entry a
                            // fresh instance.
                            System.Collections.Generic.List<Zip.Hero> list__4 = playerInfo.Heros ?? new System.Collections.Generic.List<Zip.Hero>();
                            int index2 = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                Zip.Hero item = Read((Zip.Hero)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                ((System.Collections.Generic.List<Zip.Hero>)list__4).Add(item);
                            }
                            while (reader.TryReadFieldHeader(index2));
                            break;
                        }


                    case 7:
                        {
                            if (playerInfo == null) ProtoBuf.ProtoReader.NoteObject(playerInfo = new Zip.PlayerInfo(), reader);
                            // tower is read from field 7 as a plain Int32.
                            int tower__ = reader.ReadInt32();
                            playerInfo.tower = tower__;
                            break;
                        }

                    default:
                        {
                            if (playerInfo == null) ProtoBuf.ProtoReader.NoteObject(playerInfo = new Zip.PlayerInfo(), reader);
                            reader.AppendExtensionData(playerInfo);
                            break;
                        }


                }
            }
        
        // An empty PlayerInfo sub-message still returns an instance, so GameStartInfo's list loop
        // never adds null from this method.
        if (playerInfo == null) ProtoBuf.ProtoReader.NoteObject(playerInfo = new Zip.PlayerInfo(), reader);
        return playerInfo;

        
    }
    #endregion

}
