/*
 * Link and heartbeat message codes, with one link code per server type. protobuf-net writes the
 * integer in each ProtoEnum Value.
 */
using ProtoBuf;

namespace DataServerMessage
{
	[ProtoContract(Name = @"ManagerCode")]
	public enum ManagerCode
	{
		
		[ProtoEnum(Name = @"Manager_Default", Value = 0)]
		Manager_Default = 0,
		
		[ProtoEnum(Name = @"Manager_Link_Data", Value = 1)]
		Manager_Link_Data = 1,
		
		[ProtoEnum(Name = @"Manager_Link_Match", Value = 2)]
		Manager_Link_Match = 2,
		
		[ProtoEnum(Name = @"Manager_Link_Fight", Value = 3)]
		Manager_Link_Fight = 3,
		
		[ProtoEnum(Name = @"Manager_Link_Log", Value = 4)]
		Manager_Link_Log = 4,
		
		[ProtoEnum(Name = @"Manager_Link_LogCore", Value = 5)]
		Manager_Link_LogCore = 5,
		
		[ProtoEnum(Name = @"Manager_Link_Login", Value = 6)]
		Manager_Link_Login = 6,
		
		/// <summary>
		/// The numbering jumps from 6 to 10 and then to 99. Peers match on the numbers themselves,
		/// not on their order.
		/// </summary>
		[ProtoEnum(Name = @"Manager_Match_Heartbeat", Value = 10)]
		Manager_Match_Heartbeat = 10,
		
		[ProtoEnum(Name = @"Manager_HeartBeat", Value = 99)]
		Manager_HeartBeat = 99
	}
	
}
