/*
 * Picks one of three modes, serialized by protobuf-net as 0 to 2, with Add as zero.
 */
using ProtoBuf;

namespace DataServerMessage
{
	[ProtoContract(Name = @"Kind")]
	public enum Kind
	{
		
		[ProtoEnum(Name = @"Add", Value = 0)]
		Add = 0,
		
		[ProtoEnum(Name = @"Max", Value = 1)]
		Max = 1,
		
		[ProtoEnum(Name = @"Min", Value = 2)]
		Min = 2
	}
	
}
