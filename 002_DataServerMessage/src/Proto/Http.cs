/*
 * Declares two protobuf-net envelopes that each pair an int code in field 1 with an opaque byte
 * payload in field 2. Protobuf identifies fields by number, not by name, so both types share one
 * wire layout. Bytes written from either type can therefore be read as the other. Neither type
 * interprets its payload; decoding it is left to whatever code consumes it.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace Proto
{
    /// <summary>
    /// Generic envelope: Code selects how a receiver treats the bytes in bys.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Request")]
    public class Request : global::ProtoBuf.IExtensible
    {
        private int _Code = 0;
        /// <summary>
        /// Null by default, and a null payload is not written, so a message with only Code set
        /// carries just field 1.
        /// </summary>
        private byte[] _bys = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"bys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] bys
        {
            get { return _bys; }
            set { _bys = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same field numbers and types as Request, with only the member name casing of code differing,
    /// so the two are interchangeable on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HttpServerRequest")]
    public class HttpServerRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Written as a varint, so a negative code costs ten bytes.
        /// </summary>
        private int _code = 0;
        private byte[] _bys = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int code
        {
            get { return _code; }
            set { _code = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"bys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] bys
        {
            get { return _bys; }
            set { _bys = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
