/*
 * Serializes equipBagId, then itemIds as a count and ints, then bagIds as a count and strings, in
 * that order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class NewIntensifyEquipRequest : BaseWriteProtocol
    {
        public string equipBagId;
        public int[] itemIds;
        public string[] bagIds;
        public NewIntensifyEquipRequest()
        {
        }
        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(equipBagId);
            // The constructor creates neither array, so both must be assigned, even if empty,
            // before Write reads each Length. Each array has its own count, so the two can differ
            // in size.
            int itemIdsLength = itemIds.Length;
            netWriter.WriteVaryNum(itemIdsLength);
            for(int itemIdsIndex = 0; itemIdsIndex < itemIdsLength; itemIdsIndex++)
            {
                netWriter.WriteVaryNum(itemIds[itemIdsIndex]);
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
