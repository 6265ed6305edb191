using System;
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using Proto;

public class ProtobufHelper
{
	private static ProtobufHelper _Instance;
	private ProtobufHelper()
	{

	}
	public static ProtobufHelper Instance {
		get { 
			if (_Instance==null) {
				_Instance = new ProtobufHelper();
			}
			return _Instance;
		}
	}
	/// <summary>
	/// Copies the whole stream into an exactly sized array. Types the precompiled model does not
	/// hold (this part's own contracts) go through protobuf-net's attribute model.
	/// </summary>
	public byte[] Serialize(object obj)
	{
		byte[] bytes=null;

		using (MemoryStream ms = new MemoryStream ())
		{
				(Serializer.CanSerializeContractType(obj.GetType()) ? Serializer : (TypeModel)RuntimeTypeModel.Default).Serialize(ms, obj);
				ms.Position = 0;
				int length = (int)ms.Length;
				bytes = new byte[length];
				ms.Read(bytes, 0, length);
			}
		return bytes;
	}
	public T DeSerialize<T>(byte[] bys)
	{
		T t = default(T);

		Type type = typeof (T);
		ProtobufSerializerse serializer = new ProtobufSerializerse();
		using (MemoryStream ms = new MemoryStream (bys))
		{
						// Any failure is swallowed and default(T) returned, so callers must treat
						// null or zero as a failed decode.
						try
			{
				t =(T) (serializer.CanSerializeContractType(type) ? serializer : (TypeModel)RuntimeTypeModel.Default).Deserialize(ms, null, type);

			}catch(Exception)
			{

			}
			return t;
		}
	}
    private static ProtobufSerializerse Serializer = new ProtobufSerializerse();
}
