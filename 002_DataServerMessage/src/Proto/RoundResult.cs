/*
 * Reports a round outcome as a protobuf-net message with an ID, an isFinal flag and a Winner
 * value. UpdateInfoList carries it as RoundResult, where a non-null value alone makes the list
 * syncable.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoundResult")]
  public partial class RoundResult : global::ProtoBuf.IExtensible
  {

    public RoundResult() {}


    private global::ProtoBuf.IExtension extensionObject;
    private int _ID = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private bool _isFinal = default(bool);
    /// <summary>
    /// A bool with DataFormat.Default is written as a varint; false equals the DefaultValue and is
    /// omitted, so a reader sees false both when it was sent and when it was absent.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "isFinal", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isFinal
    {
      get { return _isFinal; }
      set { _isFinal = value; }
    }
    /// <summary>
    /// Winner is a plain varint, so a negative value takes ten bytes on the wire.
    /// </summary>
    private int _Winner = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"Winner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Winner
    {
      get { return _Winner; }
      set { _Winner = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
