/*
 * Pooled, growable byte buffer with separate read and write positions that reads and writes ints
 * big-endian. GetFromPool reuses a disposed buffer when one is pooled, and the write methods grow
 * the array as needed. The read methods check against the write position. Dispose rewinds both
 * positions and pushes the buffer back into a pool that all threads share under a lock.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 池化的字节缓冲，读写下标分开，整数按大端（与服务器Netty的ByteBuf一致）。
/// </summary>
public class ByteBuffer : IDisposable
{
    private static readonly Stack<ByteBuffer> pool = new Stack<ByteBuffer>();

    private byte[] buf;
    private int readerIndex;
    private int writerIndex;

    private ByteBuffer(int capacity)
    {
        buf = new byte[capacity];
    }

    /// <summary>
    /// Capacity is only a minimum: a pooled buffer keeps its larger array, and its old bytes are
    /// not cleared because Dispose only resets the indices.
    /// </summary>
    public static ByteBuffer GetFromPool(int capacity)
    {
        ByteBuffer buffer = null;
        lock (pool)
        {
            if (pool.Count > 0)
            {
                buffer = pool.Pop();
            }
        }
        if (buffer == null)
        {
            return new ByteBuffer(capacity);
        }
        if (buffer.buf.Length < capacity)
        {
            buffer.buf = new byte[capacity];
        }
        return buffer;
    }

    public int ReadableBytes()
    {
        return writerIndex - readerIndex;
    }

    public void WriteInt(int value)
    {
        EnsureWritable(4);
        buf[writerIndex++] = (byte)(value >> 24);
        buf[writerIndex++] = (byte)(value >> 16);
        buf[writerIndex++] = (byte)(value >> 8);
        buf[writerIndex++] = (byte)value;
    }

    public void WriteBytes(byte[] bytes)
    {
        EnsureWritable(bytes.Length);
        Buffer.BlockCopy(bytes, 0, buf, writerIndex, bytes.Length);
        writerIndex += bytes.Length;
    }

    public int ReadInt()
    {
        CheckReadable(4);
        // Example: bytes FF FF FF FE read back as -2, because the top byte shifted left by 24 sets
        // the sign bit.
        int value = (buf[readerIndex] << 24) | (buf[readerIndex + 1] << 16) | (buf[readerIndex + 2] << 8) | buf[readerIndex + 3];
        readerIndex += 4;
        return value;
    }

    public void ReadBytes(byte[] dst, int dstIndex, int length)
    {
        CheckReadable(length);
        Buffer.BlockCopy(buf, readerIndex, dst, dstIndex, length);
        readerIndex += length;
    }

    /// <summary>
    /// 清空并放回池中
    /// </summary>
    public void Dispose()
    {
        readerIndex = 0;
        writerIndex = 0;
        lock (pool)
        {
            pool.Push(this);
        }
    }

    private void EnsureWritable(int length)
    {
        if (writerIndex + length > buf.Length)
        {
            // Example: an 8-byte array with writerIndex 6 that needs 4 more grows to max(16, 10) =
            // 16; all bytes up to writerIndex, including ones already read, are kept.
            byte[] bigger = new byte[Math.Max(buf.Length * 2, writerIndex + length)];
            Buffer.BlockCopy(buf, 0, bigger, 0, writerIndex);
            buf = bigger;
        }
    }

    private void CheckReadable(int length)
    {
        if (length < 0 || readerIndex + length > writerIndex)
        {
            throw new IndexOutOfRangeException("readerIndex(" + readerIndex + ") + length(" + length + ") exceeds writerIndex(" + writerIndex + ")");
        }
    }
}
