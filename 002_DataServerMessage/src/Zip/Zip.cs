/*
 * Defines the protobuf-net messages that describe a battle as it starts. GameStartInfo carries the
 * room, an opaque start-time byte array, a PlayerIndex int and the players, and each PlayerInfo
 * carries its heroes as nested Hero messages. Data flows from the built objects to the wire and
 * back, with no state shared between messages. The one rule of order is on PlayerInfo:
 * ShouldSerialize must be set before the message is written, because the four member checks read
 * it at write time.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Zip
{
  /// <summary>
  /// Start of a battle: room, start time and players.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameStartInfo")]
  public class GameStartInfo : global::ProtoBuf.IExtensible
  {
    public GameStartInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    private int _RoomID = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int RoomID
    {
      get { return _RoomID; }
      set { _RoomID = value; }
    }
    /// <summary>
    /// Kept as raw bytes with no format checks; null is skipped on write and comes back null, so a
    /// reader must test for it before decoding.
    /// </summary>
    private byte[] _StartTime = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"StartTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] StartTime
    {
      get { return _StartTime; }
      set { _StartTime = value; }
    }
    /// <summary>
    /// Players are written and read back in list order; the list is created here, has no setter and
    /// is never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlayerInfo> _Playerlist = new global::System.Collections.Generic.List<PlayerInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"Playerlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerInfo> Playerlist
    {
      get { return _Playerlist; }
    }
    /// <summary>
    /// A plain int; 0 is not written, so a missing field and a value of 0 both read back as 0.
    /// </summary>
    private int _PlayerIndex = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"PlayerIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int PlayerIndex
    {
      get { return _PlayerIndex; }
      set { _PlayerIndex = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A hero as the battle needs it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Hero")]
  public class Hero : global::ProtoBuf.IExtensible
  {
    public Hero() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Each of the nine Hero ints is skipped on write when it is 0, so a hero with all stats at 0
    /// goes out as an empty sub-message yet still reads back as one list entry.
    /// </summary>
    private int _Type = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    private int _Skin = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Skin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Skin
    {
      get { return _Skin; }
      set { _Skin = value; }
    }
    private int _Weapon = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Weapon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Weapon
    {
      get { return _Weapon; }
      set { _Weapon = value; }
    }
    private int _HP = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"HP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int HP
    {
      get { return _HP; }
      set { _HP = value; }
    }
    private int _Bullet = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Bullet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Bullet
    {
      get { return _Bullet; }
      set { _Bullet = value; }
    }
    /// <summary>
    /// Only field number 6 matters for the bytes; the Name in the attribute is used for schema
    /// output, so renaming the property does not change what is sent.
    /// </summary>
    private int _AimLineLenth = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"AimLineLenth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int AimLineLenth
    {
      get { return _AimLineLenth; }
      set { _AimLineLenth = value; }
    }
    private int _StorageParam = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"StorageParam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int StorageParam
    {
      get { return _StorageParam; }
      set { _StorageParam = value; }
    }
    private int _Stability = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"Stability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Stability
    {
      get { return _Stability; }
      set { _Stability = value; }
    }
    private int _RecoverTime = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"RecoverTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int RecoverTime
    {
      get { return _RecoverTime; }
      set { _RecoverTime = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A player as the battle needs it. Name, Fame, IsTitleRandom and Title go out only while ShouldSerialize is set.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerInfo")]
  public class PlayerInfo : global::ProtoBuf.IExtensible
  {
    public PlayerInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Written only while ShouldSerialize is true; when it is false, the receiver keeps this
    /// initial empty string.
    /// </summary>
    private string _Name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private int _Fame = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Fame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Fame
    {
      get { return _Fame; }
      set { _Fame = value; }
    }
    private bool _IsTitleRandom = default(bool);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"IsTitleRandom", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool IsTitleRandom
    {
      get { return _IsTitleRandom; }
      set { _IsTitleRandom = value; }
    }
    /// <summary>
    /// Each title id is its own field-4 varint; with ShouldSerialize false, none are written and
    /// the receiver's list stays empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _Title = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"Title", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Title
    {
      get { return _Title; }
    }
    private int _TowerSkin = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"TowerSkin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int TowerSkin
    {
      get { return _TowerSkin; }
      set { _TowerSkin = value; }
    }
    /// <summary>
    /// Always written, one sub-message per Hero in order, whatever ShouldSerialize holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Hero> _Heros = new global::System.Collections.Generic.List<Hero>();
    [global::ProtoBuf.ProtoMember(6, Name=@"Heros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Hero> Heros
    {
      get { return _Heros; }
    }
    /// <summary>
    /// Unlike the four members above, TowerSkin and tower have no ShouldSerialize check, so they go
    /// out whenever they are not 0.
    /// </summary>
    private int _tower = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"tower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tower
    {
      get { return _tower; }
      set { _tower = value; }
    }
    /// <summary>
    /// Has no ProtoMember, so protobuf-net never writes it. The initializer makes it true on each
    /// new object. [NonSerialized] also keeps it out of .NET binary serialization, which skips
    /// initializers and leaves it false on a copy made that way.
    /// </summary>
    [NonSerialized]
    public bool ShouldSerialize = true;
    /// <summary>
    /// protobuf-net looks up ShouldSerialize plus the member name and skips the member when the
    /// method returns false; all four return the same flag, so these members are sent or left out
    /// together.
    /// </summary>
    public bool ShouldSerializeName() { return ShouldSerialize; }
    public bool ShouldSerializeFame() { return ShouldSerialize; }
    public bool ShouldSerializeIsTitleRandom() { return ShouldSerialize; }
    public bool ShouldSerializeTitle() { return ShouldSerialize; }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
