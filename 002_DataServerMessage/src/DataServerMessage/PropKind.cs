/*
 * Kind of item a message refers to, ranging from props and boxes to heroes, skins, currency and
 * energy. protobuf-net writes each as the integer in its ProtoEnum Value.
 */
using ProtoBuf;

namespace DataServerMessage
{
	[ProtoContract(Name = @"PropKind")]
	public enum PropKind
	{
		
		/// <summary>
		/// PROP is zero, so an unset PropKind field reads as PROP.
		/// </summary>
		[ProtoEnum(Name = @"PROP", Value = 0)]
		PROP = 0,
		
		[ProtoEnum(Name = @"FAME", Value = 1)]
		FAME = 1,
		
		[ProtoEnum(Name = @"BOX", Value = 2)]
		BOX = 2,
		
		[ProtoEnum(Name = @"HERO", Value = 3)]
		HERO = 3,
		
		[ProtoEnum(Name = @"TOWER", Value = 4)]
		TOWER = 4,
		
		[ProtoEnum(Name = @"SUPPLY", Value = 5)]
		SUPPLY = 5,
		
		[ProtoEnum(Name = @"COLORING", Value = 6)]
		COLORING = 6,
		
		[ProtoEnum(Name = @"SKIN", Value = 7)]
		SKIN = 7,
		
		[ProtoEnum(Name = @"WEAPON", Value = 8)]
		WEAPON = 8,
		
		[ProtoEnum(Name = @"TITLE", Value = 9)]
		TITLE = 9,
		
		[ProtoEnum(Name = @"SHOPLIST", Value = 10)]
		SHOPLIST = 10,
		
		[ProtoEnum(Name = @"GOLDCOIN", Value = 11)]
		GOLDCOIN = 11,
		
		[ProtoEnum(Name = @"AD", Value = 12)]
		AD = 12,
		
		[ProtoEnum(Name = @"HONOR", Value = 13)]
		HONOR = 13,
		
		/// <summary>
		/// SUPPLY_BOX at 14 is a separate number from SUPPLY at 5 and BOX at 2, and peers tell them
		/// apart only by that number.
		/// </summary>
		[ProtoEnum(Name = @"SUPPLY_BOX", Value = 14)]
		SUPPLY_BOX = 14,
		
		[ProtoEnum(Name = @"TALENT", Value = 15)]
		TALENT = 15,
		
		[ProtoEnum(Name = @"ENERGY", Value = 16)]
		ENERGY = 16
	}
	
}
