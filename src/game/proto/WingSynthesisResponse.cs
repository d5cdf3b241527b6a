/*
 * Deserializes an int msg, an int itemNum and then itemId, which is read as a string rather than
 * an int.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class WingSynthesisResponse : BaseReadProtocol
    {
        public int msg;
        public int itemNum;
        public string itemId;
        public WingSynthesisResponse()
        {
        }
        public override void Read(NetReaderStream netReader)
        {
            msg = netReader.ReadVaryInt();
            itemNum = netReader.ReadVaryInt();
            itemId = netReader.ReadString16();
        }
    }
}
