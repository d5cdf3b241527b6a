/*
 * Helpers for BinaryReader and BinaryWriter, which use little-endian order. They handle UTF-8
 * strings with an int16 byte-count prefix, and integers coded as a marker byte followed by zero,
 * one, two, four or eight payload bytes.
 */
using System;
using System.IO;
using System.Text;

namespace com.fentavan.utils
{
	public class BinaryStreamUtils
	{
		public static void writeUTF(MemoryStream stream, BinaryWriter writer, String value)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(value);
			// The prefix counts UTF-8 bytes, not characters.
			writer.Write((short)bytes.Length);
			writer.Write(bytes);
		}

		public static String readUTF(BinaryReader reader)
		{
			int count = reader.ReadInt16();
			byte[] bytes = reader.ReadBytes(count);
			return Encoding.UTF8.GetString(bytes);
		}

		public static void writeVaryNum(MemoryStream stream, BinaryWriter writer, int value)
		{
			// Edge cases: 122 itself fails both of the first two tests and takes the 3-byte form.
			// 125 writes 7A 7D, and 300 writes 7B 2C 01.
			if(value < 122 && value > -128) //1byte长度(127为浮点型数值添加的标识，下同)	
			{
				writer.Write((byte)value);
			}
			else if(value < 128 && value > 122) //2byte长度
			{
				writer.Write((byte)122);
				writer.Write((byte)value);
			}
			else if(value < short.MaxValue && value > short.MinValue) //2byte长度
			{
				writer.Write((byte)123);
				writer.Write((short)value);
			}
			else if(value < int.MaxValue && value > int.MinValue) //4byte长度
			{
				writer.Write((byte)124);
				writer.Write(value);
			}
			else //8byte长度
			{
				writer.Write((byte)125);
				writer.Write((long)value);
			}
		}

		public static int readVaryInt(BinaryReader reader)
		{
			sbyte first = (sbyte)reader.ReadByte();
			if(first < 122 && first > -128) //1byte长度
			{
				return first;
			}
			else if(first == 122) //2byte长度
			{
				return (sbyte)reader.ReadByte();
			}
			else if(first == 123) //2byte长度
			{
				
				return reader.ReadInt16();
			}
			else if(first == 124) //4byte长度
			{
				
				return reader.ReadInt32();
			}
			else if(first == 125) //8byte长度
			{
				// The 8-byte payload is truncated to int.
				return (int)reader.ReadInt64();
			}
			else
			{
				// Markers 126, 127 and -128 yield 0 without reading their payload.
				return 0;
			}
		}

		private static object readVaryLong(BinaryReader reader)
		{
			// Each marker returns a different boxed type: sbyte, short, int, long or double, or
			// int 0 otherwise. Callers must unbox to the exact type.
			sbyte first = (sbyte)reader.ReadByte();
			if(first < 122 && first > -128) //1byte长度
			{
				return first;
			}
			else if(first == 122) //2byte长度
			{
				return (sbyte)reader.ReadByte();
			}
			else if(first == 123) //2byte长度 
			{
				return reader.ReadInt16();
			}
			else if(first == 124) //4byte长度
			{
				return reader.ReadInt32();
			}
			else if(first == 125) //8byte长度
			{
				return reader.ReadInt64();
			}
			else if(first == 127) //8byte长度
			{
				return reader.ReadDouble();
			}
			else
			{
				return 0;
			}
		}
	}
}
