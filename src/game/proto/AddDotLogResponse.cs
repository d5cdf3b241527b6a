/*
 * Represents a reply without a body; Read takes no bytes from the stream.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class AddDotLogResponse : com.fentavan.net.socket.BaseReadProtocol
	{

        public AddDotLogResponse()
        {
        }

        public override void Read(NetReaderStream netReader)
        {
        }
	}
}
