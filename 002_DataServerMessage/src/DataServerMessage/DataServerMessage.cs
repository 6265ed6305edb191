/*
 * Declares the protobuf-net message contracts for one program: server registration, manager
 * requests and responses, a full AllInfo record, rank lists, and requests for boxes, shop, icons,
 * new players, settlement, weapons and technology. Each class only holds data. The ProtoMember tag
 * numbers define the wire layout, not the property names or the order of declaration, so writer
 * and reader must agree on them. Several messages pair a Code enum with a byte[] payload that
 * these classes never look inside; its format is up to the code that fills and reads it. Every
 * class implements IExtensible, so fields with tags it does not declare are kept rather than
 * dropped.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
namespace DataServerMessage
{
[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"RegisterServerInfo")]
  public partial class RegisterServerInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds protobuf-net's store for fields whose tags this class does not declare. It stays null
    /// until GetExtensionObject is called with createIfMissing true, so a message that has only
    /// known fields allocates nothing extra.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// The initializer is the same "" as the DefaultValue on Name. protobuf-net skips writing a
    /// member that equals its DefaultValue, and it leaves the field alone when the tag is absent.
    /// Keeping the two equal makes an empty Name round-trip as empty. If they differed, a value
    /// equal to the attribute would not be sent and would read back as the initializer instead.
    /// </summary>
    private string _Name = "";
    private string _area = "";
    /// <summary>
    /// Null by default, and null is not written. A reader therefore sees null, not an empty array,
    /// when the sender set nothing, so check for null before decoding.
    /// </summary>
    private byte[] _Bys = null;
    /// <summary>
    /// Default_Server is both the initializer and the DefaultValue. A registration sent with this
    /// kind leaves tag 4 off the wire, and the receiver gets Default_Server back from this
    /// initializer.
    /// </summary>
    private DataServerMessage.ServerKind _Kind = DataServerMessage.ServerKind.Default_Server;
    /// <summary>
    /// 0 is the default and is not sent, so a receiver cannot tell channel 0 apart from a sender
    /// that never set ChannelID.
    /// </summary>
    private int _ChannelID = 0;
  
    /// <summary>
    /// Tag 1 is what identifies this field on the wire. The Name argument and the property name can
    /// change without breaking peers. Renumbering a tag, or reusing one for a different type,
    /// breaks decoding of data written earlier.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"area", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string area
    {
      get { return _area; }
      set { _area = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Bys", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] Bys
    {
      get { return _Bys; }
      set { _Bys = value; }
    }
    /// <summary>
    /// The enum is written as a varint of its numeric value. Renumbering ServerKind members
    /// therefore changes what peers built against the old numbers read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(DataServerMessage.ServerKind.Default_Server)]
    public DataServerMessage.ServerKind Kind
    {
      get { return _Kind; }
      set { _Kind = value; }
    }

    /// <summary>
    /// TwosComplement is the plain varint encoding. A small non-negative value such as 5 takes one
    /// byte, but any negative ChannelID is written in ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ChannelID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ChannelID
    {
      get { return _ChannelID; }
      set { _ChannelID = value; }
    }
    /// <summary>
    /// Explicit IExtensible member that protobuf-net calls. While reading, unknown tags are stored
    /// in extensionObject, which is created on demand. While writing, whatever was stored is
    /// emitted again, so fields from a newer sender survive when a message is relayed.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ManagerResponse")]
  public partial class ManagerResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Pairs a ManagerResponseCode with an opaque payload. Only tags 1 and 2 are known; anything
    /// else goes into this extension store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Manager_Response_Default matches the DefaultValue. A response left at this code writes no
    /// tag 1, and a reader that finds no tag 1 gets this code.
    /// </summary>
    private DataServerMessage.ManagerResponseCode _Code = DataServerMessage.ManagerResponseCode.Manager_Response_Default;
    /// <summary>
    /// Stays null unless set, and an absent tag 2 leaves it null after reading.
    /// </summary>
    private byte[] _Bys = null;
  
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(DataServerMessage.ManagerResponseCode.Manager_Response_Default)]
    public DataServerMessage.ManagerResponseCode Code
    {
      get { return _Code; }
      set { _Code = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Bys", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] Bys
    {
      get { return _Bys; }
      set { _Bys = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ManagerRequest")]
  public partial class ManagerRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same shape as ManagerResponse but with a ManagerCode. Both use tag 1 for a varint enum and
    /// tag 2 for bytes, so bytes of one message decode as the other without error, with the code
    /// number read as the other enum type.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    private DataServerMessage.ManagerCode _Code = DataServerMessage.ManagerCode.Manager_Default;
    private byte[] _Bys = null;
  
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(DataServerMessage.ManagerCode.Manager_Default)]
    public DataServerMessage.ManagerCode Code
    {
      get { return _Code; }
      set { _Code = value; }
    }
    /// <summary>
    /// Tag 2 is length-delimited. The whole array is written as one field, and protobuf-net does
    /// not look inside it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Bys", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] Bys
    {
      get { return _Bys; }
      set { _Bys = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllInfo")]
  public partial class AllInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds 23 tagged members. Tags 1–6 are strings and ints. Tags 7–15, 19 and 20 are nested
    /// message references. Tags 16–18 and 21–23 are further ints, longs and a string.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Empty "" matches the DefaultValue, so an empty ProtoOnlyCode is not written. A null value is
    /// also left off the wire and reads back as "".
    /// </summary>
    private string _ProtoOnlyCode = "";
    private int _ProtoID = default(int);
    private string _ProtoName = "";
    /// <summary>
    /// Stored as an int, not a bool. Any nonzero number is sent; 0 is omitted and reads back as 0.
    /// </summary>
    private int _Protoisban = default(int);
    private int _ProtoGoldCoin = default(int);
    private int _ProtoHonor = default(int);
    /// <summary>
    /// Nested message members start as null, and null is not written. After reading, any nested
    /// member whose tag was absent is still null, so each one must be null-checked before use. When
    /// present, each is encoded as its own sub-message, and its own defaults apply inside it.
    /// </summary>
    private DataServerMessage.PlayerOwn _ProtoOwn = null;
    private DataServerMessage.HeroDic _ProtoStatistics = null;
    private DataServerMessage.Unlocked_Achievements _ProtoUnlocked_Achievements = null;
    private DataServerMessage.Unlocked_Towers _ProtoUnlocked_Towers = null;
    private DataServerMessage.Unlocked_Title _ProtoUnlocked_Title = null;
    private DataServerMessage.Last30usedHero _ProtoLast30usedHero = null;
    private DataServerMessage.FightConfig _ProtoFightConfig = null;
    private DataServerMessage.Title _Prototitle = null;
    private DataServerMessage.PVEMessage _ProtoPve = null;
    private int _ProtoADWatch = default(int);
    /// <summary>
    /// The long members use plain varints with 0 as the unset value. A sender's 0 and a missing tag
    /// read back the same.
    /// </summary>
    private long _ProtoLastHttpOperateTime = 0L;
    private long _ProtoLastShopFlushedTime = 0L;
    private DataServerMessage.Shop _ProtoShoplist = null;
    private DataServerMessage.BoxList _Protoblist = null;
    private long _ProtoRegisterTime = 0L;
    private long _LastMailTime = 0L;
    private string _IconPath = "";
  
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ProtoOnlyCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ProtoOnlyCode
    {
      get { return _ProtoOnlyCode; }
      set { _ProtoOnlyCode = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ProtoID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ProtoID
    {
      get { return _ProtoID; }
      set { _ProtoID = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ProtoName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ProtoName
    {
      get { return _ProtoName; }
      set { _ProtoName = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Protoisban", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Protoisban
    {
      get { return _Protoisban; }
      set { _Protoisban = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ProtoGoldCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ProtoGoldCoin
    {
      get { return _ProtoGoldCoin; }
      set { _ProtoGoldCoin = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ProtoHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ProtoHonor
    {
      get { return _ProtoHonor; }
      set { _ProtoHonor = value; }
    }
    /// <summary>
    /// DataFormat.Default on a class-typed member means a length-delimited sub-message, here under
    /// tag 7.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ProtoOwn", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DataServerMessage.PlayerOwn ProtoOwn
    {
      get { return _ProtoOwn; }
      set { _ProtoOwn = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ProtoStatistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DataServerMessage.HeroDic ProtoStatistics
    {
      get { return _ProtoStatistics; }
      set { _ProtoStatistics = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ProtoUnlocked_Achievements", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DataServerMessage.Unlocked_Achievements ProtoUnlocked_Achievements
    {
      get { return _ProtoUnlocked_Achievements; }
      set { _ProtoUnlocked_Achievements = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"ProtoUnlocked_Towers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DataServerMessage.Unlocked_Towers ProtoUnlocked_Towers
    {
      get { return _ProtoUnlocked_Towers; }
      set { _ProtoUnlocked_Towers = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"ProtoUnlocked_Title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DataServerMessage.Unlocked_Title ProtoUnlocked_Title
    {
      get { return _ProtoUnlocked_Title; }
      set { _ProtoUnlocked_Title = value; }
    }
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"ProtoLast30usedHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DataServerMessage.Last30usedHero ProtoLast30usedHero
    {
      get { return _ProtoLast30usedHero; }
      set { _ProtoLast30usedHero = value; }
    }
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"ProtoFightConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DataServerMessage.FightConfig ProtoFightConfig
    {
      get { return _ProtoFightConfig; }
      set { _ProtoFightConfig = value; }
    }
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"Prototitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DataServerMessage.Title Prototitle
    {
      get { return _Prototitle; }
      set { _Prototitle = value; }
    }
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"ProtoPve", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DataServerMessage.PVEMessage ProtoPve
    {
      get { return _ProtoPve; }
      set { _ProtoPve = value; }
    }
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"ProtoADWatch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ProtoADWatch
    {
      get { return _ProtoADWatch; }
      set { _ProtoADWatch = value; }
    }
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"ProtoLastHttpOperateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long ProtoLastHttpOperateTime
    {
      get { return _ProtoLastHttpOperateTime; }
      set { _ProtoLastHttpOperateTime = value; }
    }
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"ProtoLastShopFlushedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long ProtoLastShopFlushedTime
    {
      get { return _ProtoLastShopFlushedTime; }
      set { _ProtoLastShopFlushedTime = value; }
    }
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"ProtoShoplist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DataServerMessage.Shop ProtoShoplist
    {
      get { return _ProtoShoplist; }
      set { _ProtoShoplist = value; }
    }
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"Protoblist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DataServerMessage.BoxList Protoblist
    {
      get { return _Protoblist; }
      set { _Protoblist = value; }
    }
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"ProtoRegisterTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long ProtoRegisterTime
    {
      get { return _ProtoRegisterTime; }
      set { _ProtoRegisterTime = value; }
    }
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"LastMailTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long LastMailTime
    {
      get { return _LastMailTime; }
      set { _LastMailTime = value; }
    }
    /// <summary>
    /// Tag 23 is the highest number used in AllInfo. A new member needs an unused number, because
    /// reusing any of 1–23 would make stored data decode into the wrong field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"IconPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string IconPath
    {
      get { return _IconPath; }
      set { _IconPath = value; }
    }
    /// <summary>
    /// A reader built with fewer AllInfo members keeps the extra tags here and writes them back out
    /// when it serializes the object again.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BoxRequest")]
  public partial class BoxRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Pairs a BoxRequestCode with a payload named Bytes rather than Bys. Code shared across
    /// messages cannot reach all payloads through one property name.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Box_Default matches the DefaultValue, so a request left at it omits tag 1.
    /// </summary>
    private DataServerMessage.BoxRequestCode _Code = DataServerMessage.BoxRequestCode.Box_Default;
    private byte[] _Bytes = null;
  
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(DataServerMessage.BoxRequestCode.Box_Default)]
    public DataServerMessage.BoxRequestCode Code
    {
      get { return _Code; }
      set { _Code = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Bytes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] Bytes
    {
      get { return _Bytes; }
      set { _Bytes = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankList")]
  public partial class RankList : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An ordered list of Player entries plus a RankKind. Repeated fields keep their order on the
    /// wire, so receivers see players in the order the sender added them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Readonly and getter-only. protobuf-net fills it by calling Add on this existing instance, so
    /// deserializing into an object that already holds players appends rather than replaces.
    /// Callers build the list with Add; it is never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DataServerMessage.Player> _players = new global::System.Collections.Generic.List<DataServerMessage.Player>();
    /// <summary>
    /// A repeated field with no DefaultValue. An empty list writes nothing, and each Player is
    /// written as its own tag-1 sub-message, not packed.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DataServerMessage.Player> players
    {
      get { return _players; }
    }
  
    /// <summary>
    /// Declared after players but tagged 2. Declaration order in the class has no effect on the
    /// wire layout.
    /// </summary>
    private DataServerMessage.RankKind _Kind = DataServerMessage.RankKind.Default_Rank;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(DataServerMessage.RankKind.Default_Rank)]
    public DataServerMessage.RankKind Kind
    {
      get { return _Kind; }
      set { _Kind = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Player")]
  public partial class Player : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One list entry: a long ID, an int Score, and Name and Icon strings. All four start at zero
    /// or empty and are then left off the wire.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// ID is a long sent as a plain varint. An ID of 0 cannot be told apart from no ID after
    /// reading.
    /// </summary>
    private long _ID = 0;
    private int _Score = 0;
    private string _Name = "";
    private string _Icon = "";
    /// <summary>
    /// protobuf-net by default creates each Player through a parameterless constructor while
    /// reading a RankList. The fields then hold their initializers until the tags present are
    /// applied.
    /// </summary>
    public Player()
    {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Score
    {
      get { return _Score; }
      set { _Score = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Icon
    {
      get { return _Icon; }
      set { _Icon = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShopRequest")]
  public partial class ShopRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries only scalars: a ShopRequestCode and two ints, ID and Page, with no payload bytes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    private DataServerMessage.ShopRequestCode _Code = DataServerMessage.ShopRequestCode.Shop_Default;
    /// <summary>
    /// ID and Page default to 0 and are omitted at 0. A request with Code Shop_Default, ID 0 and
    /// Page 0 serializes to zero bytes, and a reader rebuilds it entirely from these initializers.
    /// </summary>
    private int _ID = 0;
    private int _Page = 0;
    public ShopRequest()
    {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(DataServerMessage.ShopRequestCode.Shop_Default)]
    public DataServerMessage.ShopRequestCode Code
    {
      get { return _Code; }
      set { _Code = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Page
    {
      get { return _Page; }
      set { _Page = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerIconRequest")]
  public partial class PlayerIconRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Pairs an IconControlCode with both a Path string and a raw Bys array. Either, both or
    /// neither may be present; the class does not require any combination.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    private DataServerMessage.IconControlCode _Code = DataServerMessage.IconControlCode.Icon_Default;
    private string _Path = "";
    /// <summary>
    /// Null unless set. Path and Bys are independent, so a reader must check each one on its own.
    /// </summary>
    private byte[] _Bys = null;
  
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(DataServerMessage.IconControlCode.Icon_Default)]
    public DataServerMessage.IconControlCode Code
    {
      get { return _Code; }
      set { _Code = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Path", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Path
    {
      get { return _Path; }
      set { _Path = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Bys", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] Bys
    {
      get { return _Bys; }
      set { _Bys = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewPlayerRequest")]
  public partial class NewPlayerRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds a NewPlayerCode and a list of ints named Coins, at tags 1 and 2.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    private DataServerMessage.NewPlayerCode _Code = DataServerMessage.NewPlayerCode.New_Default;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(DataServerMessage.NewPlayerCode.New_Default)]
    public DataServerMessage.NewPlayerCode Code
    {
      get { return _Code; }
      set { _Code = value; }
    }
  
    /// <summary>
    /// Getter-only list filled with Add. Deserializing into an existing object appends to whatever
    /// the list already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _Coins = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Packed puts all Coins into one length-delimited tag-2 field of back-to-back varints. The
    /// values 1, 2, 3 take 5 bytes: one key byte, one length byte and three value bytes. Unpacked,
    /// the same three values would take 6 bytes, one key per value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"Coins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
    public global::System.Collections.Generic.List<int> Coins
    {
      get { return _Coins; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SettlementRequest")]
  public partial class SettlementRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds a SettlementCode, a list of ints named HitList and a long ID, at tags 1, 2 and 3.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    private DataServerMessage.SettlementCode _Code = DataServerMessage.SettlementCode.Settlement_Default;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(DataServerMessage.SettlementCode.Settlement_Default)]
    public DataServerMessage.SettlementCode Code
    {
      get { return _Code; }
      set { _Code = value; }
    }
  
    /// <summary>
    /// Unlike Coins in NewPlayerRequest and HitCoins, HitList is not packed, so each entry gets its
    /// own tag-2 key. 100 entries below 128 take 200 bytes instead of the 102 a packed field would
    /// use.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _HitList = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"HitList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> HitList
    {
      get { return _HitList; }
    }
  
    /// <summary>
    /// Declared after HitList yet tagged 3. The tag, not the position in the source, fixes its
    /// place.
    /// </summary>
    private long _ID = 0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HitCoins")]
  public partial class HitCoins : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds only a packed int list under tag 1. An empty list produces an empty message.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    private readonly global::System.Collections.Generic.List<int> _Coins = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Coins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
    public global::System.Collections.Generic.List<int> Coins
    {
      get { return _Coins; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WeaponRequest")]
  public partial class WeaponRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The largest request in this set: a WeaponRequestCode, a long Target, a long list Values, a
    /// HeroType, an UpWay, GoodID and UseNum, and two int lists, UseGoods and UseNums, at tags 1 to
    /// 9.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    private DataServerMessage.WeaponRequestCode _Code = DataServerMessage.WeaponRequestCode.Weapon_Default;
    /// <summary>
    /// Zero is the unset value. A Target of 0 is not written and reads back as 0.
    /// </summary>
    private long _Target = 0;
  
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(DataServerMessage.WeaponRequestCode.Weapon_Default)]
    public DataServerMessage.WeaponRequestCode Code
    {
      get { return _Code; }
      set { _Code = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long Target
    {
      get { return _Target; }
      set { _Target = value; }
    }
  
    /// <summary>
    /// Values holds longs and is not packed. Each entry carries its own key, and a negative entry
    /// costs ten bytes in this varint format.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _Values = new global::System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMember(3, Name=@"Values", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> Values
    {
      get { return _Values; }
    }
  
    /// <summary>
    /// Sniper is both the initializer and the DefaultValue. A request with Sniper omits tag 4, and
    /// the reader restores Sniper from this initializer.
    /// </summary>
    private DataServerMessage.HeroType _Hero = DataServerMessage.HeroType.Sniper;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Hero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(DataServerMessage.HeroType.Sniper)]
    public DataServerMessage.HeroType Hero
    {
      get { return _Hero; }
      set { _Hero = value; }
    }
    /// <summary>
    /// UpIron likewise serves as both the initializer and the DefaultValue for tag 5.
    /// </summary>
    private DataServerMessage.UpWay _Way = DataServerMessage.UpWay.UpIron;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Way", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(DataServerMessage.UpWay.UpIron)]
    public DataServerMessage.UpWay Way
    {
      get { return _Way; }
      set { _Way = value; }
    }
    private int _GoodID = 0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"GoodID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int GoodID
    {
      get { return _GoodID; }
      set { _GoodID = value; }
    }
    private int _UseNum = 0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"UseNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int UseNum
    {
      get { return _UseNum; }
      set { _UseNum = value; }
    }
    /// <summary>
    /// UseGoods (tag 8) and UseNums (tag 9) are separate unpacked lists. Nothing here keeps their
    /// lengths equal or pairs their entries, so the code that fills them must keep any such
    /// pairing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _UseGoods = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(8, Name=@"UseGoods", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> UseGoods
    {
      get { return _UseGoods; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _UseNums = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(9, Name=@"UseNums", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> UseNums
    {
      get { return _UseNums; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TechnologyRequest")]
	public partial class TechnologyRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a TechnologyCode with an ID and a Page, at tags 1 to 3. It has the same wire shape
		/// as ShopRequest, so bytes of one decode as the other without error.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// TechnologyDefault matches the DefaultValue. Together with ID and Page at 0, an untouched
		/// request serializes to no bytes at all.
		/// </summary>
		private DataServerMessage.TechnologyCode _ProtoTechnologyCode = DataServerMessage.TechnologyCode.TechnologyDefault;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ProtoTechnologyCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(DataServerMessage.TechnologyCode.TechnologyDefault)]
		public DataServerMessage.TechnologyCode ProtoTechnologyCode
		{
			get { return _ProtoTechnologyCode; }
			set { _ProtoTechnologyCode = value; }
		}
		private int _ProtoTechnologyID = 0;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ProtoTechnologyID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ProtoTechnologyID
		{
			get { return _ProtoTechnologyID; }
			set { _ProtoTechnologyID = value; }
		}
		private int _ProtoTechnologyPage = 0;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ProtoTechnologyPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ProtoTechnologyPage
		{
			get { return _ProtoTechnologyPage; }
			set { _ProtoTechnologyPage = value; }
		}
		/// <summary>
		/// Works like the extension store in every other message here: unknown tags are stored on
		/// read and written back on the next serialization.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
