/*
 * Decodes the recycle reply, reading bagType and then bagId, the same layout the request uses, so
 * both directions share one field order.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class BagItemRecycleResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public int bagType;
        public string bagId;

        public BagItemRecycleResponse()
        {
        }

        public override void Read(NetReaderStream netReader)
        {
            this.bagType = netReader.ReadVaryInt();
            this.bagId = netReader.ReadString16();
        }
	}
}
