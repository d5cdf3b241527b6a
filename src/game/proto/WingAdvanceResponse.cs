/*
 * Deserializes a string equipBagId followed by an int progress read with ReadVaryInt.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class WingAdvanceResponse : BaseReadProtocol
    {
        public string equipBagId;
        public int progress;
        public WingAdvanceResponse()
        {
        }
        public override void Read(NetReaderStream netReader)
        {
            equipBagId = netReader.ReadString16();
            progress = netReader.ReadVaryInt();
        }
    }
}
