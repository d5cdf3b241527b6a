/*
 * Writes a count and then each id in minutiaIds, so the receiver knows how many values follow.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class AllDrawPassAwardRequest : BaseWriteProtocol
    {
        public int[] minutiaIds;

        public AllDrawPassAwardRequest()
        {
            
        }

        public override void Write(NetWriterStream netWriter)
        {
            // minutiaIds must be assigned before Write is called, because its Length is read here.
            // An empty array writes only a count of zero.
            int l = this.minutiaIds.Length;
            netWriter.WriteVaryNum(l);
            for (int i = 0;i < l;i++)
            {
                netWriter.WriteVaryNum(this.minutiaIds[i]);
            }
        }
    }
}
