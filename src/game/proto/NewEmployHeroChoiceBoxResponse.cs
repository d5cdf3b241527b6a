/*
 * Represents a reply without a body; Read takes no bytes from the stream.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class NewEmployHeroChoiceBoxResponse : com.fentavan.net.socket.BaseReadProtocol
	{

        public NewEmployHeroChoiceBoxResponse()
        {
        }

        public override void Read(NetReaderStream netReader)
        {
        }
	}
}
