/*
 * Serializes a map guide id and its step id into an outgoing message, writing the two integers in
 * a fixed order with WriteVaryNum.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class AcceptMapGuideIdRequest : BaseWriteProtocol
    {
        public int mapGuideId;
        
        public int mapGuideStepId;

        public AcceptMapGuideIdRequest()
        {
            
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.mapGuideId);
            netWriter.WriteVaryNum(this.mapGuideStepId);
        }
    }
}
