/*
 * Reads one integer id, the only field in the message, matching what the request writes.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class ChoiceGuidanceHeroResponse : BaseReadProtocol
    {
        public int id;

        public ChoiceGuidanceHeroResponse()
        {
            
        }

        public override void Read(NetReaderStream netReader)
        {
            this.id = netReader.ReadVaryInt();
        }
    }
}
