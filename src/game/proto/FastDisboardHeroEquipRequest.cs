/*
 * Serializes a request consisting of the single heroUpUid string.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class FastDisboardHeroEquipRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public string heroUpUid;

        public FastDisboardHeroEquipRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(this.heroUpUid);
        }
	}
}
