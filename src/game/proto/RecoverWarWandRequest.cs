/*
 * Writes a single integer type with WriteVaryNum as the whole message body.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class RecoverWarWandRequest : BaseWriteProtocol
    {
        public int type;

        public RecoverWarWandRequest()
        {
            
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.type);
        }
    }
}
