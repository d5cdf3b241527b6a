/*
 * A request with no payload: Write adds nothing to the stream.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class ClientCloseRequest : BaseWriteProtocol
    {
        public ClientCloseRequest()
        {
            
        }

        public override void Write(NetWriterStream netWriter)
        {
        }
    }
}
