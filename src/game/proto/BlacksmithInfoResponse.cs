/*
 * Decodes a reply whose whole body is one integer, read into level by a single call.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class BlacksmithInfoResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public int level;

        public BlacksmithInfoResponse()
        {
        }

        public override void Read(NetReaderStream netReader)
        {
            this.level = netReader.ReadVaryInt();
        }
	}
}
