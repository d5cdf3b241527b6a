/*
 * Writes one string id with WriteString16 as the only field of the message.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class GetJourneyHeroAndEquipInfoRequest : BaseWriteProtocol
    {
        public string id;

        public GetJourneyHeroAndEquipInfoRequest()
        {
            
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(this.id);
        }
    }
}
