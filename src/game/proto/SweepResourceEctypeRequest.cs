/*
 * Serializes a request whose body is the single ectypeId integer.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class SweepResourceEctypeRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public int ectypeId;

        public SweepResourceEctypeRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.ectypeId);
        }
	}
}
