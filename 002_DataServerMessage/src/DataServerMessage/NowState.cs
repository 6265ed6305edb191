/*
 * Four states from Normal to Offline, sent by protobuf-net as 0 to 3. Normal is zero and so is the
 * default.
 */
using ProtoBuf;

namespace DataServerMessage
{
	[ProtoContract(Name = @"NowState")]
	public enum NowState
	{
		
		[ProtoEnum(Name = @"Normal", Value = 0)]
		Normal = 0,
		
		[ProtoEnum(Name = @"Crowd", Value = 1)]
		Crowd = 1,
		
		[ProtoEnum(Name = @"Hot", Value = 2)]
		Hot = 2,
		
		[ProtoEnum(Name = @"Offline", Value = 3)]
		Offline = 3
	}
	
}
