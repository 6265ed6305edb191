/*
 * Holds a group of heroes as a protobuf-net message: an index, a round number, a currenthero
 * value, the Shero list and a byte payload named Time. UpdateInfo carries it as HpGroup, and a
 * non-null HpGroup makes that UpdateInfo syncable. The four-argument constructor fills every field
 * except Time, which stays null and is then omitted when serialized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HPGroup")]
  public partial class HPGroup : global::ProtoBuf.IExtensible
  {

    public HPGroup() {}


    private global::ProtoBuf.IExtension extensionObject;
    private int _Index = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private int _CurrentRound = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"CurrentRound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int CurrentRound
    {
      get { return _CurrentRound; }
      set { _CurrentRound = value; }
    }
    private int _currenthero = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "currenthero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currenthero
    {
      get { return _currenthero; }
      set { _currenthero = value; }
    }
    /// <summary>
    /// The list is read-only with no setter, so callers change its contents rather than replace it,
    /// and protobuf-net adds into this same instance when reading. An empty list writes nothing for
    /// tag 4.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Shero> _herolist = new global::System.Collections.Generic.List<Shero>();
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"herolist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Shero> herolist
    {
      get { return _herolist; }
    }

    private byte[] _Time = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"Time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] Time
    {
      get { return _Time; }
      set { _Time = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The heroes are copied into the empty herolist by AddRange, so later changes to list do not
    /// change herolist, though both hold the same Shero objects. A null list throws
    /// ArgumentNullException.
    /// </summary>
    public HPGroup(int index, int round, int heroindex ,List<Shero> list)
    {
      Index = index;
      currenthero = heroindex;
      herolist.AddRange(list);
      CurrentRound = round;
    }
  }
}
