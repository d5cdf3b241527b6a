/*
 * Serializes a request that carries one string id, written with WriteString16 as the message's
 * only field.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class EscortGetPositionRequest : BaseWriteProtocol
    {
        public string id;
        public EscortGetPositionRequest()
        {
        }
        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(id);
        }
    }
}
