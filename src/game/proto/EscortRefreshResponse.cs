/*
 * Deserializes a response that consists of a single int msg, read with ReadVaryInt.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class EscortRefreshResponse : BaseReadProtocol
    {
        public int msg;
        public EscortRefreshResponse()
        {
        }
        public override void Read(NetReaderStream netReader)
        {
            msg = netReader.ReadVaryInt();
        }
    }
}
