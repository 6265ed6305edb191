// Stand-in for Unity.IO.Compression.GZipStream (a port of .NET's GZipStream): hands on to System.IO.Compression.GZipStream.
using System.IO;

namespace Unity.IO.Compression
{
    public class GZipStream : Stream
    {
        readonly System.IO.Compression.GZipStream inner;

        public GZipStream(Stream stream, CompressionMode mode)
        {
            inner = new System.IO.Compression.GZipStream(stream,
                mode == CompressionMode.Compress ? System.IO.Compression.CompressionMode.Compress : System.IO.Compression.CompressionMode.Decompress);
        }

        public Stream BaseStream { get { return inner.BaseStream; } }
        public override bool CanRead { get { return inner.CanRead; } }
        public override bool CanWrite { get { return inner.CanWrite; } }
        public override bool CanSeek { get { return false; } }
        public override long Length { get { return inner.Length; } }
        public override long Position { get { return inner.Position; } set { inner.Position = value; } }

        public override int Read(byte[] array, int offset, int count) { return inner.Read(array, offset, count); }
        public override void Write(byte[] array, int offset, int count) { inner.Write(array, offset, count); }
        public override void Flush() { inner.Flush(); }
        public override long Seek(long offset, SeekOrigin origin) { return inner.Seek(offset, origin); }
        public override void SetLength(long value) { inner.SetLength(value); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
