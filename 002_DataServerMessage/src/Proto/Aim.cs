/*
 * Carries an opaque byte payload, AimStart, and an int, AimLineParam, as a protobuf-net message;
 * UpdateInfo holds one as AimState. Each member is left off the wire when it equals its default,
 * so a null AimStart or an AimLineParam of 0 writes nothing.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Aim")]
  public partial class Aim : global::ProtoBuf.IExtensible
  {

    public Aim() {}


    private global::ProtoBuf.IExtension extensionObject;
    private byte[] _AimStart = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"AimStart", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] AimStart
    {
      get { return _AimStart; }
      set { _AimStart = value; }
    }
    private int _AimLineParam = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"AimLineParam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int AimLineParam
    {
      get { return _AimLineParam; }
      set { _AimLineParam = value; }
    }
    /// <summary>
    /// Keeps fields with tags this class does not declare in extensionObject, creating it only when
    /// createIfMissing is true, so re-serializing an Aim does not drop them.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
