/*
 * Outcome of a login as one of seven codes, serialized by protobuf-net as each ProtoEnum Value.
 */
using ProtoBuf;

namespace DataServerMessage
{
	[ProtoContract(Name = @"LoginResponseCode")]
	public enum LoginResponseCode
	{
		
		/// <summary>
		/// LOGIN_DEFAULT is zero, the value an unset field holds. It is kept distinct from
		/// LOGIN_SUCCESS at 1, so an unset field never reads as success.
		/// </summary>
		[ProtoEnum(Name = @"LOGIN_DEFAULT", Value = 0)]
		LOGIN_DEFAULT = 0,
		
		[ProtoEnum(Name = @"LOGIN_SUCCESS", Value = 1)]
		LOGIN_SUCCESS = 1,
		
		[ProtoEnum(Name = @"LOGIN_ACCOUNT_NOEXIST", Value = 2)]
		LOGIN_ACCOUNT_NOEXIST = 2,
		
		[ProtoEnum(Name = @"LOGIN_PASSWORD_ERROR", Value = 3)]
		LOGIN_PASSWORD_ERROR = 3,
		
		[ProtoEnum(Name = @"LOGIN_ACCOUNT_ONLINE", Value = 4)]
		LOGIN_ACCOUNT_ONLINE = 4,
		
		[ProtoEnum(Name = @"LOGIN_ACCOUNT_UNACTIVE", Value = 5)]
		LOGIN_ACCOUNT_UNACTIVE = 5,
		
		[ProtoEnum(Name = @"LOGIN_ACCOUNT_DATAEXCEPTION", Value = 6)]
		LOGIN_ACCOUNT_DATAEXCEPTION = 6
	}
	
}
