/*
 * Defines the protobuf-net messages that servers exchange with each other: a lock record tying a
 * player's data to a room, heartbeat load reports carrying a list of match servers, the lists of
 * match and data server addresses, and battle settlements with one record per side. Messages nest
 * only by reference: Heartbeat holds MatchSegment entries, and Settlement holds two
 * SingleSettlement records, each of which may hold a HeroDic. Every scalar equal to its default is
 * left off the wire and read back as that default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace S2S
{
  /// <summary>
  /// Lock of a player's data while a battle room holds it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DataLockInfo")]
  public class DataLockInfo : global::ProtoBuf.IExtensible
  {
    public DataLockInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Sent as a varint; a value of 0 is not written, so a lock with Onlycode 0 looks the same on
    /// the wire as one with no Onlycode.
    /// </summary>
    private long _Onlycode = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Onlycode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long Onlycode
    {
      get { return _Onlycode; }
      set { _Onlycode = value; }
    }
    private int _Port = default(int);
    /// <summary>
    /// Port and RoomID follow the same rule: 0 is skipped, and any negative value costs ten bytes
    /// under TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Port
    {
      get { return _Port; }
      set { _Port = value; }
    }
    private int _RoomID = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int RoomID
    {
      get { return _RoomID; }
      set { _RoomID = value; }
    }
    /// <summary>
    /// Holds fields read from the wire that this class has no member for, so they are written back
    /// on the next write; created only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A server's load report, with the match segments it knows.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Heartbeat")]
  public class Heartbeat : global::ProtoBuf.IExtensible
  {
    public Heartbeat() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Load of the reporting server itself, separate from the Load of each entry in ServerList; 0
    /// is not written.
    /// </summary>
    private int _Load = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Load", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Load
    {
      get { return _Load; }
      set { _Load = value; }
    }
    /// <summary>
    /// Each MatchSegment is written as its own field-2 sub-message in list order. An empty list
    /// writes nothing and reads back as an empty list, never null, since the list is created here
    /// and has no setter.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MatchSegment> _ServerList = new global::System.Collections.Generic.List<MatchSegment>();
    [global::ProtoBuf.ProtoMember(2, Name=@"ServerList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MatchSegment> ServerList
    {
      get { return _ServerList; }
    }
    /// <summary>
    /// An empty Name is not written. A null Name is also skipped on write, but the receiver then
    /// sees an empty string rather than null.
    /// </summary>
    private string _Name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// One match server: load, address and name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchSegment")]
  public class MatchSegment : global::ProtoBuf.IExtensible
  {
    public MatchSegment() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Load travels per entry, so each server in Heartbeat.ServerList can report a different value;
    /// 0 is skipped.
    /// </summary>
    private int _Load = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Load", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Load
    {
      get { return _Load; }
      set { _Load = value; }
    }
    /// <summary>
    /// Kept as a string exactly as set; the message does no parsing or checking of the address.
    /// </summary>
    private string _IpAddress = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"IpAddress", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string IpAddress
    {
      get { return _IpAddress; }
      set { _IpAddress = value; }
    }
    private string _Name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Addresses of the match and data servers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ServerInfo")]
  public class ServerInfo : global::ProtoBuf.IExtensible
  {
    public ServerInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Each address is a separate field-1 string, so order is kept and duplicates stay duplicates.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _MatchServers = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"MatchServers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> MatchServers
    {
      get { return _MatchServers; }
    }
    /// <summary>
    /// Uses a different field number from MatchServers, so the two lists never mix on the wire even
    /// though both hold plain strings.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _DataServers = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name=@"DataServers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> DataServers
    {
      get { return _DataServers; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Result of one battle for both sides.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Settlement")]
  public class Settlement : global::ProtoBuf.IExtensible
  {
    public Settlement() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// A null Winner is not written and comes back null; Winner and Loser are independent, so a
    /// message may carry either, both or neither.
    /// </summary>
    private SingleSettlement _Winner = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Winner", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SingleSettlement Winner
    {
      get { return _Winner; }
      set { _Winner = value; }
    }
    private SingleSettlement _Loser = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Loser", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SingleSettlement Loser
    {
      get { return _Loser; }
      set { _Loser = value; }
    }
    /// <summary>
    /// An empty name is not written and reads back as an empty string.
    /// </summary>
    private string _ReplayFileName = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ReplayFileName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ReplayFileName
    {
      get { return _ReplayFileName; }
      set { _ReplayFileName = value; }
    }
    /// <summary>
    /// protobuf-net calls these before writing each member and skips the member when they return
    /// false, so a side is written only while its record is set.
    /// </summary>
    public bool ShouldSerializeWinner() { return _Winner != null; }
    public bool ShouldSerializeLoser() { return _Loser != null; }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// One side's gains from a battle.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SingleSettlement")]
  public class SingleSettlement : global::ProtoBuf.IExtensible
  {
    public SingleSettlement() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Same type and wire form as DataLockInfo.Onlycode; 0 is not written.
    /// </summary>
    private long _Onlycode = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Onlycode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long Onlycode
    {
      get { return _Onlycode; }
      set { _Onlycode = value; }
    }
    /// <summary>
    /// Fame and Coin are plain ints and may be negative; a negative value is sent as a ten-byte
    /// varint.
    /// </summary>
    private int _Fame = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Fame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Fame
    {
      get { return _Fame; }
      set { _Fame = value; }
    }
    private int _Coin = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Coin
    {
      get { return _Coin; }
      set { _Coin = value; }
    }
    /// <summary>
    /// Nested HeroDic sub-message; null is skipped on write and stays null on read.
    /// </summary>
    private global::Proto.HeroDic _Statistic = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Statistic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Proto.HeroDic Statistic
    {
      get { return _Statistic; }
      set { _Statistic = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
