/*
 * Writes fields in big-endian order into the inherited stream, mirroring NetReaderStream member
 * for member. Compact integers use one signed byte or a tag from 122 to 125 followed by a wider
 * value. Strings get a UTF-8 byte-count prefix.
 */
using System;
using System.IO;
using System.Text;

namespace com.fentavan.stream
{
    public class NetWriterStream : BaseNetStream
    {
        private readonly BinaryWriter writer;
        public NetWriterStream(byte[] buffer = null) : base(buffer)
        {
            writer = new BinaryWriter(stream);
        }

        public void WriteByte(byte value) { writer.Write(value); }

        public void WriteSByte(sbyte value) { writer.Write(value); }

        public void WriteBytes(byte[] value) { writer.Write(value); }

        /// <summary>
        /// Values from -127 to 121 go out as one byte. Values 123 to 127 get tag 122 plus a byte.
        /// 122, -128 and other values strictly inside the short range get tag 123 plus two bytes.
        /// Larger values strictly inside the int range get tag 124 plus four bytes. int.MinValue
        /// and int.MaxValue get tag 125 and go through WriteInt64. Because tags never appear as raw
        /// bytes, the reader can tell them apart.
        /// </summary>
        public void WriteVaryNum(int value)
        {
            if (value<122 && value > -128)
            {
                WriteSByte((sbyte)value);
            }
            else if (value<128 && value>122)
            {
                WriteSByte(122);
                WriteSByte((sbyte)value);
            }
            else if (value < short.MaxValue && value > short.MinValue)
            {
                WriteSByte(123);
                WriteInt16((short)value);
            }
            else if (value < int.MaxValue && value > int.MinValue)
            {
                WriteSByte(124);
                WriteInt32(value);
            }
            else
            {
                WriteSByte(125);
                WriteInt64(value);
            }
        }

        public void WriteInt16(short value)
        {
            writer.Write(BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder(value)));
        }

        public void WriteInt32(int value)
        {
            writer.Write(BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder(value)));
        }

        /// <summary>
        /// Same scheme, but tag 125 is followed by a big-endian double. Example:
        /// WriteVaryNum(int.MaxValue) emits 7D 7D and then eight double bytes.
        /// </summary>
        public void WriteInt64(long value)
        {
            if (value < 122 && value > -128)
            {
                WriteSByte((sbyte)value);
            }
            else if (value < 128 && value > 122)
            {
                WriteSByte(122);
                WriteSByte((sbyte)value);
            }
            else if (value < short.MaxValue && value > short.MinValue)
            {
                WriteSByte(123);
                WriteInt16((short)value);
            }
            else if (value < int.MaxValue && value > int.MinValue)
            {
                WriteSByte(124);
                WriteInt32((int)value);
            }
            else
            {
                WriteSByte(125);
                WriteDouble(value);
            }
        }

        /// <summary>
        /// BinaryWriter always writes little-endian; WriteInvertedOrder flips the bytes to the
        /// big-endian order ReadFloat expects.
        /// </summary>
        public void WriteFloat(float value)
        {
            MemoryStream ms = new MemoryStream(new byte[4]);
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write(value);
            WriteInvertedOrder(ms.ToArray());
        }

        public void WriteDouble(double value)
        {
            MemoryStream ms = new MemoryStream(new byte[8]);
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write(value);
            WriteInvertedOrder(ms.ToArray());
        }

        private void WriteInvertedOrder(byte[] bytes)
        {
            byte[] temp = new byte[bytes.Length];
            for (int i = bytes.Length - 1; i >= 0; --i)
            {
                temp[i] = bytes[bytes.Length - 1 - i];
            }
            writer.Write(temp);
        }

        /// <summary>
        /// The prefix is the UTF-8 byte count cast to byte, so the text must encode to at most 255
        /// bytes to read back correctly. A null value throws in GetBytes.
        /// </summary>
        public void WriteString8(string value)
        {
            byte[] temp = Encoding.UTF8.GetBytes(value);
            WriteByte((byte)temp.Length);
            writer.Write(temp);
        }

        /// <summary>
        /// Works the same way with a 16-bit big-endian byte count, which limits the text to 32767
        /// UTF-8 bytes.
        /// </summary>
        public void WriteString16(string value)
        {
            byte[] temp = Encoding.UTF8.GetBytes(value);
            WriteInt16((short)temp.Length);
            writer.Write(temp);
        }
    }
}
