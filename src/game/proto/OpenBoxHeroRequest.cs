/*
 * Serializes boxItemId, amount and itemId as three integers in that order, the same layout
 * OpenBoxRequest writes.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class OpenBoxHeroRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public int boxItemId;
        public int amount;
        public int itemId;

        public OpenBoxHeroRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteVaryNum(this.boxItemId);
            netWriter.WriteVaryNum(this.amount);
            netWriter.WriteVaryNum(this.itemId);
        }
	}
}
