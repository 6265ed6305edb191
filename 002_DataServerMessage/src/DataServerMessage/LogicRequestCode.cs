/*
 * Sub-operation codes for logic requests, named for naming, hero setup, titles, ranking,
 * settlement, timers and sync. protobuf-net writes each member as the integer in its ProtoEnum
 * Value, so these numbers are the contract with the other side.
 */
using ProtoBuf;

namespace DataServerMessage
{
	[ProtoContract(Name = @"LogicRequestCode")]
	public enum LogicRequestCode
	{
		
		/// <summary>
		/// Zero is the C# default, so an unset code reads as Logic_Default.
		/// </summary>
		[ProtoEnum(Name = @"Logic_Default", Value = 0)]
		Logic_Default = 0,
		
		[ProtoEnum(Name = @"Logic_Name", Value = 1)]
		Logic_Name = 1,
		
		[ProtoEnum(Name = @"Logic_ReName", Value = 2)]
		Logic_ReName = 2,
		
		[ProtoEnum(Name = @"Logic_FightConfig", Value = 3)]
		Logic_FightConfig = 3,
		
		[ProtoEnum(Name = @"Logic_HeroConfig", Value = 4)]
		Logic_HeroConfig = 4,
		
		[ProtoEnum(Name = @"Logic_UnlockHero", Value = 5)]
		Logic_UnlockHero = 5,
		
		[ProtoEnum(Name = @"Logic_TitleChange", Value = 6)]
		Logic_TitleChange = 6,
		
		[ProtoEnum(Name = @"Logic_RankList", Value = 7)]
		Logic_RankList = 7,
		
		[ProtoEnum(Name = @"Logic_PlayerIcon", Value = 8)]
		Logic_PlayerIcon = 8,
		
		[ProtoEnum(Name = @"Logic_NewPlayer", Value = 9)]
		Logic_NewPlayer = 9,
		
		[ProtoEnum(Name = @"Logic_DeleteTitle", Value = 10)]
		Logic_DeleteTitle = 10,
		
		[ProtoEnum(Name = @"Logic_SettlementGame", Value = 11)]
		Logic_SettlementGame = 11,
		
		[ProtoEnum(Name = @"Logic_Logic_SettlementBox", Value = 12)]
		Logic_Logic_SettlementBox = 12,
		
		[ProtoEnum(Name = @"Logic_Technology", Value = 13)]
		Logic_Technology = 13,
		
		[ProtoEnum(Name = @"Logic_Timer", Value = 14)]
		Logic_Timer = 14,
		
		[ProtoEnum(Name = @"Logic_Timer_Finished", Value = 15)]
		Logic_Timer_Finished = 15,
		
		/// <summary>
		/// 200 sits apart from the 0 to 15 run. As a varint it takes two bytes on the wire instead
		/// of one.
		/// </summary>
		[ProtoEnum(Name = @"Logic_SyncInfo", Value = 200)]
		Logic_SyncInfo = 200
	}
	
}
