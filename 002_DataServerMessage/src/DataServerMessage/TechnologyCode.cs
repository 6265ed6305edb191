/*
 * Technology request kinds for protobuf-net messages: 0 is what an unset field holds, and 1 and 2
 * name the unlock and skip requests.
 */
namespace DataServerMessage
{

	[global::ProtoBuf.ProtoContract(Name=@"TechnologyCode")]
	public enum TechnologyCode
	{
	   [global::ProtoBuf.ProtoEnum(Name=@"TechnologyDefault", Value=0)]
            TechnologyDefault = 0,
	   [global::ProtoBuf.ProtoEnum(Name=@"TechnologyUnLock", Value=1)]
            TechnologyUnLock = 1,
	   [global::ProtoBuf.ProtoEnum(Name=@"TechnologySkip", Value=2)]
            TechnologySkip = 2
	}
	
}
