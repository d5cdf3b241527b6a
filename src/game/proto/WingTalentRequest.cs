/*
 * Serializes equipBagId and then itemBagId, both with WriteString16, in that order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class WingTalentRequest : BaseWriteProtocol
    {
        public string equipBagId;
        public string itemBagId;
        public WingTalentRequest()
        {
        }
        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(equipBagId);
            netWriter.WriteString16(itemBagId);
        }
    }
}
