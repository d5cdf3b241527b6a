/*
 * Serializes three ints with WriteVaryNum in the order boxItemId, amount, itemId. The receiver
 * must expect exactly this sequence.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class OpenBoxEquipRequest : BaseWriteProtocol
    {
        public int boxItemId;
        public int amount;
        public int itemId;
        public OpenBoxEquipRequest()
        {
        }
        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(boxItemId);
            netWriter.WriteVaryNum(amount);
            netWriter.WriteVaryNum(itemId);
        }
    }
}
