/*
 * Defines two protobuf-net messages, each wrapping one scalar with a companion bool. A containing
 * message holds them by reference, so a null field is simply not written. A wrapper holding 0 and
 * false still goes out as an empty sub-message, so the reader can tell the two apart.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Proto
{
  /// <summary>
  /// <summary>
  /// An int sent as a sub-message, so that a null field stays apart from a value of 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NullInt")]
  public class NullInt : global::ProtoBuf.IExtensible
  {
    public NullInt() {}
    /// <summary>
    /// Sets only the int; Bool keeps false and so is not written.
    /// </summary>
    public NullInt(int i) { _Int = i; }
    public NullInt(int i, bool b) { _Int = i; _Bool = b; }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// A value equal to the DefaultValue below, here 0, is skipped on write and read back as 0, so
    /// an empty wrapper decodes to Int 0 and Bool false.
    /// </summary>
    private int _Int = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Int", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Int
    {
      get { return _Int; }
      set { _Int = value; }
    }
    private bool _Bool = default(bool);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Bool", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool Bool
    {
      get { return _Bool; }
      set { _Bool = value; }
    }
    /// <summary>
    /// Keeps fields met while reading that this class has no member for, so they are written back
    /// out; the store is made only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A float sent as a sub-message, so that a null field stays apart from a value of 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NullFloat")]
  public class NullFloat : global::ProtoBuf.IExtensible
  {
    public NullFloat() {}

    private global::ProtoBuf.IExtension extensionObject;
    private float _Float = default(float);
    /// <summary>
    /// FixedSize writes the float as four raw bytes, the only form protobuf has for a float.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Float", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float Float
    {
      get { return _Float; }
      set { _Float = value; }
    }
    private bool _Bool = default(bool);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Bool", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool Bool
    {
      get { return _Bool; }
      set { _Bool = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
