/*
 * Reads one integer into minutiaId, the same single field the request writes.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class ResetBossLimitResponse : BaseReadProtocol
    {
        public int minutiaId;

        public ResetBossLimitResponse()
        {
            
        }

        public override void Read(NetReaderStream netReader)
        {
            this.minutiaId = netReader.ReadVaryInt();
        }
    }
}
