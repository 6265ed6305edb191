/*
 * Shop request kinds for protobuf-net messages, numbered 0 to 4, with Shop_Default (0) held by any
 * field never set.
 */
namespace DataServerMessage
{

	[global::ProtoBuf.ProtoContract(Name=@"ShopRequestCode")]
	public enum ShopRequestCode
	{
	   [global::ProtoBuf.ProtoEnum(Name=@"Shop_Default", Value=0)]
            Shop_Default = 0,
	   /// <summary>
	   /// The flush kinds are 1, 3 and 4, split by ShopBusiness at 2, so they are not one range.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"ShopGoldFlush", Value=1)]
            ShopGoldFlush = 1,
	   [global::ProtoBuf.ProtoEnum(Name=@"ShopBusiness", Value=2)]
            ShopBusiness = 2,
	   [global::ProtoBuf.ProtoEnum(Name=@"ShopAdFlush", Value=3)]
            ShopAdFlush = 3,
	   [global::ProtoBuf.ProtoEnum(Name=@"ShopTimeFlush", Value=4)]
            ShopTimeFlush = 4
	}
	
}
