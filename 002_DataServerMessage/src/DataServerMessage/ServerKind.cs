/*
 * Numbers the server roles in protobuf-net messages from 0 to 5, with Default_Server (0) held by
 * any field never assigned.
 */
namespace DataServerMessage
{

	[global::ProtoBuf.ProtoContract(Name=@"ServerKind")]
	public enum ServerKind
	{
	   [global::ProtoBuf.ProtoEnum(Name=@"Default_Server", Value=0)]
            Default_Server = 0,
	   [global::ProtoBuf.ProtoEnum(Name=@"Data_Server", Value=1)]
            Data_Server = 1,
	   [global::ProtoBuf.ProtoEnum(Name=@"Login_Server", Value=2)]
            Login_Server = 2,
	   [global::ProtoBuf.ProtoEnum(Name=@"Fight_Server", Value=3)]
            Fight_Server = 3,
	   /// <summary>
	   /// The digit in a match server's name is not its value: Match_Server_3 is 4 and
	   /// Match_Server_1 is 5.
	   /// </summary>
	   [global::ProtoBuf.ProtoEnum(Name=@"Match_Server_3", Value=4)]
            Match_Server_3 = 4,
	   [global::ProtoBuf.ProtoEnum(Name=@"Match_Server_1", Value=5)]
            Match_Server_1 = 5
	}
}
