/*
 * Serializes a request of two strings, heroBagId then equipBagId, written in that order.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class NewDisboardEquipRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public string heroBagId;
        public string equipBagId;

        public NewDisboardEquipRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(this.heroBagId);
            netWriter.WriteString16(this.equipBagId);
        }
	}
}
