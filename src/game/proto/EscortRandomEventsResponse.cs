/*
 * Deserializes five ints with ReadVaryInt in the order isSuccess, status, quality, time, id. This
 * order differs from the order EscortRandomEventsRequest uses to write the fields the two share.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class EscortRandomEventsResponse : BaseReadProtocol
    {
        public int isSuccess;
        public int status;
        public int quality;
        public int time;
        public int id;
        public EscortRandomEventsResponse()
        {
        }
        public override void Read(NetReaderStream netReader)
        {
            isSuccess = netReader.ReadVaryInt();
            status = netReader.ReadVaryInt();
            quality = netReader.ReadVaryInt();
            time = netReader.ReadVaryInt();
            id = netReader.ReadVaryInt();
        }
    }
}
