/*
 * Serializes a sweep request as three integers, camp, layer and times, written in that order.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class SweepCrusadeRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public int camp;
        public int layer;
        public int times;

        public SweepCrusadeRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.camp);
            netWriter.WriteVaryNum(this.layer);
            netWriter.WriteVaryNum(this.times);
        }
	}
}
