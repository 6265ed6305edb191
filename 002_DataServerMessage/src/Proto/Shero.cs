/*
 * Holds one hero's numbers as a protobuf-net message: HP_, Bullet, type, SkillCost, Params,
 * Shield, MaxHP and Robust, on tags 1 to 8. HPGroup keeps a list of them. A public FirstSerialize
 * flag, outside the contract, is what every ShouldSerialize-prefixed method here returns.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Shero")]
  public partial class Shero : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Marked NonSerialized and given no ProtoMember tag, so it is never written to the protobuf
    /// stream; it starts true for every new instance.
    /// </summary>
    [global::System.NonSerialized]
    public bool FirstSerialize = true;

    public Shero() {}


    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// HP_ and MaxHP are separate fields; nothing in this class keeps HP_ at or below MaxHP.
    /// </summary>
    private int _HP_ = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "HP_", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int HP_
    {
      get { return _HP_; }
      set { _HP_ = value; }
    }
    /// <summary>
    /// This method and the three similar ones below read no hero data, so their answer changes only
    /// when FirstSerialize is changed.
    /// </summary>
    public bool ShouldSerializePrototype()
    {
      return FirstSerialize;
    }
    private Shield _Shield = null;
    /// <summary>
    /// Declared before Bullet but carrying tag 6: protobuf-net identifies members by tag, so
    /// declaration order has no effect on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "Shield", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Shield Shield
    {
      get { return _Shield; }
      set { _Shield = value; }
    }
    private int _Bullet = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "Bullet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Bullet
    {
      get { return _Bullet; }
      set { _Bullet = value; }
    }
    private int _type = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _SkillCost = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "SkillCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int SkillCost
    {
      get { return _SkillCost; }
      set { _SkillCost = value; }
    }
    public bool ShouldSerializeProtoSkillCost()
    {
      return FirstSerialize;
    }
    private PropertyParams _Params = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "Params", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PropertyParams Params
    {
      get { return _Params; }
      set { _Params = value; }
    }
    private int _MaxHP = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = "MaxHP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int MaxHP
    {
      get { return _MaxHP; }
      set { _MaxHP = value; }
    }
    public bool ShouldSerializeProtoMaxHP()
    {
      return FirstSerialize;
    }

    private Robust _Robust = null;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = "Robust", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Robust Robust
    {
      get { return _Robust; }
      set { _Robust = value; }
    }
    public bool ShouldSerializeProtoMaxBullet()
    {
      return FirstSerialize;
    }
    /// <summary>
    /// Tags this class does not declare are kept in extensionObject, so writing a Shero back out
    /// does not drop them.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
