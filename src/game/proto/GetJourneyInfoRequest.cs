/*
 * Sends a message with no fields; Write leaves the stream untouched.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class GetJourneyInfoRequest : BaseWriteProtocol
    {
        public GetJourneyInfoRequest()
        {
            
        }

        public override void Write(NetWriterStream netWriter)
        {
        }
    }
}
