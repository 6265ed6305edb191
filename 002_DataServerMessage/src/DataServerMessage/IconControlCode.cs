/*
 * Codes for player icon download, upload and change requests, sent by protobuf-net as the integer
 * in each ProtoEnum Value.
 */
using ProtoBuf;

namespace DataServerMessage
{
	[ProtoContract(Name = @"IconControlCode")]
	public enum IconControlCode
	{
		
		[ProtoEnum(Name = @"Icon_Default", Value = 0)]
		Icon_Default = 0,
		
		[ProtoEnum(Name = @"Icon_Download", Value = 1)]
		Icon_Download = 1,
		
		[ProtoEnum(Name = @"Icon_Upload", Value = 2)]
		Icon_Upload = 2,
		
		[ProtoEnum(Name = @"Icon_Change", Value = 3)]
		Icon_Change = 3
	}
	
}
