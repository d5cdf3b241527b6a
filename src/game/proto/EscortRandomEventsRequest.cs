/*
 * Serializes four ints with WriteVaryNum in the order id, time, status, isSuccess. The receiver
 * must read them in that same sequence.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class EscortRandomEventsRequest : BaseWriteProtocol
    {
        public int id;
        public int time;
        public int status;
        public int isSuccess;
        public EscortRandomEventsRequest()
        {
        }
        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(id);
            netWriter.WriteVaryNum(time);
            netWriter.WriteVaryNum(status);
            netWriter.WriteVaryNum(isSuccess);
        }
    }
}
