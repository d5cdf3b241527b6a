/*
 * Decodes a reply whose body is one result integer.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class SendChatMessageResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public int result;

        public SendChatMessageResponse()
        {
        }

        public override void Read(NetReaderStream netReader)
        {
            this.result = netReader.ReadVaryInt();
        }
	}
}
