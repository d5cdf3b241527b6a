/*
 * Serializes heroBagId and then equipBagId, both with WriteString16, in that order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class NewWearEquipRequest : BaseWriteProtocol
    {
        public string heroBagId;
        public string equipBagId;
        public NewWearEquipRequest()
        {
        }
        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(heroBagId);
            netWriter.WriteString16(equipBagId);
        }
    }
}
