/*
 * Reads id and then status as two integers in that order. id is the same single field the request
 * carries.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class DrawOnlineRewardsResponse : BaseReadProtocol
    {
        public int id;
        
        public int status;

        public DrawOnlineRewardsResponse()
        {
            
        }

        public override void Read(NetReaderStream netReader)
        {
            this.id = netReader.ReadVaryInt();
            this.status = netReader.ReadVaryInt();
        }
    }
}
