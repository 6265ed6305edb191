/*
 * Pairs an int Type with an int Order as a protobuf-net message. The two-argument constructor sets
 * both, while the parameterless one, which protobuf-net uses when reading, leaves both at 0, and a
 * 0 value is omitted when written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncInfo")]
  public partial class SyncInfo : global::ProtoBuf.IExtensible
  {

    public SyncInfo() {}
    

    private global::ProtoBuf.IExtension extensionObject;
    private int _Type = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    private int _Order = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"Order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Order
    {
      get { return _Order; }
      set { _Order = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Arguments are stored as given with no range check; passing 0 for either gives the same wire
    /// form as leaving it unset.
    /// </summary>
    public SyncInfo(int type, int order)
    {
      this.Type = type;
      this.Order = order;
    }
  }
}
