/*
 * Serializes a request as two integers, itemId then num, the same layout
 * NewEmployHeroRandomBoxRequest writes.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class EmployHeroRandomBoxRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public int itemId;
        public int num;

        public EmployHeroRandomBoxRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.itemId);
            netWriter.WriteVaryNum(this.num);
        }
	}
}
