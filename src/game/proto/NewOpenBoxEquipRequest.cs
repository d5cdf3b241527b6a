/*
 * Serializes three ints with WriteVaryNum in the order amount, bagItemId, itemId.
 * OpenBoxEquipRequest writes a similar set of ints in a different order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class NewOpenBoxEquipRequest : BaseWriteProtocol
    {
        public int amount;
        public int bagItemId;
        public int itemId;
        public NewOpenBoxEquipRequest()
        {
        }
        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(amount);
            netWriter.WriteVaryNum(bagItemId);
            netWriter.WriteVaryNum(itemId);
        }
    }
}
