/*
 * Reads a map guide id and then its step id from an incoming message, in the same order the
 * request writes them.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class AcceptMapGuideIdResponse : BaseReadProtocol
    {
        public int mapGuideId;
        
        public int mapGuideStepId;

        public AcceptMapGuideIdResponse()
        {
            
        }

        public override void Read(NetReaderStream netReader)
        {
            this.mapGuideId = netReader.ReadVaryInt();
            this.mapGuideStepId = netReader.ReadVaryInt();
        }
    }
}
