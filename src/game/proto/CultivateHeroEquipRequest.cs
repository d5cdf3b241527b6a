/*
 * Serializes a cultivation request: the target equipBagId, a count-prefixed array of bag id
 * strings, then three integer amounts.
 */
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class CultivateHeroEquipRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
        public string equipBagId;
        public string[] bagIds;
        public int bigAmount;
        public int midAmount;
        public int amount;

        public CultivateHeroEquipRequest()
        {
        }

        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(this.equipBagId);
            // bagIds has no default value, so it must be assigned before Write; an empty array
            // sends a count of zero and no strings.
            int len = this.bagIds.Length;
            netWriter.WriteVaryNum(len);
            for (int i = 0; i < len; i++){
                netWriter.WriteString16(this.bagIds[i]);
            }
            netWriter.WriteVaryNum(this.bigAmount);
            netWriter.WriteVaryNum(this.midAmount);
            netWriter.WriteVaryNum(this.amount);
        }
	}
}
