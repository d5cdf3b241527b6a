/*
 * Serializes a request of three integers, itemId, heroId and num, written in that order;
 * NewEmployHeroChoiceBoxRequest writes the identical layout.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class EmployHeroChoiceBoxRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public int itemId;
        public int heroId;
        public int num;

        public EmployHeroChoiceBoxRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.itemId);
            netWriter.WriteVaryNum(this.heroId);
            netWriter.WriteVaryNum(this.num);
        }
	}
}
