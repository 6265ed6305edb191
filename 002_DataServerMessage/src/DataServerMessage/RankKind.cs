/*
 * Which ranking is meant, win or honor, with Default_Rank at zero for an unset field.
 */
using ProtoBuf;

namespace DataServerMessage
{
	[ProtoContract(Name = @"RankKind")]
	public enum RankKind
	{
		
		[ProtoEnum(Name = @"Default_Rank", Value = 0)]
		Default_Rank = 0,
		
		[ProtoEnum(Name = @"Win_Rank", Value = 1)]
		Win_Rank = 1,
		
		[ProtoEnum(Name = @"Honor_Rank", Value = 2)]
		Honor_Rank = 2
	}
	
}
