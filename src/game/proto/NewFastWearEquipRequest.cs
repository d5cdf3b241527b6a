/*
 * Serializes heroBagId, then bagIdArray as a count followed by each string.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class NewFastWearEquipRequest : BaseWriteProtocol
    {
        public string heroBagId;
        public string[] bagIdArray;
        public NewFastWearEquipRequest()
        {
        }
        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(heroBagId);
            // The constructor does not create bagIdArray, so it must be assigned before Write
            // reads its Length. An empty array writes a count of 0.
            int bagIdArrayLength = bagIdArray.Length;
            netWriter.WriteVaryNum(bagIdArrayLength);
            for(int bagIdArrayIndex = 0; bagIdArrayIndex < bagIdArrayLength; bagIdArrayIndex++)
            {
                netWriter.WriteString16(bagIdArray[bagIdArrayIndex]);
            }
        }
    }
}
