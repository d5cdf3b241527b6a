/*
 * Serializes a request naming one equipment bag entry, sending only its equipBagId string.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class AdvanceHeroEquipRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public string equipBagId;

        public AdvanceHeroEquipRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(this.equipBagId);
        }
	}
}
