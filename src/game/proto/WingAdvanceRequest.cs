/*
 * Serializes equipBagId, then num as a count and ints, then bagIds as a count and strings.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class WingAdvanceRequest : BaseWriteProtocol
    {
        public string equipBagId;
        public int[] num;
        public string[] bagIds;
        public WingAdvanceRequest()
        {
        }
        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(equipBagId);
            // The constructor creates neither array, so both must be assigned before Write. Each
            // array carries its own count, so num = {5} with two bagIds sends 1, 5, then 2 and two
            // strings.
            int numLength = num.Length;
            netWriter.WriteVaryNum(numLength);
            for(int numIndex = 0; numIndex < numLength; numIndex++)
            {
                netWriter.WriteVaryNum(num[numIndex]);
            }
            int bagIdsLength = bagIds.Length;
            netWriter.WriteVaryNum(bagIdsLength);
            for(int bagIdsIndex = 0; bagIdsIndex < bagIdsLength; bagIdsIndex++)
            {
                netWriter.WriteString16(bagIds[bagIdsIndex]);
            }
        }
    }
}
