/*
 * Writes a string id and then an integer skillId; the reply reads the same two fields first.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class NewHeroSkillIntensifyRequest : BaseWriteProtocol
    {
        public string id;
        
        public int skillId;

        public NewHeroSkillIntensifyRequest()
        {
            
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(this.id);
            netWriter.WriteVaryNum(this.skillId);
        }
    }
}
