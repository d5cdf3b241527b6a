/*
 * Serializes a request whose only field is the int type, written with WriteVaryNum.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class EscortGetRewardRequest : BaseWriteProtocol
    {
        public int type;
        public EscortGetRewardRequest()
        {
        }
        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(type);
        }
    }
}
