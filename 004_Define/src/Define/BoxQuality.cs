/*
 * Box quality levels for protobuf-net, sent as the fixed ints 0, 1, 2.
 */
using ProtoBuf;

namespace Define
{
    [ProtoContract()]
    public enum BoxQuality : int
{
	        [ProtoEnum()]
	        GENERAL = 0,
	        [ProtoEnum()]
	        EXCELLENT = 1,
	        [ProtoEnum()]
	        PREFECT = 2
	
	}
}
