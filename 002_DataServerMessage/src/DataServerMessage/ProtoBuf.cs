/*
 * Defines protobuf-net message contracts for player progress records (energy, technology tables,
 * titles, achievements, towers, heroes, owned roles), server directory and status records, and
 * request/response envelopes. The classes only hold data; each member carries an explicit field
 * number, so the wire layout depends on those numbers and data formats, not on member names or
 * declaration order. Dictionary-like data is modelled as lists of key/value entry classes.
 * Envelope types pair an enum code with a raw byte payload that is written and read untouched.
 * Every class implements IExtensible and keeps a private extension slot, so fields unknown to this
 * contract survive a read-then-write round trip.
 */
using global::System;
using global::ProtoBuf;
using global::System.Collections.Generic;

namespace DataServerMessage
{
/// <summary>
/// PVEMessage holds three int values plus a technology table; the table goes on the wire as
/// repeated ProtoTechnologysEntry messages under field 2, one per list item.
/// </summary>
[global::System.Serializable]
[global::ProtoBuf.ProtoContract(Name=@"PVEMessage")]
public class PVEMessage : global::ProtoBuf.IExtensible
{
  /// <summary>
  /// Holds fields the reader did not recognise; Extensible.GetExtensionObject creates it lazily
  /// only when asked with createIfMissing true, so it stays null for messages that never carried
  /// unknown data.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  
  /// <summary>
  /// With IsRequired false and a DefaultValue of 0, protobuf-net skips this member when it is 0,
  /// and an absent field leaves the initializer's 0, so 0 and "not sent" cannot be told apart.
  /// TwosComplement writes a plain varint: 300 goes out as 08 AC 02 (tag for field 1, then two
  /// value bytes), while any negative value costs ten value bytes.
  /// </summary>
  private int _ProtoEngery = default(int);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ProtoEngery", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int ProtoEngery
  {
    get { return _ProtoEngery; }
    set { _ProtoEngery = value; }
  }
  /// <summary>
  /// Readonly and get-only, so protobuf-net fills the existing list on read instead of replacing
  /// it; deserializing into an instance that already has entries appends to them. Nothing checks
  /// for repeated keys, so two entries with key 5 both stay in the list and a caller turning it
  /// into a dictionary must decide which wins.
  /// </summary>
  private readonly global::System.Collections.Generic.List<PVEMessage.ProtoTechnologysEntry> _ProtoTechnologys = new global::System.Collections.Generic.List<PVEMessage.ProtoTechnologysEntry>();
  [global::ProtoBuf.ProtoMember(2, Name=@"ProtoTechnologys", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<PVEMessage.ProtoTechnologysEntry> ProtoTechnologys
  {
    get { return _ProtoTechnologys; }
  }
    
  /// <summary>
  /// Same omit-on-zero rule as ProtoEngery; field number 3 is what identifies it on the wire, so
  /// renaming the property is harmless but changing the number breaks peers that still use 3.
  /// </summary>
  private int _ProtoTarget_Level = default(int);
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ProtoTarget_Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int ProtoTarget_Level
  {
    get { return _ProtoTarget_Level; }
    set { _ProtoTarget_Level = value; }
  }
  /// <summary>
  /// Field 4; nothing here ties it to ProtoEngery, so any bound between the two must be enforced by
  /// whoever fills the message.
  /// </summary>
  private int _ProtoMax_Engery = default(int);
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ProtoMax_Engery", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int ProtoMax_Engery
  {
    get { return _ProtoMax_Engery; }
    set { _ProtoMax_Engery = value; }
  }
  /// <summary>
  /// One key/value pair of the technology table; key as field 1 and value as field 2 is the same
  /// layout protobuf uses for map entries.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"ProtoTechnologysEntry")]
  public class ProtoTechnologysEntry : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// A key of 0 is not written because it equals the default, yet it reads back as 0, so 0 still
    /// works as a key.
    /// </summary>
    private int _key = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int key
    {
      get { return _key; }
      set { _key = value; }
    }
    /// <summary>
    /// Nested message; a null value writes no field 2, and reading such an entry leaves value null,
    /// so consumers must check before walking into Technology.ProtoTechnology.
    /// </summary>
    private Technology _value = default(Technology);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Technology))]
    public Technology value
    {
      get { return _value; }
      set { _value = value; }
    }
    /// <summary>
    /// Explicit interface implementation, so the extension slot is reachable only through
    /// IExtensible and not through the entry's public members.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  
  }
  
  /// <summary>
  /// Same delegation as in the entry class but over PVEMessage's own slot; unknown fields of the
  /// outer message and of each entry are kept apart.
  /// </summary>
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

}

/// <summary>
/// Technology is itself an int-to-int table stored as a list of entries; it is the value side of
/// PVEMessage's technology table, giving a two-level table.
/// </summary>
[global::System.Serializable]
[global::ProtoBuf.ProtoContract(Name=@"Technology")]
public class Technology : global::ProtoBuf.IExtensible
{
  private global::ProtoBuf.IExtension extensionObject;
  
  /// <summary>
  /// Like the other get-only lists it starts empty, appends on read and keeps duplicate keys.
  /// </summary>
  private readonly global::System.Collections.Generic.List<Technology.ProtoTechnologyEntry> _ProtoTechnology = new global::System.Collections.Generic.List<Technology.ProtoTechnologyEntry>();
  [global::ProtoBuf.ProtoMember(1, Name=@"ProtoTechnology", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<Technology.ProtoTechnologyEntry> ProtoTechnology
  {
    get { return _ProtoTechnology; }
  }
  
  /// <summary>
  /// Entry of the inner table; unlike PVEMessage's entry, its value is a plain int rather than a
  /// nested message.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"ProtoTechnologyEntry")]
  public class ProtoTechnologyEntry : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    private int _key = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int key
    {
      get { return _key; }
      set { _key = value; }
    }
    /// <summary>
    /// Both key and value are varints with zero omitted: an entry with key 2 and value 0 is written
    /// as just 08 02 and reads back with value 0.
    /// </summary>
    private int _value = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value
    {
      get { return _value; }
      set { _value = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  
  }
  
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

}

/// <summary>
/// Title pairs a list of title ids with an int flag.
/// </summary>
[global::System.Serializable]
[global::ProtoBuf.ProtoContract(Name=@"Title")]
public class Title : global::ProtoBuf.IExtensible
{
  private global::ProtoBuf.IExtension extensionObject;
  
  /// <summary>
  /// Not packed, so each id gets its own tag: [1, 2] becomes 08 01 08 02, four bytes.
  /// </summary>
  private readonly global::System.Collections.Generic.List<int> _Prototitle = new global::System.Collections.Generic.List<int>();
  [global::ProtoBuf.ProtoMember(1, Name=@"Prototitle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public global::System.Collections.Generic.List<int> Prototitle
  {
    get { return _Prototitle; }
  }

  /// <summary>
  /// Typed as int rather than bool; any nonzero value is sent, while 0 is omitted and reads back as
  /// 0. Nothing here restricts it to 0 and 1.
  /// </summary>
  private int _ProtoisRandom = default(int);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ProtoisRandom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int ProtoisRandom
  {
    get { return _ProtoisRandom; }
    set { _ProtoisRandom = value; }
  }
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/// <summary>
/// PlayerOwn maps int keys to RoleInfo messages using the same entry-list layout as the technology
/// table.
/// </summary>
[global::System.Serializable]
[global::ProtoBuf.ProtoContract(Name=@"PlayerOwn")]
public class PlayerOwn : global::ProtoBuf.IExtensible
{
  private global::ProtoBuf.IExtension extensionObject;
  
  private readonly global::System.Collections.Generic.List<PlayerOwn.ProtoOwnEntry> _ProtoOwn = new global::System.Collections.Generic.List<PlayerOwn.ProtoOwnEntry>();
  [global::ProtoBuf.ProtoMember(1, Name=@"ProtoOwn", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<PlayerOwn.ProtoOwnEntry> ProtoOwn
  {
    get { return _ProtoOwn; }
  }
  
  /// <summary>
  /// Key is field 1 and value field 2, matching the other entry classes, so the same handling code
  /// pattern applies.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"ProtoOwnEntry")]
  public class ProtoOwnEntry : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    private int _key = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int key
    {
      get { return _key; }
      set { _key = value; }
    }
    /// <summary>
    /// A null RoleInfo is simply not written; the entry then carries only its key and reads back
    /// with value null.
    /// </summary>
    private RoleInfo _value = default(RoleInfo);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(RoleInfo))]
    public RoleInfo value
    {
      get { return _value; }
      set { _value = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  
  }
  
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

}
/// <summary>
/// Unlocked_Achievements holds achievement ids as one packed repeated field.
/// </summary>
[global::System.Serializable]
[global::ProtoBuf.ProtoContract(Name=@"Unlocked_Achievements")]
public class Unlocked_Achievements : global::ProtoBuf.IExtensible
{
  private global::ProtoBuf.IExtension extensionObject;
  
    /// <summary>
    /// Packed writes a single length-delimited block: [1, 2, 3] becomes 0A 03 01 02 03, five bytes,
    /// instead of six for the unpacked 08 01 08 02 08 03.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _ProtoAchieve = new global::System.Collections.Generic.List<int>();
  [global::ProtoBuf.ProtoMember(1, Name=@"ProtoAchieve", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
  public global::System.Collections.Generic.List<int> ProtoAchieve
  {
    get { return _ProtoAchieve; }
  }
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
/// <summary>
/// Same packed int-list shape as Unlocked_Achievements, under its own contract name.
/// </summary>
[global::System.Serializable]
[global::ProtoBuf.ProtoContract(Name=@"Unlocked_Towers")]
public class Unlocked_Towers : global::ProtoBuf.IExtensible
{
  private global::ProtoBuf.IExtension extensionObject;
  
    /// <summary>
    /// Order is kept as the list holds it; duplicate ids are neither removed nor rejected.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _ProtoTowers = new global::System.Collections.Generic.List<int>();
  [global::ProtoBuf.ProtoMember(1, Name=@"ProtoTowers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
  public global::System.Collections.Generic.List<int> ProtoTowers
  {
    get { return _ProtoTowers; }
  }
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
/// <summary>
/// Last30usedHero holds a list of HeroType enum values.
/// </summary>
[global::System.Serializable]
[global::ProtoBuf.ProtoContract(Name=@"Last30usedHero")]
public class Last30usedHero : global::ProtoBuf.IExtensible
{
  private global::ProtoBuf.IExtension extensionObject;
  
    /// <summary>
    /// Each enum value goes out as its integer value with its own tag, since the list is not
    /// packed. Nothing here caps the list length; keeping it to a fixed size is up to the code that
    /// fills it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<HeroType> _ProtoList = new global::System.Collections.Generic.List<HeroType>();
  [global::ProtoBuf.ProtoMember(1, Name=@"ProtoList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public global::System.Collections.Generic.List<HeroType> ProtoList
  {
    get { return _ProtoList; }
  }
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
/// <summary>
/// Packed title ids, laid out like Unlocked_Achievements and unlike Title.Prototitle, which writes
/// one tag per id.
/// </summary>
[global::System.Serializable]
[global::ProtoBuf.ProtoContract(Name=@"Unlocked_Title")]
public class Unlocked_Title : global::ProtoBuf.IExtensible
{
  private global::ProtoBuf.IExtension extensionObject;
  
    private readonly global::System.Collections.Generic.List<int> _ProtoTitles = new global::System.Collections.Generic.List<int>();
  [global::ProtoBuf.ProtoMember(1, Name=@"ProtoTitles", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
  public global::System.Collections.Generic.List<int> ProtoTitles
  {
    get { return _ProtoTitles; }
  }
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
/// <summary>
/// RegisterResponse carries a result code plus two strings.
/// </summary>
[global::System.Serializable]
[global::ProtoBuf.ProtoContract(Name=@"RegisterResponse")]
public class RegisterResponse : global::ProtoBuf.IExtensible
{
  private global::ProtoBuf.IExtension extensionObject;
  
  /// <summary>
  /// The field initializer and DefaultValue agree on REGISTER_NOTHING, so that value is never
  /// written and an absent field reads back as REGISTER_NOTHING; changing only one of them makes
  /// the skipped value differ from the value an absent field reads back as.
  /// </summary>
  private RegisterCode _RegisterResponseCode = RegisterCode.REGISTER_NOTHING;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"RegisterResponseCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(RegisterCode.REGISTER_NOTHING)]
  public RegisterCode RegisterResponseCode
  {
    get { return _RegisterResponseCode; }
    set { _RegisterResponseCode = value; }
  }
  /// <summary>
  /// The empty string is the default, so "" is not sent and reads back as "".
  /// </summary>
  private string _OnlyCode = "";
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"OnlyCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string OnlyCode
  {
    get { return _OnlyCode; }
    set { _OnlyCode = value; }
  }
  private string _LastLoginServer = "";
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"LastLoginServer", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string LastLoginServer
  {
    get { return _LastLoginServer; }
    set { _LastLoginServer = value; }
  }
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

}

/// <summary>
/// GetServerResponse pairs a status code with a byte payload.
/// </summary>
[global::System.Serializable]
[global::ProtoBuf.ProtoContract(Name=@"GetServerResponse")]
public class GetServerResponse : global::ProtoBuf.IExtensible
{
  private global::ProtoBuf.IExtension extensionObject;
  
  /// <summary>
  /// NOTHING_RESPONSE is both initializer and DefaultValue, so it is skipped on write and is what a
  /// missing field decodes to.
  /// </summary>
  private GetServerResponseCode _GetServerResponseCode = GetServerResponseCode.NOTHING_RESPONSE;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"GetServerResponseCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(GetServerResponseCode.NOTHING_RESPONSE)]
  public GetServerResponseCode GetServerResponseCode
  {
    get { return _GetServerResponseCode; }
    set { _GetServerResponseCode = value; }
  }
  /// <summary>
  /// The array passes through unchanged as a length-delimited field; null is not written and reads
  /// back as null, so callers must check before parsing it.
  /// </summary>
  private byte[] _GetServerResponsebys = default(byte[]);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"GetServerResponsebys", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(default(byte[]))]
  public byte[] GetServerResponsebys
  {
    get { return _GetServerResponsebys; }
    set { _GetServerResponsebys = value; }
  }
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
/// <summary>
/// DataServerMap maps string keys to DataServer records as a list of entries.
/// </summary>
[global::System.Serializable]
[global::ProtoBuf.ProtoContract(Name=@"DataServerMap")]
public class DataServerMap : global::ProtoBuf.IExtensible
{
  private global::ProtoBuf.IExtension extensionObject;
  
  private readonly global::System.Collections.Generic.List<DataServerMap.DatasEntry> _Datas = new global::System.Collections.Generic.List<DataServerMap.DatasEntry>();
  [global::ProtoBuf.ProtoMember(1, Name=@"Datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<DataServerMap.DatasEntry> Datas
  {
    get { return _Datas; }
  }
  
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"DatasEntry")]
  public class DatasEntry : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// An empty key is not written but reads back as "", so it still works as a key; lookup by key
    /// is left to the caller.
    /// </summary>
    private string _key = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string key
    {
      get { return _key; }
      set { _key = value; }
    }
    /// <summary>
    /// Null DataServer values are not written and read back as null.
    /// </summary>
    private DataServer _value = default(DataServer);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(DataServer))]
    public DataServer value
    {
      get { return _value; }
      set { _value = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  
  }
  
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

}

/// <summary>
/// DataServer describes one server: name, address, port, state and two flags.
/// </summary>
[global::System.Serializable]
[global::ProtoBuf.ProtoContract(Name=@"DataServer")]
public class DataServer : global::ProtoBuf.IExtensible
{
  private global::ProtoBuf.IExtension extensionObject;
  
  private string _Name = "";
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string Name
  {
    get { return _Name; }
    set { _Name = value; }
  }
  private string _IP = "";
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"IP", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string IP
  {
    get { return _IP; }
    set { _IP = value; }
  }
  /// <summary>
  /// Int port with zero omitted; nothing here range-checks it.
  /// </summary>
  private int _Port = default(int);
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int Port
  {
    get { return _Port; }
    set { _Port = value; }
  }
  /// <summary>
  /// Initializer and DefaultValue both use NowState.Normal, so Normal is never written and a
  /// missing field reads as Normal.
  /// </summary>
  private NowState _State = NowState.Normal;
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(NowState.Normal)]
  public NowState State
  {
    get { return _State; }
    set { _State = value; }
  }
  /// <summary>
  /// false is the default and is not sent; only true ever appears on the wire, and the same holds
  /// for IsNew.
  /// </summary>
  private bool _IsPush = default(bool);
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"IsPush", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(default(bool))]
  public bool IsPush
  {
    get { return _IsPush; }
    set { _IsPush = value; }
  }
  private bool _IsNew = default(bool);
  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"IsNew", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(default(bool))]
  public bool IsNew
  {
    get { return _IsNew; }
    set { _IsNew = value; }
  }
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

}

/// <summary>
/// Request pairs a RequestCode with a raw byte body; nothing here links particular codes to
/// particular body types.
/// </summary>
[global::System.Serializable]
[global::ProtoBuf.ProtoContract(Name=@"Request")]
public class Request : global::ProtoBuf.IExtensible
{
  private global::ProtoBuf.IExtension extensionObject;
  
  /// <summary>
  /// RequestCode.Default is omitted on write and is what an absent field reads back as.
  /// </summary>
  private RequestCode _RequestCode = RequestCode.Default;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"RequestCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(RequestCode.Default)]
  public RequestCode RequestCode
  {
    get { return _RequestCode; }
    set { _RequestCode = value; }
  }
  /// <summary>
  /// A null body writes no field 2 and reads back as null; a non-null array is copied onto the wire
  /// byte for byte.
  /// </summary>
  private byte[] _Requestbys = default(byte[]);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Requestbys", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(default(byte[]))]
  public byte[] Requestbys
  {
    get { return _Requestbys; }
    set { _Requestbys = value; }
  }
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/// <summary>
/// Response has the same code-plus-bytes shape as Request, with RESPONSE_Default as the skipped and
/// absent value.
/// </summary>
[global::System.Serializable]
[global::ProtoBuf.ProtoContract(Name=@"Response")]
public class Response : global::ProtoBuf.IExtensible
{
  private global::ProtoBuf.IExtension extensionObject;
  
  private ResponseCode _ResponseCode = ResponseCode.RESPONSE_Default;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ResponseCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(ResponseCode.RESPONSE_Default)]
  public ResponseCode ResponseCode
  {
    get { return _ResponseCode; }
    set { _ResponseCode = value; }
  }
  /// <summary>
  /// Null payload is not written and reads back as null.
  /// </summary>
  private byte[] _Responsebys = default(byte[]);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Responsebys", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(default(byte[]))]
  public byte[] Responsebys
  {
    get { return _Responsebys; }
    set { _Responsebys = value; }
  }
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

}

/// <summary>
/// LoginResponse follows the same code-plus-bytes shape, with LOGIN_DEFAULT as the skipped and
/// absent value.
/// </summary>
[global::System.Serializable]
[global::ProtoBuf.ProtoContract(Name=@"LoginResponse")]
public class LoginResponse : global::ProtoBuf.IExtensible
{
  private global::ProtoBuf.IExtension extensionObject;
  
  private LoginResponseCode _LoginResponseCode = LoginResponseCode.LOGIN_DEFAULT;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"LoginResponseCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(LoginResponseCode.LOGIN_DEFAULT)]
  public LoginResponseCode LoginResponseCode
  {
    get { return _LoginResponseCode; }
    set { _LoginResponseCode = value; }
  }
  /// <summary>
  /// As with the other envelopes, callers must handle a null payload before decoding it.
  /// </summary>
  private byte[] _LoginResponsebys = default(byte[]);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"LoginResponsebys", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(default(byte[]))]
  public byte[] LoginResponsebys
  {
    get { return _LoginResponsebys; }
    set { _LoginResponsebys = value; }
  }
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

}

/// <summary>
/// ServerInfo is a name and address record with a state and an int sign value.
/// </summary>
[global::System.Serializable]
[global::ProtoBuf.ProtoContract(Name=@"ServerInfo")]
public class ServerInfo : global::ProtoBuf.IExtensible
{
  private global::ProtoBuf.IExtension extensionObject;
  
  private string _Name = "";
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string Name
  {
    get { return _Name; }
    set { _Name = value; }
  }
  private string _Ip = "";
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string Ip
  {
    get { return _Ip; }
    set { _Ip = value; }
  }
  /// <summary>
  /// Port here is a string, unlike DataServer.Port, which is an int, so copying between the two
  /// needs a conversion; the default "" is not written.
  /// </summary>
  private string _Port = "";
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Port", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string Port
  {
    get { return _Port; }
    set { _Port = value; }
  }
  private NowState _State = NowState.Normal;
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(NowState.Normal)]
  public NowState State
  {
    get { return _State; }
    set { _State = value; }
  }
  /// <summary>
  /// Zero is omitted on write and is what an absent field reads back as.
  /// </summary>
  private int _ServerSign = default(int);
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ServerSign", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int ServerSign
  {
    get { return _ServerSign; }
    set { _ServerSign = value; }
  }
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

}

/// <summary>
/// ServerState carries four int metrics plus an optional nested ServerInfo.
/// </summary>
[global::System.Serializable]
[global::ProtoBuf.ProtoContract(Name=@"ServerState")]
public class ServerState : global::ProtoBuf.IExtensible
{
  private global::ProtoBuf.IExtension extensionObject;
  
  /// <summary>
  /// Each metric is a varint with zero omitted, so a metric that is 0 cannot be told apart from one
  /// never set.
  /// </summary>
  private int _FreeCPU = default(int);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"FreeCPU", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int FreeCPU
  {
    get { return _FreeCPU; }
    set { _FreeCPU = value; }
  }
  private int _FreeMemory = default(int);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FreeMemory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int FreeMemory
  {
    get { return _FreeMemory; }
    set { _FreeMemory = value; }
  }
  private int _FreeDisk = default(int);
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"FreeDisk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int FreeDisk
  {
    get { return _FreeDisk; }
    set { _FreeDisk = value; }
  }
  private int _NetWork = default(int);
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"NetWork", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int NetWork
  {
    get { return _NetWork; }
    set { _NetWork = value; }
  }
  /// <summary>
  /// Nested message defaulting to null; when null nothing is written and a reader gets null, so
  /// consumers must check before reading Info's members.
  /// </summary>
  private ServerInfo _Info = null;
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Info", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue((string)null)]
  public ServerInfo Info
  {
    get { return _Info; }
    set { _Info = value; }
  }
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

}

/// <summary>
/// ServerInfos holds two independent string lists.
/// </summary>
[global::System.Serializable]
[global::ProtoBuf.ProtoContract(Name=@"ServerInfos")]
public class ServerInfos : global::ProtoBuf.IExtensible
{
  private global::ProtoBuf.IExtension extensionObject;
  
    /// <summary>
    /// Each string is written as its own length-delimited field 1; order is kept and duplicates are
    /// not removed.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _MatchServers = new global::System.Collections.Generic.List<string>();
  [global::ProtoBuf.ProtoMember(1, Name=@"MatchServers", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<string> MatchServers
  {
    get { return _MatchServers; }
  }

    /// <summary>
    /// Field 2 with the same layout; the two lists are independent and need not have the same
    /// length.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _DataServers = new global::System.Collections.Generic.List<string>();
  [global::ProtoBuf.ProtoMember(2, Name=@"DataServers", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<string> DataServers
  {
    get { return _DataServers; }
  }
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}
