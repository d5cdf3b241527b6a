/*
 * Reads id, skillId and skillLv in order. The first two match the request's layout, and skillLv
 * follows them.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class NewHeroSkillIntensifyResponse : BaseReadProtocol
    {
        public string id;
        
        public int skillId;
        
        public int skillLv;

        public NewHeroSkillIntensifyResponse()
        {
            
        }

        public override void Read(NetReaderStream netReader)
        {
            this.id = netReader.ReadString16();
            this.skillId = netReader.ReadVaryInt();
            this.skillLv = netReader.ReadVaryInt();
        }
    }
}
