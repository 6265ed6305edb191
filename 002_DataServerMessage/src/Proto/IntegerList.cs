/*
 * Wraps a list of ints as a protobuf-net message, so that a whole list can travel as one value.
 * Values go out in list order under field 1 and are read back in that order.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Proto
{
  /// <summary>
  /// A list of ints, written one header per value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IntegerList")]
  public class IntegerList : global::ProtoBuf.IExtensible
  {
    public IntegerList() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Read-only and created here, so the list is never null; deserializing appends to it rather
    /// than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _integers = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"integers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> integers
    {
      get { return _integers; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
