// Stand-in for the servers' message coding: protobuf through 003's precompiled model, gzip, 4-byte big-endian frames.
using System.IO;
using System.IO.Compression;

namespace GameServer
{
    public static class Wire
    {
        static readonly ProtobufSerializerse Model = new ProtobufSerializerse();

        public static byte[] Serialize(object message)
        {
            using (var ms = new MemoryStream())
            {
                Model.Serialize(ms, message);
                return ms.ToArray();
            }
        }

        public static T Deserialize<T>(byte[] bytes)
        {
            using (var ms = new MemoryStream(bytes ?? new byte[0]))
                return (T)Model.Deserialize(ms, null, typeof(T));
        }

        public static byte[] Gzip(byte[] bytes)
        {
            using (var ms = new MemoryStream())
            {
                using (var gz = new GZipStream(ms, CompressionMode.Compress)) gz.Write(bytes, 0, bytes.Length);
                return ms.ToArray();
            }
        }

        public static byte[] Gunzip(byte[] bytes)
        {
            using (var gz = new GZipStream(new MemoryStream(bytes), CompressionMode.Decompress))
            using (var ms = new MemoryStream())
            {
                gz.CopyTo(ms);
                return ms.ToArray();
            }
        }

        public static byte[] Frame(byte[] body)
        {
            var frame = new byte[body.Length + 4];
            frame[0] = (byte)(body.Length >> 24);
            frame[1] = (byte)(body.Length >> 16);
            frame[2] = (byte)(body.Length >> 8);
            frame[3] = (byte)body.Length;
            body.CopyTo(frame, 4);
            return frame;
        }
    }
}
