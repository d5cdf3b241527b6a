/*
 * Writes the battle id as one string with WriteString16; it is the only field.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class ShowJourneyBattleRequest : BaseWriteProtocol
    {
        public string id;

        public ShowJourneyBattleRequest()
        {
            
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(this.id);
        }
    }
}
