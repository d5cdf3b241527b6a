/*
 * Writes sectionId, minutiaId and result as three integers in that order. The peer must read them
 * in the same sequence.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class ChallengeJourneyRequest : BaseWriteProtocol
    {
        public int sectionId;
        
        public int minutiaId;
        
        public int result;

        public ChallengeJourneyRequest()
        {
            
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.sectionId);
            netWriter.WriteVaryNum(this.minutiaId);
            netWriter.WriteVaryNum(this.result);
        }
    }
}
