/*
 * Carries three shield values as a protobuf-net message: two ints, eternal_ and temp_, and a byte
 * payload, temp_Start. Shero holds one in its Shield member on tag 6, and each field here is
 * omitted when it equals its default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Shield")]
  public partial class Shield : global::ProtoBuf.IExtensible
  {

    public Shield() {}


    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Both int fields use DataFormat.TwosComplement, a plain varint, so a negative value costs ten
    /// bytes each.
    /// </summary>
    private int _eternal_ = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "eternal_", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int eternal_
    {
      get { return _eternal_; }
      set { _eternal_ = value; }
    }
    private int _temp_ = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "temp_", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int temp_
    {
      get { return _temp_; }
      set { _temp_ = value; }
    }
    /// <summary>
    /// The bytes are stored and returned as the same array reference; this class neither copies nor
    /// reads them.
    /// </summary>
    private byte[] _temp_Start = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "temp_Start", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] temp_Start
    {
      get { return _temp_Start; }
      set { _temp_Start = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
