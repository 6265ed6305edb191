/*
 * Describes one hit as a protobuf-net message: the round it belongs to and an optional damage held
 * as NullInt. UpdateInfo carries it as HitResult, and setting it makes that UpdateInfo syncable.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HitResult")]
  public partial class HitResult : global::ProtoBuf.IExtensible
  {

    public HitResult() {}


    private global::ProtoBuf.IExtension extensionObject;
    private int _Round = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Round
    {
      get { return _Round; }
      set { _Round = value; }
    }
    /// <summary>
    /// A null damage is not written, while any NullInt instance is, so a reader can tell from
    /// presence alone whether damage was sent.
    /// </summary>
    private NullInt _damage = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"damage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public NullInt damage
    {
      get { return _damage; }
      set { _damage = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
