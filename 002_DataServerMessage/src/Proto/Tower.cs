/*
 * Groups an int State with a TowerMove as a protobuf-net message; UpdateInfo carries it as Tower,
 * and any non-null Tower makes that UpdateInfo syncable.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Tower")]
  public partial class Tower : global::ProtoBuf.IExtensible
  {

    public Tower() {}


    private global::ProtoBuf.IExtension extensionObject;
    private int _State = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int State
    {
      get { return _State; }
      set { _State = value; }
    }
    /// <summary>
    /// A null Movement is not written, and a reader then has no TowerMove to call Distance or
    /// Freeze on, so callers must check for null first.
    /// </summary>
    private TowerMove _Movement = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"Movement", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TowerMove Movement
    {
      get { return _Movement; }
      set { _Movement = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
