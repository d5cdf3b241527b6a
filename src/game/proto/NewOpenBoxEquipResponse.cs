/*
 * Deserializes a response made of a single int result, read with ReadVaryInt.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class NewOpenBoxEquipResponse : BaseReadProtocol
    {
        public int result;
        public NewOpenBoxEquipResponse()
        {
        }
        public override void Read(NetReaderStream netReader)
        {
            result = netReader.ReadVaryInt();
        }
    }
}
