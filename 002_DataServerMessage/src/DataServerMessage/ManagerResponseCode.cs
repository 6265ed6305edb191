/*
 * Replies to manager messages, covering link results, lock, head-exists, success and two heartbeat
 * codes. Each is serialized by protobuf-net as its ProtoEnum Value.
 */
using ProtoBuf;

namespace DataServerMessage
{
	[ProtoContract(Name = @"ManagerResponseCode")]
	public enum ManagerResponseCode
	{
		
		[ProtoEnum(Name = @"Manager_Response_Default", Value = 0)]
		Manager_Response_Default = 0,
		
		[ProtoEnum(Name = @"Manager_Response_Link_Success", Value = 1)]
		Manager_Response_Link_Success = 1,
		
		[ProtoEnum(Name = @"Manager_Response_Link_Failed", Value = 2)]
		Manager_Response_Link_Failed = 2,
		
		[ProtoEnum(Name = @"Manager_Response_Lock", Value = 3)]
		Manager_Response_Lock = 3,
		
		[ProtoEnum(Name = @"Manager_Response_HeadExsit", Value = 4)]
		Manager_Response_HeadExsit = 4,
		
		[ProtoEnum(Name = @"Manager_Response_Success", Value = 5)]
		Manager_Response_Success = 5,
		
		/// <summary>
		/// 900 and 999 each take two bytes as a varint, since any value above 127 needs a second
		/// byte.
		/// </summary>
		[ProtoEnum(Name = @"Manager_Response_FirstHeartBeat", Value = 900)]
		Manager_Response_FirstHeartBeat = 900,
		
		[ProtoEnum(Name = @"Manager_Response_HeartBeat", Value = 999)]
		Manager_Response_HeartBeat = 999
	}
	
}
