/*
 * Decodes a reply whose body is the single layer integer, read by one call.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class GetCrusadeInfoResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public int layer;

        public GetCrusadeInfoResponse()
        {
        }

        public override void Read(NetReaderStream netReader)
        {
            this.layer = netReader.ReadVaryInt();
        }
	}
}
