/*
 * Represents a reply without a body; Read takes no bytes from the stream.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class NewEmployHeroRandomBoxResponse : com.fentavan.net.socket.BaseReadProtocol
	{

        public NewEmployHeroRandomBoxResponse()
        {
        }

        public override void Read(NetReaderStream netReader)
        {
        }
	}
}
