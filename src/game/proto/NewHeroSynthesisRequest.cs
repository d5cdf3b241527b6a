/*
 * Writes a single integer id, the only field of this message.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class NewHeroSynthesisRequest : BaseWriteProtocol
    {
        public int id;

        public NewHeroSynthesisRequest()
        {
            
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.id);
        }
    }
}
