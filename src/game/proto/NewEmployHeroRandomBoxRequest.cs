/*
 * Serializes itemId then num as two integers, the same layout EmployHeroRandomBoxRequest writes.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class NewEmployHeroRandomBoxRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public int itemId;
        public int num;

        public NewEmployHeroRandomBoxRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.itemId);
            netWriter.WriteVaryNum(this.num);
        }
	}
}
