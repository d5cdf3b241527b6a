/*
 * Writes minutiaId as a single integer; the response reads back one integer of the same name.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class ResetBossLimitRequest : BaseWriteProtocol
    {
        public int minutiaId;

        public ResetBossLimitRequest()
        {
            
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.minutiaId);
        }
    }
}
