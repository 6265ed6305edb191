/*
 * Result of an account registration as a protobuf-net enum, with failure codes at 1 to 5 and
 * REGISTER_SUCCESS at 6.
 */
using ProtoBuf;

namespace DataServerMessage
{
	[ProtoContract(Name = @"RegisterCode")]
	public enum RegisterCode
	{
		
		/// <summary>
		/// REGISTER_NOTHING is zero, the value of an unset field, so it is not read as any failure
		/// or success.
		/// </summary>
		[ProtoEnum(Name = @"REGISTER_NOTHING", Value = 0)]
		REGISTER_NOTHING = 0,
		
		[ProtoEnum(Name = @"ACCOUNT_EXIST", Value = 1)]
		ACCOUNT_EXIST = 1,
		
		[ProtoEnum(Name = @"ACCOUNT_ILLEGAL", Value = 2)]
		ACCOUNT_ILLEGAL = 2,
		
		[ProtoEnum(Name = @"ACCOUNT_PASSWORD_ILLEGAL", Value = 3)]
		ACCOUNT_PASSWORD_ILLEGAL = 3,
		
		[ProtoEnum(Name = @"SQL_BUSY", Value = 4)]
		SQL_BUSY = 4,
		
		[ProtoEnum(Name = @"SQL_TABLE_REPARI", Value = 5)]
		SQL_TABLE_REPARI = 5,
		
		[ProtoEnum(Name = @"REGISTER_SUCCESS", Value = 6)]
		REGISTER_SUCCESS = 6
	}
	
}
