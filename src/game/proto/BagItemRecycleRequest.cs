/*
 * Serializes a recycle request for one bag item, writing the integer bagType before the bagId
 * string in this fixed order.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class BagItemRecycleRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public int bagType;
        public string bagId;

        public BagItemRecycleRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.bagType);
            netWriter.WriteString16(this.bagId);
        }
	}
}
