/*
 * Serializes a sell request as the bagId string followed by four integers, type, num, price and
 * timeType, written in declaration order so the receiver reads them back in sequence.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class SellItemRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public string bagId;
        public int type;
        public int num;
        public int price;
        public int timeType;

        public SellItemRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(this.bagId);
            netWriter.WriteVaryNum(this.type);
            netWriter.WriteVaryNum(this.num);
            netWriter.WriteVaryNum(this.price);
            netWriter.WriteVaryNum(this.timeType);
        }
	}
}
