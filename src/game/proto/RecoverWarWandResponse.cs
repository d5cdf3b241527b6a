/*
 * Reads type and buyCount as integers, then warUpdateTime as a 64-bit value with ReadInt64. The
 * order must match the sender's.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class RecoverWarWandResponse : BaseReadProtocol
    {
        public int type;
        
        public int buyCount;
        
        public long warUpdateTime;

        public RecoverWarWandResponse()
        {
            
        }

        public override void Read(NetReaderStream netReader)
        {
            this.type = netReader.ReadVaryInt();
            this.buyCount = netReader.ReadVaryInt();
            this.warUpdateTime = netReader.ReadInt64();
        }
    }
}
