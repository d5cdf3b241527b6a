/*
 * Serializes itemId, heroId and num as three integers in that order, the same layout
 * EmployHeroChoiceBoxRequest writes.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class NewEmployHeroChoiceBoxRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public int itemId;
        public int heroId;
        public int num;

        public NewEmployHeroChoiceBoxRequest()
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
