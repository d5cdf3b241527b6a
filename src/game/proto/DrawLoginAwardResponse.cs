/*
 * Reads index and then status as two integers. index comes first, matching the single field the
 * request writes.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class DrawLoginAwardResponse : BaseReadProtocol
    {
        public int index;
        
        public int status;

        public DrawLoginAwardResponse()
        {
            
        }

        public override void Read(NetReaderStream netReader)
        {
            this.index = netReader.ReadVaryInt();
            this.status = netReader.ReadVaryInt();
        }
    }
}
