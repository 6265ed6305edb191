/*
 * Describes one state as a protobuf-net message: an int Current, a byte payload StartTime, an int
 * SkillLevel and a float StateLifeTime. UpdateInfo carries it as its state member, and a non-null
 * state makes that UpdateInfo syncable.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"State")]
  public partial class State : global::ProtoBuf.IExtensible
  {

    public State() {}


    private global::ProtoBuf.IExtension extensionObject;
    private int _Current = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "Current", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Current
    {
      get { return _Current; }
      set { _Current = value; }
    }
    private byte[] _StartTime = null;
    /// <summary>
    /// StartTime is kept as raw bytes, unlike the int Time on Round; no decoding happens in this
    /// class.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "StartTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] StartTime
    {
      get { return _StartTime; }
      set { _StartTime = value; }
    }
    private int _SkillLevel = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "SkillLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int SkillLevel
    {
      get { return _SkillLevel; }
      set { _SkillLevel = value; }
    }
    private float _StateLifeTime = default(float);
    /// <summary>
    /// FixedSize writes the float as a 4-byte fixed32 value rather than a varint. A value of 0
    /// matches the DefaultValue and is omitted, and a reader then gets 0 from the field
    /// initializer.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "StateLifeTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float StateLifeTime
    {
      get { return _StateLifeTime; }
      set { _StateLifeTime = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
