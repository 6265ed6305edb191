/*
 * Hero classes in protobuf-net messages, sent as the integers 0 to 9 from each ProtoEnum Value.
 * The schema names match the C# names.
 */
using ProtoBuf;

namespace DataServerMessage
{
	[ProtoContract(Name = @"HeroType")]
	public enum HeroType
	{
		
		/// <summary>
		/// Sniper is zero, which is also the value that any unset HeroType field holds.
		/// </summary>
		[ProtoEnum(Name = @"Sniper", Value = 0)]
		Sniper = 0,
		
		[ProtoEnum(Name = @"Revolver", Value = 1)]
		Revolver = 1,
		
		[ProtoEnum(Name = @"Bazooka", Value = 2)]
		Bazooka = 2,
		
		[ProtoEnum(Name = @"Ninjia", Value = 3)]
		Ninjia = 3,
		
		[ProtoEnum(Name = @"Firemagic", Value = 4)]
		Firemagic = 4,
		
		[ProtoEnum(Name = @"Bowman", Value = 5)]
		Bowman = 5,
		
		[ProtoEnum(Name = @"Police", Value = 6)]
		Police = 6,
		
		[ProtoEnum(Name = @"Blackman", Value = 7)]
		Blackman = 7,
		
		[ProtoEnum(Name = @"Clown", Value = 8)]
		Clown = 8,
		
		[ProtoEnum(Name = @"Qigong", Value = 9)]
		Qigong = 9
	}
	
}
