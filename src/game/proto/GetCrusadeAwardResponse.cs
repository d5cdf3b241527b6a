/*
 * Decodes an award reply by reading camp and then layer, mirroring the order in which the request
 * writes them.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class GetCrusadeAwardResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public int camp;
        public int layer;

        public GetCrusadeAwardResponse()
        {
        }

        public override void Read(NetReaderStream netReader)
        {
            this.camp = netReader.ReadVaryInt();
            this.layer = netReader.ReadVaryInt();
        }
	}
}
