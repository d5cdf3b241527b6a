/*
 * Writes minutiaId and then count as integers; count is sent as given, with no check here.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class SweepJourneyRequest : BaseWriteProtocol
    {
        public int minutiaId;
        
        public int count;

        public SweepJourneyRequest()
        {
            
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.minutiaId);
            netWriter.WriteVaryNum(this.count);
        }
    }
}
