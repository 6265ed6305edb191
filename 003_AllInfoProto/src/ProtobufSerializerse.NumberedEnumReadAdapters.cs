/*
 * Each static method adapts an object-typed read call to a typed enum read. It unboxes the
 * incoming value to one enum type, passes it with the reader to the matching Read overload, and
 * returns the result boxed as object. Warning 1591, about missing XML documentation, is suppressed
 * here.
 */
#pragma warning disable 1591
public sealed partial class ProtobufSerializerse : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// A null value is replaced by default, the enum's zero value, so the typed Read overload
	/// always receives a value.
	/// </summary>
	internal static object  _133(object value, ProtoBuf.ProtoReader reader) { return value != null?Read((global::DataServerMessage.TechnologyCode)value, reader):Read(default(global::DataServerMessage.TechnologyCode), reader); }
	internal static object  _135(object value, ProtoBuf.ProtoReader reader) { return value != null?Read((global::DataServerMessage.TimerRequestCode)value, reader):Read(default(global::DataServerMessage.TimerRequestCode), reader); }
	internal static object  _138(object value, ProtoBuf.ProtoReader reader) { return value != null?Read((global::DataServerMessage.Type)value, reader):Read(default(global::DataServerMessage.Type), reader); }
	internal static object  _144(object value, ProtoBuf.ProtoReader reader) { return value != null?Read((global::DataServerMessage.UpWay)value, reader):Read(default(global::DataServerMessage.UpWay), reader); }
	internal static object  _147(object value, ProtoBuf.ProtoReader reader) { return value != null?Read((global::DataServerMessage.WeaponRequestCode)value, reader):Read(default(global::DataServerMessage.WeaponRequestCode), reader); }
}
#pragma warning restore 1591
