/*
 * Serializes two string ids in the order oldEquipBagId then newEquipBagId, each with
 * WriteString16.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class ReplaceHeroEquipRequest : BaseWriteProtocol
    {
        public string oldEquipBagId;
        public string newEquipBagId;
        public ReplaceHeroEquipRequest()
        {
        }
        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(oldEquipBagId);
            netWriter.WriteString16(newEquipBagId);
        }
    }
}
