/*
 * Writes the reward id as one integer with WriteVaryNum; nothing else is sent.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class DrawOnlineRewardsRequest : BaseWriteProtocol
    {
        public int id;

        public DrawOnlineRewardsRequest()
        {
            
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.id);
        }
    }
}
