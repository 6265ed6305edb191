/*
 * Serializes and deserializes several Proto message types in the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, with one Write and one Read overload per type. Each
 * Write checks the exact runtime type, then emits non-default fields in ascending field-number
 * order, and finally appends stored extension data. Each Read loops over field headers until the
 * current message ends, creates the target object when the first field arrives, and keeps unknown
 * fields as extension data so a later Write emits them again. Nested messages are framed by
 * StartSubItem and EndSubItem around a recursive call to the matching overload, and these calls
 * must stay paired so that length prefixes and reader limits stay balanced.
 */
using Proto;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class ProtobufSerializerse : TypeModel
{
	/// <summary>
	/// Reads a FightConfig whose only known field is 1, a repeated int32 accepted in both packed
	/// and unpacked form. Other field numbers become extension data, and the loop ends when
	/// ReadFieldHeader reports the end of the message.
	/// </summary>
	private static FightConfig Read(FightConfig obj, ProtoReader reader)
	{
		while (true)
		{
			// ReadFieldHeader returns the next field number, or 0 once the current message or
			// sub-item has no bytes left, and that 0 is what leads to the break below.
			int num = reader.ReadFieldHeader();
			if (num > 0)
			{
				if (num == 1)
				{
					// The object is made only when a field actually arrives, and NoteObject
					// registers the new instance with the reader before any value is added to it.
					if (obj == null)
					{
						FightConfig fightConfig;
						ProtoReader.NoteObject(fightConfig = new FightConfig(), reader);
						obj = fightConfig;
					}
					// When obj.List is null, the values read below go into a new local list.
					List<int> list = obj.List;
					if (list == null)
					{
						list = new List<int>();
					}
					// Wire type String means the packed form, a single length-prefixed block of
					// varints. Otherwise each value has its own header, and TryReadFieldHeader
					// consumes the next header only if it repeats the same field number. For
					// example, the records 1:5, 1:7, 2:x add 5 and 7 here and leave field 2 for
					// the outer loop.
					if (reader.WireType != WireType.String)
					{
						int fieldNumber = reader.FieldNumber;
						do
						{
							list.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// HasSubValue stays true while bytes remain inside the packed block.
						// EndSubItem then restores the outer read limit, so it must run after the
						// last value.
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
						{
							list.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					}
				}
				else
				{
					if (obj == null)
					{
						FightConfig fightConfig;
						ProtoReader.NoteObject(fightConfig = new FightConfig(), reader);
						obj = fightConfig;
					}
					// Unknown fields are copied into obj's extension data rather than skipped,
					// which lets Write re-emit them after the known fields.
					reader.AppendExtensionData(obj);
				}
				continue;
			}
			// A message with no fields at all still returns a new FightConfig when the caller
			// passed null.
			if (obj == null)
			{
				FightConfig fightConfig;
				ProtoReader.NoteObject(fightConfig = new FightConfig(), reader);
				obj = fightConfig;
			}
			break;
		}
		return obj;
	}

	/// <summary>
	/// Writes GameStartInfo fields 1 to 8 in order. Scalars equal to 0 or false are left out, as
	/// are null arrays and null lists, so such values take up no bytes and read back as the type's
	/// defaults.
	/// </summary>
	private static void Write(GameStartInfo obj, ProtoWriter writer)
	{
		// Only the exact type is accepted. A subclass instance throws through
		// ThrowUnexpectedSubtype, because this method writes only GameStartInfo's own fields.
		if (obj.GetType() != typeof(GameStartInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GameStartInfo), obj.GetType());
		}
		int roomID = obj.RoomID;
		if (roomID != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(roomID, writer);
		}
		byte[] startTime = obj.StartTime;
		if (startTime != null)
		{
			// StartTime is written as length-delimited bytes even when the array is empty; only
			// null is skipped.
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteBytes(startTime, writer);
		}
		int xSeed = obj.XSeed;
		if (xSeed != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(xSeed, writer);
		}
		int mSeed = obj.MSeed;
		if (mSeed != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(mSeed, writer);
		}
		List<ServerMatchInfo> playerlist = obj.Playerlist;
		if (playerlist != null)
		{
			List<ServerMatchInfo> list = playerlist;
			// Each player is written as its own field-5 record with its own length-prefixed
			// sub-item. A list of three entries produces three field-5 records in list order.
			foreach (ServerMatchInfo item in list)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				// The body is written between StartSubItem and EndSubItem, and EndSubItem
				// completes the length prefix for this element.
				Write(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// The rounds come from the lowercase roundlist member and are written as repeated field-6
		// sub-messages, in the same way as the players.
		List<Round> roundlist = obj.roundlist;
		if (roundlist != null)
		{
			List<Round> list2 = roundlist;
			foreach (Round item2 in list2)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item2, writer);
				Write(item2, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		int playerIndex = obj.PlayerIndex;
		if (playerIndex != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(playerIndex, writer);
		}
		// AI is emitted only when true, because false is the default and is omitted like the zero
		// integers.
		bool aI = obj.AI;
		if (aI)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(aI, writer);
		}
		// Extension data captured by Read goes last, after every known field.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Dispatches on the field number through a nested if/else chain that covers 1 to 8, so fields
	/// may arrive in any order. A scalar that appears twice keeps the later value, and any other
	/// number is stored as extension data.
	/// </summary>
	private static GameStartInfo Read(GameStartInfo obj, ProtoReader reader)
	{
		while (true)
		{
			int num = reader.ReadFieldHeader();
			if (num > 0)
			{
				if (num != 1)
				{
					byte[] value;
					if (num != 2)
					{
						if (num != 3)
						{
							if (num != 4)
							{
								SubItemToken token;
								if (num != 5)
								{
									SubItemToken token2;
									if (num != 6)
									{
										if (num == 7)
										{
											if (obj == null)
											{
												GameStartInfo gameStartInfo;
												ProtoReader.NoteObject(gameStartInfo = new GameStartInfo(), reader);
												obj = gameStartInfo;
											}
											int playerIndex = reader.ReadInt32();
											obj.PlayerIndex = playerIndex;
										}
										else if (num == 8)
										{
											if (obj == null)
											{
												GameStartInfo gameStartInfo;
												ProtoReader.NoteObject(gameStartInfo = new GameStartInfo(), reader);
												obj = gameStartInfo;
											}
											bool aI = reader.ReadBoolean();
											obj.AI = aI;
										}
										else
										{
											if (obj == null)
											{
												GameStartInfo gameStartInfo;
												ProtoReader.NoteObject(gameStartInfo = new GameStartInfo(), reader);
												obj = gameStartInfo;
											}
											reader.AppendExtensionData(obj);
										}
									}
									else
									{
										if (obj == null)
										{
											GameStartInfo gameStartInfo;
											ProtoReader.NoteObject(gameStartInfo = new GameStartInfo(), reader);
											obj = gameStartInfo;
										}
										List<Round> roundlist;
										if ((roundlist = obj.roundlist) == null)
										{
											roundlist = new List<Round>();
										}
										// The current field number is remembered so that the
										// do/while consumes a run of consecutive field-6 records
										// in one pass. The first header has already been read,
										// which is why the loop body runs before the test.
										int fieldNumber2 = reader.FieldNumber;
										do
										{
											List<Round> list3 = roundlist;
											token2 = ProtoReader.StartSubItem(reader);
											// Passing a typed null selects the Round overload and
											// makes it build a fresh Round for each element
											// instead of merging into an existing one.
											Round item2 = Read((Round)null, reader);
											ProtoReader.EndSubItem(token2, reader);
											list3.Add(item2);
										}
										while (reader.TryReadFieldHeader(fieldNumber2));
									}
								}
								else
								{
									if (obj == null)
									{
										GameStartInfo gameStartInfo;
										ProtoReader.NoteObject(gameStartInfo = new GameStartInfo(), reader);
										obj = gameStartInfo;
									}
									List<ServerMatchInfo> list;
									if ((list = obj.Playerlist) == null)
									{
										list = new List<ServerMatchInfo>();
									}
									// Players follow the same pattern as rounds: each field-5
									// record is read as a new ServerMatchInfo inside its own
									// sub-item, and the run continues while the next header is
									// still field 5.
									int fieldNumber = reader.FieldNumber;
									do
									{
										List<ServerMatchInfo> list4 = list;
										token = ProtoReader.StartSubItem(reader);
										ServerMatchInfo item = Read((ServerMatchInfo)null, reader);
										ProtoReader.EndSubItem(token, reader);
										list4.Add(item);
									}
									while (reader.TryReadFieldHeader(fieldNumber));
								}
							}
							else
							{
								if (obj == null)
								{
									GameStartInfo gameStartInfo;
									ProtoReader.NoteObject(gameStartInfo = new GameStartInfo(), reader);
									obj = gameStartInfo;
								}
								int mSeed = reader.ReadInt32();
								obj.MSeed = mSeed;
							}
						}
						else
						{
							if (obj == null)
							{
								GameStartInfo gameStartInfo;
								ProtoReader.NoteObject(gameStartInfo = new GameStartInfo(), reader);
								obj = gameStartInfo;
							}
							int xSeed = reader.ReadInt32();
							obj.XSeed = xSeed;
						}
					}
					else
					{
						if (obj == null)
						{
							GameStartInfo gameStartInfo;
							ProtoReader.NoteObject(gameStartInfo = new GameStartInfo(), reader);
							obj = gameStartInfo;
						}
						// AppendBytes receives the current StartTime and appends the field's bytes
						// to it, so two field-2 records are concatenated rather than the later one
						// replacing the earlier.
						value = ProtoReader.AppendBytes(obj.StartTime, reader);
						if (value != null)
						{
							obj.StartTime = value;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						GameStartInfo gameStartInfo;
						ProtoReader.NoteObject(gameStartInfo = new GameStartInfo(), reader);
						obj = gameStartInfo;
					}
					int roomID = reader.ReadInt32();
					obj.RoomID = roomID;
				}
				// After any known or unknown field the loop goes back for the next header; only
				// the end-of-message value 0 leaves it.
				continue;
			}
			if (obj == null)
			{
				GameStartInfo gameStartInfo;
				ProtoReader.NoteObject(gameStartInfo = new GameStartInfo(), reader);
				obj = gameStartInfo;
			}
			break;
		}
		return obj;
	}

	/// <summary>
	/// Writes GGInfo: three int32 fields, 1 to 3, omitted when zero, and two optional Wealth
	/// sub-messages, 4 and 5, omitted when null.
	/// </summary>
	private static void Write(GGInfo obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(GGInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GGInfo), obj.GetType());
		}
		int roomID = obj.RoomID;
		if (roomID != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(roomID, writer);
		}
		int winner = obj.Winner;
		if (winner != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(winner, writer);
		}
		int gR = obj.GR;
		if (gR != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(gR, writer);
		}
		Wealth win = obj.Win;
		if (win != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(win, writer);
			Write(win, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		Wealth lose = obj.Lose;
		if (lose != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(lose, writer);
			Write(lose, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads GGInfo. Integers overwrite the current value, while the Wealth fields merge into the
	/// existing objects.
	/// </summary>
	private static GGInfo Read(GGInfo obj, ProtoReader reader)
	{
		while (true)
		{
			int num = reader.ReadFieldHeader();
			if (num > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (num == 4)
							{
								if (obj == null)
								{
									GGInfo gGInfo;
									ProtoReader.NoteObject(gGInfo = new GGInfo(), reader);
									obj = gGInfo;
								}
								// The existing Win is passed as the seed, so a repeated field-4
								// record merges into the same Wealth. The property is assigned
								// only when the nested Read returns a non-null result.
								Wealth win = obj.Win;
								SubItemToken token = ProtoReader.StartSubItem(reader);
								Wealth value = Read(win, reader);
								ProtoReader.EndSubItem(token, reader);
								Wealth wealth;
								if ((wealth = value) != null)
								{
									obj.Win = wealth;
								}
							}
							else if (num == 5)
							{
								if (obj == null)
								{
									GGInfo gGInfo;
									ProtoReader.NoteObject(gGInfo = new GGInfo(), reader);
									obj = gGInfo;
								}
								// Lose uses the same merge-then-assign-if-non-null pattern as Win,
								// but with field 5.
								Wealth lose = obj.Lose;
								SubItemToken token = ProtoReader.StartSubItem(reader);
								Wealth value2 = Read(lose, reader);
								ProtoReader.EndSubItem(token, reader);
								Wealth wealth;
								if ((wealth = value2) != null)
								{
									obj.Lose = wealth;
								}
							}
							else
							{
								if (obj == null)
								{
									GGInfo gGInfo;
									ProtoReader.NoteObject(gGInfo = new GGInfo(), reader);
									obj = gGInfo;
								}
								reader.AppendExtensionData(obj);
							}
						}
						else
						{
							if (obj == null)
							{
								GGInfo gGInfo;
								ProtoReader.NoteObject(gGInfo = new GGInfo(), reader);
								obj = gGInfo;
							}
							int gr = reader.ReadInt32();
							obj.GR = gr;
						}
					}
					else
					{
						if (obj == null)
						{
							GGInfo gGInfo;
							ProtoReader.NoteObject(gGInfo = new GGInfo(), reader);
							obj = gGInfo;
						}
						int winner = reader.ReadInt32();
						obj.Winner = winner;
					}
				}
				else
				{
					if (obj == null)
					{
						GGInfo gGInfo;
						ProtoReader.NoteObject(gGInfo = new GGInfo(), reader);
						obj = gGInfo;
					}
					int roomID = reader.ReadInt32();
					obj.RoomID = roomID;
				}
				continue;
			}
			if (obj == null)
			{
				GGInfo gGInfo;
				ProtoReader.NoteObject(gGInfo = new GGInfo(), reader);
				obj = gGInfo;
			}
			break;
		}
		return obj;
	}

	/// <summary>
	/// Writes Hero: Type and Skin as int32 fields 1 and 2 when non-zero, and Weapon as sub-message
	/// 3 when non-null.
	/// </summary>
	private static void Write(Hero obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(Hero))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Hero), obj.GetType());
		}
		int type = obj.Type;
		if (type != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(type, writer);
		}
		int skin = obj.Skin;
		if (skin != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(skin, writer);
		}
		MatchWeapon weapon = obj.Weapon;
		if (weapon != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(weapon, writer);
			Write(weapon, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads Hero. Type and Skin overwrite the current values, and Weapon is merged.
	/// </summary>
	private static Hero Read(Hero obj, ProtoReader reader)
	{
		while (true)
		{
			int num = reader.ReadFieldHeader();
			if (num > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num == 3)
						{
							if (obj == null)
							{
								Hero hero;
								ProtoReader.NoteObject(hero = new Hero(), reader);
								obj = hero;
							}
							// The current Weapon is handed to the nested Read so that a second
							// field-3 record merges into it; a null result leaves the property
							// unchanged.
							MatchWeapon weapon = obj.Weapon;
							SubItemToken token = ProtoReader.StartSubItem(reader);
							MatchWeapon value = Read(weapon, reader);
							ProtoReader.EndSubItem(token, reader);
							MatchWeapon matchWeapon;
							if ((matchWeapon = value) != null)
							{
								obj.Weapon = matchWeapon;
							}
						}
						else
						{
							if (obj == null)
							{
								Hero hero;
								ProtoReader.NoteObject(hero = new Hero(), reader);
								obj = hero;
							}
							reader.AppendExtensionData(obj);
						}
					}
					else
					{
						if (obj == null)
						{
							Hero hero;
							ProtoReader.NoteObject(hero = new Hero(), reader);
							obj = hero;
						}
						int skin = reader.ReadInt32();
						obj.Skin = skin;
					}
				}
				else
				{
					if (obj == null)
					{
						Hero hero;
						ProtoReader.NoteObject(hero = new Hero(), reader);
						obj = hero;
					}
					int type = reader.ReadInt32();
					obj.Type = type;
				}
				continue;
			}
			if (obj == null)
			{
				Hero hero;
				ProtoReader.NoteObject(hero = new Hero(), reader);
				obj = hero;
			}
			break;
		}
		return obj;
	}

	/// <summary>
	/// HeroConfig holds a single optional HeroConfigDic, written as sub-message 1 only when Config
	/// is non-null.
	/// </summary>
	private static void Write(HeroConfig obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(HeroConfig))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(HeroConfig), obj.GetType());
		}
		HeroConfigDic config = obj.Config;
		if (config != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(config, writer);
			Write(config, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static HeroConfig Read(HeroConfig obj, ProtoReader reader)
	{
		while (true)
		{
			int num = reader.ReadFieldHeader();
			if (num > 0)
			{
				if (num != 1)
				{
					if (obj == null)
					{
						HeroConfig heroConfig;
						ProtoReader.NoteObject(heroConfig = new HeroConfig(), reader);
						obj = heroConfig;
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						HeroConfig heroConfig;
						ProtoReader.NoteObject(heroConfig = new HeroConfig(), reader);
						obj = heroConfig;
					}
					// Config is merged in place in the same way, seeded with the existing value
					// and stored only if the result is non-null.
					HeroConfigDic config = obj.Config;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					HeroConfigDic value = Read(config, reader);
					ProtoReader.EndSubItem(token, reader);
					HeroConfigDic heroConfigDic;
					if ((heroConfigDic = value) != null)
					{
						obj.Config = heroConfigDic;
					}
				}
				continue;
			}
			if (obj == null)
			{
				HeroConfig heroConfig;
				ProtoReader.NoteObject(heroConfig = new HeroConfig(), reader);
				obj = heroConfig;
			}
			break;
		}
		return obj;
	}

	/// <summary>
	/// Writes keys and values as two independent repeated fields, int32 keys in unpacked form under
	/// field 1 and HeroZip sub-messages under field 2. Nothing here checks that the two lists have
	/// the same length.
	/// </summary>
	private static void Write(HeroConfigDic obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(HeroConfigDic))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(HeroConfigDic), obj.GetType());
		}
		List<int> heroConfigKeys = obj.HeroConfigKeys;
		if (heroConfigKeys != null)
		{
			List<int> list = heroConfigKeys;
			foreach (int item in list)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(item, writer);
			}
		}
		List<HeroZip> heroConfigValues = obj.HeroConfigValues;
		if (heroConfigValues != null)
		{
			List<HeroZip> list2 = heroConfigValues;
			foreach (HeroZip item2 in list2)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item2, writer);
				Write(item2, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static HeroConfigDic Read(HeroConfigDic obj, ProtoReader reader)
	{
		while (true)
		{
			int num = reader.ReadFieldHeader();
			if (num > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (obj == null)
						{
							HeroConfigDic heroConfigDic;
							ProtoReader.NoteObject(heroConfigDic = new HeroConfigDic(), reader);
							obj = heroConfigDic;
						}
						reader.AppendExtensionData(obj);
					}
					else
					{
						if (obj == null)
						{
							HeroConfigDic heroConfigDic;
							ProtoReader.NoteObject(heroConfigDic = new HeroConfigDic(), reader);
							obj = heroConfigDic;
						}
						List<HeroZip> heroConfigValues;
						if ((heroConfigValues = obj.HeroConfigValues) == null)
						{
							heroConfigValues = new List<HeroZip>();
						}
						// Each field-2 record is read as a new HeroZip, and the run continues
						// while headers repeat field 2.
						int fieldNumber = reader.FieldNumber;
						do
						{
							List<HeroZip> list = heroConfigValues;
							SubItemToken token = ProtoReader.StartSubItem(reader);
							HeroZip item = Read((HeroZip)null, reader);
							ProtoReader.EndSubItem(token, reader);
							list.Add(item);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					}
				}
				else
				{
					if (obj == null)
					{
						HeroConfigDic heroConfigDic;
						ProtoReader.NoteObject(heroConfigDic = new HeroConfigDic(), reader);
						obj = heroConfigDic;
					}
					List<int> heroConfigKeys;
					if ((heroConfigKeys = obj.HeroConfigKeys) == null)
					{
						heroConfigKeys = new List<int>();
					}
					// Keys are accepted both packed (one String-typed block) and unpacked (one
					// varint per header), even though Write produces only the unpacked form.
					if (reader.WireType != WireType.String)
					{
						int fieldNumber2 = reader.FieldNumber;
						do
						{
							heroConfigKeys.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(fieldNumber2));
					}
					else
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
						{
							heroConfigKeys.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					}
				}
				continue;
			}
			if (obj == null)
			{
				HeroConfigDic heroConfigDic;
				ProtoReader.NoteObject(heroConfigDic = new HeroConfigDic(), reader);
				obj = heroConfigDic;
			}
			break;
		}
		return obj;
	}

	/// <summary>
	/// Writes HeroDic as a repeated field 1, with one length-prefixed DicEntry sub-message per list
	/// element, in list order.
	/// </summary>
	private static void Write(HeroDic obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(HeroDic))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(HeroDic), obj.GetType());
		}
		List<HeroDic.DicEntry> dic = obj.Dic;
		if (dic != null)
		{
			List<HeroDic.DicEntry> list = dic;
			foreach (HeroDic.DicEntry item in list)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads HeroDic by gathering consecutive field-1 records as new DicEntry objects; any other
	/// field is kept as extension data.
	/// </summary>
	private static HeroDic Read(HeroDic obj, ProtoReader reader)
	{
		while (true)
		{
			int num = reader.ReadFieldHeader();
			if (num > 0)
			{
				if (num != 1)
				{
					if (obj == null)
					{
						HeroDic heroDic;
						ProtoReader.NoteObject(heroDic = new HeroDic(), reader);
						obj = heroDic;
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						HeroDic heroDic;
						ProtoReader.NoteObject(heroDic = new HeroDic(), reader);
						obj = heroDic;
					}
					List<HeroDic.DicEntry> dic;
					if ((dic = obj.Dic) == null)
					{
						dic = new List<HeroDic.DicEntry>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<HeroDic.DicEntry> list = dic;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						HeroDic.DicEntry item = Read((HeroDic.DicEntry)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				continue;
			}
			if (obj == null)
			{
				HeroDic heroDic;
				ProtoReader.NoteObject(heroDic = new HeroDic(), reader);
				obj = heroDic;
			}
			break;
		}
		return obj;
	}

	/// <summary>
	/// Writes one entry: key as int32 field 1 when non-zero, and value as KindDic sub-message 2
	/// when non-null. An entry with key 0 therefore has no field 1 and reads back with key 0.
	/// </summary>
	private static void Write(HeroDic.DicEntry obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(HeroDic.DicEntry))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(HeroDic.DicEntry), obj.GetType());
		}
		int key = obj.key;
		if (key != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(key, writer);
		}
		KindDic value = obj.value;
		if (value != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(value, writer);
			Write(value, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads one entry. The key is overwritten by the last field-1 record, while value is merged
	/// into any existing KindDic.
	/// </summary>
	private static HeroDic.DicEntry Read(HeroDic.DicEntry obj, ProtoReader reader)
	{
		while (true)
		{
			int num = reader.ReadFieldHeader();
			if (num > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (obj == null)
						{
							HeroDic.DicEntry dicEntry;
							ProtoReader.NoteObject(dicEntry = new HeroDic.DicEntry(), reader);
							obj = dicEntry;
						}
						reader.AppendExtensionData(obj);
					}
					else
					{
						if (obj == null)
						{
							HeroDic.DicEntry dicEntry;
							ProtoReader.NoteObject(dicEntry = new HeroDic.DicEntry(), reader);
							obj = dicEntry;
						}
						// The existing value seeds the nested Read, and it is replaced only by a
						// non-null result.
						KindDic value = obj.value;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						KindDic value2 = Read(value, reader);
						ProtoReader.EndSubItem(token, reader);
						KindDic kindDic;
						if ((kindDic = value2) != null)
						{
							obj.value = kindDic;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						HeroDic.DicEntry dicEntry;
						ProtoReader.NoteObject(dicEntry = new HeroDic.DicEntry(), reader);
						obj = dicEntry;
					}
					int key = reader.ReadInt32();
					obj.key = key;
				}
				continue;
			}
			if (obj == null)
			{
				HeroDic.DicEntry dicEntry;
				ProtoReader.NoteObject(dicEntry = new HeroDic.DicEntry(), reader);
				obj = dicEntry;
			}
			break;
		}
		return obj;
	}

	/// <summary>
	/// Writes HeroInfo's five string fields, 1 to 5, followed by the repeated Pargs strings as
	/// field 6, and then the extension data.
	/// </summary>
	private static void Write(HeroInfo obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(HeroInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(HeroInfo), obj.GetType());
		}
		string hero = obj.hero;
		// Both null and the empty string are skipped, so neither adds any bytes and the two cannot
		// be told apart after a round trip.
		if (hero != null && hero != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(hero, writer);
		}
		string skin = obj.skin;
		if (skin != null && skin != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(skin, writer);
		}
		string weapon = obj.weapon;
		if (weapon != null && weapon != "")
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(weapon, writer);
		}
		string weaponSkin = obj.weaponSkin;
		if (weaponSkin != null && weaponSkin != "")
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(weaponSkin, writer);
		}
		string tower = obj.tower;
		if (tower != null && tower != "")
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			ProtoWriter.WriteString(tower, writer);
		}
		// Only the list itself is checked for null. Each element, including an empty string, is
		// written as its own field-6 record, in list order.
		List<string> pargs = obj.Pargs;
		if (pargs != null)
		{
			List<string> list = pargs;
			foreach (string item in list)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				ProtoWriter.WriteString(item, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
}
