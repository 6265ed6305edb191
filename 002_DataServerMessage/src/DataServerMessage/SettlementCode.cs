/*
 * Settlement step codes for protobuf-net messages, numbered 0 to 5 without gaps.
 * Settlement_Default (0) is what an unassigned field holds.
 */
namespace DataServerMessage
{

	[global::ProtoBuf.ProtoContract(Name=@"SettlementCode")]
	public enum SettlementCode
	{
	   [global::ProtoBuf.ProtoEnum(Name=@"Settlement_Default", Value=0)]
            Settlement_Default = 0,
	   /// <summary>
	   /// These numbers do not match ResponseCode's order: Finished is 1 here but 7005 there.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"Settlement_Finished", Value=1)]
            Settlement_Finished = 1,
	   [global::ProtoBuf.ProtoEnum(Name=@"Settlement_Fresh", Value=2)]
            Settlement_Fresh = 2,
	   [global::ProtoBuf.ProtoEnum(Name=@"Settlement_Init", Value=3)]
            Settlement_Init = 3,
	   [global::ProtoBuf.ProtoEnum(Name=@"Settlement_ADOpen", Value=4)]
            Settlement_ADOpen = 4,
	   [global::ProtoBuf.ProtoEnum(Name=@"Settlement_GoldOpen", Value=5)]
            Settlement_GoldOpen = 5
	}
	
}
