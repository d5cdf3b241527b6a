/*
 * Serializes a logging event as an event id followed by three name/value pairs, written in a fixed
 * order that interleaves strings and integers.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class AddDotLogRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public string eventId;
        public string param1;
        public int value1;
        public string param2;
        public int value2;
        public string param3;
        public string value3;

        public AddDotLogRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(this.eventId);
            netWriter.WriteString16(this.param1);
            netWriter.WriteVaryNum(this.value1);
            netWriter.WriteString16(this.param2);
            netWriter.WriteVaryNum(this.value2);
            netWriter.WriteString16(this.param3);
            // value3 is a string, unlike value1 and value2, so both halves of the third pair go
            // out through WriteString16.
            netWriter.WriteString16(this.value3);
        }
	}
}
