/*
 * Serializes a request of three integers, type, bagType and addNum, written in declaration order,
 * which is the order the receiver must read them back.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class AddBagGridNumRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public int type;
        public int bagType;
        public int addNum;

        public AddBagGridNumRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.type);
            netWriter.WriteVaryNum(this.bagType);
            netWriter.WriteVaryNum(this.addNum);
        }
	}
}
