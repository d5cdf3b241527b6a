/*
 * Serializes a request carrying only the heroBagId string.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class FastIntensifyEquipRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public string heroBagId;

        public FastIntensifyEquipRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(this.heroBagId);
        }
	}
}
