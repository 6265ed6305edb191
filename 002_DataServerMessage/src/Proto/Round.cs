/*
 * Holds one round as a protobuf-net message: an ID, an int Time, the two sides as BattleInfo, and
 * a RoundResult. The copy constructor builds a round from another round's Time and sides and then
 * calls SetSerialize(true) on both sides.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Round")]
  public partial class Round : global::ProtoBuf.IExtensible
  {

    public Round() {}


    private global::ProtoBuf.IExtension extensionObject;
    private int _ID = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    /// <summary>
    /// Time here is a plain int varint, unlike the byte[] Time carried by HPGroup.
    /// </summary>
    private int _Time = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Time
    {
      get { return _Time; }
      set { _Time = value; }
    }
    private BattleInfo _Left = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Left", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleInfo Left
    {
      get { return _Left; }
      set { _Left = value; }
    }
    private BattleInfo _Right = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Right", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleInfo Right
    {
      get { return _Right; }
      set { _Right = value; }
    }
    private RoundResult _Result = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoundResult Result
    {
      get { return _Result; }
      set { _Result = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Copies only Time, Left and Right; ID and Result keep their defaults of 0 and null. rd,
    /// rd.Left and rd.Right must be non-null, or a NullReferenceException is thrown.
    /// </summary>
    public Round(Round rd)
    {
      Time = rd.Time;
      // The sides are assigned, not cloned, so the SetSerialize calls below act on the same
      // BattleInfo objects that rd still holds.
      Left = rd.Left;
      Right = rd.Right;
      Left.SetSerialize(true);
      Right.SetSerialize(true);
    }
  }

}
