/*
 * Serializes the string itemBagId and then the int count, in that order.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class WingSynthesisRequest : BaseWriteProtocol
    {
        public string itemBagId;
        public int count;
        public WingSynthesisRequest()
        {
        }
        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(itemBagId);
            netWriter.WriteVaryNum(count);
        }
    }
}
