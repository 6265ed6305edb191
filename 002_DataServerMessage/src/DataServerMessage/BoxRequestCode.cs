/*
 * Box-opening request codes for protobuf-net messages; each member goes on the wire as the integer
 * given in its ProtoEnum Value.
 */
using ProtoBuf;

namespace DataServerMessage
{
	[ProtoContract(Name = @"BoxRequestCode")]
	public enum BoxRequestCode
	{
		
		[ProtoEnum(Name = @"Box_Default", Value = 0)]
		Box_Default = 0,
		
		[ProtoEnum(Name = @"Box_Start", Value = 1)]
		Box_Start = 1,
		
		[ProtoEnum(Name = @"Box_GoldOpen", Value = 2)]
		Box_GoldOpen = 2,
		
		[ProtoEnum(Name = @"Box_TimeOpen", Value = 3)]
		Box_TimeOpen = 3,
		
		[ProtoEnum(Name = @"Box_AdOpen", Value = 4)]
		Box_AdOpen = 4
	}
	
}
