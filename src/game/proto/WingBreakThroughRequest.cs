/*
 * Serializes equipBagId, followed by ids as a count and then each string.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class WingBreakThroughRequest : BaseWriteProtocol
    {
        public string equipBagId;
        public string[] ids;
        public WingBreakThroughRequest()
        {
        }
        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(equipBagId);
            // The constructor does not create ids, so it must be set before Write reads its
            // Length. An empty array sends 0.
            int idsLength = ids.Length;
            netWriter.WriteVaryNum(idsLength);
            for(int idsIndex = 0; idsIndex < idsLength; idsIndex++)
            {
                netWriter.WriteString16(ids[idsIndex]);
            }
        }
    }
}
