/*
 * Deserializes a response that carries only the int field name, read with ReadVaryInt.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class EscortSettingResponse : BaseReadProtocol
    {
        public int name;
        public EscortSettingResponse()
        {
        }
        public override void Read(NetReaderStream netReader)
        {
            name = netReader.ReadVaryInt();
        }
    }
}
