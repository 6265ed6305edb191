/*
 * Three page codes for protobuf-net messages, sent as 0 to 2 with SHOP at zero.
 */
using ProtoBuf;

namespace DataServerMessage
{
	[ProtoContract(Name = @"Page")]
	public enum Page
	{
		
		[ProtoEnum(Name = @"SHOP", Value = 0)]
		SHOP = 0,
		
		[ProtoEnum(Name = @"SUPPLYPAGE", Value = 1)]
		SUPPLYPAGE = 1,
		
		[ProtoEnum(Name = @"PAYPAGE", Value = 2)]
		PAYPAGE = 2
	}
	
}
