/*
 * Serializes a request whose body is the single camp integer.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class GetCrusadeInfoRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public int camp;

        public GetCrusadeInfoRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.camp);
        }
	}
}
