/*
 * Deserializes a DataServerMessage.Response from a protobuf reader using hand-written field
 * dispatch. Field 1 is validated against a fixed set of response codes. Field 2 is appended as
 * bytes, and any other field is kept as extension data. The instance is created lazily and
 * registered with the reader.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
///Serializer with Hardcoded Serializationmetadata
/// </summary>
public sealed partial class ProtobufSerializerse : TypeModel
{
	/// <summary>
	/// Values accepted for field 1. Any other value makes Read throw instead of storing an
	/// undefined enum value.
	/// </summary>
	static readonly HashSet<int> KnownResponseCodes = new HashSet<int>
	{
		0,
		1001, 1002, 1003,
		2001, 2002, 2003, 2004, 2005, 2006, 2007,
		2103, 2104, 2105, 2106, 2107, 2108, 2109, 2110, 2111, 2112, 2113, 2114, 2115, 2116, 2117, 2118, 2119, 2120,
		2201, 2202, 2203, 2204, 2205,
		2300, 2301, 2302, 2303, 2305, 2304, 2306, 2307, 2308, 2309,
		2401,
		3001, 3002,
		4001, 4002, 4003, 4004, 4005, 4006, 4007, 4008, 4009, 4010, 4011, 4012, 4013,
		4101, 4102, 4103, 4104, 4105, 4106, 4107, 4108, 4109, 4110, 4111, 4112,
		4200, 4201,
		4300, 4301, 4302,
		4400, 4401, 4402, 4403, 4404, 4405, 4406, 4407,
		4999,
		5001, 5002, 5003, 50004, 5005, 5006, 5007, 5008, 5009, 5010, 5011, 5012,
		6,
		7000, 7001, 7002, 7003, 7004, 7005, 7006, 7007, 7008,
		8, 9, 10,
		6000, 6001, 6002, 6003,
		8000,
		9000, 9001, 9002, 9003,
		9998, 9999, 10000
	};

	/// <summary>
	/// Loops until ReadFieldHeader returns 0 at the end of the message. It fills the passed
	/// instance, or a new one if null, and never returns null.
	/// </summary>
	static DataServerMessage.Response Read(DataServerMessage.Response response, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			if(field == 1)
			{
				// Creation waits for the first field. NoteObject registers the new instance with
				// the reader.
				if(response == null)
				{
					DataServerMessage.Response created = new DataServerMessage.Response();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					response = created;
				}
				int value = reader.ReadInt32();
				// For example, 2001 is stored, while 2000 is not in the set and throws.
				if(!KnownResponseCodes.Contains(value))
				{
					reader.ThrowEnumException(typeof(DataServerMessage.ResponseCode), value);
				}
				response.ResponseCode = (DataServerMessage.ResponseCode)value;
				continue;
			}
			
			if(field == 2)
			{
				if(response == null)
				{
					DataServerMessage.Response created = new DataServerMessage.Response();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					response = created;
				}
				// AppendBytes adds to the existing Responsebys, so repeated field-2 entries
				// concatenate.
				byte[] bytes = global::ProtoBuf.ProtoReader.AppendBytes(response.Responsebys, reader);
				if(bytes != null)
				{
					response.Responsebys = bytes;
				}
				continue;
			}
			
			if(response == null)
			{
				DataServerMessage.Response created = new DataServerMessage.Response();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				response = created;
			}
			// Unknown field numbers are preserved rather than skipped.
			reader.AppendExtensionData(response);
		}
		// An empty message still yields a default Response.
		if(response == null)
		{
			DataServerMessage.Response created = new DataServerMessage.Response();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			response = created;
		}
		return response;
	}
}
