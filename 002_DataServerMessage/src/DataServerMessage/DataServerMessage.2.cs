#pragma warning disable CS1591, CS0612
namespace DataServerMessage
{
  /// <summary>
  /// Pairs an enum code with raw bytes; nothing in this class reads or checks the bytes, so the
  /// sender and receiver must agree separately on what bys contains.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"LogicRequest")]
  [global::System.Serializable]
  public class LogicRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds fields that were read from the stream but have no ProtoMember here; it stays null
    /// until protobuf-net asks for it with createIfMissing true, and it is never written as a field
    /// of its own.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The initializer must match the DefaultValue below. protobuf-net does not write a value equal
    /// to DefaultValue, so the reader, finding the field absent, keeps the initializer; if the two
    /// differed, a sent Logic_Default would read back as something else.
    /// </summary>
    private global::DataServerMessage.LogicRequestCode _Code = global::DataServerMessage.LogicRequestCode.Logic_Default;
    private byte[] _bys = null;
    /// <summary>
    /// An enum in TwosComplement format goes on the wire as a plain varint: a code of 1 is the tag
    /// byte 0x08 followed by 0x01, while any negative code takes ten bytes after the tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::DataServerMessage.LogicRequestCode.Logic_Default)]
    public global::DataServerMessage.LogicRequestCode Code
    {
      get { return _Code; }
      set { _Code = value; }
    }
    /// <summary>
    /// DataFormat.Default for byte[] means a length-delimited field: a 3-byte array is written as
    /// tag 0x12 ((2 &lt;&lt; 3) | 2), the length 0x03, then the three bytes. A null array is not
    /// written at all and reads back as null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bys", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] bys
    {
      get { return _bys; }
      set { _bys = value; }
    }
    /// <summary>
    /// This is an explicit interface implementation, so it can only be reached through IExtensible.
    /// The library helper creates the storage in extensionObject only when it is null and
    /// createIfMissing is true; in every other case it returns what is already there.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A list of int titles, written without packing, so each element carries its own tag: [5, 7]
  /// becomes 08 05 08 07.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"TitleList")]
  [global::System.Serializable]
  public class TitleList : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The list is readonly and its property has no setter, so deserialization appends to this
    /// instance. Merging into an object that is already filled adds to its old elements, so clear
    /// the list first if a replace is wanted.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _titles = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"titles", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> titles
    {
      get { return _titles; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A list of HeroConfig sub-messages, each written as its own length-delimited field 1; nothing
  /// here makes hero IDs unique.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"HerosConfig")]
  [global::System.Serializable]
  public class HerosConfig : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Because the list is appended to in the order read, element order matches the stream; an
    /// absent field leaves it empty, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<HeroConfig> _heros = new global::System.Collections.Generic.List<HeroConfig>();
    [global::ProtoBuf.ProtoMember(1, Name=@"heros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroConfig> heros
    {
      get { return _heros; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// Three numeric settings per hero. All of them default to zero and are then omitted, so an
  /// all-zero hero is written as the empty message 0A 00 but still counts as one element in
  /// HerosConfig.heros.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"HeroConfig")]
  [global::System.Serializable]
  public class HeroConfig : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    private int _ID = default(int);
    private int _CurrentSkin = default(int);
    /// <summary>
    /// A long rather than an int, so it holds values up to 2^63-1. It uses the same varint encoding
    /// as the int fields, with tag 0x18 for field 3.
    /// </summary>
    private long _CurrentWeapon = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"CurrentSkin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int CurrentSkin
    {
      get { return _CurrentSkin; }
      set { _CurrentSkin = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"CurrentWeapon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long CurrentWeapon
    {
      get { return _CurrentWeapon; }
      set { _CurrentWeapon = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Groups one SingleSettlement, an int-to-int WeaponExp list and one Box. Both sub-messages
  /// default to null and are left out when null, so readers must null-check Settlement and Box.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"FightSettlement")]
  [global::System.Serializable]
  public class FightSettlement : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    private global::DataServerMessage.SingleSettlement _Settlement = null;
    /// <summary>
    /// A map kept as a list of key/value entries, which matches the protobuf map-entry layout.
    /// Duplicate keys are kept as separate elements, so any code that looks values up has to choose
    /// which one wins.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FightSettlement.WeaponExpEntry> _WeaponExp = new global::System.Collections.Generic.List<FightSettlement.WeaponExpEntry>();
    private global::DataServerMessage.Box _Box = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Settlement", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::DataServerMessage.SingleSettlement Settlement
    {
      get { return _Settlement; }
      set { _Settlement = value; }
    }

    /// <summary>
    /// This list member has no IsRequired or DefaultValue attribute: an empty list writes nothing,
    /// and after a read an absent field leaves the list empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"WeaponExp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FightSettlement.WeaponExpEntry> WeaponExp
    {
      get { return _WeaponExp; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Box", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::DataServerMessage.Box Box
    {
      get { return _Box; }
      set { _Box = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The key is field 1 and the value is field 2, the layout protobuf uses for map entries. For
    /// example, key 3 with value 40 encodes as 08 03 10 28, where 0x28 is 40.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WeaponExpEntry")]
    public class WeaponExpEntry : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      private int _key = default(int);
      private int _value = default(int);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int key
      {
        get { return _key; }
        set { _key = value; }
      }
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int value
      {
        get { return _value; }
        // Inside this setter, value is the setter's implicit parameter, which hides the property
        // of the same name, so the line stores the incoming argument.
        set { _value = value; }
      }
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }

  }

  /// <summary>
  /// Onlycode here is a varint long, while AllInfo.OnlyCode is a length-delimited string, so the
  /// two fields have different wire types and cannot be read into each other's contract.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"SingleSettlement")]
  [global::System.Serializable]
  public class SingleSettlement : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    private long _Onlycode = default(long);
    private int _Fame = default(int);
    private int _Coin = default(int);
    /// <summary>
    /// This nested message defaults to null; when it is absent from the stream it stays null after
    /// reading.
    /// </summary>
    private global::DataServerMessage.HeroDic _Statistic = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Onlycode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long Onlycode
    {
      get { return _Onlycode; }
      set { _Onlycode = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Fame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Fame
    {
      get { return _Fame; }
      set { _Fame = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Coin
    {
      get { return _Coin; }
      set { _Coin = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Statistic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::DataServerMessage.HeroDic Statistic
    {
      get { return _Statistic; }
      set { _Statistic = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// An enum code plus three int indices. All four have defaults that are not written, so a request
  /// with Timer_Default and every index at 0 serializes to zero bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GameTimerRequest")]
  [global::System.Serializable]
  public class GameTimerRequest : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    private global::DataServerMessage.TimerRequestCode _Code = global::DataServerMessage.TimerRequestCode.Timer_Default;
    /// <summary>
    /// Because 0 is the DefaultValue, an index of 0 is never sent, and a reader cannot tell it
    /// apart from an index that was left unset.
    /// </summary>
    private int _KindIndex = default(int);
    private int _PageIndex = default(int);
    private int _FlagIndex = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::DataServerMessage.TimerRequestCode.Timer_Default)]
    public global::DataServerMessage.TimerRequestCode Code
    {
      get { return _Code; }
      set { _Code = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"KindIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int KindIndex
    {
      get { return _KindIndex; }
      set { _KindIndex = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"PageIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int PageIndex
    {
      get { return _PageIndex; }
      set { _PageIndex = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"FlagIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int FlagIndex
    {
      get { return _FlagIndex; }
      set { _FlagIndex = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}

namespace AllInfoProto
{
  /// <summary>
  /// Holds 28 fields numbered 1 to 28: three strings, six ints, four longs and fifteen
  /// sub-messages. Every sub-message defaults to null, so a freshly built AllInfo writes only its
  /// scalars and strings that differ from their defaults.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllInfo")]
  public class AllInfo : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The string initializers match their DefaultValue attributes, so a value equal to the default
    /// is omitted and reads back unchanged rather than as null.
    /// </summary>
    private string _OnlyCode = "";
    private int _ID = default(int);
    private string _Name = "";
    private int _Isban = default(int);
    private int _GoldCoin = default(int);
    private int _Honor = default(int);
    private PlayerOwn _Own = null;
    private Statistics _Statistics = null;
    private Unlocked_Achievements _Achievements = null;
    private Unlocked_Towers _Towers = null;
    private Unlocked_Title _Titles = null;
    private Last30usedHero _Last30useHero = null;
    private FigthConfig _FightConfig = null;
    private Title _Titlebean = null;
    private PVEMessage _Pve = null;
    private int _ADWatch = default(int);
    private long _LastHttpOperateTime = default(long);
    private long _LastShopFlushedTime = default(long);
    private Shop _Shops = null;
    private BoxList _Blist = null;
    private long _RegisterTime = default(long);
    private long _LastMailTime = default(long);
    private string _IconPath = "";
    private global::AllInfoProto.PropEntry _Props = null;
    private LimitEntry _limitMessge = null;
    private int _Ruby = default(int);
    private Technologys _Technology = null;
    private global::AllInfoProto.Timer _Timer = null;
    /// <summary>
    /// Strings in DataFormat.Default are written as UTF-8 bytes with a length prefix, under tag
    /// 0x0A for field 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"OnlyCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string OnlyCode
    {
      get { return _OnlyCode; }
      set { _OnlyCode = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Isban", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Isban
    {
      get { return _Isban; }
      set { _Isban = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"GoldCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int GoldCoin
    {
      get { return _GoldCoin; }
      set { _GoldCoin = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Honor
    {
      get { return _Honor; }
      set { _Honor = value; }
    }
    /// <summary>
    /// From here on, each sub-message property is null until it is assigned or read. Code walking
    /// AllInfo must null-check Own, Statistics and the rest before using their members.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Own", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerOwn Own
    {
      get { return _Own; }
      set { _Own = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"Statistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Statistics Statistics
    {
      get { return _Statistics; }
      set { _Statistics = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"Achievements", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Unlocked_Achievements Achievements
    {
      get { return _Achievements; }
      set { _Achievements = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"Towers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Unlocked_Towers Towers
    {
      get { return _Towers; }
      set { _Towers = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"Titles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Unlocked_Title Titles
    {
      get { return _Titles; }
      set { _Titles = value; }
    }
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"Last30useHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Last30usedHero Last30useHero
    {
      get { return _Last30useHero; }
      set { _Last30useHero = value; }
    }
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"FightConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FigthConfig FightConfig
    {
      get { return _FightConfig; }
      set { _FightConfig = value; }
    }
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"Titlebean", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Title Titlebean
    {
      get { return _Titlebean; }
      set { _Titlebean = value; }
    }
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"Pve", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PVEMessage Pve
    {
      get { return _Pve; }
      set { _Pve = value; }
    }
    /// <summary>
    /// Field numbers of 16 and above need a two-byte tag: field 16 as a varint gives (16 &lt;&lt;
    /// 3) = 128, written as 80 01, whereas field 15 fits in the one byte 0x78.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"ADWatch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ADWatch
    {
      get { return _ADWatch; }
      set { _ADWatch = value; }
    }
    /// <summary>
    /// The long time fields in 17, 18, 21 and 22 share one rule: 0 is their default and is not
    /// written, and a negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"LastHttpOperateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long LastHttpOperateTime
    {
      get { return _LastHttpOperateTime; }
      set { _LastHttpOperateTime = value; }
    }
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"LastShopFlushedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long LastShopFlushedTime
    {
      get { return _LastShopFlushedTime; }
      set { _LastShopFlushedTime = value; }
    }
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"Shops", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Shop Shops
    {
      get { return _Shops; }
      set { _Shops = value; }
    }
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"Blist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BoxList Blist
    {
      get { return _Blist; }
      set { _Blist = value; }
    }
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"RegisterTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long RegisterTime
    {
      get { return _RegisterTime; }
      set { _RegisterTime = value; }
    }
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"LastMailTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long LastMailTime
    {
      get { return _LastMailTime; }
      set { _LastMailTime = value; }
    }
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"IconPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string IconPath
    {
      get { return _IconPath; }
      set { _IconPath = value; }
    }
    /// <summary>
    /// Holds one PropEntry container, so a prop is found at AllInfo.Props.Props, in the entry whose
    /// key matches.
    /// </summary>
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"Props", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::AllInfoProto.PropEntry Props
    {
      get { return _Props; }
      set { _Props = value; }
    }
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"limitMessge", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LimitEntry limitMessge
    {
      get { return _limitMessge; }
      set { _limitMessge = value; }
    }
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"Ruby", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Ruby
    {
      get { return _Ruby; }
      set { _Ruby = value; }
    }
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"Technology", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Technologys Technology
    {
      get { return _Technology; }
      set { _Technology = value; }
    }
    /// <summary>
    /// This field is the entry point of the nested timer maps: Timer.CountTimer, then
    /// TimerKind.ProtoTimerKind, then CountTimer.StartTimes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"Timer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::AllInfoProto.Timer Timer
    {
      get { return _Timer; }
      set { _Timer = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// The first level of the timer chain maps an int key to a TimerKind. To reach a long, a caller
  /// scans this list for key a, then that TimerKind's list for key b, then that CountTimer's
  /// StartTimes for key c; each step is a linear search over a list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Timer")]
  public class Timer : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Like every list here, it is appended to on read and keeps any duplicate keys in stream
    /// order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Timer.CountTimerEntry> _CountTimer = new global::System.Collections.Generic.List<Timer.CountTimerEntry>();
    [global::ProtoBuf.ProtoMember(1, Name=@"CountTimer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Timer.CountTimerEntry> CountTimer
    {
      get { return _CountTimer; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CountTimerEntry")]
    public class CountTimerEntry : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      private int _key = default(int);
      /// <summary>
      /// The value defaults to null. An entry with a null value is written with only its key and
      /// reads back with a null value.
      /// </summary>
      private global::AllInfoProto.TimerKind _value = null;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int key
      {
        get { return _key; }
        set { _key = value; }
      }
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public global::AllInfoProto.TimerKind value
      {
        get { return _value; }
        set { _value = value; }
      }
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }

  }

  /// <summary>
  /// The middle level of the timer chain maps an int key to a CountTimer, in the same key/value
  /// entry layout.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TimerKind")]
  public class TimerKind : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<TimerKind.ProtoTimerKindEntry> _ProtoTimerKind = new global::System.Collections.Generic.List<TimerKind.ProtoTimerKindEntry>();
    [global::ProtoBuf.ProtoMember(1, Name=@"ProtoTimerKind", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TimerKind.ProtoTimerKindEntry> ProtoTimerKind
    {
      get { return _ProtoTimerKind; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoTimerKindEntry")]
    public class ProtoTimerKindEntry : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      private int _key = default(int);
      /// <summary>
      /// A null CountTimer here is omitted when written and reads back as null, so code walking the
      /// chain must check it before reading StartTimes.
      /// </summary>
      private global::AllInfoProto.CountTimer _value = null;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int key
      {
        get { return _key; }
        set { _key = value; }
      }
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public global::AllInfoProto.CountTimer value
      {
        get { return _value; }
        set { _value = value; }
      }
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }

  }

  /// <summary>
  /// The last level of the chain maps an int key to a long, so the chain ends at
  /// StartTimesEntry.value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CountTimer")]
  public class CountTimer : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<CountTimer.StartTimesEntry> _StartTimes = new global::System.Collections.Generic.List<CountTimer.StartTimesEntry>();
    [global::ProtoBuf.ProtoMember(1, Name=@"StartTimes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CountTimer.StartTimesEntry> StartTimes
    {
      get { return _StartTimes; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StartTimesEntry")]
    public class StartTimesEntry : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      private int _key = default(int);
      /// <summary>
      /// A long encoded as a varint. A value of 0 is not written, so an entry holding 0 reads back
      /// identical to one whose value was never set.
      /// </summary>
      private long _value = default(long);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int key
      {
        get { return _key; }
        set { _key = value; }
      }
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long value
      {
        get { return _value; }
        set { _value = value; }
      }
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }

  }

  /// <summary>
  /// PropEntry is the container and PropsEntry is the element: each element pairs an int key with a
  /// Prop message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PropEntry")]
  public class PropEntry : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<PropEntry.PropsEntry> _Props = new global::System.Collections.Generic.List<PropEntry.PropsEntry>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Props", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PropEntry.PropsEntry> Props
    {
      get { return _Props; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PropsEntry")]
    public class PropsEntry : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      private int _key = default(int);
      /// <summary>
      /// Defaults to null like the other message-valued entries; the key is written whether or not
      /// a Prop is present.
      /// </summary>
      private Prop _value = null;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int key
      {
        get { return _key; }
        set { _key = value; }
      }
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public Prop value
      {
        get { return _value; }
        set { _value = value; }
      }
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }

  }

}

#pragma warning restore CS1591, CS0612
