/*
 * Encodes and decodes several Proto message classes in protocol-buffer wire format through
 * protobuf-net's ProtoWriter and ProtoReader, as static Write/Read overloads on a TypeModel
 * subclass. Each Write first checks the exact runtime type, and skips any single int or long field
 * that is zero and any single reference field that is null. Nested messages are written as
 * length-delimited sub-items, and any stored unknown fields are appended at the end. Each Read
 * loops over field headers until ReadFieldHeader returns zero, merging into a passed instance or
 * lazily creating one and registering it with NoteObject, and it keeps unknown fields as extension
 * data. Nested messages are read and written by recursive calls to the matching overload inside
 * StartSubItem/EndSubItem pairs, which must stay balanced so the reader or writer tracks the
 * enclosing length.
 */
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class ProtobufSerializerse : TypeModel
{
	/// <summary>
	/// Reads a HeroInfo, merging into instance when one is passed. Fields 1 to 5 are strings, and
	/// each overwrites its member only when ReadString returns non-null, so a later occurrence of
	/// the same field replaces the earlier value. Field 6 is a repeated string read element by
	/// element.
	/// </summary>
	private static Proto.HeroInfo Read(Proto.HeroInfo instance, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader yields the next field number and returns zero once the message or the
		// enclosing sub-item ends, so the loop stops at the boundary the caller set with
		// StartSubItem.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				// Unknown field numbers are kept on the instance through AppendExtensionData
				// instead of being dropped. The Write overloads here re-emit such data last
				// through ProtoWriter.AppendExtensionData.
				default:
					// The instance is only created when the first field arrives, and NoteObject
					// registers the new object with the reader before any member is filled in.
					if (instance == null)
					{
						Proto.HeroInfo boxedInstance = new Proto.HeroInfo();
						ProtoBuf.ProtoReader.NoteObject(boxedInstance, source);
						instance = boxedInstance;
					}
					source.AppendExtensionData(instance);
					continue;
				case 1:
					{
						if (instance == null)
						{
							Proto.HeroInfo boxedInstance2 = new Proto.HeroInfo();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance2, source);
							instance = boxedInstance2;
						}
						// ReadString consumes the length-delimited payload of field 1. The null
						// check leaves the current hero value in place if no string comes back.
						string hero = source.ReadString();
						if (hero != null)
						{
							instance.hero = hero;
						}
						continue;
					}
				case 2:
					{
						if (instance == null)
						{
							Proto.HeroInfo boxedInstance3 = new Proto.HeroInfo();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance3, source);
							instance = boxedInstance3;
						}
						string skin = source.ReadString();
						if (skin != null)
						{
							instance.skin = skin;
						}
						continue;
					}
				case 3:
					{
						if (instance == null)
						{
							Proto.HeroInfo boxedInstance4 = new Proto.HeroInfo();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance4, source);
							instance = boxedInstance4;
						}
						string weapon = source.ReadString();
						if (weapon != null)
						{
							instance.weapon = weapon;
						}
						continue;
					}
				case 4:
					{
						if (instance == null)
						{
							Proto.HeroInfo boxedInstance5 = new Proto.HeroInfo();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance5, source);
							instance = boxedInstance5;
						}
						string weaponSkin = source.ReadString();
						if (weaponSkin != null)
						{
							instance.weaponSkin = weaponSkin;
						}
						continue;
					}
				case 5:
					{
						if (instance == null)
						{
							Proto.HeroInfo boxedInstance6 = new Proto.HeroInfo();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance6, source);
							instance = boxedInstance6;
						}
						string tower = source.ReadString();
						if (tower != null)
						{
							instance.tower = tower;
						}
						continue;
					}
				case 6:
					{
						if (instance == null)
						{
							Proto.HeroInfo boxedInstance7 = new Proto.HeroInfo();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance7, source);
							instance = boxedInstance7;
						}
						// Each field-6 occurrence adds one element. Elements are added to whatever
						// Pargs list the instance already holds, so reading into an existing
						// HeroInfo extends that list instead of replacing it.
						List<string> pargs = instance.Pargs;
						if (pargs == null)
						{
							pargs = new List<string>();
						}
						// Remembering the current field number lets TryReadFieldHeader consume the
						// next header only if it repeats this field. A run of three consecutive
						// field-6 entries is read in one pass, and any other header is left for
						// the outer loop.
						int num = source.FieldNumber;
						do
						{
							pargs.Add(source.ReadString());
						}
						while (source.TryReadFieldHeader(num));
						continue;
					}
			}
		}
		// A message with no fields at all still yields a new, registered HeroInfo, so this Read
		// never returns null.
		if (instance == null)
		{
			Proto.HeroInfo boxedInstance8 = new Proto.HeroInfo();
			ProtoBuf.ProtoReader.NoteObject(boxedInstance8, source);
			instance = boxedInstance8;
		}
		return instance;
	}

	/// <summary>
	/// Writes a HeroZip as up to five varint fields, each emitted only when non-zero. For example,
	/// Hero = 0 and Skin = 3 writes only field 2: the tag byte 0x10, from (2 &lt;&lt; 3) | 0,
	/// followed by 0x03. An all-zero HeroZip encodes as just its extension data.
	/// </summary>
	private static void Write(Proto.HeroZip instance, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact HeroZip type is accepted, and a subclass instance makes
		// ThrowUnexpectedSubtype throw. A null instance fails here as well, when GetType is called
		// on it.
		bool flag = instance.GetType() != typeof(Proto.HeroZip);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Proto.HeroZip), instance.GetType());
		}
		int val = instance.Hero;
		bool flag2 = val != 0;
		if (flag2)
		{
			// WriteInt32 under the Variant wire type follows protobuf int32 encoding, so a
			// negative value takes ten bytes, while a small positive one such as 3 takes one byte.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(val, dest);
		}
		int val2 = instance.Skin;
		bool flag3 = val2 != 0;
		if (flag3)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
		}
		// Weapon is a long, so it goes out through WriteInt64 under the same Variant wire type as
		// the int fields.
		long val3 = instance.Weapon;
		bool flag4 = val3 != 0L;
		if (flag4)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(val3, dest);
		}
		int val4 = instance.WeaponSkin;
		bool flag5 = val4 != 0;
		if (flag5)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
		}
		int val5 = instance.Tower;
		bool flag6 = val5 != 0;
		if (flag6)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(val5, dest);
		}
		// Unknown fields captured by an earlier Read of this object are written after all known
		// fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads a HeroZip, merging into instance if one is given. Every scalar case assigns
	/// unconditionally, so when a field repeats, the last value wins. For example, field 1 read as
	/// 4 and then as 9 ends with Hero = 9.
	/// </summary>
	private static Proto.HeroZip Read(Proto.HeroZip instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				default:
					{
						bool flag22 = instance == null;
						if (flag22)
						{
							Proto.HeroZip boxedInstance = new Proto.HeroZip();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance, source);
							instance = boxedInstance;
						}
						source.AppendExtensionData(instance);
						break;
					}
				case 1:
					{
						bool flag = instance == null;
						if (flag)
						{
							Proto.HeroZip boxedInstance2 = new Proto.HeroZip();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance2, source);
							instance = boxedInstance2;
						}
						int val = source.ReadInt32();
						instance.Hero = val;
						break;
					}
				case 2:
					{
						bool flag2 = instance == null;
						if (flag2)
						{
							Proto.HeroZip boxedInstance3 = new Proto.HeroZip();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance3, source);
							instance = boxedInstance3;
						}
						int val2 = source.ReadInt32();
						instance.Skin = val2;
						break;
					}
				case 3:
					{
						bool flag3 = instance == null;
						if (flag3)
						{
							Proto.HeroZip boxedInstance4 = new Proto.HeroZip();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance4, source);
							instance = boxedInstance4;
						}
						// ReadInt64 matches the WriteInt64 used for Weapon, keeping the full long
						// range, while the other cases read 32-bit values.
						long val3 = source.ReadInt64();
						instance.Weapon = val3;
						break;
					}
				case 4:
					{
						bool flag4 = instance == null;
						if (flag4)
						{
							Proto.HeroZip boxedInstance5 = new Proto.HeroZip();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance5, source);
							instance = boxedInstance5;
						}
						int val4 = source.ReadInt32();
						instance.WeaponSkin = val4;
						break;
					}
				case 5:
					{
						bool flag5 = instance == null;
						if (flag5)
						{
							Proto.HeroZip boxedInstance6 = new Proto.HeroZip();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance6, source);
							instance = boxedInstance6;
						}
						int val5 = source.ReadInt32();
						instance.Tower = val5;
						break;
					}
			}
		}
		bool flag23 = instance == null;
		if (flag23)
		{
			Proto.HeroZip boxedInstance7 = new Proto.HeroZip();
			ProtoBuf.ProtoReader.NoteObject(boxedInstance7, source);
			instance = boxedInstance7;
		}
		return instance;
	}

	/// <summary>
	/// Writes a HitResult. Round goes out as varint field 1 when non-zero, and damage as a
	/// length-delimited nested message in field 2 when non-null.
	/// </summary>
	private static void Write(Proto.HitResult instance, ProtoBuf.ProtoWriter dest)
	{
		bool flag = instance.GetType() != typeof(Proto.HitResult);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Proto.HitResult), instance.GetType());
		}
		int val = instance.Round;
		bool flag2 = val != 0;
		if (flag2)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(val, dest);
		}
		Proto.NullInt item = instance.damage;
		bool flag3 = item != null;
		if (flag3)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			// StartSubItem opens a length-prefixed region for the nested NullInt, the NullInt
			// overload of Write fills its body, and EndSubItem closes it with the same token,
			// fixing the length.
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
			Write(item, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads a HitResult using nested ifs instead of a switch. Field 1 is Round, field 2 is the
	/// nested damage message, and any other number goes to extension data.
	/// </summary>
	private static Proto.HitResult Read(Proto.HitResult instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int field = num;
			if (field != 1)
			{
				if (field != 2)
				{
					bool flag7 = instance == null;
					if (flag7)
					{
						Proto.HitResult boxedInstance = new Proto.HitResult();
						ProtoBuf.ProtoReader.NoteObject(boxedInstance, source);
						instance = boxedInstance;
					}
					source.AppendExtensionData(instance);
				}
				else
				{
					bool flag5 = instance == null;
					if (flag5)
					{
						Proto.HitResult boxedInstance2 = new Proto.HitResult();
						ProtoBuf.ProtoReader.NoteObject(boxedInstance2, source);
						instance = boxedInstance2;
					}
					// The current damage object is passed to the NullInt overload of Read so it
					// can be filled in place. Whatever comes back is stored only when non-null.
					Proto.NullInt value = instance.damage;
					// StartSubItem limits the reader to the nested message's length, so the inner
					// Read's header loop ends at that boundary. EndSubItem then restores the outer
					// limit.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					Proto.NullInt newVal = Read(value, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					bool flag6 = newVal != null;
					if (flag6)
					{
						instance.damage = newVal;
					}
				}
			}
			else
			{
				bool flag = instance == null;
				if (flag)
				{
					Proto.HitResult boxedInstance3 = new Proto.HitResult();
					ProtoBuf.ProtoReader.NoteObject(boxedInstance3, source);
					instance = boxedInstance3;
				}
				int val = source.ReadInt32();
				instance.Round = val;
			}
		}
		bool flag8 = instance == null;
		if (flag8)
		{
			Proto.HitResult boxedInstance4 = new Proto.HitResult();
			ProtoBuf.ProtoReader.NoteObject(boxedInstance4, source);
			instance = boxedInstance4;
		}
		return instance;
	}

	/// <summary>
	/// Writes an HPGroup as three varint ints, one length-delimited field-4 entry per Shero in
	/// herolist, and Time as raw bytes in field 5.
	/// </summary>
	private static void Write(Proto.HPGroup instance, ProtoBuf.ProtoWriter dest)
	{
		bool flag = instance.GetType() != typeof(Proto.HPGroup);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Proto.HPGroup), instance.GetType());
		}
		int val = instance.Index;
		bool flag2 = val != 0;
		if (flag2)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(val, dest);
		}
		int val2 = instance.CurrentRound;
		bool flag3 = val2 != 0;
		if (flag3)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
		}
		int val3 = instance.currenthero;
		bool flag4 = val3 != 0;
		if (flag4)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
		}
		// The list is written unpacked, with a field-4 header and a sub-item for every element. A
		// list of two Shero values therefore yields two separate field-4 entries, which Read
		// collects back in the same order. A null or empty list writes nothing.
		List<Proto.Shero> lstMembers = instance.herolist;
		bool flag5 = lstMembers != null;
		if (flag5)
		{
			foreach (Proto.Shero item in lstMembers)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Time is written whenever it is non-null, even when empty. An empty array still produces
		// the field-5 header followed by a zero length.
		byte[] val4 = instance.Time;
		bool flag6 = val4 != null;
		if (flag6)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteBytes(val4, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads an HPGroup, merging into instance. Fields 1 to 3 overwrite their ints, field 4 adds
	/// Shero elements one per entry, and field 5 appends bytes.
	/// </summary>
	private static Proto.HPGroup Read(Proto.HPGroup instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				default:
					{
						bool flag31 = instance == null;
						if (flag31)
						{
							Proto.HPGroup boxedInstance = new Proto.HPGroup();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance, source);
							instance = boxedInstance;
						}
						source.AppendExtensionData(instance);
						break;
					}
				case 1:
					{
						bool flag = instance == null;
						if (flag)
						{
							Proto.HPGroup boxedInstance2 = new Proto.HPGroup();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance2, source);
							instance = boxedInstance2;
						}
						int val = source.ReadInt32();
						instance.Index = val;
						break;
					}
				case 2:
					{
						bool flag2 = instance == null;
						if (flag2)
						{
							Proto.HPGroup boxedInstance3 = new Proto.HPGroup();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance3, source);
							instance = boxedInstance3;
						}
						int val2 = source.ReadInt32();
						instance.CurrentRound = val2;
						break;
					}
				case 3:
					{
						bool flag3 = instance == null;
						if (flag3)
						{
							Proto.HPGroup boxedInstance4 = new Proto.HPGroup();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance4, source);
							instance = boxedInstance4;
						}
						int val3 = source.ReadInt32();
						instance.currenthero = val3;
						break;
					}
				case 4:
					{
						bool flag4 = instance == null;
						if (flag4)
						{
							Proto.HPGroup boxedInstance5 = new Proto.HPGroup();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance5, source);
							instance = boxedInstance5;
						}
						List<Proto.Shero> lstMembers = instance.herolist;
						if (lstMembers == null)
						{
							lstMembers = new List<Proto.Shero>();
						}
						int num2 = source.FieldNumber;
						do
						{
							List<Proto.Shero> target = lstMembers;
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
							// Each entry is read with a null starting instance, so one Shero entry
							// is never merged into the one before it.
							Proto.Shero item = Read((Proto.Shero)null, source);
							ProtoBuf.ProtoReader.EndSubItem(token, source);
							target.Add(item);
						}
						while (source.TryReadFieldHeader(num2));
						break;
					}
				case 5:
					{
						bool flag5 = instance == null;
						if (flag5)
						{
							Proto.HPGroup boxedInstance6 = new Proto.HPGroup();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance6, source);
							instance = boxedInstance6;
						}
						// AppendBytes joins the field's payload onto the existing Time array. Two
						// field-5 entries of 2 and 3 bytes end as one 5-byte array, rather than
						// the last entry replacing the first.
						byte[] var2 = ProtoBuf.ProtoReader.AppendBytes(instance.Time, source);
						bool flag6 = var2 != null;
						if (flag6)
						{
							instance.Time = var2;
						}
						break;
					}
			}
		}
		bool flag32 = instance == null;
		if (flag32)
		{
			Proto.HPGroup boxedInstance7 = new Proto.HPGroup();
			ProtoBuf.ProtoReader.NoteObject(boxedInstance7, source);
			instance = boxedInstance7;
		}
		return instance;
	}

	/// <summary>
	/// Writes an HttpMatchInfo. OnlyCode goes out as a 64-bit varint in field 1, type in field 2,
	/// and IP as a nested IPEndPoint in field 3, each only when non-zero or non-null.
	/// </summary>
	private static void Write(Proto.HttpMatchInfo instance, ProtoBuf.ProtoWriter dest)
	{
		bool flag = instance.GetType() != typeof(Proto.HttpMatchInfo);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Proto.HttpMatchInfo), instance.GetType());
		}
		long val = instance.OnlyCode;
		bool flag2 = val != 0L;
		if (flag2)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(val, dest);
		}
		int val2 = instance.type;
		bool flag3 = val2 != 0;
		if (flag3)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
		}
		// IP uses the same sub-item framing as damage in HitResult, with the IPEndPoint overload
		// writing the body.
		Proto.IPEndPoint item = instance.IP;
		bool flag4 = item != null;
		if (flag4)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
			Write(item, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads an HttpMatchInfo. Field 1 is read with ReadInt64 to match the long OnlyCode, and field
	/// 2 fills type.
	/// </summary>
	private static Proto.HttpMatchInfo Read(Proto.HttpMatchInfo instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				default:
					{
						bool flag21 = instance == null;
						if (flag21)
						{
							Proto.HttpMatchInfo boxedInstance = new Proto.HttpMatchInfo();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance, source);
							instance = boxedInstance;
						}
						source.AppendExtensionData(instance);
						break;
					}
				case 1:
					{
						bool flag = instance == null;
						if (flag)
						{
							Proto.HttpMatchInfo boxedInstance2 = new Proto.HttpMatchInfo();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance2, source);
							instance = boxedInstance2;
						}
						long val = source.ReadInt64();
						instance.OnlyCode = val;
						break;
					}
				case 2:
					{
						bool flag2 = instance == null;
						if (flag2)
						{
							Proto.HttpMatchInfo boxedInstance3 = new Proto.HttpMatchInfo();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance3, source);
							instance = boxedInstance3;
						}
						int val2 = source.ReadInt32();
						instance.type = val2;
						break;
					}
				case 3:
					{
						bool flag3 = instance == null;
						if (flag3)
						{
							Proto.HttpMatchInfo boxedInstance4 = new Proto.HttpMatchInfo();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance4, source);
							instance = boxedInstance4;
						}
						// The IP already on the instance is handed to the IPEndPoint Read, which
						// merges into it. An earlier address or port therefore survives unless the
						// new payload carries that field again.
						Proto.IPEndPoint value = instance.IP;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						Proto.IPEndPoint newVal = Read(value, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						bool flag4 = newVal != null;
						if (flag4)
						{
							instance.IP = newVal;
						}
						break;
					}
			}
		}
		bool flag22 = instance == null;
		if (flag22)
		{
			Proto.HttpMatchInfo boxedInstance5 = new Proto.HttpMatchInfo();
			ProtoBuf.ProtoReader.NoteObject(boxedInstance5, source);
			instance = boxedInstance5;
		}
		return instance;
	}

	/// <summary>
	/// Writes an HttpServerRequest. code goes in field 1 and is omitted when 0; the bys array goes
	/// in field 2 whenever it is non-null, including when empty.
	/// </summary>
	private static void Write(Proto.HttpServerRequest instance, ProtoBuf.ProtoWriter dest)
	{
		bool flag = instance.GetType() != typeof(Proto.HttpServerRequest);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Proto.HttpServerRequest), instance.GetType());
		}
		int val = instance.code;
		bool flag2 = val != 0;
		if (flag2)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(val, dest);
		}
		byte[] val2 = instance.bys;
		bool flag3 = val2 != null;
		if (flag3)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteBytes(val2, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads an HttpServerRequest: field 1 overwrites code, field 2 appends to bys, and any other
	/// number is stored as extension data.
	/// </summary>
	private static Proto.HttpServerRequest Read(Proto.HttpServerRequest instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				default:
					{
						bool flag21 = instance == null;
						if (flag21)
						{
							Proto.HttpServerRequest boxedInstance = new Proto.HttpServerRequest();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance, source);
							instance = boxedInstance;
						}
						source.AppendExtensionData(instance);
						break;
					}
				case 1:
					{
						bool flag = instance == null;
						if (flag)
						{
							Proto.HttpServerRequest boxedInstance2 = new Proto.HttpServerRequest();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance2, source);
							instance = boxedInstance2;
						}
						int val = source.ReadInt32();
						instance.code = val;
						break;
					}
				case 2:
					{
						bool flag2 = instance == null;
						if (flag2)
						{
							Proto.HttpServerRequest boxedInstance3 = new Proto.HttpServerRequest();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance3, source);
							instance = boxedInstance3;
						}
						// As with HPGroup.Time, AppendBytes joins repeated field-2 payloads onto
						// the existing bys array instead of replacing it.
						byte[] var = ProtoBuf.ProtoReader.AppendBytes(instance.bys, source);
						bool flag3 = var != null;
						if (flag3)
						{
							instance.bys = var;
						}
						break;
					}
			}
		}
		bool flag22 = instance == null;
		if (flag22)
		{
			Proto.HttpServerRequest boxedInstance4 = new Proto.HttpServerRequest();
			ProtoBuf.ProtoReader.NoteObject(boxedInstance4, source);
			instance = boxedInstance4;
		}
		return instance;
	}

	/// <summary>
	/// Writes IntegerList elements unpacked, with one field-1 header and one varint per element,
	/// zeros included. For example, the list [1, 2] becomes the bytes 08 01 08 02.
	/// </summary>
	private static void Write(Proto.IntegerList instance, ProtoBuf.ProtoWriter dest)
	{
		bool flag = instance.GetType() != typeof(Proto.IntegerList);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Proto.IntegerList), instance.GetType());
		}
		List<int> val = instance.integers;
		bool flag2 = val != null;
		if (flag2)
		{
			foreach (int num in val)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads an IntegerList, accepting field 1 both as separate varint entries and as a packed
	/// block.
	/// </summary>
	private static Proto.IntegerList Read(Proto.IntegerList instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				default:
					{
						bool flag6 = instance == null;
						if (flag6)
						{
							Proto.IntegerList boxedInstance = new Proto.IntegerList();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance, source);
							instance = boxedInstance;
						}
						source.AppendExtensionData(instance);
						break;
					}
				case 1:
					{
						bool flag = instance == null;
						if (flag)
						{
							Proto.IntegerList boxedInstance2 = new Proto.IntegerList();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance2, source);
							instance = boxedInstance2;
						}
						List<int> integers = instance.integers;
						bool flag2 = integers == null;
						if (flag2)
						{
							integers = new List<int>();
						}
						// A varint wire type means unpacked entries, read as a run with
						// TryReadFieldHeader. The String (length-delimited) wire type means a
						// packed block: for example, 0A 02 01 02 holds the values 1 and 2 in one
						// two-byte payload.
						bool flag3 = source.WireType != ProtoBuf.WireType.String;
						if (flag3)
						{
							int num2 = source.FieldNumber;
							do
							{
								integers.Add(source.ReadInt32());
							}
							while (source.TryReadFieldHeader(num2));
						}
						else
						{
							ProtoBuf.SubItemToken block = ProtoBuf.ProtoReader.StartSubItem(source);
							// HasSubValue reports whether another varint remains before the packed
							// block's end, so the loop stops exactly at the block length.
							while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
							{
								integers.Add(source.ReadInt32());
							}
							ProtoBuf.ProtoReader.EndSubItem(block, source);
						}
						break;
					}
			}
		}
		bool flag7 = instance == null;
		if (flag7)
		{
			Proto.IntegerList boxedInstance3 = new Proto.IntegerList();
			ProtoBuf.ProtoReader.NoteObject(boxedInstance3, source);
			instance = boxedInstance3;
		}
		return instance;
	}

	/// <summary>
	/// IntList is encoded exactly like IntegerList: only field 1, one varint per element, with its
	/// member named List.
	/// </summary>
	private static void Write(Proto.IntList instance, ProtoBuf.ProtoWriter dest)
	{
		bool flag = instance.GetType() != typeof(Proto.IntList);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Proto.IntList), instance.GetType());
		}
		List<int> val = instance.List;
		bool flag2 = val != null;
		if (flag2)
		{
			foreach (int num in val)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static Proto.IntList Read(Proto.IntList instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				default:
					{
						bool flag6 = instance == null;
						if (flag6)
						{
							Proto.IntList boxedInstance = new Proto.IntList();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance, source);
							instance = boxedInstance;
						}
						source.AppendExtensionData(instance);
						break;
					}
				case 1:
					{
						bool flag = instance == null;
						if (flag)
						{
							Proto.IntList boxedInstance2 = new Proto.IntList();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance2, source);
							instance = boxedInstance2;
						}
						List<int> list = instance.List;
						bool flag2 = list == null;
						if (flag2)
						{
							list = new List<int>();
						}
						// Same packed/unpacked split as in IntegerList. The String wire type marks
						// a packed block, and any other wire type marks a run of single varints.
						bool flag3 = source.WireType != ProtoBuf.WireType.String;
						if (flag3)
						{
							int num2 = source.FieldNumber;
							do
							{
								list.Add(source.ReadInt32());
							}
							while (source.TryReadFieldHeader(num2));
						}
						else
						{
							ProtoBuf.SubItemToken block = ProtoBuf.ProtoReader.StartSubItem(source);
							while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
							{
								list.Add(source.ReadInt32());
							}
							ProtoBuf.ProtoReader.EndSubItem(block, source);
						}
						break;
					}
			}
		}
		bool flag7 = instance == null;
		if (flag7)
		{
			Proto.IntList boxedInstance3 = new Proto.IntList();
			ProtoBuf.ProtoReader.NoteObject(boxedInstance3, source);
			instance = boxedInstance3;
		}
		return instance;
	}

	/// <summary>
	/// Writes an IPEndPoint. Address goes in field 1 only when it is neither null nor empty, then
	/// Port goes in field 2 as a varint when non-zero.
	/// </summary>
	private static void Write(Proto.IPEndPoint instance, ProtoBuf.ProtoWriter dest)
	{
		bool flag = instance.GetType() != typeof(Proto.IPEndPoint);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Proto.IPEndPoint), instance.GetType());
		}
		string var = instance.Address;
		bool flag2 = var != null;
		if (flag2)
		{
			// An empty Address is treated like null and not written, so both encode the same way
			// and the field is simply absent on read.
			bool flag3 = !(var == "");
			if (flag3)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(var, dest);
			}
		}
		int val = instance.Port;
		bool flag4 = val != 0;
		if (flag4)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(val, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads an IPEndPoint, merging into instance. Field 1 sets Address when ReadString returns
	/// non-null, and field 2 sets Port, so only fields present in the payload change an existing
	/// endpoint.
	/// </summary>
	private static Proto.IPEndPoint Read(Proto.IPEndPoint instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				default:
					{
						bool flag21 = instance == null;
						if (flag21)
						{
							Proto.IPEndPoint boxedInstance = new Proto.IPEndPoint();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance, source);
							instance = boxedInstance;
						}
						source.AppendExtensionData(instance);
						break;
					}
				case 1:
					{
						bool flag = instance == null;
						if (flag)
						{
							Proto.IPEndPoint boxedInstance2 = new Proto.IPEndPoint();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance2, source);
							instance = boxedInstance2;
						}
						string var = source.ReadString();
						bool flag2 = var != null;
						if (flag2)
						{
							instance.Address = var;
						}
						break;
					}
				case 2:
					{
						bool flag3 = instance == null;
						if (flag3)
						{
							Proto.IPEndPoint boxedInstance3 = new Proto.IPEndPoint();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance3, source);
							instance = boxedInstance3;
						}
						int val = source.ReadInt32();
						instance.Port = val;
						break;
					}
			}
		}
		bool flag22 = instance == null;
		if (flag22)
		{
			Proto.IPEndPoint boxedInstance4 = new Proto.IPEndPoint();
			ProtoBuf.ProtoReader.NoteObject(boxedInstance4, source);
			instance = boxedInstance4;
		}
		return instance;
	}

	/// <summary>
	/// Writes a KindDic as one length-delimited field-1 entry per DicEntry in Dic, in list order.
	/// Each entry's body comes from the DicEntry overload of Write.
	/// </summary>
	private static void Write(Proto.KindDic instance, ProtoBuf.ProtoWriter dest)
	{
		bool flag = instance.GetType() != typeof(Proto.KindDic);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Proto.KindDic), instance.GetType());
		}
		List<Proto.KindDic.DicEntry> lstMembers = instance.Dic;
		bool flag2 = lstMembers != null;
		if (flag2)
		{
			foreach (Proto.KindDic.DicEntry item in lstMembers)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads KindDic entries and adds each decoded DicEntry to Dic in the order read. Duplicate
	/// keys are kept as separate entries, because entries are only added to a list and never looked
	/// up.
	/// </summary>
	private static Proto.KindDic Read(Proto.KindDic instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				default:
					{
						bool flag21 = instance == null;
						if (flag21)
						{
							Proto.KindDic boxedInstance = new Proto.KindDic();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance, source);
							instance = boxedInstance;
						}
						source.AppendExtensionData(instance);
						break;
					}
				case 1:
					{
						bool flag = instance == null;
						if (flag)
						{
							Proto.KindDic boxedInstance2 = new Proto.KindDic();
							ProtoBuf.ProtoReader.NoteObject(boxedInstance2, source);
							instance = boxedInstance2;
						}
						List<Proto.KindDic.DicEntry> lstMembers = instance.Dic;
						if (lstMembers == null)
						{
							lstMembers = new List<Proto.KindDic.DicEntry>();
						}
						int num2 = source.FieldNumber;
						do
						{
							List<Proto.KindDic.DicEntry> target = lstMembers;
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
							// As with the Shero list in HPGroup, each entry starts from a null
							// instance, so entries stay separate objects.
							Proto.KindDic.DicEntry item = Read((Proto.KindDic.DicEntry)null, source);
							ProtoBuf.ProtoReader.EndSubItem(token, source);
							target.Add(item);
						}
						while (source.TryReadFieldHeader(num2));
						break;
					}
			}
		}
		bool flag22 = instance == null;
		if (flag22)
		{
			Proto.KindDic boxedInstance3 = new Proto.KindDic();
			ProtoBuf.ProtoReader.NoteObject(boxedInstance3, source);
			instance = boxedInstance3;
		}
		return instance;
	}

	/// <summary>
	/// Writes one KindDic entry: key as varint field 1 when non-zero, and value as a nested TypeDic
	/// in field 2 when non-null. A key of 0 is left out, so a reader sees the same bytes as for an
	/// entry whose key was never set.
	/// </summary>
	private static void Write(Proto.KindDic.DicEntry instance, ProtoBuf.ProtoWriter dest)
	{
		bool flag = instance.GetType() != typeof(Proto.KindDic.DicEntry);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Proto.KindDic.DicEntry), instance.GetType());
		}
		int val = instance.key;
		bool flag2 = val != 0;
		if (flag2)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(val, dest);
		}
		// The TypeDic overload of Write runs between StartSubItem and EndSubItem, so its bytes are
		// length-prefixed inside this entry's own sub-item.
		Proto.TypeDic item = instance.value;
		bool flag3 = item != null;
		if (flag3)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
			Write(item, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
}
