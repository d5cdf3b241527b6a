/*
 * Reads fields from a byte array in the order the writer wrote them. Integers are big-endian and
 * go through the inherited stream and buffer. Floats and doubles are byte-reversed before
 * BinaryReader reads them. Strings carry a 1- or 2-byte UTF-8 length.
 */
using System;
using System.IO;
using System.Text;

namespace com.fentavan.stream
{
    public class NetReaderStream : BaseNetStream
    {
        private readonly BinaryReader reader;
        public NetReaderStream(byte[] datas) : base(datas)
        {
            reader = new BinaryReader(stream);
        }

        public byte ReadByte() { return reader.ReadByte(); }

        public sbyte ReadSByte() { return reader.ReadSByte(); }

        public byte[] ReadBytes(int n) { return reader.ReadBytes(n); }

        /// <summary>
        /// A first byte of 122 means an sbyte follows, 123 a 16-bit value, 124 a 32-bit value, and
        /// 125 a value decoded by ReadInt64 and cast to int. Any other byte is the value itself.
        /// Example: 7B 01 2C yields 0x012C = 300.
        /// </summary>
        public int ReadVaryNum()
        {
            sbyte num = ReadSByte();
            if (num == 122)
            {
                sbyte ss = ReadSByte();
                return ss;
            }
            else if (num == 123)
            {
                short ss = ReadInt16();
                return ss;
            }
            else if (num == 124)
            {
                int ss = ReadInt32();
                return ss;
            }
            else if (num == 125)
            {
                long ss = ReadInt64();
                return (int)ss;
            }
            return num;
        }

        public short ReadInt16()
        {
            StreamHelper.Read(stream, buffer, 0, 2);
            return System.Net.IPAddress.NetworkToHostOrder(BitConverter.ToInt16(buffer, 0));
        }

        public int ReadInt32()
        {
            StreamHelper.Read(stream, buffer, 0, 4);
            return System.Net.IPAddress.NetworkToHostOrder(BitConverter.ToInt32(buffer, 0));
        }

        /// <summary>
        /// Uses the same tags, except that 125 is followed by a big-endian double cast to long.
        /// </summary>
        public long ReadInt64()
        {
            sbyte num = ReadSByte();
            if (num == 122)
            {
                sbyte ss = ReadSByte();
                return ss;
            }
            else if (num == 123)
            {
                short ss = ReadInt16();
                return ss;
            }
            else if (num == 124)
            {
                int ss = ReadInt32();
                return ss;
            }
            else if (num == 125)
            {
                double ss = ReadDouble();
                return (long)ss;
            }
            return num;
        }

        public float ReadFloat()
        {
            byte[] temp = ReadInvertedOrder(4);
            MemoryStream ms = new MemoryStream(temp);
            BinaryReader bw = new BinaryReader(ms);
            return bw.ReadSingle();
        }

        public double ReadDouble()
        {
            byte[] temp = ReadInvertedOrder(8);
            MemoryStream ms = new MemoryStream(temp);
            BinaryReader bw = new BinaryReader(ms);
            return bw.ReadDouble();
        }

        /// <summary>
        /// Turns big-endian wire bytes into the little-endian layout BinaryReader expects. Example:
        /// 3F 80 00 00 becomes 00 00 80 3F, which is read as 1.0f.
        /// </summary>
        private byte[] ReadInvertedOrder(int n)
        {
            byte[] temp = new byte[n];
            byte[] bytes = reader.ReadBytes(n);
            for (int i = bytes.Length - 1; i >= 0; --i)
            {
                temp[n - 1 - i] = bytes[i];
            }
            return temp;
        }

        public string ReadString8()
        {
            byte n = ReadByte();
            byte[] temp = reader.ReadBytes(n);
            return Encoding.UTF8.GetString(temp);
        }

        public string ReadString16()
        {
            int n = ReadInt16();
            byte[] temp = reader.ReadBytes(n);
            return Encoding.UTF8.GetString(temp);
        }

        /// <summary>
        /// Uses new instead of override, so it runs only through a NetReaderStream reference.
        /// Closing the reader also closes the shared stream before base cleanup.
        /// </summary>
        public new void Clear()
        {
            reader.Close();
            base.Clear();
        }
    }
}
