/*
 * Decodes a reply of the msg integer followed by the id string, read in that order.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class PullOffResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public int msg;
        public string id;

        public PullOffResponse()
        {
        }

        public override void Read(NetReaderStream netReader)
        {
            this.msg = netReader.ReadVaryInt();
            this.id = netReader.ReadString16();
        }
	}
}
