/*
 * Reads one integer into type from the incoming message; no other fields follow it.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class ClientCloseResponse : BaseReadProtocol
    {
        public int type;

        public ClientCloseResponse()
        {
            
        }

        public override void Read(NetReaderStream netReader)
        {
            this.type = netReader.ReadVaryInt();
        }
    }
}
