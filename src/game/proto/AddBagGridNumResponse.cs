/*
 * Decodes a reply holding bagType then amount; Read pulls the two integers in that fixed order, so
 * swapping the assignments would mix the values.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class AddBagGridNumResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public int bagType;
        public int amount;

        public AddBagGridNumResponse()
        {
        }

        public override void Read(NetReaderStream netReader)
        {
            this.bagType = netReader.ReadVaryInt();
            this.amount = netReader.ReadVaryInt();
        }
	}
}
