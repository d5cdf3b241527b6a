/*
 * Serializes a request that carries only the int isRefresh, written with WriteVaryNum.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class EscortMissionCheckRequest : BaseWriteProtocol
    {
        public int isRefresh;
        public EscortMissionCheckRequest()
        {
        }
        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(isRefresh);
        }
    }
}
