/*
 * Serializes a DataServerMessage.Response into protobuf wire format through a ProtoWriter, as one
 * part of the partial ProtobufSerializerse type model. The single Write method first rejects any
 * object whose runtime type is not exactly Response. It then emits field 1, the response code, as
 * a varint unless it is zero, and field 2, the byte array, as a length-delimited value unless it
 * is null. Last, it appends any extension data the object carries. Fields go out in ascending
 * field-number order, each header just before its value, and a response code outside the accepted
 * list stops the write with an enum exception.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializerse : TypeModel {
    /// <summary>
    /// Writes one Response into dest, which the caller owns and positions. Nothing is returned; the
    /// only result is bytes appended to dest. Absent or default fields produce no output, so a
    /// Response with code 0, null bytes and no extension data writes zero bytes.
    /// </summary>
    private static void Write(global::DataServerMessage.Response obj, ProtoWriter dest){
        // The runtime type must match exactly. A subclass instance throws through
        // ThrowUnexpectedSubtype, because this method only knows Response's fields and would
        // otherwise drop a subtype's extra data. A null obj fails earlier, with a
        // NullReferenceException from GetType.
        if (((object)(obj)).GetType() != typeof(global::DataServerMessage.Response)) TypeModel.ThrowUnexpectedSubtype(typeof(global::DataServerMessage.Response), ((object)(obj)).GetType());
    // The value is read once into a local so that the zero test, the switch and the exception
    // below all see the same value.
    global::DataServerMessage.ResponseCode field2val = obj.ResponseCode;
    // Zero is treated as the default and leaves the field out entirely. Field 1 then costs no
    // bytes at all, and a reader of this stream finds no field 1 in it.
    if (field2val != (global::DataServerMessage.ResponseCode)0)
    {
        // The tag is (1 << 3) | 0 = 0x08, meaning field 1 with varint wire type. The header must
        // come before the value, so this call cannot move below the switch.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // The switch works as a whitelist. Each listed enum value is written as the same integer,
        // so the number on the wire equals the enum's underlying value. Any value not listed falls
        // to the default branch. To accept a new code, add its case here; otherwise writing it
        // throws. For example, code 1001 (0x3E9) is written as 08 E9 07. The low seven bits 0x69
        // get the continuation bit, giving 0xE9, and 1001 >> 7 = 7 follows.
        switch ((global::DataServerMessage.ResponseCode)field2val) {
            case (global::DataServerMessage.ResponseCode)0: ProtoWriter.WriteInt32((int)0, dest); break;
            case (global::DataServerMessage.ResponseCode)1001: ProtoWriter.WriteInt32((int)1001, dest); break;
            case (global::DataServerMessage.ResponseCode)1002: ProtoWriter.WriteInt32((int)1002, dest); break;
            case (global::DataServerMessage.ResponseCode)1003: ProtoWriter.WriteInt32((int)1003, dest); break;
            case (global::DataServerMessage.ResponseCode)2001: ProtoWriter.WriteInt32((int)2001, dest); break;
            case (global::DataServerMessage.ResponseCode)2002: ProtoWriter.WriteInt32((int)2002, dest); break;
            case (global::DataServerMessage.ResponseCode)2003: ProtoWriter.WriteInt32((int)2003, dest); break;
            case (global::DataServerMessage.ResponseCode)2004: ProtoWriter.WriteInt32((int)2004, dest); break;
            case (global::DataServerMessage.ResponseCode)2005: ProtoWriter.WriteInt32((int)2005, dest); break;
            case (global::DataServerMessage.ResponseCode)2006: ProtoWriter.WriteInt32((int)2006, dest); break;
            case (global::DataServerMessage.ResponseCode)2007: ProtoWriter.WriteInt32((int)2007, dest); break;
            case (global::DataServerMessage.ResponseCode)2103: ProtoWriter.WriteInt32((int)2103, dest); break;
            case (global::DataServerMessage.ResponseCode)2104: ProtoWriter.WriteInt32((int)2104, dest); break;
            case (global::DataServerMessage.ResponseCode)2105: ProtoWriter.WriteInt32((int)2105, dest); break;
            case (global::DataServerMessage.ResponseCode)2106: ProtoWriter.WriteInt32((int)2106, dest); break;
            case (global::DataServerMessage.ResponseCode)2107: ProtoWriter.WriteInt32((int)2107, dest); break;
            case (global::DataServerMessage.ResponseCode)2108: ProtoWriter.WriteInt32((int)2108, dest); break;
            case (global::DataServerMessage.ResponseCode)2109: ProtoWriter.WriteInt32((int)2109, dest); break;
            case (global::DataServerMessage.ResponseCode)2110: ProtoWriter.WriteInt32((int)2110, dest); break;
            case (global::DataServerMessage.ResponseCode)2111: ProtoWriter.WriteInt32((int)2111, dest); break;
            case (global::DataServerMessage.ResponseCode)2112: ProtoWriter.WriteInt32((int)2112, dest); break;
            case (global::DataServerMessage.ResponseCode)2113: ProtoWriter.WriteInt32((int)2113, dest); break;
            case (global::DataServerMessage.ResponseCode)2114: ProtoWriter.WriteInt32((int)2114, dest); break;
            case (global::DataServerMessage.ResponseCode)2115: ProtoWriter.WriteInt32((int)2115, dest); break;
            case (global::DataServerMessage.ResponseCode)2116: ProtoWriter.WriteInt32((int)2116, dest); break;
            case (global::DataServerMessage.ResponseCode)2117: ProtoWriter.WriteInt32((int)2117, dest); break;
            case (global::DataServerMessage.ResponseCode)2118: ProtoWriter.WriteInt32((int)2118, dest); break;
            case (global::DataServerMessage.ResponseCode)2119: ProtoWriter.WriteInt32((int)2119, dest); break;
            case (global::DataServerMessage.ResponseCode)2120: ProtoWriter.WriteInt32((int)2120, dest); break;
            case (global::DataServerMessage.ResponseCode)2201: ProtoWriter.WriteInt32((int)2201, dest); break;
            case (global::DataServerMessage.ResponseCode)2202: ProtoWriter.WriteInt32((int)2202, dest); break;
            case (global::DataServerMessage.ResponseCode)2203: ProtoWriter.WriteInt32((int)2203, dest); break;
            case (global::DataServerMessage.ResponseCode)2204: ProtoWriter.WriteInt32((int)2204, dest); break;
            case (global::DataServerMessage.ResponseCode)2205: ProtoWriter.WriteInt32((int)2205, dest); break;
            case (global::DataServerMessage.ResponseCode)2300: ProtoWriter.WriteInt32((int)2300, dest); break;
            case (global::DataServerMessage.ResponseCode)2301: ProtoWriter.WriteInt32((int)2301, dest); break;
            case (global::DataServerMessage.ResponseCode)2302: ProtoWriter.WriteInt32((int)2302, dest); break;
            case (global::DataServerMessage.ResponseCode)2303: ProtoWriter.WriteInt32((int)2303, dest); break;
            // Cases match by value, not position, so listing 2305 before 2304 changes nothing in
            // the output.
            case (global::DataServerMessage.ResponseCode)2305: ProtoWriter.WriteInt32((int)2305, dest); break;
            case (global::DataServerMessage.ResponseCode)2304: ProtoWriter.WriteInt32((int)2304, dest); break;
            case (global::DataServerMessage.ResponseCode)2306: ProtoWriter.WriteInt32((int)2306, dest); break;
            case (global::DataServerMessage.ResponseCode)2307: ProtoWriter.WriteInt32((int)2307, dest); break;
            case (global::DataServerMessage.ResponseCode)2308: ProtoWriter.WriteInt32((int)2308, dest); break;
            case (global::DataServerMessage.ResponseCode)2309: ProtoWriter.WriteInt32((int)2309, dest); break;
            case (global::DataServerMessage.ResponseCode)2401: ProtoWriter.WriteInt32((int)2401, dest); break;
            case (global::DataServerMessage.ResponseCode)3001: ProtoWriter.WriteInt32((int)3001, dest); break;
            case (global::DataServerMessage.ResponseCode)3002: ProtoWriter.WriteInt32((int)3002, dest); break;
            case (global::DataServerMessage.ResponseCode)4001: ProtoWriter.WriteInt32((int)4001, dest); break;
            case (global::DataServerMessage.ResponseCode)4002: ProtoWriter.WriteInt32((int)4002, dest); break;
            case (global::DataServerMessage.ResponseCode)4003: ProtoWriter.WriteInt32((int)4003, dest); break;
            case (global::DataServerMessage.ResponseCode)4004: ProtoWriter.WriteInt32((int)4004, dest); break;
            case (global::DataServerMessage.ResponseCode)4005: ProtoWriter.WriteInt32((int)4005, dest); break;
            case (global::DataServerMessage.ResponseCode)4006: ProtoWriter.WriteInt32((int)4006, dest); break;
            case (global::DataServerMessage.ResponseCode)4007: ProtoWriter.WriteInt32((int)4007, dest); break;
            case (global::DataServerMessage.ResponseCode)4008: ProtoWriter.WriteInt32((int)4008, dest); break;
            case (global::DataServerMessage.ResponseCode)4009: ProtoWriter.WriteInt32((int)4009, dest); break;
            case (global::DataServerMessage.ResponseCode)4010: ProtoWriter.WriteInt32((int)4010, dest); break;
            case (global::DataServerMessage.ResponseCode)4011: ProtoWriter.WriteInt32((int)4011, dest); break;
            case (global::DataServerMessage.ResponseCode)4012: ProtoWriter.WriteInt32((int)4012, dest); break;
            case (global::DataServerMessage.ResponseCode)4013: ProtoWriter.WriteInt32((int)4013, dest); break;
            case (global::DataServerMessage.ResponseCode)4101: ProtoWriter.WriteInt32((int)4101, dest); break;
            case (global::DataServerMessage.ResponseCode)4102: ProtoWriter.WriteInt32((int)4102, dest); break;
            case (global::DataServerMessage.ResponseCode)4103: ProtoWriter.WriteInt32((int)4103, dest); break;
            case (global::DataServerMessage.ResponseCode)4104: ProtoWriter.WriteInt32((int)4104, dest); break;
            case (global::DataServerMessage.ResponseCode)4105: ProtoWriter.WriteInt32((int)4105, dest); break;
            case (global::DataServerMessage.ResponseCode)4106: ProtoWriter.WriteInt32((int)4106, dest); break;
            case (global::DataServerMessage.ResponseCode)4107: ProtoWriter.WriteInt32((int)4107, dest); break;
            case (global::DataServerMessage.ResponseCode)4108: ProtoWriter.WriteInt32((int)4108, dest); break;
            case (global::DataServerMessage.ResponseCode)4109: ProtoWriter.WriteInt32((int)4109, dest); break;
            case (global::DataServerMessage.ResponseCode)4110: ProtoWriter.WriteInt32((int)4110, dest); break;
            case (global::DataServerMessage.ResponseCode)4111: ProtoWriter.WriteInt32((int)4111, dest); break;
            case (global::DataServerMessage.ResponseCode)4112: ProtoWriter.WriteInt32((int)4112, dest); break;
            case (global::DataServerMessage.ResponseCode)4200: ProtoWriter.WriteInt32((int)4200, dest); break;
            case (global::DataServerMessage.ResponseCode)4201: ProtoWriter.WriteInt32((int)4201, dest); break;
            case (global::DataServerMessage.ResponseCode)4300: ProtoWriter.WriteInt32((int)4300, dest); break;
            case (global::DataServerMessage.ResponseCode)4301: ProtoWriter.WriteInt32((int)4301, dest); break;
            case (global::DataServerMessage.ResponseCode)4302: ProtoWriter.WriteInt32((int)4302, dest); break;
            case (global::DataServerMessage.ResponseCode)4400: ProtoWriter.WriteInt32((int)4400, dest); break;
            case (global::DataServerMessage.ResponseCode)4401: ProtoWriter.WriteInt32((int)4401, dest); break;
            case (global::DataServerMessage.ResponseCode)4402: ProtoWriter.WriteInt32((int)4402, dest); break;
            case (global::DataServerMessage.ResponseCode)4403: ProtoWriter.WriteInt32((int)4403, dest); break;
            case (global::DataServerMessage.ResponseCode)4404: ProtoWriter.WriteInt32((int)4404, dest); break;
            case (global::DataServerMessage.ResponseCode)4405: ProtoWriter.WriteInt32((int)4405, dest); break;
            case (global::DataServerMessage.ResponseCode)4406: ProtoWriter.WriteInt32((int)4406, dest); break;
            case (global::DataServerMessage.ResponseCode)4407: ProtoWriter.WriteInt32((int)4407, dest); break;
            case (global::DataServerMessage.ResponseCode)4999: ProtoWriter.WriteInt32((int)4999, dest); break;
            case (global::DataServerMessage.ResponseCode)5001: ProtoWriter.WriteInt32((int)5001, dest); break;
            case (global::DataServerMessage.ResponseCode)5002: ProtoWriter.WriteInt32((int)5002, dest); break;
            case (global::DataServerMessage.ResponseCode)5003: ProtoWriter.WriteInt32((int)5003, dest); break;
            case (global::DataServerMessage.ResponseCode)50004: ProtoWriter.WriteInt32((int)50004, dest); break;
            case (global::DataServerMessage.ResponseCode)5005: ProtoWriter.WriteInt32((int)5005, dest); break;
            case (global::DataServerMessage.ResponseCode)5006: ProtoWriter.WriteInt32((int)5006, dest); break;
            case (global::DataServerMessage.ResponseCode)5007: ProtoWriter.WriteInt32((int)5007, dest); break;
            case (global::DataServerMessage.ResponseCode)5008: ProtoWriter.WriteInt32((int)5008, dest); break;
            case (global::DataServerMessage.ResponseCode)5009: ProtoWriter.WriteInt32((int)5009, dest); break;
            case (global::DataServerMessage.ResponseCode)5010: ProtoWriter.WriteInt32((int)5010, dest); break;
            case (global::DataServerMessage.ResponseCode)5011: ProtoWriter.WriteInt32((int)5011, dest); break;
            case (global::DataServerMessage.ResponseCode)5012: ProtoWriter.WriteInt32((int)5012, dest); break;
            // Codes below 128, such as 6, take one varint byte, so this field becomes 08 06. Codes
            // from 128 through 16383 take two bytes.
            case (global::DataServerMessage.ResponseCode)6: ProtoWriter.WriteInt32((int)6, dest); break;
            case (global::DataServerMessage.ResponseCode)7000: ProtoWriter.WriteInt32((int)7000, dest); break;
            case (global::DataServerMessage.ResponseCode)7001: ProtoWriter.WriteInt32((int)7001, dest); break;
            case (global::DataServerMessage.ResponseCode)7002: ProtoWriter.WriteInt32((int)7002, dest); break;
            case (global::DataServerMessage.ResponseCode)7003: ProtoWriter.WriteInt32((int)7003, dest); break;
            case (global::DataServerMessage.ResponseCode)7004: ProtoWriter.WriteInt32((int)7004, dest); break;
            case (global::DataServerMessage.ResponseCode)7005: ProtoWriter.WriteInt32((int)7005, dest); break;
            case (global::DataServerMessage.ResponseCode)7006: ProtoWriter.WriteInt32((int)7006, dest); break;
            case (global::DataServerMessage.ResponseCode)7007: ProtoWriter.WriteInt32((int)7007, dest); break;
            case (global::DataServerMessage.ResponseCode)7008: ProtoWriter.WriteInt32((int)7008, dest); break;
            case (global::DataServerMessage.ResponseCode)8: ProtoWriter.WriteInt32((int)8, dest); break;
            case (global::DataServerMessage.ResponseCode)9: ProtoWriter.WriteInt32((int)9, dest); break;
            case (global::DataServerMessage.ResponseCode)10: ProtoWriter.WriteInt32((int)10, dest); break;
            case (global::DataServerMessage.ResponseCode)6000: ProtoWriter.WriteInt32((int)6000, dest); break;
            case (global::DataServerMessage.ResponseCode)6001: ProtoWriter.WriteInt32((int)6001, dest); break;
            case (global::DataServerMessage.ResponseCode)6002: ProtoWriter.WriteInt32((int)6002, dest); break;
            case (global::DataServerMessage.ResponseCode)6003: ProtoWriter.WriteInt32((int)6003, dest); break;
            case (global::DataServerMessage.ResponseCode)8000: ProtoWriter.WriteInt32((int)8000, dest); break;
            case (global::DataServerMessage.ResponseCode)9000: ProtoWriter.WriteInt32((int)9000, dest); break;
            case (global::DataServerMessage.ResponseCode)9001: ProtoWriter.WriteInt32((int)9001, dest); break;
            case (global::DataServerMessage.ResponseCode)9002: ProtoWriter.WriteInt32((int)9002, dest); break;
            case (global::DataServerMessage.ResponseCode)9003: ProtoWriter.WriteInt32((int)9003, dest); break;
            case (global::DataServerMessage.ResponseCode)9998: ProtoWriter.WriteInt32((int)9998, dest); break;
            case (global::DataServerMessage.ResponseCode)9999: ProtoWriter.WriteInt32((int)9999, dest); break;
            // 10000 is below 16384, so it still fits in two varint bytes: 10000 mod 128 = 16 gives
            // 0x90 once the continuation bit is added, and 10000 >> 7 = 78 gives 0x4E. The whole
            // field is 08 90 4E.
            case (global::DataServerMessage.ResponseCode)10000: ProtoWriter.WriteInt32((int)10000, dest); break;
            // The unmatched value is passed along so the exception can report it. The field header
            // for field 1 has already gone to dest by this point. A caller that catches this
            // should therefore not keep using the partly written output.
            default: ProtoWriter.ThrowEnumException(dest, field2val); break;
        }
    }
    // The property is read once; the array reference goes straight to WriteBytes below.
    global::System.Byte[] field5val = obj.Responsebys;
    // Only null omits field 2. A non-null empty array is still written, as tag 0x12 followed by
    // length 0. A reader can tell an empty array from an absent field only by that presence.
    if (field5val != null)
    {
        // The tag is (2 << 3) | 2 = 0x12, meaning field 2 with length-delimited wire type. This
        // type carries a length prefix, so raw bytes of any content can be embedded.
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        // Writes a varint length and then the bytes themselves. A 3-byte array becomes 12 03
        // followed by its three bytes; a 200-byte array needs a two-byte length, C8 01.
        ProtoWriter.WriteBytes(field5val, dest);
    }
    // Response is passed here as IExtensible. Any field data the object holds beyond fields 1 and
    // 2, such as unknown fields kept from an earlier read, is copied out after the known fields.
    // This keeps those fields through a read-then-write round trip. It runs last so the known
    // fields stay in ascending order ahead of it.
    ProtoWriter.AppendExtensionData(obj, dest);
    }
}
