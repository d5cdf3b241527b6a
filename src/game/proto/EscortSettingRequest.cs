/*
 * Serializes a request that carries only the int field name, written with WriteVaryNum.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class EscortSettingRequest : BaseWriteProtocol
    {
        public int name;
        public EscortSettingRequest()
        {
        }
        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(name);
        }
    }
}
