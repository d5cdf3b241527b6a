/*
 * Writes minutiaId and then isVip as integers. isVip goes on the wire as an int, not a bool.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class DrawPassAwardRequest : BaseWriteProtocol
    {
        public int minutiaId;
        
        public int isVip;

        public DrawPassAwardRequest()
        {
            
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.minutiaId);
            netWriter.WriteVaryNum(this.isVip);
        }
    }
}
