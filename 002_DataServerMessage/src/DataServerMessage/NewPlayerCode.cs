/*
 * Numbers the new-player steps 1 to 5 plus New_Hit_Coin at 6, with New_Default at zero as the
 * value of an unset field. protobuf-net sends each as its ProtoEnum Value.
 */
using ProtoBuf;

namespace DataServerMessage
{
	[ProtoContract(Name = @"NewPlayerCode")]
	public enum NewPlayerCode
	{
		
		[ProtoEnum(Name = @"New_Default", Value = 0)]
		New_Default = 0,
		
		[ProtoEnum(Name = @"New_Step_1", Value = 1)]
		New_Step_1 = 1,
		
		[ProtoEnum(Name = @"New_Step_2", Value = 2)]
		New_Step_2 = 2,
		
		[ProtoEnum(Name = @"New_Step_3", Value = 3)]
		New_Step_3 = 3,
		
		[ProtoEnum(Name = @"New_Step_4", Value = 4)]
		New_Step_4 = 4,
		
		[ProtoEnum(Name = @"New_Step_5", Value = 5)]
		New_Step_5 = 5,
		
		[ProtoEnum(Name = @"New_Hit_Coin", Value = 6)]
		New_Hit_Coin = 6
	}
	
}
