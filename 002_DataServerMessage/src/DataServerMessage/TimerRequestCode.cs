/*
 * Timer request kinds for protobuf-net messages, numbered 0 to 2, where Timer_Default (0) is held
 * until a start or reduce value is set.
 */
namespace DataServerMessage
{

	[global::ProtoBuf.ProtoContract(Name=@"TimerRequestCode")]
	public enum TimerRequestCode
	{
	   [global::ProtoBuf.ProtoEnum(Name=@"Timer_Default", Value=0)]
            Timer_Default = 0,
	   [global::ProtoBuf.ProtoEnum(Name=@"Timer_Start", Value=1)]
            Timer_Start = 1,
	   [global::ProtoBuf.ProtoEnum(Name=@"Timer_Reduce", Value=2)]
            Timer_Reduce = 2
	}
	
}
