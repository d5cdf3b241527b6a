/*
 * Serializes heroUpUid and then equipBagId, both with WriteString16, in that order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class WearHeroEquipRequest : BaseWriteProtocol
    {
        public string heroUpUid;
        public string equipBagId;
        public WearHeroEquipRequest()
        {
        }
        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(heroUpUid);
            netWriter.WriteString16(equipBagId);
        }
    }
}
