/*
 * Serializes an intensify request as the equipBagId string followed by an integer type, in that
 * fixed order.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class IntensifyHeroEquipRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public string equipBagId;
        public int type;

        public IntensifyHeroEquipRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(this.equipBagId);
            netWriter.WriteVaryNum(this.type);
        }
	}
}
