/*
 * Serializes a request with no fields: Write emits nothing, so the body is empty.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class EscortOldInfoRequest : BaseWriteProtocol
    {
        public EscortOldInfoRequest()
        {
        }
        public override void Write(NetWriterStream netWriter)
        {
        }
    }
}
