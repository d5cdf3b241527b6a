/*
 * Serializes boxItemId, amount and itemId as three integers in that order, the same layout
 * OpenBoxHeroRequest writes.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class OpenBoxRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public int boxItemId;
        public int amount;
        public int itemId;

        public OpenBoxRequest()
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
