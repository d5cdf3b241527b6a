/*
 * Serializes a lock request as an integer type followed by the bagId string it applies to.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class BagEquipLockRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public int type;
        public string bagId;

        public BagEquipLockRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.type);
            netWriter.WriteString16(this.bagId);
        }
	}
}
