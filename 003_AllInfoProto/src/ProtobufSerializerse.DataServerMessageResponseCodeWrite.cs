public sealed partial class ProtobufSerializerse : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes a ResponseCode as protobuf field 1, encoded as a varint; the value is checked against
    /// the fixed case list below, and anything outside it raises an enum exception instead of being
    /// written.
    /// </summary>
    private static void Write(global::DataServerMessage.ResponseCode value, global::ProtoBuf.ProtoWriter dest)
    {
        // The header goes out before the value is checked, so if the default branch throws, dest
        // already holds a field header with no value after it.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // Switching on the underlying int compares the numeric value, not the enum name. For
        // example, 2001 matches a case and is written, while 3 matches none and falls to default.
        switch ((int) value)
        {
            // All of these cases fall through to a single write. A code that is not listed here
            // cannot be serialized, so accepting a new value means adding its number to this list.
            case 0:
            case 6:
            case 8:
            case 9:
            case 10:
            case 1001:
            case 1002:
            case 1003:
            case 2001:
            case 2002:
            case 2003:
            case 2004:
            case 2005:
            case 2006:
            case 2007:
            case 2103:
            case 2104:
            case 2105:
            case 2106:
            case 2107:
            case 2108:
            case 2109:
            case 2110:
            case 2111:
            case 2112:
            case 2113:
            case 2114:
            case 2115:
            case 2116:
            case 2117:
            case 2118:
            case 2119:
            case 2120:
            case 2201:
            case 2202:
            case 2203:
            case 2204:
            case 2205:
            case 2300:
            case 2301:
            case 2302:
            case 2303:
            case 2304:
            case 2305:
            case 2306:
            case 2307:
            case 2308:
            case 2309:
            case 2401:
            case 3001:
            case 3002:
            case 4001:
            case 4002:
            case 4003:
            case 4004:
            case 4005:
            case 4006:
            case 4007:
            case 4008:
            case 4009:
            case 4010:
            case 4011:
            case 4012:
            case 4013:
            case 4101:
            case 4102:
            case 4103:
            case 4104:
            case 4105:
            case 4106:
            case 4107:
            case 4108:
            case 4109:
            case 4110:
            case 4111:
            case 4112:
            case 4200:
            case 4201:
            case 4300:
            case 4301:
            case 4302:
            case 4400:
            case 4401:
            case 4402:
            case 4403:
            case 4404:
            case 4405:
            case 4406:
            case 4407:
            case 4999:
            case 5001:
            case 5002:
            case 5003:
            case 50004:
            case 5005:
            case 5006:
            case 5007:
            case 5008:
            case 5009:
            case 5010:
            case 5011:
            case 5012:
            case 6000:
            case 6001:
            case 6002:
            case 6003:
            case 7000:
            case 7001:
            case 7002:
            case 7003:
            case 7004:
            case 7005:
            case 7006:
            case 7007:
            case 7008:
            case 8000:
            case 9000:
            case 9001:
            case 9002:
            case 9003:
            case 9998:
            case 9999:
            case 10000:
                // WriteInt32 writes the number as a base-128 varint. For example, 1001 is 7*128 +
                // 105, which gives the byte 105|128 = 0xE9 and then 0x07, so the value takes two
                // bytes after the header.
                global::ProtoBuf.ProtoWriter.WriteInt32((int) value, dest);
                break;
            default:
                // This throws for a value that is not in the list.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
        }
    }
}
