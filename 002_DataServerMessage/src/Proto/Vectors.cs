/*
 * Defines the small protobuf-net messages used for 2D positions, vectors and motion. V2, Vec2 and
 * Vec2_x100 each hold an x and a y under fields 1 and 2. Vel and Vel_x100 group a Speed and an
 * Acceleration of the matching vector type as nested sub-messages. All five keep unknown fields
 * through IExtensible, and none holds shared state or needs any order of calls.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Proto
{
  /// <summary>
  /// A float position; Define.V2 derives from it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"V2")]
  public class V2 : global::ProtoBuf.IExtensible
  {
    public V2() {}

    /// <summary>
    /// Created lazily by GetExtensionObject below; holds fields read from the wire that this class
    /// has no member for.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    private float _x = default(float);
    /// <summary>
    /// A coordinate equal to 0 is not written, so a point at the origin goes out as an empty
    /// message; reading it back still gives 0 for both.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float x
    {
      get { return _x; }
      set { _x = value; }
    }
    private float _y = default(float);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float y
    {
      get { return _y; }
      set { _y = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A float vector.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Vec2")]
  public class Vec2 : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Has the same field numbers and formats as V2, so bytes written from one decode into the
    /// other.
    /// </summary>
    public Vec2() {}

    private global::ProtoBuf.IExtension extensionObject;
    private float _x = default(float);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float x
    {
      get { return _x; }
      set { _x = value; }
    }
    private float _y = default(float);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float y
    {
      get { return _y; }
      set { _y = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A vector in hundredths, as ints.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Vec2_x100")]
  public class Vec2_x100 : global::ProtoBuf.IExtensible
  {
    public Vec2_x100() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Ints are sent as varints: 250, standing for 2.5 in hundredths, takes two bytes, while any
    /// negative value takes ten because TwosComplement sign-extends it to 64 bits.
    /// </summary>
    private int _x = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }
    private int _y = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int y
    {
      get { return _y; }
      set { _y = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Speed and acceleration as float vectors; null ones are not sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Vel")]
  public class Vel : global::ProtoBuf.IExtensible
  {
    public Vel() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// A null Speed is skipped on write, and a message without field 1 leaves it null, so a reader
    /// must check for null before using it.
    /// </summary>
    private Vec2 _Speed = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Speed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Vec2 Speed
    {
      get { return _Speed; }
      set { _Speed = value; }
    }
    /// <summary>
    /// Same rule as Speed: null means no acceleration was sent, which differs from a Vec2 of 0,0
    /// that is sent as an empty sub-message.
    /// </summary>
    private Vec2 _Acceleration = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Acceleration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Vec2 Acceleration
    {
      get { return _Acceleration; }
      set { _Acceleration = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Speed and acceleration in hundredths; null ones are not sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Vel_x100")]
  public class Vel_x100 : global::ProtoBuf.IExtensible
  {
    public Vel_x100() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Same null rule as Vel.Speed, with the hundredths ints of Vec2_x100 inside.
    /// </summary>
    private Vec2_x100 _Speed = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Speed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Vec2_x100 Speed
    {
      get { return _Speed; }
      set { _Speed = value; }
    }
    /// <summary>
    /// An acceleration of 0,0 still needs an object here if the reader must see it as present
    /// rather than missing.
    /// </summary>
    private Vec2_x100 _Acceleration = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Acceleration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Vec2_x100 Acceleration
    {
      get { return _Acceleration; }
      set { _Acceleration = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
