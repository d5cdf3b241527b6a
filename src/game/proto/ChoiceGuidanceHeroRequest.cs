/*
 * Writes a single integer id with WriteVaryNum as the whole message body.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class ChoiceGuidanceHeroRequest : BaseWriteProtocol
    {
        public int id;

        public ChoiceGuidanceHeroRequest()
        {
            
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.id);
        }
    }
}
