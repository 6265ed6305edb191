using ProtoBuf;

namespace DataServerMessage
{
	/// <summary>
	/// Reply codes a server sends back for registration, heartbeat, request checks and per-server
	/// success. protobuf-net serializes each one as the integer in its ProtoEnum Value.
	/// </summary>
	[ProtoContract(Name = @"GetServerResponseCode")]
	public enum GetServerResponseCode
	{
		
		/// <summary>
		/// Zero is the C# default of this enum, so a response field left unset reads as
		/// NOTHING_RESPONSE.
		/// </summary>
		[ProtoEnum(Name = @"NOTHING_RESPONSE", Value = 0)]
		NOTHING_RESPONSE = 0,
		
		[ProtoEnum(Name = @"REGIST_SUCCESS", Value = 1)]
		REGIST_SUCCESS = 1,
		
		[ProtoEnum(Name = @"REGIST_FAILED_WRONGPASSWORD", Value = 2)]
		REGIST_FAILED_WRONGPASSWORD = 2,
		
		[ProtoEnum(Name = @"REGIST_FAILED_LOCK", Value = 3)]
		REGIST_FAILED_LOCK = 3,
		
		[ProtoEnum(Name = @"REGIST_FAILED_HEADEXIST", Value = 4)]
		REGIST_FAILED_HEADEXIST = 4,
		
		[ProtoEnum(Name = @"RESPONSE_HEARTBEAT", Value = 5)]
		RESPONSE_HEARTBEAT = 5,
		
		[ProtoEnum(Name = @"DATASERVER_SUCCESS", Value = 6)]
		DATASERVER_SUCCESS = 6,
		
		[ProtoEnum(Name = @"PINGSERVER_SUCCESS", Value = 7)]
		PINGSERVER_SUCCESS = 7,
		
		[ProtoEnum(Name = @"MATCHSERVER_SUCCESS", Value = 8)]
		MATCHSERVER_SUCCESS = 8,
		
		/// <summary>
		/// Values 9 and 10 follow the success codes. Peers decode by number, so reusing either
		/// number for a new meaning would change what they see.
		/// </summary>
		[ProtoEnum(Name = @"REQUEST_ILLEGAL", Value = 9)]
		REQUEST_ILLEGAL = 9,
		
		[ProtoEnum(Name = @"SERVER_BUSY", Value = 10)]
		SERVER_BUSY = 10
	}
	
}
