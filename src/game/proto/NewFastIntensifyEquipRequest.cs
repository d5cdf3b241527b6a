/*
 * Serializes a request whose only field, the string heroBagId, is written with WriteString16.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class NewFastIntensifyEquipRequest : BaseWriteProtocol
    {
        public string heroBagId;
        public NewFastIntensifyEquipRequest()
        {
        }
        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(heroBagId);
        }
    }
}
