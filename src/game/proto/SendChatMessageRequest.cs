/*
 * Serializes a chat message as an integer type followed by two strings, id then message.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class SendChatMessageRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public int type;
        public string id;
        public string message;

        public SendChatMessageRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.type);
            netWriter.WriteString16(this.id);
            netWriter.WriteString16(this.message);
        }
	}
}
