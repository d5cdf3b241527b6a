/*
 * Writes the login award index as one integer, the only field in this message.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto
{
    public class DrawLoginAwardRequest : BaseWriteProtocol
    {
        public int index;

        public DrawLoginAwardRequest()
        {
            
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.index);
        }
    }
}
