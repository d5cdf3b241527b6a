/*
 * Decodes a sell reply by reading two integers, msg and type, before the bagId string.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class SellItemResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public int msg;
        public int type;
        public string bagId;

        public SellItemResponse()
        {
        }

        public override void Read(NetReaderStream netReader)
        {
            this.msg = netReader.ReadVaryInt();
            this.type = netReader.ReadVaryInt();
            this.bagId = netReader.ReadString16();
        }
	}
}
