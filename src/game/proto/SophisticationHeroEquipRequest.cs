/*
 * Serializes equipBagId, followed by attributeIndexs as a count and then each int.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class SophisticationHeroEquipRequest : BaseWriteProtocol
    {
        public string equipBagId;
        public int[] attributeIndexs;
        public SophisticationHeroEquipRequest()
        {
        }
        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(equipBagId);
            // The constructor does not create attributeIndexs, so it must be set before Write. For
            // example, {0, 2} sends the count 2, then 0 and 2.
            int attributeIndexsLength = attributeIndexs.Length;
            netWriter.WriteVaryNum(attributeIndexsLength);
            for(int attributeIndexsIndex = 0; attributeIndexsIndex < attributeIndexsLength; attributeIndexsIndex++)
            {
                netWriter.WriteVaryNum(attributeIndexs[attributeIndexsIndex]);
            }
        }
    }
}
