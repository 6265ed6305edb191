/*
 * Top-level request codes naming subsystems such as login, shop, mail, logic, fight, match, box
 * and heartbeat. protobuf-net writes the integer in each ProtoEnum Value, so both sides must use
 * the same table.
 */
using ProtoBuf;

namespace DataServerMessage
{
	[ProtoContract(Name = @"RequestCode")]
	public enum RequestCode
	{
		
		/// <summary>
		/// Default is zero, which is what an unset RequestCode field holds.
		/// </summary>
		[ProtoEnum(Name = @"Default", Value = 0)]
		Default = 0,
		
		[ProtoEnum(Name = @"MainServerLogin", Value = 1)]
		MainServerLogin = 1,
		
		[ProtoEnum(Name = @"Login", Value = 2)]
		Login = 2,
		
		[ProtoEnum(Name = @"LoginServerLink", Value = 3)]
		LoginServerLink = 3,
		
		[ProtoEnum(Name = @"WeaponBusiness", Value = 4)]
		WeaponBusiness = 4,
		
		[ProtoEnum(Name = @"Shop_Business", Value = 5)]
		Shop_Business = 5,
		
		[ProtoEnum(Name = @"GameMail", Value = 6)]
		GameMail = 6,
		
		[ProtoEnum(Name = @"LogicBusiness", Value = 7)]
		LogicBusiness = 7,
		
		[ProtoEnum(Name = @"Settlement", Value = 8)]
		Settlement = 8,
		
		[ProtoEnum(Name = @"FightRegister", Value = 9)]
		FightRegister = 9,
		
		[ProtoEnum(Name = @"FightEnter", Value = 10)]
		FightEnter = 10,
		
		[ProtoEnum(Name = @"MatchMessage", Value = 11)]
		MatchMessage = 11,
		
		[ProtoEnum(Name = @"BoxControl", Value = 12)]
		BoxControl = 12,
		
		[ProtoEnum(Name = @"FightServerGet", Value = 13)]
		FightServerGet = 13,
		
		[ProtoEnum(Name = @"ClientClose", Value = 14)]
		ClientClose = 14,
		
		[ProtoEnum(Name = @"Achievement", Value = 15)]
		Achievement = 15,
		
		[ProtoEnum(Name = @"AdBusiness", Value = 16)]
		AdBusiness = 16,
		
		[ProtoEnum(Name = @"Reconnection", Value = 17)]
		Reconnection = 17,
		
		[ProtoEnum(Name = @"Register", Value = 18)]
		Register = 18,
		
		[ProtoEnum(Name = @"LineCheck", Value = 19)]
		LineCheck = 19,
		
		/// <summary>
		/// 10000 is far above the 0 to 19 range. As a varint it still fits in two bytes, since two
		/// bytes cover values below 16384.
		/// </summary>
		[ProtoEnum(Name = @"HeartBeat", Value = 10000)]
		HeartBeat = 10000
	}
	
}
