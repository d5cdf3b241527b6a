/*
 * Serializes an award request as two integers, camp then layer; the response echoes the same pair
 * in the same order.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class GetCrusadeAwardRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public int camp;
        public int layer;

        public GetCrusadeAwardRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.camp);
            netWriter.WriteVaryNum(this.layer);
        }
	}
}
