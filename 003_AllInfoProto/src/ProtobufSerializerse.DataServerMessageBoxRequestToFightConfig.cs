/*
 * Serializes a set of protobuf messages and enums by hand through protobuf-net's ProtoWriter and
 * ProtoReader. Each Write method first rejects subclasses, then writes only fields that differ
 * from their zero, null or empty value, and finally re-emits any stored extension data. Each Read
 * method loops over field headers until the message ends, creates its target on first need and
 * registers it with NoteObject, and sends unrecognised field numbers into extension data. Nested
 * messages are bracketed by StartSubItem/EndSubItem pairs: DataServerMap calls DatasEntry, which
 * calls DataServer. Enum members are mapped to wire integers through explicit switch tables, and
 * any other value throws.
 */
using System.Collections.Generic;

public sealed partial class ProtobufSerializerse : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes field 1 (Code) as a varint and field 2 (Bytes) as a length-delimited blob, then
	/// appends extension data so fields kept from an earlier read are written back out.
	/// </summary>
	private static void Write(DataServerMessage.BoxRequest a, ProtoBuf.ProtoWriter b)
	{
		// The exact-type comparison makes a derived instance throw instead of being silently
		// written with only the base fields.
		if (((object)a).GetType() != typeof(DataServerMessage.BoxRequest))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataServerMessage.BoxRequest), ((object)a).GetType());
		}
		DataServerMessage.BoxRequestCode code = a.Code;
		// A Code equal to the enum's zero default is not written, so a reader that finds no field
		// 1 keeps the default already on the object.
		if (code != default(DataServerMessage.BoxRequestCode))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			// Members are mapped one by one rather than cast, so Box_TimeOpen goes out as 3 and
			// any numeric value outside the named members reaches ThrowEnumException.
			switch (code)
			{
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(b, (object)code);
				break;
			case DataServerMessage.BoxRequestCode.Box_Default:
				ProtoBuf.ProtoWriter.WriteInt32(0, b);
				break;
			case DataServerMessage.BoxRequestCode.Box_Start:
				ProtoBuf.ProtoWriter.WriteInt32(1, b);
				break;
			case DataServerMessage.BoxRequestCode.Box_GoldOpen:
				ProtoBuf.ProtoWriter.WriteInt32(2, b);
				break;
			case DataServerMessage.BoxRequestCode.Box_TimeOpen:
				ProtoBuf.ProtoWriter.WriteInt32(3, b);
				break;
			case DataServerMessage.BoxRequestCode.Box_AdOpen:
				ProtoBuf.ProtoWriter.WriteInt32(4, b);
				break;
			}
		}
		byte[] bytes = a.Bytes;
		// Only a null array omits field 2; an empty array still writes the header with a zero
		// length.
		if (bytes != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteBytes(bytes, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
	}

	/// <summary>
	/// Fills a when it is non-null, otherwise builds a new BoxRequest; ReadFieldHeader returns 0 at
	/// the end of the message, which ends the loop.
	/// </summary>
	private static DataServerMessage.BoxRequest Read(DataServerMessage.BoxRequest a, ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			// Field 1 is handled in the else branch, field 2 just below, and every other number
			// falls through to extension data.
			if (num != 1)
			{
				if (num == 2)
				{
					// The instance is created only when a field actually arrives, and NoteObject
					// is called right after so the reader tracks it as the current object.
					if (a == null)
					{
						DataServerMessage.BoxRequest boxRequest = new DataServerMessage.BoxRequest();
						ProtoBuf.ProtoReader.NoteObject(boxRequest, b);
						a = boxRequest;
					}
					// AppendBytes is handed the existing array, so a field 2 that occurs more than
					// once is combined with the bytes already held; only a non-null result is
					// stored.
					byte[] array = ProtoBuf.ProtoReader.AppendBytes(a.Bytes, b);
					if (array != null)
					{
						a.Bytes = array;
					}
					continue;
				}
				if (a == null)
				{
					DataServerMessage.BoxRequest boxRequest2 = new DataServerMessage.BoxRequest();
					ProtoBuf.ProtoReader.NoteObject(boxRequest2, b);
					a = boxRequest2;
				}
				// AppendExtensionData consumes the unknown field and keeps it on the object, and
				// the matching call in Write re-emits it on the next serialization.
				b.AppendExtensionData((ProtoBuf.IExtensible)a);
			}
			else
			{
				if (a == null)
				{
					DataServerMessage.BoxRequest boxRequest3 = new DataServerMessage.BoxRequest();
					ProtoBuf.ProtoReader.NoteObject(boxRequest3, b);
					a = boxRequest3;
				}
				// Decodes the wire integer through the same table the writer uses, for example 4
				// becomes Box_AdOpen; any value outside 0 to 4 throws.
				DataServerMessage.BoxRequestCode code = default(DataServerMessage.BoxRequestCode);
				int value = b.ReadInt32();
				switch (value)
				{
				case 0:
					code = DataServerMessage.BoxRequestCode.Box_Default;
					break;
				case 1:
					code = DataServerMessage.BoxRequestCode.Box_Start;
					break;
				case 2:
					code = DataServerMessage.BoxRequestCode.Box_GoldOpen;
					break;
				case 3:
					code = DataServerMessage.BoxRequestCode.Box_TimeOpen;
					break;
				case 4:
					code = DataServerMessage.BoxRequestCode.Box_AdOpen;
					break;
				default:
					b.ThrowEnumException(typeof(DataServerMessage.BoxRequestCode), value);
					break;
				}
				a.Code = code;
			}
		}
		// An empty message with a null input still yields a new object, so this method returns a
		// non-null BoxRequest on every path that does not throw.
		if (a == null)
		{
			DataServerMessage.BoxRequest boxRequest4 = new DataServerMessage.BoxRequest();
			ProtoBuf.ProtoReader.NoteObject(boxRequest4, b);
			a = boxRequest4;
		}
		return a;
	}

	/// <summary>
	/// Writes a standalone BoxRequestCode under field header 1 and, unlike the message writer, does
	/// not skip the default, so Box_Default is written as 0.
	/// </summary>
	private static void Write(DataServerMessage.BoxRequestCode a, ProtoBuf.ProtoWriter b)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		switch (a)
		{
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(b, (object)a);
			break;
		case DataServerMessage.BoxRequestCode.Box_Default:
			ProtoBuf.ProtoWriter.WriteInt32(0, b);
			break;
		case DataServerMessage.BoxRequestCode.Box_Start:
			ProtoBuf.ProtoWriter.WriteInt32(1, b);
			break;
		case DataServerMessage.BoxRequestCode.Box_GoldOpen:
			ProtoBuf.ProtoWriter.WriteInt32(2, b);
			break;
		case DataServerMessage.BoxRequestCode.Box_TimeOpen:
			ProtoBuf.ProtoWriter.WriteInt32(3, b);
			break;
		case DataServerMessage.BoxRequestCode.Box_AdOpen:
			ProtoBuf.ProtoWriter.WriteInt32(4, b);
			break;
		}
	}

	/// <summary>
	/// The result depends only on the integer read, for example 2 gives Box_GoldOpen; a value
	/// outside 0 to 4 goes to ThrowEnumException.
	/// </summary>
	private static DataServerMessage.BoxRequestCode Read(DataServerMessage.BoxRequestCode a, ProtoBuf.ProtoReader b)
	{
		DataServerMessage.BoxRequestCode result = default(DataServerMessage.BoxRequestCode);
		int value = b.ReadInt32();
		switch (value)
		{
		case 0:
			result = DataServerMessage.BoxRequestCode.Box_Default;
			break;
		case 1:
			result = DataServerMessage.BoxRequestCode.Box_Start;
			break;
		case 2:
			result = DataServerMessage.BoxRequestCode.Box_GoldOpen;
			break;
		case 3:
			result = DataServerMessage.BoxRequestCode.Box_TimeOpen;
			break;
		case 4:
			result = DataServerMessage.BoxRequestCode.Box_AdOpen;
			break;
		default:
			b.ThrowEnumException(typeof(DataServerMessage.BoxRequestCode), value);
			break;
		}
		return result;
	}

	/// <summary>
	/// Maps the thirteen BoxStyle members in order onto 0 through 12, for example SHOPBOX to 5 and
	/// FAMEBOX to 12, after writing field header 1.
	/// </summary>
	private static void Write(DataServerMessage.BoxStyle a, ProtoBuf.ProtoWriter b)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		switch (a)
		{
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(b, (object)a);
			break;
		case DataServerMessage.BoxStyle.FREEBOX:
			ProtoBuf.ProtoWriter.WriteInt32(0, b);
			break;
		case DataServerMessage.BoxStyle.FIGHTBOX:
			ProtoBuf.ProtoWriter.WriteInt32(1, b);
			break;
		case DataServerMessage.BoxStyle.WEAPONBOX:
			ProtoBuf.ProtoWriter.WriteInt32(2, b);
			break;
		case DataServerMessage.BoxStyle.SUPERBOX:
			ProtoBuf.ProtoWriter.WriteInt32(3, b);
			break;
		case DataServerMessage.BoxStyle.HEROBOX:
			ProtoBuf.ProtoWriter.WriteInt32(4, b);
			break;
		case DataServerMessage.BoxStyle.SHOPBOX:
			ProtoBuf.ProtoWriter.WriteInt32(5, b);
			break;
		case DataServerMessage.BoxStyle.WINBOX:
			ProtoBuf.ProtoWriter.WriteInt32(6, b);
			break;
		case DataServerMessage.BoxStyle.ACHIEVEMENTBOX:
			ProtoBuf.ProtoWriter.WriteInt32(7, b);
			break;
		case DataServerMessage.BoxStyle.SMALLSUPPLY:
			ProtoBuf.ProtoWriter.WriteInt32(8, b);
			break;
		case DataServerMessage.BoxStyle.MIDDLESUPPLY:
			ProtoBuf.ProtoWriter.WriteInt32(9, b);
			break;
		case DataServerMessage.BoxStyle.BIGSUPPLY:
			ProtoBuf.ProtoWriter.WriteInt32(10, b);
			break;
		case DataServerMessage.BoxStyle.SUPERSUPPLY:
			ProtoBuf.ProtoWriter.WriteInt32(11, b);
			break;
		case DataServerMessage.BoxStyle.FAMEBOX:
			ProtoBuf.ProtoWriter.WriteInt32(12, b);
			break;
		}
	}

	/// <summary>
	/// This is the inverse of the BoxStyle table, so 10 reads as BIGSUPPLY, while 13 or a negative
	/// number throws.
	/// </summary>
	private static DataServerMessage.BoxStyle Read(DataServerMessage.BoxStyle a, ProtoBuf.ProtoReader b)
	{
		DataServerMessage.BoxStyle result = default(DataServerMessage.BoxStyle);
		int value = b.ReadInt32();
		switch (value)
		{
		case 0:
			result = DataServerMessage.BoxStyle.FREEBOX;
			break;
		case 1:
			result = DataServerMessage.BoxStyle.FIGHTBOX;
			break;
		case 2:
			result = DataServerMessage.BoxStyle.WEAPONBOX;
			break;
		case 3:
			result = DataServerMessage.BoxStyle.SUPERBOX;
			break;
		case 4:
			result = DataServerMessage.BoxStyle.HEROBOX;
			break;
		case 5:
			result = DataServerMessage.BoxStyle.SHOPBOX;
			break;
		case 6:
			result = DataServerMessage.BoxStyle.WINBOX;
			break;
		case 7:
			result = DataServerMessage.BoxStyle.ACHIEVEMENTBOX;
			break;
		case 8:
			result = DataServerMessage.BoxStyle.SMALLSUPPLY;
			break;
		case 9:
			result = DataServerMessage.BoxStyle.MIDDLESUPPLY;
			break;
		case 10:
			result = DataServerMessage.BoxStyle.BIGSUPPLY;
			break;
		case 11:
			result = DataServerMessage.BoxStyle.SUPERSUPPLY;
			break;
		case 12:
			result = DataServerMessage.BoxStyle.FAMEBOX;
			break;
		default:
			b.ThrowEnumException(typeof(DataServerMessage.BoxStyle), value);
			break;
		}
		return result;
	}

	/// <summary>
	/// Writes Name (1), IP (2), Port (3), State (4), IsPush (5) and IsNew (6), skipping each one
	/// that holds its empty or zero value.
	/// </summary>
	private static void Write(DataServerMessage.DataServer a, ProtoBuf.ProtoWriter b)
	{
		if (((object)a).GetType() != typeof(DataServerMessage.DataServer))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataServerMessage.DataServer), ((object)a).GetType());
		}
		string name = a.Name;
		// An empty string is treated like null and is not written, so the two cannot be told apart
		// after a round trip.
		if (name != null && !(name == ""))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(name, b);
		}
		string iP = a.IP;
		if (iP != null && !(iP == ""))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(iP, b);
		}
		int port = a.Port;
		if (port != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(port, b);
		}
		DataServerMessage.NowState state = a.State;
		// State is omitted when it equals the enum's zero default; otherwise Normal, Crowd, Hot
		// and Offline go out as 0 to 3.
		if (state != default(DataServerMessage.NowState))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
			switch (state)
			{
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(b, (object)state);
				break;
			case DataServerMessage.NowState.Normal:
				ProtoBuf.ProtoWriter.WriteInt32(0, b);
				break;
			case DataServerMessage.NowState.Crowd:
				ProtoBuf.ProtoWriter.WriteInt32(1, b);
				break;
			case DataServerMessage.NowState.Hot:
				ProtoBuf.ProtoWriter.WriteInt32(2, b);
				break;
			case DataServerMessage.NowState.Offline:
				ProtoBuf.ProtoWriter.WriteInt32(3, b);
				break;
			}
		}
		bool isPush = a.IsPush;
		// False is never written, so a reader sees field 5 only when the flag was true.
		if (isPush)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteBoolean(isPush, b);
		}
		// IsNew follows the same rule: false is left off the wire and true is written as field 6.
		bool isNew = a.IsNew;
		if (isNew)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteBoolean(isNew, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
	}

	/// <summary>
	/// Each case creates the DataServer on demand and then assigns its field, so if a field number
	/// repeats, the last value read wins.
	/// </summary>
	private static DataServerMessage.DataServer Read(DataServerMessage.DataServer a, ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				if (a == null)
				{
					DataServerMessage.DataServer dataServer = new DataServerMessage.DataServer();
					ProtoBuf.ProtoReader.NoteObject(dataServer, b);
					a = dataServer;
				}
				b.AppendExtensionData((ProtoBuf.IExtensible)a);
				break;
			case 1:
			{
				if (a == null)
				{
					DataServerMessage.DataServer dataServer = new DataServerMessage.DataServer();
					ProtoBuf.ProtoReader.NoteObject(dataServer, b);
					a = dataServer;
				}
				string text;
				// Only a non-null string is assigned, so Name keeps its current value otherwise.
				if ((text = b.ReadString()) != null)
				{
					a.Name = text;
				}
				break;
			}
			case 2:
			{
				if (a == null)
				{
					DataServerMessage.DataServer dataServer = new DataServerMessage.DataServer();
					ProtoBuf.ProtoReader.NoteObject(dataServer, b);
					a = dataServer;
				}
				string text;
				if ((text = b.ReadString()) != null)
				{
					a.IP = text;
				}
				break;
			}
			case 3:
			{
				if (a == null)
				{
					DataServerMessage.DataServer dataServer = new DataServerMessage.DataServer();
					ProtoBuf.ProtoReader.NoteObject(dataServer, b);
					a = dataServer;
				}
				// Port is taken exactly as read, including 0 or negative numbers.
				int port = b.ReadInt32();
				a.Port = port;
				break;
			}
			case 4:
			{
				if (a == null)
				{
					DataServerMessage.DataServer dataServer = new DataServerMessage.DataServer();
					ProtoBuf.ProtoReader.NoteObject(dataServer, b);
					a = dataServer;
				}
				// Wire values 0 to 3 decode to Normal, Crowd, Hot and Offline; anything else
				// throws before State is assigned.
				DataServerMessage.NowState state = default(DataServerMessage.NowState);
				int value = b.ReadInt32();
				switch (value)
				{
				case 0:
					state = DataServerMessage.NowState.Normal;
					break;
				case 1:
					state = DataServerMessage.NowState.Crowd;
					break;
				case 2:
					state = DataServerMessage.NowState.Hot;
					break;
				case 3:
					state = DataServerMessage.NowState.Offline;
					break;
				default:
					b.ThrowEnumException(typeof(DataServerMessage.NowState), value);
					break;
				}
				a.State = state;
				break;
			}
			case 5:
			{
				if (a == null)
				{
					DataServerMessage.DataServer dataServer = new DataServerMessage.DataServer();
					ProtoBuf.ProtoReader.NoteObject(dataServer, b);
					a = dataServer;
				}
				bool isPush = b.ReadBoolean();
				a.IsPush = isPush;
				break;
			}
			case 6:
			{
				if (a == null)
				{
					DataServerMessage.DataServer dataServer = new DataServerMessage.DataServer();
					ProtoBuf.ProtoReader.NoteObject(dataServer, b);
					a = dataServer;
				}
				bool isNew = b.ReadBoolean();
				a.IsNew = isNew;
				break;
			}
			}
		}
		// Guarantees a non-null DataServer even when the sub-message had no fields.
		if (a == null)
		{
			DataServerMessage.DataServer dataServer = new DataServerMessage.DataServer();
			ProtoBuf.ProtoReader.NoteObject(dataServer, b);
			a = dataServer;
		}
		return a;
	}

	/// <summary>
	/// Writes each element of Datas as a separate field 1 holding a nested DatasEntry message; a
	/// null or empty list writes no field 1 at all.
	/// </summary>
	private static void Write(DataServerMessage.DataServerMap a, ProtoBuf.ProtoWriter b)
	{
		if (((object)a).GetType() != typeof(DataServerMessage.DataServerMap))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataServerMessage.DataServerMap), ((object)a).GetType());
		}
		List<DataServerMessage.DataServerMap.DatasEntry> datas = a.Datas;
		if (datas != null)
		{
			List<DataServerMessage.DataServerMap.DatasEntry> list = datas;
			foreach (DataServerMessage.DataServerMap.DatasEntry item in list)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
				// The token from StartSubItem must be passed to the matching EndSubItem after the
				// nested Write, which lets the writer complete the length-delimited sub-message.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, b);
				Write(item, b);
				ProtoBuf.ProtoWriter.EndSubItem(token, b);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
	}

	/// <summary>
	/// Reads repeated field 1 entries into a list and stores any other field number as extension
	/// data.
	/// </summary>
	private static DataServerMessage.DataServerMap Read(DataServerMessage.DataServerMap a, ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (a == null)
				{
					DataServerMessage.DataServerMap dataServerMap = new DataServerMessage.DataServerMap();
					ProtoBuf.ProtoReader.NoteObject(dataServerMap, b);
					a = dataServerMap;
				}
				b.AppendExtensionData((ProtoBuf.IExtensible)a);
			}
			else
			{
				if (a == null)
				{
					DataServerMessage.DataServerMap dataServerMap2 = new DataServerMessage.DataServerMap();
					ProtoBuf.ProtoReader.NoteObject(dataServerMap2, b);
					a = dataServerMap2;
				}
				List<DataServerMessage.DataServerMap.DatasEntry> list = a.Datas;
				if (list == null)
				{
					list = new List<DataServerMessage.DataServerMap.DatasEntry>();
				}
				// The current field number is saved so that TryReadFieldHeader only takes the next
				// header when it is the same field; three consecutive field 1 entries are read in
				// three passes of this loop, and any other field returns control to the outer
				// loop.
				int fieldNumber = b.FieldNumber;
				do
				{
					List<DataServerMessage.DataServerMap.DatasEntry> obj = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
					// Each entry is read with a null target, so a fresh DatasEntry is created for
					// every element instead of merging into an earlier one.
					DataServerMessage.DataServerMap.DatasEntry value = Read((DataServerMessage.DataServerMap.DatasEntry)null, b);
					ProtoBuf.ProtoReader.EndSubItem(token, b);
					obj.Add(value);
				}
				while (b.TryReadFieldHeader(fieldNumber));
			}
		}
		if (a == null)
		{
			DataServerMessage.DataServerMap dataServerMap3 = new DataServerMessage.DataServerMap();
			ProtoBuf.ProtoReader.NoteObject(dataServerMap3, b);
			a = dataServerMap3;
		}
		return a;
	}

	/// <summary>
	/// Writes key as field 1, skipped when null or empty, and value as field 2, a nested DataServer
	/// message written through the DataServer overload.
	/// </summary>
	private static void Write(DataServerMessage.DataServerMap.DatasEntry a, ProtoBuf.ProtoWriter b)
	{
		if (((object)a).GetType() != typeof(DataServerMessage.DataServerMap.DatasEntry))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataServerMessage.DataServerMap.DatasEntry), ((object)a).GetType());
		}
		string key = a.key;
		if (key != null && !(key == ""))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(key, b);
		}
		DataServerMessage.DataServer value = a.value;
		if (value != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, b);
			Write(value, b);
			ProtoBuf.ProtoWriter.EndSubItem(token, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
	}

	/// <summary>
	/// Reads key from field 1 and value from field 2, keeping unknown fields as extension data.
	/// </summary>
	private static DataServerMessage.DataServerMap.DatasEntry Read(DataServerMessage.DataServerMap.DatasEntry a, ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				if (a == null)
				{
					DataServerMessage.DataServerMap.DatasEntry datasEntry = new DataServerMessage.DataServerMap.DatasEntry();
					ProtoBuf.ProtoReader.NoteObject(datasEntry, b);
					a = datasEntry;
				}
				b.AppendExtensionData((ProtoBuf.IExtensible)a);
				break;
			case 1:
			{
				if (a == null)
				{
					DataServerMessage.DataServerMap.DatasEntry datasEntry = new DataServerMessage.DataServerMap.DatasEntry();
					ProtoBuf.ProtoReader.NoteObject(datasEntry, b);
					a = datasEntry;
				}
				string text;
				if ((text = b.ReadString()) != null)
				{
					a.key = text;
				}
				break;
			}
			case 2:
			{
				if (a == null)
				{
					DataServerMessage.DataServerMap.DatasEntry datasEntry = new DataServerMessage.DataServerMap.DatasEntry();
					ProtoBuf.ProtoReader.NoteObject(datasEntry, b);
					a = datasEntry;
				}
				// The existing value is passed into Read(DataServer), so a repeated field 2 merges
				// into the same DataServer rather than starting over; that Read returns a non-null
				// object in each path that does not throw.
				DataServerMessage.DataServer obj = a.value;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
				DataServerMessage.DataServer value = Read(obj, b);
				ProtoBuf.ProtoReader.EndSubItem(token, b);
				DataServerMessage.DataServer text;
				if ((text = value) != null)
				{
					a.value = text;
				}
				break;
			}
			}
		}
		if (a == null)
		{
			DataServerMessage.DataServerMap.DatasEntry datasEntry = new DataServerMessage.DataServerMap.DatasEntry();
			ProtoBuf.ProtoReader.NoteObject(datasEntry, b);
			a = datasEntry;
		}
		return a;
	}

	/// <summary>
	/// Writes Name as field 1 and each LinearValue as its own field 2 sub-message through the
	/// LinearValue overload of Write.
	/// </summary>
	private static void Write(DataServerMessage.Featrue a, ProtoBuf.ProtoWriter b)
	{
		if (((object)a).GetType() != typeof(DataServerMessage.Featrue))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataServerMessage.Featrue), ((object)a).GetType());
		}
		string name = a.Name;
		if (name != null && !(name == ""))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(name, b);
		}
		List<DataServerMessage.LinearValue> linears = a.Linears;
		if (linears != null)
		{
			List<DataServerMessage.LinearValue> list = linears;
			foreach (DataServerMessage.LinearValue item in list)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, b);
				Write(item, b);
				ProtoBuf.ProtoWriter.EndSubItem(token, b);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
	}

	/// <summary>
	/// Reads Name from field 1 and collects consecutive field 2 sub-messages as LinearValue items,
	/// in the same way DataServerMap reads its entries.
	/// </summary>
	private static DataServerMessage.Featrue Read(DataServerMessage.Featrue a, ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				if (a == null)
				{
					DataServerMessage.Featrue featrue = new DataServerMessage.Featrue();
					ProtoBuf.ProtoReader.NoteObject(featrue, b);
					a = featrue;
				}
				b.AppendExtensionData((ProtoBuf.IExtensible)a);
				break;
			case 1:
			{
				if (a == null)
				{
					DataServerMessage.Featrue featrue = new DataServerMessage.Featrue();
					ProtoBuf.ProtoReader.NoteObject(featrue, b);
					a = featrue;
				}
				string text;
				if ((text = b.ReadString()) != null)
				{
					a.Name = text;
				}
				break;
			}
			case 2:
			{
				if (a == null)
				{
					DataServerMessage.Featrue featrue = new DataServerMessage.Featrue();
					ProtoBuf.ProtoReader.NoteObject(featrue, b);
					a = featrue;
				}
				List<DataServerMessage.LinearValue> list = a.Linears;
				if (list == null)
				{
					list = new List<DataServerMessage.LinearValue>();
				}
				// As in the DataServerMap reader, the saved field number limits the inner loop to
				// a run of consecutive field 2 headers, and each item is read with a null target
				// so it is created fresh.
				int fieldNumber = b.FieldNumber;
				do
				{
					List<DataServerMessage.LinearValue> obj = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
					DataServerMessage.LinearValue value = Read((DataServerMessage.LinearValue)null, b);
					ProtoBuf.ProtoReader.EndSubItem(token, b);
					obj.Add(value);
				}
				while (b.TryReadFieldHeader(fieldNumber));
				break;
			}
			}
		}
		// A message with no fields still produces a new Featrue rather than null.
		if (a == null)
		{
			DataServerMessage.Featrue featrue2 = new DataServerMessage.Featrue();
			ProtoBuf.ProtoReader.NoteObject(featrue2, b);
			a = featrue2;
		}
		return a;
	}

	/// <summary>
	/// Writes ProtoList as repeated field 1 varints, Tower as field 2 when it is non-zero, and then
	/// any extension data.
	/// </summary>
	private static void Write(DataServerMessage.FightConfig a, ProtoBuf.ProtoWriter b)
	{
		if (((object)a).GetType() != typeof(DataServerMessage.FightConfig))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataServerMessage.FightConfig), ((object)a).GetType());
		}
		List<DataServerMessage.HeroType> protoList = a.ProtoList;
		if (protoList != null)
		{
			List<DataServerMessage.HeroType> list = protoList;
			foreach (DataServerMessage.HeroType item in list)
			{
				// A header is written for every item, so the list uses unpacked encoding:
				// [Bazooka, Clown] becomes field 1 = 2 followed by field 1 = 8.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
				DataServerMessage.HeroType heroType = item;
				// HeroType members map in order onto 0 to 9, from Sniper to Qigong; a value
				// outside the named members throws through ThrowEnumException.
				switch (heroType)
				{
				default:
					ProtoBuf.ProtoWriter.ThrowEnumException(b, (object)heroType);
					break;
				case DataServerMessage.HeroType.Sniper:
					ProtoBuf.ProtoWriter.WriteInt32(0, b);
					break;
				case DataServerMessage.HeroType.Revolver:
					ProtoBuf.ProtoWriter.WriteInt32(1, b);
					break;
				case DataServerMessage.HeroType.Bazooka:
					ProtoBuf.ProtoWriter.WriteInt32(2, b);
					break;
				case DataServerMessage.HeroType.Ninjia:
					ProtoBuf.ProtoWriter.WriteInt32(3, b);
					break;
				case DataServerMessage.HeroType.Firemagic:
					ProtoBuf.ProtoWriter.WriteInt32(4, b);
					break;
				case DataServerMessage.HeroType.Bowman:
					ProtoBuf.ProtoWriter.WriteInt32(5, b);
					break;
				case DataServerMessage.HeroType.Police:
					ProtoBuf.ProtoWriter.WriteInt32(6, b);
					break;
				case DataServerMessage.HeroType.Blackman:
					ProtoBuf.ProtoWriter.WriteInt32(7, b);
					break;
				case DataServerMessage.HeroType.Clown:
					ProtoBuf.ProtoWriter.WriteInt32(8, b);
					break;
				case DataServerMessage.HeroType.Qigong:
					ProtoBuf.ProtoWriter.WriteInt32(9, b);
					break;
				}
			}
		}
		int tower = a.Tower;
		// A Tower of 0 is not written, so a reader that finds no field 2 keeps its own default.
		if (tower != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(tower, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
	}
}
