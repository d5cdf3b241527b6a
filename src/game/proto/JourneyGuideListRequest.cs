/*
 * Writes sectionId and then minutiaId as integers; the receiving side must read them in this
 * order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class JourneyGuideListRequest : BaseWriteProtocol
    {
        public int sectionId;
        
        public int minutiaId;

        public JourneyGuideListRequest()
        {
            
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.sectionId);
            netWriter.WriteVaryNum(this.minutiaId);
        }
    }
}
