/*
 * Decodes big-endian network data from a byte array. Integer reads go through BinaryReader, which
 * reads little-endian, and HostToNetworkOrder then swaps the bytes on a little-endian host; floats
 * and doubles are reversed by hand before BitConverter. The variable-length reads look at a marker
 * sbyte first: -127 to 121 is the value itself, and 122, 123 and 124 announce a following sbyte,
 * int16 or int32. Every read advances the same stream position that Seek moves.
 */
using System;
using System.IO;
using System.Text;

namespace com.fentavan.stream
{
    /// <inheritdoc />
    public class NetReaderStream : BaseNetStream
    {
        private BinaryReader reader;


        /// <inheritdoc />
        public NetReaderStream(byte[] buffer) : base(buffer)
        {
            // The reader wraps the base stream, so Seek and GetLength act on the data it reads.
            this.reader = new BinaryReader(stream);
        }

        /// <summary>读取可变长整数</summary>
        /// <returns></returns>
        public int ReadVaryInt()
        {
            sbyte first = this.ReadSByte();
            // Example: bytes 7B 01 2C give marker 123, then int16 0x012C = 300. Markers 125 to 127
            // and -128 return 0 and read nothing more.
            if (first < 122 && first > -128)
            {
                return first;
            }
            else if (first == 122)
            {
                return this.ReadSByte();
            }
            else if (first == 123)
            {
                return this.ReadInt16();
            }
            else if (first == 124)
            {
                return this.ReadInt32();
            }
            else
            {
                return 0;
            }
        }
        
        /// <summary>读取可变数长整形</summary>
        /// <returns></returns>
        public long ReadInt64()
        {
            // Markers up to 124 work as in ReadVaryInt. 125 and 127 read a big-endian double and
            // 126 reads a float, each truncated toward zero. -128, the only value left, reads a
            // big-endian int64.
            sbyte first = this.ReadSByte();
            if (first < 122 && first > -128)
            {
                return first;
            }
            else if (first == 122)
            {
                return this.ReadSByte();
            }
            else if (first == 123)
            {
                return this.ReadInt16();
            }
            else if (first == 124)
            {
                return this.ReadInt32();
            }
            else if (first == 125)
            {
                return (long)this.ReadDouble();
            }
            else if (first == 126)
            {
                return (long)this.ReadFloat();
            }
            else if (first == 127)
            {
                return (long)this.ReadDouble();
            }
            else
            {
                return System.Net.IPAddress.HostToNetworkOrder(this.reader.ReadInt64());
            }
        }
        
        /// <summary>读取整形</summary>
        /// <returns></returns>
        public int ReadInt32()
        {
            // Example on a little-endian host: bytes 00 00 01 00 are read as 65536, and the swap
            // turns that into 256, the big-endian value.
            return System.Net.IPAddress.HostToNetworkOrder(this.reader.ReadInt32());
        }
        
        /// <summary>读取短整形</summary>
        /// <returns></returns>
        public short ReadInt16()
        {
            return System.Net.IPAddress.HostToNetworkOrder(this.reader.ReadInt16());
        }

        /// <summary>读取 byte 型数值</summary>
        /// <returns></returns>
        public byte ReadByte()
        {
            return this.reader.ReadByte();
        }
        
        /// <summary>读取指定字节数组</summary>
        /// <param name="count">要读取的字节序列的大小</param>
        /// <returns></returns>
        public byte[] ReadBytes(int count)
        {
            return this.reader.ReadBytes(count);
        }
        
        /// <summary>读取 sbyte 型数值</summary>
        /// <returns></returns>
        public sbyte ReadSByte()
        {
            return this.reader.ReadSByte();
        }

        /// <summary>读取可变浮点型</summary>
        /// <returns></returns>
        public float ReadVaryFloat()
        {
            // The marker byte is skipped without being checked; four big-endian float bytes
            // follow.
            this.ReadSByte();
            return this.ReadFloat();
        }

        /// <summary>读取浮点型</summary>
        /// <returns></returns>
        public float ReadFloat()
        {
            // The bytes are always reversed, which matches BitConverter on a little-endian host.
            var r = this.ReadBytes(4);
            byte[] n = new byte[4];
            for (var i = 0; i < 4; i++)
            {
                n[i] = r[3 - i];
            }
            var f = BitConverter.ToSingle(n, 0);
            return f;
        }
        
        /// <summary>读取修长浮点型</summary>
        /// <returns></returns>
        public double ReadVaryDouble()
        {
            // Skips the marker, then reads eight big-endian bytes.
            this.ReadSByte();
            return this.ReadDouble();
        }
        
        /// <summary>读取双进度浮点型</summary>
        /// <returns></returns>
        public double ReadDouble()
        {
            var r = this.ReadBytes(8);
            var n = new byte[8];
            for (var i = 0; i < 8; i++)
            {
                n[i] = r[7 - i];
            }
            var d = BitConverter.ToDouble(n, 0);
            return d;
        }
        
        /// <summary>读取 8 位字符串</summary>
        /// <returns></returns>
        public string ReadString8()
        {
            // The length prefix is one unsigned byte, so the string is at most 255 UTF-8 bytes.
            return Encoding.UTF8.GetString(this.reader.ReadBytes(this.ReadByte()));
        }
 
        /// <summary>读取 16 位字符串</summary>
        /// <returns></returns>
        public string ReadString16()
        {
            // The length prefix is a signed big-endian int16 that counts UTF-8 bytes, not
            // characters.
            var count = this.ReadInt16();
            var buffer = this.reader.ReadBytes(count);
            return Encoding.UTF8.GetString(buffer);
        }
    }
}
