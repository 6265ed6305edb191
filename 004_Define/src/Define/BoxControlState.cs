/*
 * Box control states for protobuf-net, sent as int; the explicit values 0 to 6 are what goes on
 * the wire, so keep them fixed.
 */
using ProtoBuf;

namespace Define
{
    [ProtoContract()]
    public enum BoxControlState : int
    {
        [ProtoEnum()]
        GOLDOPEN = 0,
        [ProtoEnum()]
        ADOPEN = 1,
        [ProtoEnum()]
        FAMEOPEN = 2,
        [ProtoEnum()]
        TIMEOPEN = 3,
        [ProtoEnum()]
        SURE = 4,
        [ProtoEnum()]
        GET = 5,
        [ProtoEnum()]
        START = 6

    }
}
