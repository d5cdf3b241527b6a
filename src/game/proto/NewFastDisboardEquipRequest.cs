/*
 * Serializes a request whose only field, the string heroBagId, is written with WriteString16.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class NewFastDisboardEquipRequest : BaseWriteProtocol
    {
        public string heroBagId;
        public NewFastDisboardEquipRequest()
        {
        }
        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(heroBagId);
        }
    }
}
