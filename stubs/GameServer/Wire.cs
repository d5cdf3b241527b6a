// Stands in for the game's game server: writes reply bodies in the client's wire encoding
// (src/com/fentavan/stream/NetReaderStream.cs reads them) and reads request bodies.
//
// data.json: "accounts" (name -> password, "login" = the login/login data, "values" for $keys, optional
// "replies"/"pushes" overriding the shared ones), "newAccount" (copied by register/register), "areas"
// (server/server; ip/port default to this program), "http" (fixed replies by path), "replies" (request
// cmd -> reply body), "pushes" ([{cmd, body}] sent after S_Login).
// A reply body is a list of fields, written in order. A field is
//   ["varint", n]   tag byte -127..121 = n; 122 + sbyte; 123 + int16; 124 + int32 (ReadVaryInt)
//   ["varint", n, "label", "key"]  n, or values[key] once it is set (a state kept in place of n)
//   ["int64", n]    the same tags, and 125 + double outside int32 (ReadInt64)
//   ["double", x]   a marker byte (127) + double (ReadVaryDouble)
//   ["float", x]    a marker byte (127) + float (ReadVaryFloat)
//   ["str16", s]    int16 byte count + UTF-8 (ReadString16)
//   ["list", [item, ...]]  varint count, then each item (a field, or a struct)
//   ["set", "key"]  writes nothing: reads the next str16 of the request into the account's values
//   ["setvarint", "key"]  the same for the next varint of the request
//   ["setstrs", "key"]  the same for the next list of the request (varint count, str16 each)
//   ["setints", "key"]  the same for a list of varints
//   ["each", "$key", [field, ...]]  varint count of the list values[key], then the fields once for each
//                   of its items, "$_" being the item
//   ["pick", "$key", {"v": [field, ...], ...}]  the fields listed under the value of values[key] (a value
//                   the request gave, read before with set/setvarint); an entry "*" answers any value not listed
//   ["if", a, "<", b, [field, ...]]  the fields only when the number a is below b ("$key" too); with "in"
//                   in place of "<", only when the text b holds the text a (in any case)
//   ["error", code, "text"]  the reply is instead an error reply with that code and text (in a pick: a refusal)
//   ["add", "key", n]  writes nothing: values[key] (0 if unset) plus n ("$key" too) into values[key]
//   ["join", "key", [part, ...]]  writes nothing: the parts ("$key" too) as one text into values[key]
//   ["max", "key", n]  writes nothing: the greater of values[key] (if set) and n ("$key" too) into values[key]
//   [field, ...]    a struct: its fields inline, no length
// A third element is a label for the reader of the file and is not sent. A value written "$key" is the
// logged-in account's values[key]; "$now" is the time in ms. Numbers are big-endian.
using System;
using System.Buffers.Binary;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;

namespace GameServer
{
    public static class Wire
    {
        public static byte[] Encode(JsonArray fields, JsonObject values, WireReader request)
        {
            var stream = new MemoryStream();
            foreach (JsonNode field in fields)
                Write(stream, field.AsArray(), values, request);
            return stream.ToArray();
        }

        static void Write(MemoryStream stream, JsonArray field, JsonObject values, WireReader request)
        {
            if (field.Count == 0 || field[0] is JsonArray)
            {
                foreach (JsonNode inner in field)
                    Write(stream, inner.AsArray(), values, request);
                return;
            }
            string type = (string)field[0];
            JsonNode value = Resolve(field[1], values);
            switch (type)
            {
                case "varint":
                    WriteVary(stream, (field.Count > 3 ? (long?)values?[(string)field[3]] : null) ?? value.GetValue<long>(), false);
                    break;
                case "int64":
                    WriteVary(stream, value.GetValue<long>(), true);
                    break;
                case "double":
                    stream.WriteByte(127);
                    Span<byte> d = stackalloc byte[8];
                    BinaryPrimitives.WriteDoubleBigEndian(d, value.GetValue<double>());
                    stream.Write(d);
                    break;
                case "float":
                    stream.WriteByte(127);
                    Span<byte> f = stackalloc byte[4];
                    BinaryPrimitives.WriteSingleBigEndian(f, value.GetValue<float>());
                    stream.Write(f);
                    break;
                case "str16":
                    WriteString16(stream, (string)value);
                    break;
                case "list":
                    JsonArray items = value.AsArray();
                    WriteVary(stream, items.Count, false);
                    foreach (JsonNode item in items)
                        Write(stream, item.AsArray(), values, request);
                    break;
                case "set":
                    values[(string)field[1]] = request.ReadString16();
                    break;
                case "setvarint":
                    values[(string)field[1]] = request.ReadVary();
                    break;
                case "setstrs":
                case "setints":
                    var read = new JsonArray();
                    for (long n = request.ReadVary(); n > 0; n--)
                        read.Add(type == "setints" ? (JsonNode)request.ReadVary() : request.ReadString16());
                    values[(string)field[1]] = read;
                    break;
                case "each":
                    JsonArray each = value.AsArray();
                    WriteVary(stream, each.Count, false);
                    foreach (JsonNode item in each)
                    {
                        values["_"] = item.DeepClone();
                        Write(stream, field[2].AsArray(), values, request);
                    }
                    values.Remove("_");
                    break;
                case "add":
                    values[(string)field[1]] = ((long?)values[(string)field[1]] ?? 0) + (long)Resolve(field[2], values);
                    break;
                case "join":
                    values[(string)field[1]] = string.Concat(field[2].AsArray().Select(part => Resolve(part, values).ToString()));
                    break;
                case "max":
                    values[(string)field[1]] = Math.Max((long?)values[(string)field[1]] ?? long.MinValue, (long)Resolve(field[2], values));
                    break;
                case "pick":
                    Write(stream, (field[2][value.ToString()] ?? field[2]["*"]).AsArray(), values, request);
                    break;
                case "if":
                    JsonNode other = Resolve(field[3], values);
                    if ((string)field[2] == "in" ? other.ToString().Contains(value.ToString(), StringComparison.OrdinalIgnoreCase) : (long)value < (long)other)
                        Write(stream, field[4].AsArray(), values, request);
                    break;
                case "error":
                    throw new ErrorReply((short)(int)field[1], (string)field[2]);
                default:
                    throw new InvalidDataException("unknown field type " + type);
            }
        }

        static JsonNode Resolve(JsonNode value, JsonObject values)
        {
            if (value is JsonValue && value.GetValueKind() == System.Text.Json.JsonValueKind.String)
            {
                string text = (string)value;
                if (text == "$now")
                    return Program.Now();
                if (text.StartsWith("$"))
                    return values?[text.Substring(1)] ?? throw new InvalidDataException("no value " + text);
            }
            return value;
        }

        /// <summary>The tags of NetWriterStream.WriteVaryNum / WriteInt64; only int64 may use 125 + double.</summary>
        public static void WriteVary(Stream stream, long value, bool int64)
        {
            if (value < 122 && value > -128)
            {
                stream.WriteByte((byte)(sbyte)value);
            }
            else if (value < 128 && value > 122)
            {
                stream.WriteByte(122);
                stream.WriteByte((byte)value);
            }
            else if (value < 32768 && value >= -32768)
            {
                stream.WriteByte(123);
                Span<byte> b = stackalloc byte[2];
                BinaryPrimitives.WriteInt16BigEndian(b, (short)value);
                stream.Write(b);
            }
            else if (value <= int.MaxValue && value >= int.MinValue)
            {
                stream.WriteByte(124);
                Span<byte> b = stackalloc byte[4];
                BinaryPrimitives.WriteInt32BigEndian(b, (int)value);
                stream.Write(b);
            }
            else if (int64)
            {
                stream.WriteByte(125);
                Span<byte> b = stackalloc byte[8];
                BinaryPrimitives.WriteDoubleBigEndian(b, value);
                stream.Write(b);
            }
            else
            {
                throw new InvalidDataException(value + " does not fit a varint");
            }
        }

        public static void WriteInt16(Stream stream, short value)
        {
            Span<byte> b = stackalloc byte[2];
            BinaryPrimitives.WriteInt16BigEndian(b, value);
            stream.Write(b);
        }

        public static void WriteString16(Stream stream, string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            WriteInt16(stream, (short)bytes.Length);
            stream.Write(bytes);
        }
    }

    /// <summary>An ["error", code, text] field: the reply becomes an error reply.</summary>
    public class ErrorReply : Exception
    {
        public readonly short Code;
        public ErrorReply(short code, string text) : base(text) { Code = code; }
    }

    /// <summary>Reads a request body the way NetReaderStream reads what NetWriterStream wrote.</summary>
    public class WireReader
    {
        readonly byte[] data;
        int position;

        public WireReader(byte[] data, int position)
        {
            this.data = data;
            this.position = position;
        }

        public short ReadInt16()
        {
            short value = BinaryPrimitives.ReadInt16BigEndian(data.AsSpan(position));
            position += 2;
            return value;
        }

        public long ReadVary()
        {
            sbyte tag = (sbyte)data[position++];
            if (tag < 122 && tag > -128)
                return tag;
            if (tag == 122)
                return (sbyte)data[position++];
            if (tag == 123)
                return ReadInt16();
            if (tag == 124)
            {
                int value = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(position));
                position += 4;
                return value;
            }
            if (tag == 125)
            {
                double value = BinaryPrimitives.ReadDoubleBigEndian(data.AsSpan(position));
                position += 8;
                return (long)value;
            }
            return 0;
        }

        public string ReadString16()
        {
            int count = ReadInt16();
            string value = Encoding.UTF8.GetString(data, position, count);
            position += count;
            return value;
        }
    }
}
