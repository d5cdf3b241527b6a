/*
 * Serializes a request that carries only the string equipBagId, written with WriteString16.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class ReplaceEquipAttributeRequest : BaseWriteProtocol
    {
        public string equipBagId;
        public ReplaceEquipAttributeRequest()
        {
        }
        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(equipBagId);
        }
    }
}
