/*
 * Serializes a request carrying a single string, heroEquipUid, as its entire body.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class DisboardHeroEquipRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public string heroEquipUid;

        public DisboardHeroEquipRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(this.heroEquipUid);
        }
	}
}
