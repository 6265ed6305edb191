/*
 * Pairs an int stateCode with an opaque byte payload as a protobuf-net message. Neither field is
 * interpreted here, and each is left off the wire at its default, 0 or null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RawAllInfo")]
  public partial class RawAllInfo : global::ProtoBuf.IExtensible
  {

    public RawAllInfo() {}


    private global::ProtoBuf.IExtension extensionObject;
    private int _stateCode = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "stateCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int stateCode
    {
      get { return _stateCode; }
      set { _stateCode = value; }
    }
    private byte[] _value = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] value
    {
      get { return _value; }
      // Inside this setter, value is the implicit setter parameter, not the property, so the
      // assignment stores the incoming array by reference.
      set { _value = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
