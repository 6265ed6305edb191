/*
 * Serializes and deserializes a few DataServerMessage types to and from the protobuf wire format
 * using protobuf-net's ProtoReader and ProtoWriter: Unlocked_Title and Unlocked_Towers (repeated
 * int lists), the UpWay enum, Weapon and WeaponRequest. Each Read loops over field headers and
 * dispatches on the field number. It creates the message lazily the first time a field is seen, or
 * at the end if none was. Unknown fields go to extension data, and each message Write appends them
 * back after its known fields, so they survive a round trip. The Weapon overloads call the Featrue
 * overloads for nested sub-messages, and the enum fields are encoded as fixed int32 codes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;


public sealed partial class ProtobufSerializerse : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Reads an Unlocked_Title from the current reader position, filling the passed instance or
	/// creating one if it is null. Field 1 holds repeated int32 values; every other field number is
	/// kept as extension data.
	/// </summary>
	private static global::DataServerMessage.Unlocked_Title Read(global::DataServerMessage.Unlocked_Title message, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop; a positive value is the next field number.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
		// Any field other than 1 is unknown to this type, so its raw bytes are stored on the
		// message and the loop moves on to the next header.
		if (fieldNumber != 1)
		{
							if (message == null)
				{
					global::DataServerMessage.Unlocked_Title created = new global::DataServerMessage.Unlocked_Title();
					// A newly created instance is registered with the reader through NoteObject as
					// soon as it exists, before any field value is assigned to it.
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				reader.AppendExtensionData(message);
				continue;
		}
		{
		if (message == null)
				{
					global::DataServerMessage.Unlocked_Title created = new global::DataServerMessage.Unlocked_Title();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				// The elements are appended to the list the message already holds, so values
				// decoded by an earlier call on the same instance are not cleared first.
				List<int> itr = message.ProtoTitles;
				if (itr == null)
				{
					itr = new List<int>();
				}
				// Field 1 may arrive in two encodings. WireType.String means a packed block: one
				// length prefix followed by back-to-back varints, read until HasSubValue reports
				// the block is used up. Example: the bytes for 3, 7 and 9 packed under a single
				// field-1 header add three ints from one header.
				if (reader.WireType == global::ProtoBuf.WireType.String)
				{
					global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
					{
						itr.Add(reader.ReadInt32());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
				}
				else
				{
					// This is the unpacked form, where each value has its own header.
					// TryReadFieldHeader consumes the next header only when it carries the same
					// field number, so consecutive repeats such as 1:3, 1:7, 1:9 are read in this
					// one inner loop. A header with a different number is left for the outer loop.
					int num = reader.FieldNumber;
					do
					{
						itr.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(num));
				}
				continue;
		}
		}
		// An empty input (no field headers at all) still returns a new, registered instance when
		// null was passed in, so callers never receive null.
		if (message == null)
		{
			global::DataServerMessage.Unlocked_Title created = new global::DataServerMessage.Unlocked_Title();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Writes an Unlocked_Towers as field 1 entries, always unpacked. Each element gets its own
	/// header followed by a varint, so towers 5, 7 and 9 produce three field-1 headers with three
	/// values.
	/// </summary>
	private static void Write(global::DataServerMessage.Unlocked_Towers message, global::ProtoBuf.ProtoWriter writer)
	{
		// The type check is exact, so an instance of any subclass is rejected through
		// ThrowUnexpectedSubtype and is not written as the base type.
		if (message.GetType() != typeof(global::DataServerMessage.Unlocked_Towers))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::DataServerMessage.Unlocked_Towers), message.GetType());
		}
		// When the list is null nothing is written for field 1. An empty list writes nothing as
		// well, so on the wire the two cases look the same.
		if (message.ProtoTowers != null)
		{
			List<int> itr1 = message.ProtoTowers;
			foreach (int num in itr1)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			}
		}
		// Unknown fields captured by a previous Read are re-emitted after the known fields, which
		// keeps data from other schema versions intact.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Reads an Unlocked_Towers, following the same rules as the Unlocked_Title reader. Field 1 is
	/// accepted both packed and unpacked, and every other field is kept as extension data.
	/// </summary>
	private static global::DataServerMessage.Unlocked_Towers Read(global::DataServerMessage.Unlocked_Towers message, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
		if (fieldNumber != 1)
		{
							if (message == null)
				{
					global::DataServerMessage.Unlocked_Towers created = new global::DataServerMessage.Unlocked_Towers();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				reader.AppendExtensionData(message);
				continue;
		}
		{
		if (message == null)
				{
					global::DataServerMessage.Unlocked_Towers created = new global::DataServerMessage.Unlocked_Towers();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				List<int> itr = message.ProtoTowers;
				if (itr == null)
				{
					itr = new List<int>();
				}
				// Packed input arrives as a length-delimited block that is parsed as a sub-item.
				// Unpacked input is handled below, with each value under its own header.
				if (reader.WireType == global::ProtoBuf.WireType.String)
				{
					global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
					{
						itr.Add(reader.ReadInt32());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
				}
				else
				{
					int num = reader.FieldNumber;
					do
					{
						itr.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(num));
				}
				continue;
		}
		}
		if (message == null)
		{
			global::DataServerMessage.Unlocked_Towers created = new global::DataServerMessage.Unlocked_Towers();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Writes an UpWay value as field 1, using fixed codes from 0 to 6 in the order UpIron,
	/// UpWeapon, UpFight, UpMagic_Stone, UpSuper_Cube, UpReset_Crystal, UpChip. The header is
	/// written before the value is checked, so a value outside the list reaches ThrowEnumException
	/// after the header has already been emitted.
	/// </summary>
	private static void Write(global::DataServerMessage.UpWay value, global::ProtoBuf.ProtoWriter writer)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		// The codes are chosen by comparing against each named member, not by casting to an int.
		// Example: UpWay.UpChip falls through every earlier test and is written as 6.
		if (value == global::DataServerMessage.UpWay.UpIron)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
		}
		else if (value == global::DataServerMessage.UpWay.UpWeapon)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
		}
		else if (value == global::DataServerMessage.UpWay.UpFight)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
		}
		else if (value == global::DataServerMessage.UpWay.UpMagic_Stone)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
		}
		else if (value == global::DataServerMessage.UpWay.UpSuper_Cube)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
		}
		else if (value == global::DataServerMessage.UpWay.UpReset_Crystal)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
		}
		else if (value != global::DataServerMessage.UpWay.UpChip)
		{
			global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
		}
		else
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
		}
	}
	/// <summary>
	/// Turns one int32 read from the reader back into an UpWay, using the same 0 to 6 table as the
	/// Write overload. The value argument is ignored; the result depends only on the number that is
	/// read.
	/// </summary>
	private static global::DataServerMessage.UpWay Read(global::DataServerMessage.UpWay value, global::ProtoBuf.ProtoReader reader)
	{
		// result begins as the default UpWay and is assigned only when one of the known codes
		// matches.
		global::DataServerMessage.UpWay result = default(global::DataServerMessage.UpWay);
		int num = reader.ReadInt32();
		if (num == 0)
		{
			result = global::DataServerMessage.UpWay.UpIron;
		}
		else
		{
			if (num == 1)
			{
				result = global::DataServerMessage.UpWay.UpWeapon;
			}
			else
			{
				if (num == 2)
				{
					result = global::DataServerMessage.UpWay.UpFight;
				}
				else
				{
					if (num == 3)
					{
						result = global::DataServerMessage.UpWay.UpMagic_Stone;
					}
					else
					{
						if (num == 4)
						{
							result = global::DataServerMessage.UpWay.UpSuper_Cube;
						}
						else
						{
							if (num == 5)
							{
								result = global::DataServerMessage.UpWay.UpReset_Crystal;
							}
							else
							{
								// Any number outside 0 to 6 is passed to ThrowEnumException along
								// with the enum type, and no member is guessed for it.
								if (num != 6)
								{
									reader.ThrowEnumException(typeof(global::DataServerMessage.UpWay), num);
								}
								else
								{
									result = global::DataServerMessage.UpWay.UpChip;
								}
							}
						}
					}
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Writes a Weapon. Scalar fields 1 to 7 are written only when they differ from their default,
	/// so a field left at zero or at Sniper is absent from the wire and reads back as the default.
	/// The repeated fields 8 and 9 are written once per element.
	/// </summary>
	private static void Write(global::DataServerMessage.Weapon message, global::ProtoBuf.ProtoWriter writer)
	{
		if (message.GetType() != typeof(global::DataServerMessage.Weapon))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::DataServerMessage.Weapon), message.GetType());
		}
		long protoKey = message.ProtoKey;
		// ProtoKey and ProtoName are written as int64 varints under fields 1 and 2. A value of 0
		// is skipped.
		if (protoKey != 0L)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt64(protoKey, writer);
		}
		long protoName = message.ProtoName;
		if (protoName != 0L)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt64(protoName, writer);
		}
		global::DataServerMessage.HeroType protoHero = message.ProtoHero;
		// Sniper counts as the default hero and is never written. Every other hero is written
		// under field 3 with codes 1 to 9 in the order Revolver, Bazooka, Ninjia, Firemagic,
		// Bowman, Police, Blackman, Clown, Qigong. Example: Bowman is written as 5.
		if (protoHero != global::DataServerMessage.HeroType.Sniper)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::DataServerMessage.HeroType hero = protoHero;
			if (hero == global::DataServerMessage.HeroType.Sniper)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			}
			else if (hero == global::DataServerMessage.HeroType.Revolver)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			}
			else if (hero == global::DataServerMessage.HeroType.Bazooka)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			}
			else if (hero == global::DataServerMessage.HeroType.Ninjia)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
			}
			else if (hero == global::DataServerMessage.HeroType.Firemagic)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
			}
			else if (hero == global::DataServerMessage.HeroType.Bowman)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
			}
			else if (hero == global::DataServerMessage.HeroType.Police)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
			}
			else if (hero == global::DataServerMessage.HeroType.Blackman)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
			}
			else if (hero == global::DataServerMessage.HeroType.Clown)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
			}
			else if (hero != global::DataServerMessage.HeroType.Qigong)
			{
				global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, hero);
			}
			else
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
			}
		}
		// Quality, rank, exp and star go to fields 4 to 7 as int32 varints, and each is skipped
		// when it is 0. A negative int32 is still written, because the only test is against 0.
		int protoQuality = message.ProtoQuality;
		if (protoQuality != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(protoQuality, writer);
		}
		int protoRank = message.ProtoRank;
		if (protoRank != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(protoRank, writer);
		}
		int protoExp = message.ProtoExp;
		if (protoExp != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(protoExp, writer);
		}
		int protoStar = message.ProtoStar;
		if (protoStar != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(protoStar, writer);
		}
		// Magic properties go to field 8, unpacked with one header per element. The Weapon reader
		// accepts this form as well as the packed form.
		if (message.ProtoMagicProperty != null)
		{
			List<int> itr1 = message.ProtoMagicProperty;
			foreach (int num in itr1)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			}
		}
		if (message.ProtoFeatrues != null)
		{
			List<global::DataServerMessage.Featrue> itr2 = message.ProtoFeatrues;
			foreach (global::DataServerMessage.Featrue featrue in itr2)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
				// Each Featrue is a nested message. StartSubItem and EndSubItem wrap the call to
				// the Featrue Write overload so that the writer can put the correct length prefix
				// in front of the nested bytes under the field-9 header.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(featrue, writer);
				global::ProtobufSerializerse.Write(featrue, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Reads a Weapon field by field until the reader reports the end of the message. Each known
	/// field is decoded into the matching property, and the message instance is created the first
	/// time any field arrives. Fields repeated on the wire are handled differently by kind: a later
	/// scalar value overwrites an earlier one, while list fields keep appending.
	/// </summary>
	private static global::DataServerMessage.Weapon Read(global::DataServerMessage.Weapon message, global::ProtoBuf.ProtoReader reader)
	{
		// heroType is declared outside the loop and assigned only when a field-3 code from 0 to 9
		// is recognised.
		global::DataServerMessage.HeroType heroType = default(global::DataServerMessage.HeroType);
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					global::DataServerMessage.Weapon created = new global::DataServerMessage.Weapon();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				long protoKey = reader.ReadInt64();
				message.ProtoKey = protoKey;
			}
			else
			{
				if (fieldNumber == 2)
				{
					if (message == null)
					{
						global::DataServerMessage.Weapon created = new global::DataServerMessage.Weapon();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						message = created;
					}
					long protoName = reader.ReadInt64();
					message.ProtoName = protoName;
				}
				else
				{
					if (fieldNumber == 3)
					{
						if (message == null)
						{
							global::DataServerMessage.Weapon created = new global::DataServerMessage.Weapon();
							global::ProtoBuf.ProtoReader.NoteObject(created, reader);
							message = created;
						}
						// The hero code table is the reverse of the one in the Write method.
						// Example: 9 maps to Qigong, and a number outside 0 to 9 goes to
						// ThrowEnumException.
						int num = reader.ReadInt32();
						if (num == 0)
						{
							heroType = global::DataServerMessage.HeroType.Sniper;
						}
						else
						{
							if (num == 1)
							{
								heroType = global::DataServerMessage.HeroType.Revolver;
							}
							else
							{
								if (num == 2)
								{
									heroType = global::DataServerMessage.HeroType.Bazooka;
								}
								else
								{
									if (num == 3)
									{
										heroType = global::DataServerMessage.HeroType.Ninjia;
									}
									else
									{
										if (num == 4)
										{
											heroType = global::DataServerMessage.HeroType.Firemagic;
										}
										else
										{
											if (num == 5)
											{
												heroType = global::DataServerMessage.HeroType.Bowman;
											}
											else
											{
												if (num == 6)
												{
													heroType = global::DataServerMessage.HeroType.Police;
												}
												else
												{
													if (num == 7)
													{
														heroType = global::DataServerMessage.HeroType.Blackman;
													}
													else
													{
														if (num == 8)
														{
															heroType = global::DataServerMessage.HeroType.Clown;
														}
														else
														{
															if (num != 9)
															{
																reader.ThrowEnumException(typeof(global::DataServerMessage.HeroType), num);
															}
															else
															{
																heroType = global::DataServerMessage.HeroType.Qigong;
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
						// The decoded hero is stored on the message only inside the field-3
						// branch, so a Weapon with no field 3 keeps whatever ProtoHero it already
						// had.
						global::DataServerMessage.HeroType protoHero = heroType;
						message.ProtoHero = protoHero;
					}
					else
					{
						if (fieldNumber == 4)
						{
							if (message == null)
							{
								global::DataServerMessage.Weapon created = new global::DataServerMessage.Weapon();
								global::ProtoBuf.ProtoReader.NoteObject(created, reader);
								message = created;
							}
							int protoQuality = reader.ReadInt32();
							message.ProtoQuality = protoQuality;
						}
						else
						{
							if (fieldNumber == 5)
							{
								if (message == null)
								{
									global::DataServerMessage.Weapon created = new global::DataServerMessage.Weapon();
									global::ProtoBuf.ProtoReader.NoteObject(created, reader);
									message = created;
								}
								int protoRank = reader.ReadInt32();
								message.ProtoRank = protoRank;
							}
							else
							{
								if (fieldNumber == 6)
								{
									if (message == null)
									{
										global::DataServerMessage.Weapon created = new global::DataServerMessage.Weapon();
										global::ProtoBuf.ProtoReader.NoteObject(created, reader);
										message = created;
									}
									int protoExp = reader.ReadInt32();
									message.ProtoExp = protoExp;
								}
								else
								{
									if (fieldNumber == 7)
									{
										if (message == null)
										{
											global::DataServerMessage.Weapon created = new global::DataServerMessage.Weapon();
											global::ProtoBuf.ProtoReader.NoteObject(created, reader);
											message = created;
										}
										int protoStar = reader.ReadInt32();
										message.ProtoStar = protoStar;
									}
									else
									{
										if (fieldNumber == 8)
										{
											if (message == null)
											{
												global::DataServerMessage.Weapon created = new global::DataServerMessage.Weapon();
												global::ProtoBuf.ProtoReader.NoteObject(created, reader);
												message = created;
											}
											List<int> itr = message.ProtoMagicProperty;
											if (itr == null)
											{
												itr = new List<int>();
											}
											// Field 8 handles both the packed encoding (one
											// length-delimited block) and the unpacked encoding
											// (repeated headers), the same way as the Unlocked
											// lists earlier in the file.
											if (reader.WireType == global::ProtoBuf.WireType.String)
											{
												global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
												while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
												{
													itr.Add(reader.ReadInt32());
												}
												global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
											}
											else
											{
												int num = reader.FieldNumber;
												do
												{
													itr.Add(reader.ReadInt32());
												}
												while (reader.TryReadFieldHeader(num));
											}
										}
										else
										{
											// Fields above 9, and any other number not handled
											// here, are stored as extension data so that the Write
											// method can emit them again.
											if (fieldNumber != 9)
											{
												if (message == null)
												{
													global::DataServerMessage.Weapon created = new global::DataServerMessage.Weapon();
													global::ProtoBuf.ProtoReader.NoteObject(created, reader);
													message = created;
												}
												reader.AppendExtensionData(message);
											}
											else
											{
												if (message == null)
												{
													global::DataServerMessage.Weapon created = new global::DataServerMessage.Weapon();
													global::ProtoBuf.ProtoReader.NoteObject(created, reader);
													message = created;
												}
												// The Featrue list is taken from the message, or a
												// new one is made when that property is null, before
												// any element is added.
												List<global::DataServerMessage.Featrue> list = message.ProtoFeatrues;
												if (list == null)
												{
													list = new List<global::DataServerMessage.Featrue>();
												}
												// Field 9 is always read as one length-delimited
												// sub-message per header. TryReadFieldHeader then
												// keeps reading while the next header is also field
												// 9, so consecutive features are collected in this
												// loop.
												int num = reader.FieldNumber;
												do
												{
													List<global::DataServerMessage.Featrue> itr2 = list;
													global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
													// Passing null makes the Featrue reader create a new
													// object for every element, so no element shares an
													// instance with another.
													global::DataServerMessage.Featrue featrue = global::ProtobufSerializerse.Read((global::DataServerMessage.Featrue)null, reader);
													global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
													itr2.Add(featrue);
												}
												while (reader.TryReadFieldHeader(num));
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		if (message == null)
		{
			global::DataServerMessage.Weapon created = new global::DataServerMessage.Weapon();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Writes a WeaponRequest. Each scalar is omitted when it equals its default: Weapon_Default,
	/// 0, Sniper or UpIron. The lists Values, UseGoods and UseNums are written unpacked, one header
	/// per element, under fields 3, 8 and 9.
	/// </summary>
	private static void Write(global::DataServerMessage.WeaponRequest message, global::ProtoBuf.ProtoWriter writer)
	{
		if (message.GetType() != typeof(global::DataServerMessage.WeaponRequest))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::DataServerMessage.WeaponRequest), message.GetType());
		}
		global::DataServerMessage.WeaponRequestCode code = message.Code;
		// Request codes go to field 1 as 1 to 3 (Weapon_Sell, Weapon_Update, Weapon_Thawing).
		// Weapon_Default is left off, and a value outside these members reaches ThrowEnumException
		// after the header has been written.
		if (code != global::DataServerMessage.WeaponRequestCode.Weapon_Default)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::DataServerMessage.WeaponRequestCode requestCode = code;
			if (requestCode == global::DataServerMessage.WeaponRequestCode.Weapon_Default)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			}
			else if (requestCode == global::DataServerMessage.WeaponRequestCode.Weapon_Sell)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			}
			else if (requestCode == global::DataServerMessage.WeaponRequestCode.Weapon_Update)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			}
			else if (requestCode != global::DataServerMessage.WeaponRequestCode.Weapon_Thawing)
			{
				global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, requestCode);
			}
			else
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
			}
		}
		// Target goes to field 2 as an int64 varint and is skipped when it is 0.
		long target = message.Target;
		if (target != 0L)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt64(target, writer);
		}
		// Every entry in Values is written as its own int64 under field 3, in list order.
		if (message.Values != null)
		{
			List<long> itr = message.Values;
			foreach (long num in itr)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt64(num, writer);
			}
		}
		global::DataServerMessage.HeroType hero = message.Hero;
		// Field 4 uses the same hero codes as the Weapon field 3, with Sniper treated as the
		// default and left off.
		if (hero != global::DataServerMessage.HeroType.Sniper)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			global::DataServerMessage.HeroType heroType = hero;
			if (heroType == global::DataServerMessage.HeroType.Sniper)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			}
			else if (heroType == global::DataServerMessage.HeroType.Revolver)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			}
			else if (heroType == global::DataServerMessage.HeroType.Bazooka)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			}
			else if (heroType == global::DataServerMessage.HeroType.Ninjia)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
			}
			else if (heroType == global::DataServerMessage.HeroType.Firemagic)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
			}
			else if (heroType == global::DataServerMessage.HeroType.Bowman)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
			}
			else if (heroType == global::DataServerMessage.HeroType.Police)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
			}
			else if (heroType == global::DataServerMessage.HeroType.Blackman)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
			}
			else if (heroType == global::DataServerMessage.HeroType.Clown)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
			}
			else if (heroType != global::DataServerMessage.HeroType.Qigong)
			{
				global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, heroType);
			}
			else
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
			}
		}
		global::DataServerMessage.UpWay way = message.Way;
		// Field 5 uses the same UpWay codes as the standalone UpWay writer, with UpIron as the
		// default that is not written. Example: UpReset_Crystal is written as 5.
		if (way != global::DataServerMessage.UpWay.UpIron)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::DataServerMessage.UpWay upWay = way;
			if (upWay == global::DataServerMessage.UpWay.UpIron)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			}
			else if (upWay == global::DataServerMessage.UpWay.UpWeapon)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			}
			else if (upWay == global::DataServerMessage.UpWay.UpFight)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			}
			else if (upWay == global::DataServerMessage.UpWay.UpMagic_Stone)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
			}
			else if (upWay == global::DataServerMessage.UpWay.UpSuper_Cube)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
			}
			else if (upWay == global::DataServerMessage.UpWay.UpReset_Crystal)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
			}
			else if (upWay != global::DataServerMessage.UpWay.UpChip)
			{
				global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, upWay);
			}
			else
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
			}
		}
		// GoodID and UseNum go to fields 6 and 7 as int32 varints, and each is skipped when it is
		// 0.
		int goodID = message.GoodID;
		if (goodID != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(goodID, writer);
		}
		int useNum = message.UseNum;
		if (useNum != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(useNum, writer);
		}
		// UseGoods and UseNums are written as two separate repeated fields, 8 and 9. Entries are
		// written in list order, and this method does not check that the two lists have the same
		// length.
		if (message.UseGoods != null)
		{
			List<int> itr2 = message.UseGoods;
			foreach (int num2 in itr2)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
			}
		}
		if (message.UseNums != null)
		{
			List<int> itr3 = message.UseNums;
			foreach (int num3 in itr3)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
			}
		}
		// Extension data is appended last, after all the known fields, matching the other message
		// writers in this file.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
}
