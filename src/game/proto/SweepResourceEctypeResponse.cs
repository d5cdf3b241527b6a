/*
 * Decodes a reply of two integers, ectypeId then sweepCount, read in that order.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class SweepResourceEctypeResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public int ectypeId;
        public int sweepCount;

        public SweepResourceEctypeResponse()
        {
        }

        public override void Read(NetReaderStream netReader)
        {
            this.ectypeId = netReader.ReadVaryInt();
            this.sweepCount = netReader.ReadVaryInt();
        }
	}
}
