/*
 * Decodes a lock reply by reading the haveLock integer and then the bagId string; the peer must
 * write them in this same order.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class BagEquipLockResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public int haveLock;
        public string bagId;

        public BagEquipLockResponse()
        {
        }

        public override void Read(NetReaderStream netReader)
        {
            this.haveLock = netReader.ReadVaryInt();
            this.bagId = netReader.ReadString16();
        }
	}
}
