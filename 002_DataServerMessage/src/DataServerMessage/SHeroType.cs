/*
 * Lists hero kinds as protobuf-net enum values, numbered 0 through 9 without gaps, plus a separate
 * entry at 255.
 */
namespace DataServerMessage
{

	[global::ProtoBuf.ProtoContract(Name=@"SHeroType")]
	public enum SHeroType
	{

	   /// <summary>
	   /// Zero makes SHeroType_Sniper the default(SHeroType), so an unassigned field reads as this
	   /// hero rather than as no choice.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"SHeroType_Sniper", Value=0)]
            SHeroType_Sniper = 0,
	   [global::ProtoBuf.ProtoEnum(Name=@"SHeroType_Revolver", Value=1)]
            SHeroType_Revolver = 1,
	   [global::ProtoBuf.ProtoEnum(Name=@"SHeroType_Bazooka", Value=2)]
            SHeroType_Bazooka = 2,
	   [global::ProtoBuf.ProtoEnum(Name=@"SHeroType_Ninjia", Value=3)]
            SHeroType_Ninjia = 3,
	   [global::ProtoBuf.ProtoEnum(Name=@"SHeroType_Firemagic", Value=4)]
            SHeroType_Firemagic = 4,
	   [global::ProtoBuf.ProtoEnum(Name=@"SHeroType_Bowman", Value=5)]
            SHeroType_Bowman = 5,
	   [global::ProtoBuf.ProtoEnum(Name=@"SHeroType_Police", Value=6)]
            SHeroType_Police = 6,
	   [global::ProtoBuf.ProtoEnum(Name=@"SHeroType_Blackman", Value=7)]
            SHeroType_Blackman = 7,
	   [global::ProtoBuf.ProtoEnum(Name=@"SHeroType_Clown", Value=8)]
            SHeroType_Clown = 8,
	   [global::ProtoBuf.ProtoEnum(Name=@"SHeroType_Qigong", Value=9)]
            SHeroType_Qigong = 9,
	   /// <summary>
	   /// 255 sits apart from 0 to 9, so an index over the ten hero kinds stops at 9. As a varint,
	   /// 255 takes two bytes where 0 to 9 take one.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"SHeroType_Summary", Value=255)]
            SHeroType_Summary = 255
	}
	
}
