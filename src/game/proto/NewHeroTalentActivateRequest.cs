/*
 * Writes a string id and then the integer talentId; the two must be read back in this order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class NewHeroTalentActivateRequest : BaseWriteProtocol
    {
        public string id;
        
        public int talentId;

        public NewHeroTalentActivateRequest()
        {
            
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(this.id);
            netWriter.WriteVaryNum(this.talentId);
        }
    }
}
