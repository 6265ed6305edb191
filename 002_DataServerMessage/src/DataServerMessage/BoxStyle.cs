/*
 * Box kinds carried in protobuf-net messages. Each member is serialized as its ProtoEnum Value, so
 * the numbers 0 to 12 must stay fixed for both ends to read the same box.
 */
using ProtoBuf;

namespace DataServerMessage
{
	[ProtoContract(Name = @"BoxStyle")]
	public enum BoxStyle
	{
		
		/// <summary>
		/// FREEBOX is zero, the C# default of this enum, so a BoxStyle field that is never set
		/// holds FREEBOX.
		/// </summary>
		[ProtoEnum(Name = @"FREEBOX", Value = 0)]
		FREEBOX = 0,
		
		[ProtoEnum(Name = @"FIGHTBOX", Value = 1)]
		FIGHTBOX = 1,
		
		[ProtoEnum(Name = @"WEAPONBOX", Value = 2)]
		WEAPONBOX = 2,
		
		[ProtoEnum(Name = @"SUPERBOX", Value = 3)]
		SUPERBOX = 3,
		
		[ProtoEnum(Name = @"HEROBOX", Value = 4)]
		HEROBOX = 4,
		
		[ProtoEnum(Name = @"SHOPBOX", Value = 5)]
		SHOPBOX = 5,
		
		[ProtoEnum(Name = @"WINBOX", Value = 6)]
		WINBOX = 6,
		
		[ProtoEnum(Name = @"ACHIEVEMENTBOX", Value = 7)]
		ACHIEVEMENTBOX = 7,
		
		[ProtoEnum(Name = @"SMALLSUPPLY", Value = 8)]
		SMALLSUPPLY = 8,
		
		[ProtoEnum(Name = @"MIDDLESUPPLY", Value = 9)]
		MIDDLESUPPLY = 9,
		
		[ProtoEnum(Name = @"BIGSUPPLY", Value = 10)]
		BIGSUPPLY = 10,
		
		[ProtoEnum(Name = @"SUPERSUPPLY", Value = 11)]
		SUPERSUPPLY = 11,
		
		[ProtoEnum(Name = @"FAMEBOX", Value = 12)]
		FAMEBOX = 12
	}
	
}
